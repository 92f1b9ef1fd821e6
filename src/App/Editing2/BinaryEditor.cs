using System.Windows.Forms;
using Data.Generation;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Editor of a binary column: a read-only text box (binary values are not typed in).
	/// </summary>
	public class BinaryEditor : EditorBase
	{
		public BinaryEditor(DBColumn column, IEditorHost host)
			: base(column, host)
		{
		}

		protected internal override Control CreateEditor(EditContext context, ColumnMapping2 mapping)
		{
			return new TextBox { Name = Column.ColumnName, ReadOnly = true };
		}
	}
}
