using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using App.Core;
using Newtonsoft.Json;

namespace WinSQL.ai
{
    /// <summary>
    /// Base class for OpenAI API integration providers.
    /// </summary>
    /// <remarks>
    /// This class provides the foundational infrastructure for interacting with OpenAI's Chat Completions API,
    /// including HTTP communication, conversation management, API key handling, and response parsing. 
    /// Derived providers can override its behavior for specific API implementations.
    /// </remarks>
    internal class OpenAi : AiProvider
    {
        public const string OPEN_AI_DEFAULT_URL = "https://api.openai.com/v1/chat/completions";

        public const string OpenAiApiKeyConfigKey = "OpenAI_ApiKey";
        public const string OpenAiModelConfigKey = "OpenAI_Model";
        public const string OpenAiBaseUrlConfigKey = "OpenAI_BaseUrl";

        protected const string DUMMY_AZURE_URL = "https://xxxx-xxxxxx-eastus2.openai.azure.com/openai/v1/chat/completions";
        protected const string GlApiKey = "API Token";
        protected const string GlEndpointUrl = "Endpoint URL";
        protected const string GlModel = "Model";

        protected const string AI_ROL_SYSTEM = "system";
        protected const string AI_ROL_USER = "user";
        protected const string AI_ROL_ASSISTANT = "assistant";
        protected const string Version = AiProviderFactory.PvOpenAi;

        protected readonly int _minimumRequestIntervalMs = 1000;
        protected DateTime _lastRequestTime = DateTime.MinValue;
        protected List<string> _availableModels;
        protected string _baseUrl;
        protected string _currentSystemPrompt;

        /// <inheritdoc />
        public override string AssignValuesFromGui(List<AiGuiLabel> valuesLabels)
        {
            // The base URL is reset to the default first. A label list without an Endpoint URL
            // entry therefore falls back to the public endpoint and never keeps an earlier custom
            // one.
            Configuration[OpenAiBaseUrlConfigKey] = OPEN_AI_DEFAULT_URL;
            UpdateConfigParam(OpenAiBaseUrlConfigKey, OPEN_AI_DEFAULT_URL);
            foreach (var label in valuesLabels)
            {
                if (label.Label.Equals(GlApiKey))
                {
                    if (string.IsNullOrEmpty(label.Value))
                    {
                        // This returns on the first empty value. Values already assigned earlier
                        // in the loop stay in Configuration, and no connection check runs.
                        return "[ERROR] API Key cannot be empty.";
                    }
                    Configuration[OpenAiApiKeyConfigKey] = label.Value;
                }
                else if (label.Label.Equals(GlModel))
                {
                    if (string.IsNullOrEmpty(label.Value))
                    {
                        return "[ERROR] Model cannot be empty.";
                    }
                    Configuration[OpenAiModelConfigKey] = label.Value;
                }
                else if (label.Label.Equals(GlEndpointUrl))
                {
                    if (string.IsNullOrEmpty(label.Value))
                    {
                        return "[ERROR] Base URL cannot be empty.";
                    }
                    Configuration[OpenAiBaseUrlConfigKey] = label.Value;
                    // The base URL is set both in Configuration and in _baseUrl through
                    // UpdateConfigParam, because GetBaseUrl reads only _baseUrl.
                    UpdateConfigParam(OpenAiBaseUrlConfigKey, label.Value);
                }
            }
            // ValidateConnection makes a network call to list models. A null result means success,
            // and any other string is the error to show.
            return ValidateConnection();
        }

        protected bool ShouldUseMaxCompletionTokens(string model)
        {
            if (string.IsNullOrEmpty(model))
            {
                return false;
            }
            // Azure OpenAI doesn't support max_completion_tokens, always use max_tokens
            if (IsAzureOpenAi())
            {
                return false;
            }

            model = model.ToLowerInvariant();

            // gpt-5*, gpt-4.5*, o1* require max_completion_tokens
            return model.StartsWith("gpt-5") 
                   || model.StartsWith("gpt-4.5") 
                   || model.StartsWith("o1");
        }

