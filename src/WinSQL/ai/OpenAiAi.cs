/*
 * Plain data classes for OpenAI-style chat and model-list JSON. Property names are lowercase with
 * underscores so Newtonsoft maps them to the JSON field names by name. Nullable numbers let a
 * missing response field read as null instead of zero, and let a request leave a value unset.
 */
using System.Collections.Generic;

namespace WinSQL.ai {
	/// <summary>
	/// Carries both token-limit fields; the caller decides which one to fill.
	/// </summary>
	internal class OpenAiRequest {
		public string model { get; set; }
		public List<OpenAiMessage> messages { get; set; }
		public int? max_tokens { get; set; }
		public int? max_completion_tokens { get; set; }
		public float? temperature { get; set; }
	}

	internal class OpenAiMessage {
		public string role { get; set; }
		public string content { get; set; }
	}

	/// <summary>
	/// Chat replies hold their text in choices[].message.content; a failed call carries error
	/// instead.
	/// </summary>
	internal class OpenAiResponse {
		public List<OpenAiChoice> choices { get; set; }
		public OpenAiError error { get; set; }
	}

	internal class OpenAiChoice {
		public OpenAiMessage message { get; set; }
	}

	internal class OpenAiError {
		public string message { get; set; }
		public string type { get; set; }
		public string code { get; set; }
	}

	internal class OpenAiModelsResponse {
		/// <summary>
		/// The verbatim identifier is needed because object is a C# keyword; it still maps to the
		/// JSON field "object".
		/// </summary>
		public string @object { get; set; }
		public List<OpenAiModel> data { get; set; }
	}

	internal class OpenAiModel {
		public string @object { get; set; }
		public string id { get; set; }
		public List<string> supported_methods { get; set; }
		public List<string> groups { get; set; }
		public List<string> features { get; set; }
		public int? max_tokens { get; set; }
	}

	/// <summary>
	/// A standalone error body; unlike OpenAiError, its info includes the param field.
	/// </summary>
	internal class OpenAiErrorResponse {
		public OpenAiErrorInfo error { get; set; }
	}

	internal class OpenAiErrorInfo {
		public string message { get; set; }
		public string type { get; set; }
		public string param { get; set; }
		public string code { get; set; }
	}
}
