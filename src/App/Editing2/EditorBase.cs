using System;
using System.Windows.Forms;
using Data.Generation;
using Dialogs;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Base of the editors of a column value (EditorFactory picks one by the column's data type
	/// family): says which edit modes it allows and makes the control that edits or shows the
	/// value, and the column's test-data field. GetNullEditor gives the editor that allows none.
	/// </summary>
	public abstract class EditorBase
	{
		protected readonly DBColumn Column;

		protected readonly IEditorHost Host;

		protected EditorBase()
		{
		}

		protected EditorBase(DBColumn column, IEditorHost host)
		{
			Column = column;
			Host = host;
		}

		/// <summary>
		/// A column editor edits in its default mode.
		/// </summary>
		public virtual bool AllowsEdit(EditMode mode)
		{
			return mode == GetDefaultMode();
		}

		public virtual EditMode GetDefaultMode()
		{
			return EditMode.None;
		}

		protected internal abstract Control CreateEditor(EditContext context, ColumnMapping2 mapping);

		/// <summary>
		/// The test-data field of the column, of the column's data type family.
		/// </summary>
		protected virtual TdFieldInfo CreateFieldInfo()
		{
			return new TdFieldInfo(Column.ColumnName, Column.ActualDataType.GetFamily()) { Scale = Column.Scale };
		}

		/// <summary>
		/// The viewer is the editor's control, not editable.
		/// </summary>
		protected virtual Control CreateViewer(EditContext context, ColumnMapping2 mapping)
		{
			Control viewer = CreateEditor(context, mapping);
			viewer.Enabled = false;
			return viewer;
		}

		/// <summary>
		/// For members an editor never expects to be called.
		/// </summary>
		protected void FailUnexpectedCall()
		{
			throw new InvalidOperationException(GetType().Name);
		}

		public static EditorBase GetNullEditor()
		{
			return NullEditor.Instance;
		}
	}
}
