using System;
using System.Windows.Forms;
using Dialogs;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Base of the editors of a column value: says which edit modes it allows and makes the
	/// control that edits or shows the value. GetNullEditor gives the editor that allows none.
	/// </summary>
	public abstract class EditorBase
	{
		public abstract bool AllowsEdit(EditMode mode);

		public abstract EditMode GetDefaultMode();

		protected internal abstract Control CreateEditor(EditContext context, ColumnMapping2 mapping);

		protected abstract TdFieldInfo CreateFieldInfo();

		protected abstract Control CreateViewer(EditContext context, ColumnMapping2 mapping);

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
