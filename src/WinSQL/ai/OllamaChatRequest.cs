using System.Collections.Generic;

namespace WinSQL.ai {
	/// <summary>
	/// JSON body of a request to Ollama's /api/chat.
	/// </summary>
	internal class OllamaChatRequest {
		public string model { get; set; }
		public List<OllamaMessage> messages { get; set; }
		public bool stream { get; set; }
		public OllamaOptions options { get; set; }
	}
}
