using App.Connections;

namespace Dialogs
{
	/// <summary>
	/// A designer that takes the tables chosen in the table selection window.
	/// </summary>
	public interface EditSession
	{
		void AddTable(TableInfo table);
	}
}
