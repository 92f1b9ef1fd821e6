using WinSQL.Logic;

namespace Controls
{
	/// <summary>
	/// A window that opens a connection with the parameters the connection dialog collected;
	/// false when the connection could not be made.
	/// </summary>
	public interface ICatalogDataSource
	{
		bool Connect(ConnParamHolder connParams);
	}
}
