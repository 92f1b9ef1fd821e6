/*
 * Defines the base class for chat-model back ends: it holds a name/value configuration, an
 * optional conversation history and the current system prompt, while subclasses supply the request
 * call, GUI labels, connection checks and parameter handling. The base class stores configuration
 * encrypted on disk: ReadProvider decrypts and deserializes it, and SaveConfiguration serializes
 * and encrypts it. PrintConfiguration calls Initialize, which calls ReadProvider, the first time
 * it is used. FetchTableNamesFromUserPrompt makes one SubmitRequest round trip and keeps only
 * table names the caller already knows. SaveConversationHistory exports the history as HTML
 * through ProcessMessageContentForHtml, which calls ApplyMarkdownToHtml, which calls
 * ProcessBoldFormattingForHtml.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Newtonsoft.Json;

using App.Core;
using App.Editing;
using App.History;
using Resources2;

namespace WinSQL.ai
{
    /// <summary>
    /// One entry in a conversation: a role string and the message text, both settable after
    /// construction.
    /// </summary>
    public class ChatMessage
    {
        public ChatMessage(string role, string content)
        {
            this.Role = role;
            this.Content = content;
        }

        public const string RoleUser = "user";
        public const string RoleModel = "model";

        public string Role { get; set; }   // "user" or "model"

        public string Content { get; set; }
    }

    public abstract class AiProvider
    {
        #region properties

        /// <summary>
        /// Configuration values keyed by parameter name. ReadProvider replaces the whole dictionary
        /// only after a successful read, SaveConfiguration writes it out, and PrintConfiguration
        /// lists it.
        /// </summary>
        protected Dictionary<string, string> Configuration { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Never assigned in this class and may be null, so every reader here checks for null
        /// before use.
        /// </summary>
        protected List<ChatMessage> ConversationHistory;

        /// <summary>
        /// Set by AssignSystemPrompt; IsSystemPromptAssigned treats null and empty alike as
        /// unassigned.
        /// </summary>
        protected string SystemPrompt;

        /// <summary>
        /// Set by Initialize; PrintConfiguration uses it to decide whether to initialize first.
        /// </summary>
        protected bool Initialized;
        #endregion properties

        #region abstract 

        public abstract string AssignValuesFromGui(List<AiGuiLabel> valuesLabels);

        public abstract List<AiGuiLabel> GetGuiLabels();

        public abstract void         StartNewChatSession();

        public abstract string       GetProviderName();

        #region send request

        /// <summary>
        /// FetchTableNamesFromUserPrompt relies on the returned object's IsError flag and Response
        /// text, and it does no error reporting of its own.
        /// </summary>
        public abstract AiResponse SubmitRequest(string systemPrompt, string userPrompt, int maxTokens, float temperature, bool saveChat);

        #endregion send request

        #region config

        /// <summary>
        /// Called by AddConfigParameter after the dictionary already holds the new value, so an
        /// override can read it back from Configuration.
        /// </summary>
        public          abstract void    UpdateConfigParam(string name, string value);

        public          abstract string  ValidateConnection();
        #endregion config

        #endregion abstract


        #region default implementation

        /// <summary>
        /// The indexer assignment adds a new key or overwrites an existing one, so repeating a name
        /// keeps only the last value.
        /// </summary>
        public void AddConfigParameter(string name, string value)
        {
            this.Configuration[name] = value;

            UpdateConfigParam(name, value);
        }

        #region Markdown and HTML conversion helper methods
    
        #region Convert formatted text to HTML and handle markdown

        // Helper method for simple Markdown formatting without code blocks
        string ApplyMarkdownToHtml(string text)
        {
            StringBuilder result = new StringBuilder();
            // '\r' and '\n' are separate separators and empty entries are kept, so "a\r\nb"
            // becomes ["a", "", "b"] and yields two break tags instead of one.
            string[] lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.None);

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                // Handle list items (both * and - bullets)
                string trimmedLine = line.TrimStart();
                // Matching is done on the text with leading whitespace removed, so indented list
                // items are recognized too.
                bool isBulletList = trimmedLine.StartsWith(Constants.BulletUnderscore);
                bool isDashList = trimmedLine.StartsWith(Constants.HybheN);

                if (isBulletList || isDashList)
                {
                    // Handle lists
                    string content = trimmedLine.Substring(2);
                    // The indentation is the part cut off by TrimStart. For "  - x", the line is 5
                    // characters and the trimmed text is 3, so the first 2 characters are kept.
                    string indentationWhite = line.Substring(0, line.Length - trimmedLine.Length);

                    // Convert tabs to spaces for consistency
                    string cleanIndentation = indentationWhite.Replace(Constants.TAB,Constants.BLANK_SPACE);

                    // The list marker is replaced by a bullet glyph, and only the item text goes
                    // through bold processing and HTML encoding.
                    result.Append($"{cleanIndentation}• {ProcessBoldFormattingForHtml(content)}");
                }
                else
                {
                    // Regular text
                    result.Append(ProcessBoldFormattingForHtml(line));
                }

                // Handle line breaks
                if (i < lines.Length - 1)
                {
                    // A break tag goes after every line except the last, and AppendLine also adds
                    // a real newline so the output stays readable.
                    result.AppendLine(Constants.BRTag);
                }
            }

            return result.ToString();
        }
    
        #endregion

        #endregion
    
        /// <summary>
        /// A custom prompt file, if present, replaces only the opening text. The database name,
        /// version, driver, driver version and the ODBC-dependent part are always appended, and the
        /// schema is added only when it is non-empty. The result is both stored and returned.
        /// </summary>
        public string AssignSystemPrompt(string rdbmsName, string rdbmsVersion, string driverName, string driverVersion, bool odbc, string schema)
        {
            // Check if custom system prompt file exists
            string customPromptPath = Path.Combine(FileHelper.GetWinSqlConfigDir(), Constants.SQL_PROMPT_FILE);
            string systemPrompt;

            if (File.Exists(customPromptPath))
            {
                // Read the custom system prompt from file
                systemPrompt = File.ReadAllText(customPromptPath);
            }
            else
            {
                // Build the default system prompt
                systemPrompt = Constants.DefaultSystemPromptPart1 + rdbmsName + Constants.DefaultSystemPromptPart2;
            }

            // Append database information to the prompt
            systemPrompt += Constants.DefaultSystemPromptPart3 +
                  rdbmsName +
                  Constants.DefaultSystemPromptPart4 + rdbmsVersion +
                  Constants.DefaultSystemPromptPart5 + driverName +
                  Constants.DefaultSystemPromptPart6 + driverVersion +
                  Constants.DefaultSystemPromptPart7 +
                  (odbc ? Constants.DefaultSystemPromptODBCPart8 : Constants.DefaultSystemPromptPart8);

            // Add schema comment if provided
            if (!string.IsNullOrEmpty(schema))
            {
                systemPrompt += Constants.DefaultSystemPromptPart9 + schema;
            }

            SystemPrompt = systemPrompt;

            return systemPrompt;
        }

        // Fetch the names of the available LLM model names
        public virtual List<string> FetchAvailableModelNames(string hostName)
        {
            // Default for back ends that cannot list models: an empty list, never null.
            return new List<string>();
        }

        // Fetch the names of the tables used by the user prompt from the list of
        // available table names (for context)
        public virtual List<string> FetchTableNamesFromUserPrompt(string userPrompt, string availableTableName, string separator)
        {
            List<string> resultTableList = new List<string>();

            // The untouched prompt is kept for the log line because userPrompt is rewritten below
            // to include the table list.
            string origUserPrompt = userPrompt;

            string systemPrompt = Constants.TableLLMSystemPrompt;

            systemPrompt = Constants.TableLLMSystemPromptPart1;

            // Add context telling the client which tables are available so that 
            // the LLM can include this in its response or not
            userPrompt =  Constants.AvailableTableNamesInPrompt + availableTableName + Constants.AvailableTableNamesInPromptPart2 + userPrompt;

            // Holds trimmed, lower-cased short names so the model's reply can be matched without
            // regard to case.
            HashSet<string> tableHashSet = new HashSet<string>();

            // Set of Table Names client knows
            var availableTables = availableTableName.Split(new[] { Constants.SEMI_COLON, Constants.COMMA }, StringSplitOptions.RemoveEmptyEntries);

            DelimitedTextParser us = new DelimitedTextParser();

            // Names are split on semicolons and commas with empty pieces dropped. With a
            // separator, only the last element returned by split is kept; with a null separator,
            // the whole trimmed name is used.
            foreach (var availableTable in availableTables)
            {
                // we will strip off the Schema or Database from the name
                tableHashSet.Add(separator == null ? availableTable.Trim().ToLower() : us.split(availableTable, separator, string.Empty).Last().Trim().ToLower());
            }

            // A single fixed request with a 4000 token limit, temperature 0.4 and saveChat set to
            // false.
            var response = this.SubmitRequest(systemPrompt, userPrompt, 4000, 0.4f, false);

            if (!response.IsError)
            {
                // split response by ',' or ';'
                var tableNames = response.Response.Split(new[] { Constants.SEMI_COLON, Constants.COMMA }, StringSplitOptions.RemoveEmptyEntries);

                // Each name in the reply is kept only if its lower-cased, trimmed form is in the
                // set, and it is returned with the model's own casing. For example, with available
                // names "Orders;Items" and reply "ORDERS, Foo", the result is ["ORDERS"]. A name
                // repeated in the reply is added twice.
                foreach (var tableName in tableNames)
                {
                    // Return the Table name unaltered
                    if (tableHashSet.Contains(tableName.Trim().ToLower()))
                    {
                        resultTableList.Add(tableName.Trim());
                    }
                }

                // Logs the original user prompt together with the raw reply, not the filtered
                // list.
                Logger.ProcessMethod(Constants.DEV_SIDE_AI_PROMPT_SQ + origUserPrompt + Constants.DEV_SIDE_AI_PROMPT_TABLES_SQ + response.Response);

                return resultTableList;
            }
            else
            {
                return new List<string>();  // error message has been sent by SubmitRequest method above
            }
        }

        /// <summary>
        /// The same path is used by ReadProvider for reading and by SaveConfiguration for writing,
        /// so both always refer to one file.
        /// </summary>
        protected string GetAiConfigFile()
        {
            string configDir = FileHelper.GetWinSqlConfigDir();

            string aiFile = Constants.AIConfigFile;

            string returnValue = Path.Combine(configDir, aiFile);

            return returnValue;
        }
        /// <summary>
        /// Returns 0 when no history list exists.
        /// </summary>
        public int GetConversationHistoryCount()
        {
            if (ConversationHistory == null)
            {
                return 0;
            }

            return ConversationHistory.Count;
        }

        /// <summary>
        /// Default hook: ignores the code and data and returns an empty string.
        /// </summary>
        public virtual string ExecuteCallback(int callbackCode, string data)
        {
            return string.Empty;
        }

        /// <summary>
        /// Sets Initialized and returns true whatever ReadProvider returned, so a missing or
        /// unreadable file still counts as initialized.
        /// </summary>
        public virtual bool Initialize()
        {
            ReadProvider();

            Initialized = true;

            return true;
        }

        // Validate JSON string

        protected bool IsValidJson(string jsonString)
        {
            // Null, empty or whitespace-only input is rejected without attempting a parse.
            if (string.IsNullOrWhiteSpace(jsonString))
                return false;

            try
            {
                // Try to deserialize the JSON string
                var json = JsonConvert.DeserializeObject(jsonString);
                return true; // If no exceptions, it's valid JSON
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return false; // Invalid JSON format
            }
            catch (Exception)
            {
                // Any other exception from the parser is also reported as invalid rather than
                // passed on.
                return false;
            }
        }

        public bool IsSystemPromptAssigned()
        {
            return !string.IsNullOrEmpty(SystemPrompt);
        }

        /// <summary>
        /// Initializes on first use, then writes one line per entry made of the key, the COLON
        /// constant and the stored value, in dictionary enumeration order.
        /// </summary>
        public string PrintConfiguration()
        {
            if (!Initialized)
            {
                Initialize();
            }

            if (!Initialized)
            {
                return Constants.AIProviderNotInitialized;
            }
            else
            {
                var strBuilder = new StringBuilder();

                var keys = Configuration.Keys;

                foreach (var key in keys)
                {
                    strBuilder.AppendLine(key + Constants.COLON + Configuration[key]);
                }

                return strBuilder.ToString();
            }
        }

        // Process text with possible bold formatting and HTML encode it
        string ProcessBoldFormattingForHtml(string text)
        {
            // The pattern's first capture group must hold the text between the bold markers,
            // because only that group is wrapped in bold tags.
            string boldPattern = Constants.RegexPaternBold;

            var matches = Regex.Matches(text, boldPattern);

            // Without any match, the whole text is simply HTML-encoded.
            if (matches.Count == 0)
            {
                // No bold formatting, just HTML encode
                return System.Web.HttpUtility.HtmlEncode(text);
            }

            // Process text with bold formatting
            StringBuilder result = new StringBuilder();
            // Marks the end of the previous match. Text in the gaps is encoded as plain text, and
            // since lastIndex jumps past the whole match, the bold markers themselves never reach
            // the output.
            int lastIndex = 0;

            foreach (Match match in matches)
            {
                // Add text before the match (HTML encoded)
                if (match.Index > lastIndex)
                {
                    string beforeText = text.Substring(lastIndex, match.Index - lastIndex);
                    result.Append(System.Web.HttpUtility.HtmlEncode(beforeText));
                }

                // Add the bold text with HTML formatting
                string boldText = match.Groups[1].Value;
                result.Append(Constants.HtmlBoldStartTag + System.Web.HttpUtility.HtmlEncode(boldText) + Constants.HtmlBoldEndTag);

                lastIndex = match.Index + match.Length;
            }

            // Add remaining text after the last match (HTML encoded)
            if (lastIndex < text.Length)
            {
                string afterText = text.Substring(lastIndex);
                result.Append(System.Web.HttpUtility.HtmlEncode(afterText));
            }

            return result.ToString();
        }

        /// <summary>
        /// Splits a message into SQL code blocks and prose. Prose is trimmed, and pieces that
        /// become empty are skipped; the rest goes through markdown conversion. Code from capture
        /// group 1 is trimmed, HTML-encoded and wrapped in the SQL code container; empty blocks
        /// produce nothing.
        /// </summary>
        string ProcessMessageContentForHtml(string content)
        {

            StringBuilder result = new StringBuilder();

            // Regex to match ```sql ... ``` blocks (case insensitive, multiline)
            var sqlCodePattern = Constants.RegexMarkDownSqlCode;

            // Singleline lets the pattern's wildcard match across newlines, so a code block can
            // span many lines.
            var sqlCodeMatches = Regex.Matches(content, sqlCodePattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);

            if (sqlCodeMatches.Count == 0)
            {
                // no sql code
                return ApplyMarkdownToHtml(content);
                }

                int lastIndex = 0;

                foreach (Match codeMatch in sqlCodeMatches)
                {
                    // Process text before the code block
                    if (codeMatch.Index > lastIndex)
                    {
                        string beforeText = content.Substring(lastIndex, codeMatch.Index - lastIndex).Trim();
                        if (!string.IsNullOrEmpty(beforeText))
                        {
                            result.AppendLine(ApplyMarkdownToHtml(beforeText));
                            // A break tag separates prose from the code block that follows it;
                            // prose after the last block gets no trailing break.
                            result.AppendLine(Constants.BRTag);
                        }
                    }

                    // Add the code block as-is (but HTML-encode it)
                    string codeContent = codeMatch.Groups[1].Value.Trim();
                    if (!string.IsNullOrEmpty(codeContent))
                    {
                        result.AppendLine(Constants.HtmlDivSqlCode);
                        result.AppendLine(Constants.HtmlSqlCodeStartTag + System.Web.HttpUtility.HtmlEncode(codeContent) + Constants.HtmlSqlCodeEndTag);
                        result.AppendLine(Constants.HtmlSqlCodeDivEnd);
                    }

                    // Moves past the whole block, fences included, so the fence text never reaches
                    // the markdown step.
                    lastIndex = codeMatch.Index + codeMatch.Length;
                }

                // Process remaining text after the last code block
                if (lastIndex < content.Length)
                {
                    string afterText = content.Substring(lastIndex).Trim();
                    if (!string.IsNullOrEmpty(afterText))
                    {
                        result.AppendLine(ApplyMarkdownToHtml(afterText));
                    }
                }

                return result.ToString();
            }
            
        // Read the AI provier and its configuration settings from the configuration file
        public bool ReadProvider()
        {
            if (File.Exists(GetAiConfigFile()))
            {
                Logger.PrintOut(Logger.LogLevel.Info2, Constants.ReadAIConfigurationFromFile);

                byte[] bytes = File.ReadAllBytes(GetAiConfigFile());

                // The file holds bytes written by SaveConfiguration through EncryptBytes, so these
                // two calls must stay paired.
                byte[] array = new PayloadCodec().DecryptBytes(bytes);  // decrypt contents

                if (array == null || array.Length == 0)
                {
                    Logger.PrintOut(Logger.LogLevel.Error2, Constants.ErrorFailedToDecryptConfigurationMessage);

                    return false;
                }

                // When the result is not a string dictionary, this too is treated as failure, and
                // the current Configuration is left unchanged.
                Dictionary<string, string> configuration = FileHelper.BytesToObject(array, out string jsonString) as Dictionary<string, string>;

                if (configuration == null)
                {
                    Logger.PrintOut(Logger.LogLevel.Error2, Constants.ErrorFailedToDeserializeConfigurationMessage + jsonString);

                    return false;
                }

                Configuration = configuration;

                return true;
            }

            return false;
        }

        // Save the AI provider and its configuration settings to the configuration file

        public virtual bool SaveConfiguration()
        {
            try
            {
                byte[] bytes = FileHelper.ObjectToBytes(Configuration);

                byte[] encrypted = new PayloadCodec().EncryptBytes(bytes);

                File.WriteAllBytes(GetAiConfigFile(), encrypted);

                return true;
            }
            catch (Exception e)
            {
                Logger.PrintOut(Logger.LogLevel.Error2, Constants.ErrorSaveAIConfigurationMessage + e.Message);

                return false;
            }
        }

        // Save chats to an html file
        public bool SaveConversationHistory(string fileName)
        {
            try
            {
                // Nothing to save without a conversation history
                if (ConversationHistory == null || ConversationHistory.Count == 0)
                {
                    return false;
                }

                StringBuilder sb = new StringBuilder();

                // Static HTML header
                sb.AppendLine(Constants.HtmlMark);
                sb.AppendLine(Constants.HtmlHtmlStart);

                sb.AppendLine(Constants.HtmlHead);
                sb.AppendLine(Constants.HtmlMetaCharset);
                sb.AppendLine(Constants.HtmlMetaViewport);
                sb.AppendLine(Constants.HtmlTitleStart + Constants.WinSQLAIConversationHistory + Constants.HtmlTitleEnd);

                // Embedded CSS
                sb.AppendLine(Constants.HtmlStyleStart);
                sb.AppendLine(Constants.HtmlBaseStyles);
                sb.AppendLine(Constants.HtmlMessageStyles);
                sb.AppendLine(Constants.HtmlStyleEnd);
                sb.AppendLine(Constants.HtmlHeadEnd);

                // HTML body start
                sb.AppendLine(Constants.HtmlBodyHtmlIndent);

                // Processed conversation history
                foreach (var message in ConversationHistory)
                {
                    // Only a role equal to Constants.RoleUser is shown as the user; every other
                    // role, including null-free unknown values, is rendered as the AI side.
                    string messageType = message.Role.Equals(Constants.RoleUser) ? Constants.UserType : Constants.AiType;
                    string messageClass = message.Role.Equals(Constants.RoleUser) ? Constants.UserClass : Constants.AiClass;
                    string roleText = message.Role.Equals(Constants.RoleUser) ? Constants.You : Constants.WinSQLAI;
                    string avatar = message.Role.Equals(Constants.RoleUser) ? Constants.MessageFromYou : Constants.MessageFromWinSQL;

                    // Message container
                    sb.AppendLine(Constants.HtmlMessage + messageType + Constants.TAB + messageClass + Constants.HtmlMessageInfo);

                    // Message header
                    sb.AppendLine(Constants.HtmlMessageHeaderAlign +
                                avatar + Constants.HtmlAvatarSeparator + roleText +
                                Constants.HtmlMessageHeaderEndDiv);
                    sb.AppendLine(Constants.HtmlMessageHeaderClass);

                    // Message content - properly format SQL code blocks
                    string formattedContent = ProcessMessageContentForHtml(message.Content);
                    // Message content is converted here, so SQL blocks and bold text appear
                    // formatted instead of raw markdown.
                    sb.AppendLine(Constants.HtmlMessageContentIndent + formattedContent);

                    // Close message content and message div
                    sb.AppendLine(Constants.MessageContentDivEndIndent);
                    sb.AppendLine(Constants.MessageDivEndIndent);
                }


                // Close HTML
                sb.AppendLine(Constants.MessageDivEndIndent);
                sb.AppendLine(Constants.HtmlMetadataCloseDiv);

                // The export time is the local DateTime.Now, formatted through the format string
                // constant.
                sb.AppendLine(string.Format(Constants.HtmlTimestampExportedOnDateTime, DateTime.Now));
                sb.AppendLine(Constants.MessageDivEndIndent);
                sb.AppendLine(Constants.HtmlBodyFooter);
                sb.AppendLine(Constants.HtmlBodyEndTag);
                sb.AppendLine(Constants.HtmlHtmlEndTagNoIndend);

                // File.WriteAllText with Encoding.UTF8 writes a byte order mark before the text.
                File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);

                return true;
            }
            catch (Exception e)
            {
                Logger.PrintOut(Logger.LogLevel.Error2, Constants.ErrorSaveAIConversationHistoryMessage + e.Message);

                return false;
            }
        }

        // Log the request body for debugging purposes
        protected virtual void SaveRequestResponse(string body, string fileName)
        {
            // Development side feature only (not a human user, nor LLM) for building test results for AI RDBMS knowledge

            try
            {
                // Save the request body only when the development side tag file exists
                if (File.Exists(Constants.WinSqlDevSideTag))
                {
                    // Appends to a log file named from the prefix plus fileName, and only when the
                    // tag file exists. Any exception is ignored so this logging never interrupts
                    // the caller.
                    FileHelper.WriteLineFile(Logger.LineSeparator +
                    Constants.DEV_SIDE_PREPROMPT + body + Constants.DEV_SIDE_POSTPROMPT, Constants.LogFilePrefix + fileName, true);
                }

            }
            catch (Exception ex)
            {
            }
        }
        #endregion default implementation
    }
}
