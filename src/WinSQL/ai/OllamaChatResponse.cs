namespace WinSQL.ai {
	/// <summary>
	/// JSON reply of Ollama's /api/chat when stream is false.
	/// </summary>
	internal class OllamaChatResponse {
		public OllamaMessage message { get; set; }
	}
}
