namespace WinSQL.ai
{
    /// <summary>
    /// Fixed texts of the AI assistant: prompt parts, file names, log and error texts, and the
    /// HTML fragments used when a conversation is saved as a web page.
    /// </summary>
    internal static class Constants
    {
        #region separators and markdown

        public const string BLANK_SPACE = " ";
        public const string TAB = "\t";
        /// <summary>
        /// COLON carries its trailing blank, so no separate space is needed.
        /// </summary>
        public const string COLON = ": ";
        public const string COMMA = ",";
        public const string SEMI_COLON = ";";

        // List markers: the marker and the blank after it are the two characters cut off a list line.
        public const string BulletUnderscore = "* ";
        /// <summary>
        /// This has the same two-character length as BulletUnderscore, which the cut of a list line
        /// relies on.
        /// </summary>
        public const string HybheN = "- ";

        /// <summary>
        /// The match is non-greedy, so "**a** and **b**" gives two bold runs, not one from the
        /// first ** to the last. Group 1 holds the text.
        /// </summary>
        public const string RegexPaternBold = @"\*\*(.+?)\*\*";
        /// <summary>
        /// Without RegexOptions.Singleline, '.' stops at a newline, so a multi-line block matches
        /// only with that option. Group 1 holds the SQL. The system prompt asks for exactly this
        /// fence.
        /// </summary>
        public const string RegexMarkDownSqlCode = @"```sql\s*(.*?)```";

        #endregion

        #region files and roles

        public const string AIConfigFile = "ai_config.dat";
        public const string SQL_PROMPT_FILE = "ai_system_prompt.txt";
        public const string WinSqlDevSideTag = @"C:\temp\WinSQLDev.txt";
        /// <summary>
        /// This is a path prefix. The rest of the file name is appended to it.
        /// </summary>
        public const string LogFilePrefix = @"C:\temp\WinSQL_AI_";

        /// <summary>
        /// This is the chat role name. UserType below has the same text but marks a message on the
        /// saved page.
        /// </summary>
        public const string RoleUser = "user";

        #endregion

        #region system prompts

        /// <summary>
        /// The parts are joined in order with values between them. Each part carries its own blanks
        /// and stops, e.g. Part3+X+Part4+1+Part5+Y+Part6+2+Part7 gives "\nThe connected database is
        /// X, version 1. The driver is Y, version 2."
        /// </summary>
        public const string DefaultSystemPromptPart1 = "You are an expert SQL assistant for ";
        public const string DefaultSystemPromptPart2 = " databases. Answer the user's questions about SQL and about the connected database. " +
                                                       "Put every SQL statement in a ```sql code block.";
        public const string DefaultSystemPromptPart3 = "\nThe connected database is ";
        public const string DefaultSystemPromptPart4 = ", version ";
        public const string DefaultSystemPromptPart5 = ". The driver is ";
        public const string DefaultSystemPromptPart6 = ", version ";
        public const string DefaultSystemPromptPart7 = ".";
        /// <summary>
        /// Both Part8 texts start with a blank because they follow Part7's full stop.
        /// </summary>
        public const string DefaultSystemPromptPart8 = " The client connects through JDBC; write SQL in the dialect of the database.";
        public const string DefaultSystemPromptODBCPart8 = " The client connects through ODBC; write SQL that the ODBC driver accepts.";
        public const string DefaultSystemPromptPart9 = "\nThe database schema:\n";

        public const string TableLLMSystemPrompt = "You find the tables that a question about a database needs.";
        /// <summary>
        /// The reply is asked to hold only the names as listed, so it can be matched against the
        /// list given.
        /// </summary>
        public const string TableLLMSystemPromptPart1 = "From the list of available tables, name the tables that the user's question needs. " +
                                                        "Answer only with the table names exactly as listed, separated by commas, and nothing else.";
        /// <summary>
        /// This yields "Available tables: " + names + "\nQuestion: " + question.
        /// </summary>
        public const string AvailableTableNamesInPrompt = "Available tables: ";
        public const string AvailableTableNamesInPromptPart2 = "\nQuestion: ";

        #endregion

        #region log and error texts