        protected bool ShouldUseDefaultTemperature(string model)
        {
            if (string.IsNullOrEmpty(model))
            {
                return false;
            }
            // Azure OpenAI doesn't support custom temperature in some models
            if (IsAzureOpenAi())
            {
                return false;
            }
            model = model.ToLowerInvariant();

            // gpt-5*, gpt-4.5*, o1* require default temperature
            return model.StartsWith("gpt-5") 
                   || model.StartsWith("gpt-4.5") 
                   || model.StartsWith("o1");
        }

        protected virtual bool IsAzureOpenAi()
        {
            var baseUrl = GetBaseUrl();
            // Detection is a substring match on the host suffix. Any URL containing
            // "openai.azure.com" counts as Azure.
            return !string.IsNullOrEmpty(baseUrl) && baseUrl.Contains("openai.azure.com");
        }

        /// <summary>
        /// Builds the request body with all conversation messages
        /// </summary>
        /// <param name="maxTokens">Maximum number of tokens to generate in the response</param>
        /// <param name="temperature">Controls randomness in the response (0.0 to 1.0)</param>
        /// <returns>JSON string containing the OpenAI API request</returns>
        protected string BuildRequestBodyWithHistory(int maxTokens, float temperature)
        {
            var allMessages = new List<OpenAiMessage>();

            // Add system message if we have a current prompt
            if (!string.IsNullOrEmpty(_currentSystemPrompt))
            {
                // The system prompt is always sent first and is never stored in
                // ConversationHistory, so removing history entries cannot drop it.
                allMessages.Add(new OpenAiMessage { role = AI_ROL_SYSTEM, content = _currentSystemPrompt });
            }

            // Add all conversation history
            foreach (var msg in ConversationHistory)
            {
                allMessages.Add(new OpenAiMessage { role = msg.Role, content = msg.Content });
            }

            var request = new OpenAiRequest
            {
                model = GetModel(),
                messages = allMessages 
            };

            // Set appropriate token parameter based on model
            if (ShouldUseMaxCompletionTokens(GetModel()))
            {
                request.max_completion_tokens = maxTokens;
            }
            else
            {
                request.max_tokens = maxTokens;
            }
            // Set temperature if supported
            if (!ShouldUseDefaultTemperature(GetModel()))
            {
                request.temperature = temperature;
            }
            
            // Ignoring nulls keeps the unused token field and any temperature that was left unset
            // out of the JSON, so only one token limit is sent.
            return JsonConvert.SerializeObject(request, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }

        /// <inheritdoc />
        public override List<string> FetchAvailableModelNames(string hostName)
        {
            // A list saved by an earlier successful fetch takes precedence. The built-in list is
            // used only when no file exists or it cannot be read.
            if (File.Exists(GetSavedModelFile()))
            {
                if (FileHelper.ReadFileContentsAsString(GetSavedModelFile(), out var content, -1))
                {
                    return FileHelper.DeserializeFromJson(content);
                }
            }
            return new List<string>
            {
                "gpt-5",
                "gpt-4",
                "gpt-4o",
                "gpt-4o-mini",
                "3o-mini",
                "o3",
                "o4-mini",
                "gpt-35-turbo"
            };
        }

        /// <summary>
        /// Fetches available models from the OpenAI API by making a GET request to the models endpoint.
        /// </summary>
        /// <param name="errors">Output parameter that contains error description if the operation fails</param>
        /// <returns>A list of available model names, or null if the request fails</returns>
        public List<string> FetchAvailableModelNamesFromProvider(out string errors)
        {
            var modelNames = new List<string>();
            try
            {
                if (string.IsNullOrEmpty(GetApiKey()))
                {
                    Logger.Log(Logger.LogLevel.Warning, "API key not configured for fetching available models.");
                    errors = "API key not configured for fetching available models.";
                    return null;
                }
                var urlModels = GetUrlToFetchModels();
                // The status code is 0 when no HTTP response came back. In that case
                // responseContent holds the exception message, and it ends up in the error text.
                var responseContent = MakeHttpGetRequest(urlModels, out var statusCode);
                if (statusCode == 200)
                {
                    var modelsResponse = JsonConvert.DeserializeObject<OpenAiModelsResponse>(responseContent);
                    // A 200 whose body has no data array yields an empty list, not null. That
                    // still counts as a successful validation, and the empty list is written to
                    // the cache file.
                    if (modelsResponse?.data != null)
                    {
                        foreach (var model in modelsResponse.data)
                        {
                            if (model.id != null)
                            {
                                modelNames.Add(model.id);
                            }
                        }
                    }
                }
                else
                {
                    // Try to parse error response
                    try
                    {
                        var errorResponse = JsonConvert.DeserializeObject<OpenAiErrorResponse>(responseContent);
                        if (errorResponse?.error != null)
                        {
                            errors = $"HTTP {statusCode}: {errorResponse.error.message}";
                            if (!string.IsNullOrEmpty(errorResponse.error.type))
                            {
                                errors += $" (Type: {errorResponse.error.type})";
                            }
                        }
                        else
                        {
                            errors = $"HTTP {statusCode}: {responseContent}";
                        }
                    }
                    catch (JsonException)
                    {
                        errors = $"HTTP {statusCode}: {responseContent}";
                    }
                    return null;
                }
                Logger.Log(Logger.LogLevel.Info, $"Successfully fetched {modelNames.Count} available models from OpenAI API");
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, $"Error fetching available models from OpenAI API: {ex.Message}");
                errors = $"Error fetching available models from OpenAI API: {ex.Message}";
                return null;
            }
            errors = string.Empty;
            // The cache is overwritten only after a successful fetch, so a failed call leaves the
            // previous model list in place.
            FileHelper.WriteToFileAsJson(FileHelper.SerializeToJson(modelNames), GetSavedModelFile(), false);
            return modelNames;
        }

