namespace WinSQL.ai {
	/// <summary>
	/// One entry of OllamaModelsResponse.models.
	/// </summary>
	internal class OllamaModel {
		public string name { get; set; }
	}
}
