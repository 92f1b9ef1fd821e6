using System;
using System.Text;
using App.Core;

namespace QueryEditor
{
    /// <summary>
    /// Adapts one statement to the connection's plugin before it is run: a plugin whose driver
    /// does not accept SQL comments (value "StripComments" = true) gets the statement without its
    /// "--" and "/* */" comments; quoted text is left alone. Without a plugin the statement is
    /// unchanged.
    /// </summary>
    public static class PluginScriptRewriter
    {
        public static string A(string script, ExportOptions plugin)
        {
            if (plugin == null || string.IsNullOrEmpty(script)
                || !plugin.GetValue("StripComments").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase))
            {
                return script;
            }

            StringBuilder result = new StringBuilder(script.Length);
            char quote = '\0';
            for (int i = 0; i < script.Length; i++)
            {
                char c = script[i];
                if (quote != '\0')
                {
                    result.Append(c);
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                    result.Append(c);
                }
                else if (c == '-' && i + 1 < script.Length && script[i + 1] == '-')
                {
                    while (i < script.Length && script[i] != '\n')
                    {
                        i++;
                    }

                    result.Append('\n');
                }
                else if (c == '/' && i + 1 < script.Length && script[i + 1] == '*')
                {
                    int end = script.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? script.Length : end + 1;
                    result.Append(' ');
                }
                else
                {
                    result.Append(c);
                }
            }

            return result.ToString();
        }
    }
}