        protected virtual string GetSavedModelFile()
        {
            return Path.Combine(FileHelper.GetAppDataPath(), "OpenAi_available_models.json");
        }

        protected string GetApiKey()
        {
            return Configuration.TryGetValue(OpenAiApiKeyConfigKey, out var key) ? key : "";
        }

        /// <summary>
        /// Gets the base URL to use for API calls
        /// </summary>
        /// <returns>The configured base URL or default OpenAI URL</returns>
        protected virtual string GetBaseUrl()
        {
            // The default is cached on first read. After that, only UpdateConfigParam or
            // Initialize can change the URL.
            return _baseUrl ?? (_baseUrl = OPEN_AI_DEFAULT_URL);
        }

        /// <inheritdoc />
        public List<ChatMessage> GetConversationHistory()
        {
            // Callers get a copy of the list, so adding or removing entries in it does not change
            // the conversation. The ChatMessage objects themselves are shared.
            return new List<ChatMessage>(ConversationHistory);
        }

        /// <inheritdoc />
        public int GetConversationLength()
        {
            return ConversationHistory.Count;
        }

        /// <inheritdoc />
        public override List<AiGuiLabel> GetGuiLabels()
        {
            var labels = new List<AiGuiLabel>
            {
                new(GlApiKey, "String. Open AI API key.", GetApiKey(), AiInputType.Password),
                new(GlModel, "String. Model name.", GetModel(), AiInputType.Text)
            };
            return labels;
        }

        protected virtual string GetDefaultModelName()
        {
            return "gpt-5";
        }

        protected virtual string GetModel()
        {
            // When no model is configured, requests use this fallback, not GetDefaultModelName.
            return Configuration.TryGetValue(OpenAiModelConfigKey, out var model) ? model : "gpt-35-turbo";
        }

        /// <inheritdoc />
        public override string GetProviderName()
        {
            return Version;
        }

        protected int GetRetryAfterSeconds(HttpWebResponse response)
        {
            var retryAfter = response.Headers["Retry-After"];
            // Only the delta-seconds form of Retry-After is recognised. The HTTP-date form, or a
            // missing header, gives 0, and the caller then falls back to exponential backoff.
            if (!string.IsNullOrEmpty(retryAfter) && int.TryParse(retryAfter, out var seconds))
            {
                return seconds;
            }
            return 0;
        }

        protected virtual string GetUrlToFetchModels()
        {
            // The model list lives beside the chat endpoint (".../v1/chat/completions" -> ".../v1/models").
            return GetBaseUrl().Replace("/chat/completions", "/models");
        }

