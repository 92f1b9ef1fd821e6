using System.Windows.Forms;
using Data.Generation;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Editor of a character or text column: a text box.
	/// </summary>
	public class TextEditor : EditorBase
	{
		public TextEditor(DBColumn column, IEditorHost host)
			: base(column, host)
		{
		}

		protected internal override Control CreateEditor(EditContext context, ColumnMapping2 mapping)
		{
			return new TextBox { Name = Column.ColumnName };
		}
	}
}
