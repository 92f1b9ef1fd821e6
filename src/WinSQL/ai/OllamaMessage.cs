namespace WinSQL.ai {
	/// <summary>
	/// A chat message as Ollama's /api/chat sends and receives it.
	/// </summary>
	internal class OllamaMessage {
		public string role { get; set; }
		public string content { get; set; }
	}
}
