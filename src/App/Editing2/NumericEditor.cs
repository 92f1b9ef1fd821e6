using System.Windows.Forms;
using Data.Generation;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Editor of an integer or floating-point column: a number box.
	/// </summary>
	public class NumericEditor : EditorBase
	{
		public NumericEditor(DBColumn column, IEditorHost host)
			: base(column, host)
		{
		}

		protected internal override Control CreateEditor(EditContext context, ColumnMapping2 mapping)
		{
			return new NumericUpDown { Name = Column.ColumnName, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
		}
	}
}
