/*
 * A DBColumn extended with one integer field, ExtraKey.
 */
using System.Windows.Forms;

namespace Dialogs2
{
	public class ColumnRecord : WinSQL.Logic.DBColumn
	{
		public int ExtraKey;
	}
}
