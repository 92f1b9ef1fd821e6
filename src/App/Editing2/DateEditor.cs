using System.Windows.Forms;
using Data.Generation;
using WinSQL.Logic;

namespace App.Editing2
{
	/// <summary>
	/// Editor of a date/time column: a date picker.
	/// </summary>
	public class DateEditor : EditorBase
	{
		public DateEditor(DBColumn column, IEditorHost host)
			: base(column, host)
		{
		}

		protected internal override Control CreateEditor(EditContext context, ColumnMapping2 mapping)
		{
			return new DateTimePicker { Name = Column.ColumnName, Format = DateTimePickerFormat.Long };
		}
	}
}
