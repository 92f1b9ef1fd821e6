using System.Collections.Generic;

namespace WinSQL.ai {
	/// <summary>
	/// JSON reply of Ollama's /api/tags: the models installed on the server.
	/// </summary>
	internal class OllamaModelsResponse {
		public List<OllamaModel> models { get; set; }
	}
}
