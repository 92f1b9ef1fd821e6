namespace Controls
{
	/// <summary>
	/// The window that runs script files; a job calls it back when its file has finished.
	/// </summary>
	public interface IExecutionHost
	{
		void RefreshFileList();
	}
}