        /// <summary>
        /// Texts ending in ": " expect the detail, such as an exception message, appended.
        /// </summary>
        public const string AIProviderUnsupported = "Unsupported AI provider: ";
        public const string AIProviderNotInitialized = "The AI provider is not initialized.";
        public const string ReadAIConfigurationFromFile = "Reading the AI configuration file";
        public const string ErrorFailedToDecryptConfigurationMessage = "Failed to decrypt the AI configuration file.";
        public const string ErrorFailedToDeserializeConfigurationMessage = "Failed to read the AI configuration: ";
        public const string ErrorSaveAIConfigurationMessage = "Failed to save the AI configuration: ";
        public const string ErrorSaveAIConversationHistoryMessage = "Failed to save the AI conversation: ";
        public const string DEV_SIDE_AI_PROMPT_SQ = "AI prompt: ";
        public const string DEV_SIDE_AI_PROMPT_TABLES_SQ = " -> tables: ";
        /// <summary>
        /// These two markers enclose a prompt in the developer log.
        /// </summary>
        public const string DEV_SIDE_PREPROMPT = "<<<";
        public const string DEV_SIDE_POSTPROMPT = ">>>";

        #endregion

        #region conversation page

        public const string WinSQLAIConversationHistory = "WinSQL AI conversation";
        public const string WinSQLAI = "WinSQL AI";
        public const string You = "You";
        public const string MessageFromYou = "&#128100;";
        public const string MessageFromWinSQL = "&#129302;";
        public const string UserType = "user";
        public const string AiType = "ai";
        /// <summary>
        /// These must match the .user-message and .ai-message rules in HtmlMessageStyles.
        /// </summary>
        public const string UserClass = "user-message";
        public const string AiClass = "ai-message";

        public const string HtmlMark = "<!DOCTYPE html>";
        public const string HtmlHtmlStart = "<html lang=\"en\">";
        public const string HtmlHead = "<head>";
        public const string HtmlMetaCharset = "    <meta charset=\"UTF-8\">";
        public const string HtmlMetaViewport = "    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">";
        public const string HtmlTitleStart = "    <title>";
        public const string HtmlTitleEnd = "</title>";
        public const string HtmlStyleStart = "    <style>";
        public const string HtmlBaseStyles =
            "        body { font-family: Segoe UI, Arial, sans-serif; background: #f4f4f4; margin: 0; padding: 20px; }\n" +
            "        .container { max-width: 900px; margin: 0 auto; }";
        public const string HtmlMessageStyles =
            "        .message { border-radius: 8px; margin: 10px 0; padding: 10px 14px; }\n" +
            "        .user-message { background: #dcecff; }\n" +
            "        .ai-message { background: #ffffff; border: 1px solid #ddd; }\n" +
            "        .message-header { font-weight: bold; margin-bottom: 6px; }\n" +
            "        .sql-code { background: #272822; color: #f8f8f2; padding: 8px; border-radius: 4px; overflow-x: auto; }\n" +
            "        .metadata { color: #888; font-size: 0.85em; margin-top: 20px; }";
        public const string HtmlStyleEnd = "    </style>";
        public const string HtmlHeadEnd = "</head>";
        /// <summary>
        /// This opens two divs, container and chat, which need two closing tags in reverse order.
        /// </summary>
        public const string HtmlBodyHtmlIndent = "<body>\n    <div class=\"container\">\n        <div class=\"chat\">";
        /// <summary>
        /// This ends inside the class attribute. UserClass or AiClass goes between it and
        /// HtmlMessageInfo, giving &lt;div class="message user-message"&gt;.
        /// </summary>
        public const string HtmlMessage = "        <div class=\"message ";
        public const string HtmlMessageInfo = "\">";
        public const string HtmlMessageHeaderAlign = "            <div class=\"message-header\">";
        public const string HtmlAvatarSeparator = " ";
        public const string HtmlMessageHeaderEndDiv = "</div>";
        public const string HtmlMessageHeaderClass = "            <div class=\"message-content\">";
        public const string HtmlMessageContentIndent = "                ";
        public const string MessageContentDivEndIndent = "            </div>";
        public const string MessageDivEndIndent = "        </div>";
        public const string BRTag = "<br/>";
        public const string HtmlBoldStartTag = "<b>";
        public const string HtmlBoldEndTag = "</b>";
        public const string HtmlDivSqlCode = "<div class=\"sql-code\">";
        public const string HtmlSqlCodeStartTag = "<pre><code>";
        public const string HtmlSqlCodeEndTag = "</code></pre>";
        public const string HtmlSqlCodeDivEnd = "</div>";
        public const string HtmlMetadataCloseDiv = "        <div class=\"metadata\">";
        /// <summary>
        /// This is a composite format string with a DateTime at index 0. HH is the 24-hour clock.
        /// </summary>
        public const string HtmlTimestampExportedOnDateTime = "            Exported on {0:yyyy-MM-dd HH:mm:ss}";
        public const string HtmlBodyFooter = "    </div>";
        public const string HtmlBodyEndTag = "</body>";
        public const string HtmlHtmlEndTagNoIndend = "</html>";

        #endregion
    }
}
