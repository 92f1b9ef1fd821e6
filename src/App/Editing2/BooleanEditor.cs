using System.Windows.Forms;
using Data.Generation;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Editor of a bit column: a check box.
	/// </summary>
	public class BooleanEditor : EditorBase
	{
		public BooleanEditor(DBColumn column, IEditorHost host)
			: base(column, host)
		{
		}

		protected internal override Control CreateEditor(EditContext context, ColumnMapping2 mapping)
		{
			return new CheckBox { Name = Column.ColumnName };
		}
	}
}
