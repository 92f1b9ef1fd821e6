namespace Data.Generation
{
	/// <summary>
	/// The window that shows test data generation; the generator reports its status to it.
	/// </summary>
	public interface IEditorHost
	{
		/// <summary>
		/// Shows the status; done is true once generation has ended.
		/// </summary>
		void A(GenerationStatus status, bool done);
	}
}
