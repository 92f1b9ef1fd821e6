/*
 * Connects the app's AI provider abstraction to an Ollama HTTP server. The server URL and model
 * are kept in the shared Configuration dictionary: AssignValuesFromGui writes them, and
 * GetOllamaUrl and GetOllamaModel read them back with defaults. SubmitRequest adds the user turn
 * to ConversationHistory, sends the system prompt plus the whole history as a non-streaming POST
 * to /api/chat, and parses the reply. When saveChat is set, it keeps the assistant answer so later
 * calls resend the full dialogue. Model listing and connection checks use a GET on /api/tags, and
 * model listing falls back to a fixed list of names when the server gives no usable answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using App.Core;
using Newtonsoft.Json;

namespace WinSQL.ai {
    /// <summary>
    /// Holds one conversation per instance: ConversationHistory and _currentSystemPrompt together
    /// decide what every chat request resends, so StartNewChatSession resets them as a pair.
    /// </summary>
    internal class OllamaAi : AiProvider {
        #region Configuration Keys

        /// <summary>
        /// Keys into the base Configuration dictionary under which the GUI values are stored.
        /// </summary>
        public const string OllamaUrlConfigKey = "OllamaUrl";
        public const string OllamaModelConfigKey = "Ollama_Model";
        public const string OllamaContextSize = "OllamaContextSize";
        public const string OllamaTemperature = "OllamaTemperature";

        #endregion

        #region GUI Label Constants

        /// <summary>
        /// Each label text is both the match key in AssignValuesFromGui and the prefix of its "must
        /// not be empty" message, so editing a text changes both.
        /// </summary>
        private const string GlOllamaUrl = "Instance URL";
        private const string GlModel = "Model";
        private const string GlContextSize = "Context Size";
        private const string GlTemperature = "Temperature";

        #endregion

        #region Private fields

        /// <summary>
        /// The system prompt the current history belongs to; SubmitRequest compares the incoming
        /// prompt with it to detect a prompt change, and it is empty right after
        /// StartNewChatSession.
        /// </summary>
        private string _currentSystemPrompt;

        #endregion

        #region Public methods

        /// <summary>
        /// Returns null on success, otherwise an error message. Labels are matched by exact text
        /// and unknown labels are ignored. The first empty value stops the loop and returns its
        /// message, leaving values stored earlier in the loop already written. With a null
        /// Configuration nothing is stored and validation runs against the default URL.
        /// </summary>
        public override string AssignValuesFromGui(List<AiGuiLabel> valuesLabels) {
            if (Configuration != null) {
                foreach (AiGuiLabel label in valuesLabels) {
                    if (label.Label.Equals(GlOllamaUrl)) {
                        if (string.IsNullOrEmpty(label.Value)) return GlOllamaUrl + " must not be empty.";
                        Configuration[OllamaUrlConfigKey] = label.Value;
                    } else if (label.Label.Equals(GlModel)) {
                        if (string.IsNullOrEmpty(label.Value)) return GlModel + " must not be empty.";
                        Configuration[OllamaModelConfigKey] = label.Value;
                    } else if (label.Label.Equals(GlContextSize)) {
                        if (string.IsNullOrEmpty(label.Value)) return GlContextSize + " must not be empty.";
                        Configuration[OllamaContextSize] = label.Value;
                    } else if (label.Label.Equals(GlTemperature)) {
                        if (string.IsNullOrEmpty(label.Value)) return GlTemperature + " must not be empty.";
                        Configuration[OllamaTemperature] = label.Value;
                    }
                }
            }

            // Validation runs after the values are stored, so it checks the newly entered URL.
            return ValidateConnection();
        }

        public override List<string> FetchAvailableModelNames(string ollamaHost) {
            try {
                if (ollamaHost == null) {
                    ollamaHost = GetOllamaUrl();
                }

                string ollamaUrl = ollamaHost;
                if (string.IsNullOrEmpty(ollamaUrl)) {
                    Logger.A(Logger.LogLevel.Warning, "No Ollama URL provided, using default models");
                    return new List<string> { "llama3", "mistral", "mixtral", "phi" };
                }

                string tagsEndpoint = ollamaUrl.TrimEnd('/') + "/api/tags";

                int statusCode;
                // A short five-second timeout, because settings screens call this while building
                // their fields.
                string responseBody = MakeHttpGetRequest(tagsEndpoint, out statusCode, 5000);

                if (statusCode == 200) {
                    OllamaModelsResponse modelsResponse = JsonConvert.DeserializeObject<OllamaModelsResponse>(responseBody);

                    // A 200 reply without a models array falls through to the fixed list below.
                    if (modelsResponse?.models != null) {
                        List<string> modelNames = new List<string>();
                        foreach (OllamaModel model in modelsResponse.models) {
                            if (!string.IsNullOrEmpty(model.name)) {
                                modelNames.Add(model.name);
                            }
                        }
                        return modelNames;
                    }
                } else {
                    Logger.A(Logger.LogLevel.Error2, $"Failed to fetch Ollama models: HTTP {statusCode}");
                }

                return new List<string> { "llama3", "mistral", "mixtral", "phi" };
            }
            catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, $"Error fetching Ollama models: {ex.Message}");
                return new List<string> { "llama3", "mistral", "mixtral", "phi" };
            }
        }

        /// <summary>
        /// Code 100 lists models for the host passed in data, joined by commas; for example
        /// ["llama3","phi"] becomes "llama3,phi". Every other code returns an empty string.
        /// </summary>
        public override string ExecuteCallback(int callbackCode, string data) {
            if (callbackCode == 100) {
                List<string> models = FetchAvailableModelNames(data);
                return string.Join(",", models);
            }

            return string.Empty;
        }

        /// <summary>
        /// Building the labels calls FetchAvailableModelNames(null), so opening the settings
        /// performs a request to the configured URL that can wait up to its timeout.
        /// </summary>
        public override List<AiGuiLabel> GetGuiLabels() {
            List<AiGuiLabel> guiLabels = new List<AiGuiLabel>
            {
                new(GlOllamaUrl, "The URL of your Ollama instance (e.g., http://localhost:11434)",
                    GetOllamaUrl(), AiInputType.Text, 100, 0),
                new(GlModel, "Ollama Model", GetOllamaModel(), FetchAvailableModelNames(null), 0, 100)
            };

            return guiLabels;
        }

        /// <summary>
        /// Falls back to "llama3" only when Configuration is null or the key is absent; a stored
        /// empty string is returned as is.
        /// </summary>
        private string GetOllamaModel() {
            string model;
            return Configuration != null && Configuration.TryGetValue(OllamaModelConfigKey, out model) ? model : "llama3";
        }

        /// <summary>
        /// Same rule as GetOllamaModel: a stored empty URL stays empty, and callers turn that into
        /// an error message.
        /// </summary>
        private string GetOllamaUrl() {
            string url;
            return Configuration != null && Configuration.TryGetValue(OllamaUrlConfigKey, out url) ? url : "http://localhost:11434";
        }

        public override string GetProviderName() {
            return "Ollama";
        }

        /// <summary>
        /// Base initialization runs first; if it fails, the chat session is not reset. Exceptions
        /// are logged and reported as false.
        /// </summary>
        public override bool Initialize() {
            try {
                if (!base.Initialize()) {
                    return false;
                }

                GetOllamaUrl();
                // Creates ConversationHistory, which SubmitRequest depends on being non-null.
                StartNewChatSession();

                Logger.A(Logger.LogLevel.Info, "Ollama AI provider initialized");
                return true;
            }
            catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, "Error initializing Ollama provider: " + ex.Message);
                return false;
            }
        }

#pragma warning disable SYSLIB0014

        /// <summary>
        /// Returns the body and sets statusCode. An HTTP error status arrives as a WebException
        /// carrying a response, whose status and body are returned. Failures with no response give
        /// status 0 and the error text as the body, so callers must check statusCode before
        /// parsing.
        /// </summary>
        private string MakeHttpGetRequest(string url, out int statusCode, int timeout) {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.UserAgent = "WinSQL";
            req.Timeout = timeout;

            try {
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse()) {
                    statusCode = (int)resp.StatusCode;
                    Stream respStream = resp.GetResponseStream();
                    if (respStream == null) return "";
                    using (StreamReader sr = new(respStream, Encoding.UTF8)) {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (WebException wex) {
                if (wex.Response is HttpWebResponse respEx) {
                    statusCode = (int)respEx.StatusCode;
                    Stream respStream = respEx.GetResponseStream();
                    if (respStream == null) return "";
                    using (StreamReader sr = new(respStream, Encoding.UTF8)) {
                        return sr.ReadToEnd();
                    }
                }

                statusCode = 0;
                return "WebException " + wex.Status + ": " + wex.Message;
            }
            catch (Exception ex) {
                statusCode = 0;
                return ex.Message;
            }
        }

        /// <summary>
        ///     Makes an HTTP request to the specified URL with the given JSON payload and returns the response.
        /// </summary>
        /// <param name="url">The URL to send the HTTP request to</param>
        /// <param name="requestBody">The JSON request body to send</param>
        /// <param name="statusCode">Outputs the HTTP status code of the response</param>
        /// <param name="timeout">Timeout for the request in milliseconds</param>
        /// <returns>The response body as a string</returns>
        private string MakeHttpRequest(string url, string requestBody, out int statusCode, int timeout) {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/json";
            req.UserAgent = "WinSQL";
            req.Timeout = timeout;

            try {
                // ContentLength must be the UTF-8 byte count, not the character count; "é" is one
                // character but two bytes.
                byte[] data = Encoding.UTF8.GetBytes(requestBody);
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream()) {
                    stream.Write(data, 0, data.Length);
                }

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse()) {
                    statusCode = (int)resp.StatusCode;
                    Stream respStream = resp.GetResponseStream();
                    if (respStream == null) return "";
                    using (StreamReader sr = new(respStream, Encoding.UTF8)) {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (WebException wex) {
                // Ollama error replies carry a JSON body, so returning it lets ParseResponse
                // surface the server's error text.
                if (wex.Response is HttpWebResponse respEx) {
                    statusCode = (int)respEx.StatusCode;
                    Stream respStream = respEx.GetResponseStream();
                    if (respStream == null) return "";
                    using (StreamReader sr = new(respStream, Encoding.UTF8)) {
                        return sr.ReadToEnd();
                    }
                }

                statusCode = 0;
                return "WebException " + wex.Status + ": " + wex.Message;
            }
            catch (Exception ex) {
                statusCode = 0;
                return ex.Message;
            }
        }
#pragma warning restore SYSLIB0014

        /// <summary>
        ///     Parse the response from the API call.
        /// </summary>
        private AiResponse ParseResponse(string jsonResponse) {
            try {
                // IsValidJson comes from the base class; non-JSON bodies, such as the status-0
                // error text from MakeHttpRequest, end here and are echoed in the message.
                if (!IsValidJson(jsonResponse)) {
                    Logger.A(Logger.LogLevel.Error2, "Invalid JSON response from Ollama API: " + jsonResponse);
                    return new AiResponse("", true, "Invalid response format from AI provider. Raw response: " + jsonResponse);
                }

                // Check if it's an error response
                if (jsonResponse.Contains("\"error\"")) {
                    // The substring test also matches a successful reply whose content contains
                    // the quoted word "error". In that case the error field deserializes as null
                    // and parsing falls through to the success path.
                    OllamaErrorResponse errorResponse = JsonConvert.DeserializeObject<OllamaErrorResponse>(jsonResponse);
                    if (errorResponse?.error != null) {
                        return new AiResponse("", true, errorResponse.error);
                    }
                }

                // Try to parse as successful response
                OllamaChatResponse successResponse = JsonConvert.DeserializeObject<OllamaChatResponse>(jsonResponse);
                // A reply with an empty content string counts as an error, not as an empty answer.
                if (successResponse?.message != null && !string.IsNullOrEmpty(successResponse.message.content)) {
                    return new AiResponse(successResponse.message.content, false, "");
                }

                Logger.A(Logger.LogLevel.Error2, "No valid response content found in Ollama API response: " + jsonResponse);
                return new AiResponse("", true, "No response content received from Ollama");
            }
            catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, "Error parsing Ollama response: " + ex.Message);
                return new AiResponse("", true, "Error parsing response: " + ex.Message);
            }
        }

        /// <summary>
        /// Clearing the system prompt here means the next SubmitRequest takes whatever prompt it
        /// receives as new, and it does not clear history again.
        /// </summary>
        public override void StartNewChatSession() {
            ConversationHistory = new List<ChatMessage>();
            _currentSystemPrompt = string.Empty;
            Logger.A(Logger.LogLevel.Info, "Started new Ollama chat session");
        }

        /// <summary>
        /// maxTokens is sent as num_predict and temperature is sent unchanged. Returns the parsed
        /// reply; exceptions become an error AiResponse.
        /// </summary>
        public override AiResponse SubmitRequest(string systemPrompt, string userPrompt, int maxTokens, float temperature,
            bool saveChat) {
            try {
                string ollamaUrl = GetOllamaUrl();
                if (string.IsNullOrEmpty(ollamaUrl)) {
                    return new AiResponse("", true, "Ollama URL is not configured");
                }

                // An empty argument falls back to the base SystemPrompt property.
                if (string.IsNullOrEmpty(systemPrompt)) {
                    systemPrompt = SystemPrompt;
                }

                // Add system prompt if it's different from current one
                if (!string.IsNullOrEmpty(systemPrompt) && systemPrompt != _currentSystemPrompt) {
                    // A changed prompt clears the history only when saveChat is set; with saveChat
                    // false, the earlier turns are still sent under the new system prompt.
                    _currentSystemPrompt = systemPrompt;
                    if (saveChat) {
                        // Clear history if starting with a new system prompt
                        ConversationHistory.Clear();
                    }
                }

                // The error response carries the text "no system prompt set" in its Response field
                // as well as in the error message.
                if (string.IsNullOrEmpty(_currentSystemPrompt)) {
                    return new AiResponse("no system prompt set", true, "System prompt is required for Ollama");
                }

                // Add user message to history
                ConversationHistory.Add(new ChatMessage("user", userPrompt));

                // Build the request URL for chat completion
                string chatUrl = ollamaUrl.TrimEnd('/') + "/api/chat";

                // Build request body with conversation history
                string requestBody = BuildRequestBodyWithHistory(maxTokens, temperature);

                // Logs the full request body, including the whole conversation, at Info2.
                Logger.A(Logger.LogLevel.Info2, "Sending Ollama request to " + chatUrl + ": " + requestBody);

                // Save request
                SaveRequestResponse(requestBody, "request");

                int statusCode;
                // Two minutes, because generation on a local model can take far longer than the
                // five-second tag lookups.
                string jsonResponse = MakeHttpRequest(chatUrl, requestBody, out statusCode, 120000);

                SaveRequestResponse(jsonResponse, "response");

                // If not saving chat, remove the user message from history
                if (!saveChat) {
                    // Removes the user turn added above, since nothing else is appended in
                    // between; with saveChat false the history ends the call unchanged.
                    ConversationHistory.RemoveAt(ConversationHistory.Count - 1);
                }

                // Parsed whatever the status is, because error bodies are JSON with an error field
                // that ParseResponse reports.
                AiResponse aiResponse = ParseResponse(jsonResponse);

                // If we got a successful response, add it to conversation history
                if (statusCode == 200 && !aiResponse.IsError && !string.IsNullOrEmpty(aiResponse.Response)) {
                    // The assistant turn is saved only on success, so after a failed reply with
                    // saveChat set the stored user turn stays in history without an answer and is
                    // resent next time.
                    if (saveChat) {
                        ConversationHistory.Add(new ChatMessage("assistant", aiResponse.Response));
                    }
                }

                return aiResponse;
            }
            catch (Exception ex) {
                Logger.A(Logger.LogLevel.Error2, "Error submitting Ollama request: " + ex.Message);
                return new AiResponse("", true, "Request failed: " + ex.Message);
            }
        }

        /// <summary>
        ///     Build the request body with conversation history for Ollama API format.
        /// </summary>
        private string BuildRequestBodyWithHistory(int maxTokens, float temperature) {
            // Message order is system first, then history in stored order. Example: prompt S and
            // history [user A, assistant B, user C] produce four messages S, A, B, C.
            List<OllamaMessage> messages = new();

            // Add system message
            if (!string.IsNullOrEmpty(_currentSystemPrompt)) {
                messages.Add(new OllamaMessage {
                    role = "system",
                    content = _currentSystemPrompt
                });
            }

            // Add conversation history (user and assistant messages)
            foreach (ChatMessage msg in ConversationHistory) {
                messages.Add(new OllamaMessage {
                    role = msg.Role,
                    content = msg.Content
                });
            }

            // Log when no messages are present
            if (messages.Count == 0) {
                // Only reachable when both the system prompt and history are empty, which
                // SubmitRequest prevents before calling this.
                Logger.A(Logger.LogLevel.Error2, "No messages present in chat history. System prompt: " + _currentSystemPrompt);
            }

            // stream is false so Ollama answers with one JSON object, which is the shape
            // ParseResponse expects.
            OllamaChatRequest request = new OllamaChatRequest {
                model = GetOllamaModel(),
                messages = messages,
                stream = false,
                options = new OllamaOptions {
                    temperature = temperature,
                    num_predict = maxTokens
                }
            };

            return JsonConvert.SerializeObject(request);
        }

        public override void UpdateConfigParam(string name, string value) {
            // Empty implementation
        }

        /// <summary>
        /// Returns null when the server answers 200 with at least one model. A reachable server
        /// with no models installed still fails. Other outcomes include the status and body, where
        /// status 0 means no HTTP response and the body is the exception text.
        /// </summary>
        public override string ValidateConnection() {
            try {
                string ollamaUrl = GetOllamaUrl();
                if (string.IsNullOrEmpty(ollamaUrl)) {
                    return GlOllamaUrl + " must not be empty.";
                }

                // Hit /api/tags to validate connection
                string tagsEndpoint = ollamaUrl.TrimEnd('/') + "/api/tags";

                int statusCode;
                string responseBody = MakeHttpGetRequest(tagsEndpoint, out statusCode, 5000);

                if (statusCode == 200) {
                    OllamaModelsResponse modelsResponse = JsonConvert.DeserializeObject<OllamaModelsResponse>(responseBody);
                    if (modelsResponse?.models != null && modelsResponse.models.Count > 0) {
                        return null;
                    }

                    return "No models found on Ollama instance";
                }

                return $"Failed to connect to Ollama: HTTP {statusCode}\n{responseBody}";
            }
            catch (Exception ex) {
                return "Error validating Ollama connection: " + ex.Message;
            }
        }

        #endregion
    }
}
