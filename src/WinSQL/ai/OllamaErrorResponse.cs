namespace WinSQL.ai {
	/// <summary>
	/// JSON error reply of the Ollama API.
	/// </summary>
	internal class OllamaErrorResponse {
		public string error { get; set; }
	}
}
