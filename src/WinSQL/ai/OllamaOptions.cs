namespace WinSQL.ai {
	/// <summary>
	/// Model options of an Ollama chat request.
	/// </summary>
	internal class OllamaOptions {
		public float temperature { get; set; }
		public int num_predict { get; set; }
	}
}
