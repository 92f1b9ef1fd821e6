/*
 * Picks a column editor by the family of the column's actual data type, handing out one shared
 * factory instance.
 */
using App.Editing;
using Data.Generation;
using Dialogs;
using Resources2;
using WinSQL.Logic;

namespace App.Editing2
{
	public class EditorFactory
	{
		protected EditorFactory() { }

		/// <summary>
		/// Returns the shared factory; the host is stored only when this call itself creates the
		/// instance, so hosts passed on later calls are not kept.
		/// </summary>
		public static EditorFactory GetInstance(IEditorHost host)
		{
			EditorFactory factory = instance;
			if (factory == null)
			{
				factory = new EditorFactory();
				factory.editorHost = host;
				instance = factory;
			}
			return factory;
		}

		public virtual EditorBase CreateEditorFor(DBColumn dbc, IEditorHost host)
		{
			Guard.ThrowIfArgumentNull(dbc, LazyStringTable.GetColumnArgumentName());
			// The choice follows the data type family, so an integer or float column gets a
			// numeric editor and a CLOB column a text editor.
			DataTypeFamily family = dbc.ActualDataType.GetFamily();
			switch (family)
			{
				case DataTypeFamily.DtfChar:
				case DataTypeFamily.DtfLongVarChar:
				case DataTypeFamily.DtfClob:
					return new TextEditor(dbc, host);
				case DataTypeFamily.DtfInteger:
				case DataTypeFamily.DtfFloat:
					return new NumericEditor(dbc, host);
				case DataTypeFamily.DtfDateTime:
					return new DateEditor(dbc, host);
				case DataTypeFamily.DtfBit:
					return new BooleanEditor(dbc, host);
				case DataTypeFamily.DtfBinary:
				case DataTypeFamily.DtfBlob:
					return new BinaryEditor(dbc, host);
				// Any family not listed gets the null editor instead of an exception.
				default:
					return EditorBase.GetNullEditor();
			}
		}
		private static EditorFactory instance = new EditorFactory();

		private IEditorHost editorHost;
	}
}