        /// <inheritdoc />
        public override bool Initialize()
        {
            try
            {
                if (!base.Initialize())
                {
                    return false;
                }
                // Check if API key is configured
                if (string.IsNullOrEmpty(GetApiKey()))
                {
                    Logger.Log(Logger.LogLevel.Warning, "OpenAI API key not configured. Set OPENAI_API_KEY environment variable or configure in settings.");
                    return false;
                }

                // Check for custom base URL
                var baseUrl = Configuration[OpenAiBaseUrlConfigKey];
                // An empty configured URL keeps whatever _baseUrl already holds, or the default if
                // it holds nothing.
                if (!string.IsNullOrEmpty(baseUrl))
                {
                    _baseUrl = baseUrl;
                }

                // Initializing always discards any existing conversation.
                StartNewChatSession();

                Logger.Log(Logger.LogLevel.Info, "OpenAI provider initialized successfully");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, $"Error initializing OpenAI provider: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Makes an HTTP GET request
        /// </summary>
        /// <param name="url">The API endpoint URL</param>
        /// <param name="statusCode">Output parameter for the HTTP status code</param>
        /// <returns>The response content from the API or the error</returns>
        protected string MakeHttpGetRequest(string url, out int statusCode)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.UserAgent = "WinSQL-AI-Client/1.0";
            request.Headers.Add("Authorization", "Bearer " + GetApiKey());
            request.Timeout = 30000; // 30 seconds

            try
            {
                using var response = (HttpWebResponse)request.GetResponse();
                statusCode = (int)response.StatusCode;

                using var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                return reader.ReadToEnd();
            }
            catch (WebException webEx)
            {
                // Error responses are read like successful ones so callers can parse the service's
                // JSON error body with the real status code.
                if (webEx.Response is HttpWebResponse errorResponse)
                {
                    statusCode = (int)errorResponse.StatusCode;
                    using var reader = new StreamReader(errorResponse.GetResponseStream(), Encoding.UTF8);
                    return reader.ReadToEnd();
                }

                statusCode = 0;
                return webEx.Message;
            }
            catch (Exception ex)
            {
                statusCode = 0;
                return ex.Message;
            }
        }

        /// <summary>
        /// Makes an HTTP POST request with the given request body, retrying while the API is busy
        /// </summary>
        /// <param name="url">The API endpoint URL</param>
        /// <param name="requestBody">The request body</param>
        /// <param name="statusCode">Output parameter for the HTTP status code</param>
        /// <returns>The response content from the API or the error</returns>
        protected string MakeHttpRequest(string url, string requestBody, out int statusCode)
        {
            var maxRetries = 3;
            // Attempts run from 0 to maxRetries, so one request can be sent up to 4 times. Only a
            // 429 leads to another attempt; every other outcome returns or throws inside the first
            // pass that produces it.
            for (var attempt = 0; attempt <= maxRetries; attempt++)
                try
                {
                    var request = (HttpWebRequest) WebRequest.Create(url);
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    request.UserAgent = "WinSQL-AI-Client/1.0";
                    request.Headers.Add("Authorization", "Bearer " + GetApiKey());
                    request.Timeout = 30000; // 30 seconds

                    // ContentLength must be the UTF-8 byte count, not the string length, because
                    // non-ASCII characters in prompts take more than one byte.
                    var data = Encoding.UTF8.GetBytes(requestBody);
                    request.ContentLength = data.Length;

                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }

                    using (var response = (HttpWebResponse) request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        statusCode = (int) response.StatusCode;
                        return reader.ReadToEnd();
                    }
                }
                catch (WebException webEx)
                {
                    // A failure with no HTTP response, such as a timeout or a DNS error, is
                    // rethrown without retrying. SubmitRequest catches it and reports it as an
                    // internal error.
                    if (webEx.Response is not HttpWebResponse errorResponse) throw;
                    statusCode = (int) errorResponse.StatusCode;

                    // If API is busy (429), wait and retry
                    if (errorResponse.StatusCode == (HttpStatusCode) 429)
                    {
                        // On the last attempt there is no further wait. The 429 body is returned
                        // with a prefix, and statusCode stays 429, so callers never take it for a
                        // success.
                        if (attempt < maxRetries)
                        {
                            // Check for Retry-After header
                            var retryAfterSeconds = GetRetryAfterSeconds(errorResponse);
                            // With no Retry-After value the wait doubles on each attempt: 1000 ms,
                            // 2000 ms and 4000 ms for attempts 0, 1 and 2. A header of "5" gives
                            // 5000 ms instead.
                            var waitTime = retryAfterSeconds > 0 ? retryAfterSeconds * 1000 : (int) (1000 * Math.Pow(2, attempt));
                            Logger.Log(Logger.LogLevel.Warning, $"API busy (429). Waiting {waitTime}ms before retry {attempt + 1}/{maxRetries + 1}...");
                            System.Threading.Thread.Sleep(waitTime);
                            continue;
                        }

                        using var reader = new StreamReader(errorResponse.GetResponseStream());
                        var errorContent = reader.ReadToEnd();
                        return $"Max retries ({maxRetries}) exceeded. Last error: {errorContent}";
                    }
                    else
                    {
                        // Non-429 error bodies are returned unchanged so ParseResponse can pull
                        // the service's error message out of the JSON.
                        using var reader = new StreamReader(errorResponse.GetResponseStream());
                        var errorContent = reader.ReadToEnd();
                        return errorContent;
                    }

                }
            // If we've exhausted all retries
            throw new Exception("Max retries exceeded. The API continues to return 429 Too Many Requests.");
        }

        /// <summary>
        /// Parses the JSON response and extracts the relevant information.
        /// </summary>
        /// <param name="jsonResponse">Raw JSON response from the OpenAI API</param>
        /// <returns>AiResponse object containing parsed results</returns>
        protected AiResponse ParseResponse(string jsonResponse)
        {
            try
            {
                var responseObj = JsonConvert.DeserializeObject<OpenAiResponse>(jsonResponse);

                // A null or empty input string deserializes to null, so this line throws and the
                // catch below turns it into an error response.
                if (responseObj.error != null)
                {
                    return new AiResponse("", true, responseObj.error.message);
                }

                // Only the first choice is used. Any other choices are ignored.
                if (responseObj.choices != null && responseObj.choices.Count > 0 &&
                    responseObj.choices[0].message != null)
                {
                    return new AiResponse(responseObj.choices[0].message.content, false, "");
                }

                Logger.Log(Logger.LogLevel.Error2, "Invalid response from LLM: " + jsonResponse);
                return new AiResponse("", true, "Invalid response format from OpenAI");
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, "ParseResponse error: " + ex.Message + ". Response: " + jsonResponse);
                return new AiResponse("", true, "Failed to parse response: " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the specified number of messages from the end of the conversation history.
        /// </summary>
        /// <param name="messageCount">The number of messages to remove from the end of the conversation</param>
        /// <remarks>
        /// This method removes messages starting from the most recent. If messageCount is greater than 
        /// the conversation length, no messages are removed. Typically used to remove the assistant's 
        /// last response and the user's corresponding prompt when a conversation turn needs to be discarded.
        /// </remarks>
        public void RemoveLastMessages(int messageCount)
        {
            // A count larger than the history removes nothing at all; it is not capped at the
            // history length. Zero or negative counts are ignored too.
            if (messageCount <= 0 || messageCount > ConversationHistory.Count)
            {
                return;
            }
            ConversationHistory.RemoveRange(ConversationHistory.Count - messageCount, messageCount);
            Logger.Log(Logger.LogLevel.Info, $"Removed last {messageCount} messages from conversation history");
        }

        /// <inheritdoc />
        public override bool SaveConfiguration()
        {
            if (Configuration == null)
            {
                Configuration = new Dictionary<string, string>();
            }

            // The base URL in effect, whether the default or a custom one, is written back so the
            // next Initialize restores it.
            Configuration[OpenAiBaseUrlConfigKey] = GetBaseUrl();
            return base.SaveConfiguration();
        }

        /// <inheritdoc />
        public override void StartNewChatSession()
        {
            // A fresh list replaces the old one, so copies handed out earlier by
            // GetConversationHistory are unaffected. The system prompt is also cleared, so the
            // next request sends it again.
            ConversationHistory = new List<ChatMessage>();
            _currentSystemPrompt = "";
            Logger.Log(Logger.LogLevel.Info, "Started new LLM chat session");
        }

        /// <inheritdoc />
        /// <returns>AiResponse containing the LLM's response</returns>
        public override AiResponse SubmitRequest(string systemPrompt, string userPrompt, int maxTokens, float temperature, bool saveChat)
        {
            try
            {
                if (string.IsNullOrEmpty(GetApiKey()))
                {
                    return new AiResponse("", true, "API key not configured. Set OPENAI_API_KEY environment variable.");
                }
                // Enforce minimum interval between requests
                var timeSinceLastRequest = (DateTime.Now - _lastRequestTime).TotalMilliseconds;
                if (timeSinceLastRequest < _minimumRequestIntervalMs)
                {
                    var waitTime = _minimumRequestIntervalMs - (int)timeSinceLastRequest;
                    Logger.Log(Logger.LogLevel.Info, $"Rate limiting: waiting {waitTime}ms before next request");
                    System.Threading.Thread.Sleep(waitTime);
                }
                
                if (string.IsNullOrEmpty(systemPrompt))
                {
                    // An empty argument falls back to the provider-wide SystemPrompt. If that is
                    // empty as well, the current system prompt is left unchanged.
                    systemPrompt = SystemPrompt;
                }
                
                // Update system prompt if provided and different from current
                if (!string.IsNullOrEmpty(systemPrompt))
                {
                    if (systemPrompt != _currentSystemPrompt)
                    {
                        _currentSystemPrompt = systemPrompt;
                        // A different system prompt starts a new saved conversation
                        if (saveChat)
                        {
                            ConversationHistory.Clear();
                        }
                    }
                }

                // Add user message to conversation history
                ConversationHistory.Add(new ChatMessage(AI_ROL_USER, userPrompt));

                // Build request body with full conversation history
                var requestBody = BuildRequestBodyWithHistory(maxTokens, temperature);

                // Save request for debugging
                SaveRequestResponse(requestBody, "request");

                // The timestamp is taken just before sending, so the minimum interval runs from
                // the start of the previous send, not from when its reply arrived. Time spent on
                // 429 retries does not move it.
                _lastRequestTime = DateTime.Now;

                // Make HTTP request
                string httpResponse;
                int statusCode;
                try
                {
                    httpResponse = MakeHttpRequest(GetBaseUrl(), requestBody, out statusCode);
                }
                finally
                {
                    // When the chat is not saved, the user message was added only so it would go into
                    // this body. It is removed again whether the call succeeded or not, which leaves
                    // the history as it was before the call.
                    if (!saveChat)
                    {
                        // The removal also runs when MakeHttpRequest throws, before the catch
                        // below is reached.
                        ConversationHistory.RemoveAt(ConversationHistory.Count - 1);
                    }
                }

                // Save response for debugging
                SaveRequestResponse(httpResponse, "response");

                // Parse response
                var response = ParseResponse(httpResponse);

                // Only a 200 with a non-empty parsed reply becomes an assistant turn. Failed turns
                // therefore leave just the user message in a saved history.
                if (statusCode == 200 && !response.IsError && !string.IsNullOrEmpty(response.Response))
                    if (saveChat)
                    { 
                        // Add assistant response to conversation history if response is good
                        ConversationHistory.Add(new ChatMessage(AI_ROL_ASSISTANT, response.Response));
                    }
                return response;
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, $"Error submitting request to LLM: {ex.Message}");
                return new AiResponse("", true, $"Internal error: {ex.Message}");
            }
        }

        /// <inheritdoc />
        public override void UpdateConfigParam(string name, string value)
        {
            if (name.Equals(OpenAiBaseUrlConfigKey))
            {
                _baseUrl = value;
            }
        }

        /// <inheritdoc />
        public override string ValidateConnection()
        {
            // The cheap local checks run first, so a malformed URL is reported without making a
            // network call.
            if (string.IsNullOrEmpty(GetBaseUrl()))
            {
                return "[ERROR] Base URL cannot be empty.";
            }

            if (!Uri.TryCreate(GetBaseUrl(), UriKind.Absolute, out _))
            {
                return "[ERROR] Invalid Base URL format.";
            }

            // The Azure URL template counts as not yet configured, even though it is a well-formed
            // URL.
            if (GetBaseUrl().Equals(DUMMY_AZURE_URL))
            {
                return "[ERROR] Please provide a valid Azure OpenAI base URL.";
            }
            var models = FetchAvailableModelNamesFromProvider(out var errorsFromModels);
            if (models == null)
            {
                return errorsFromModels;
            }
            _availableModels = models;
            return null;
        }
    }
}
