/*
 * Holds the settings for one export job and saves them to, or loads them from, an XML file.
 * SaveSettings writes one of two layouts. Simple mode writes file output options. Every other mode
 * writes a Full layout with a row limit, the target connection, a title, an optional footnote, the
 * target table and per-column include flags. Both layouts include the source connection and query,
 * written by WriteSourceElements. LoadSettings reads the mode first and then overwrites only those
 * fields whose elements exist and have text. TableExporter reads the loaded object through
 * Delimiter, GetColumns and the two parameter builders.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using App.Core;
using Resources2;
using WinSQL.Logic;

namespace Data.Generation
{
    public class ExportSettings
    {
        /// <summary>
        /// None is the default for a new object. SaveSettings writes the Full layout for every mode
        /// except Simple. LoadSettings sets Full only when the mode text equals FullModeValue, sets
        /// Simple for any other non-empty text, and leaves Mode unchanged when the element is
        /// missing or empty.
        /// </summary>
        public enum ExportMode
        {
            None,
            Simple,
            Full
        }

        public ExportMode Mode;
        public string FileName;
        public int RowLimit;
        public string Footnote;
        public string Title;
        public string DelimiterName;
        public bool QuoteValues;
        public string SourceDsn;
        public string SourcePassword;
        public string Query;
        public string SourceUser;
        public string TargetDsn;
        public string TargetPassword;
        public string TargetTable;
        public string TargetUser;
        /// <summary>
        /// Cache filled by the first Delimiter call and never cleared, so changing DelimiterName
        /// after that call does not change what Delimiter returns.
        /// </summary>
        private string delimiter;
        /// <summary>
        /// Filled only by LoadSettings when the mode is not Simple. Entries are appended without
        /// clearing first, so loading twice into the same object keeps the earlier entries as well.
        /// </summary>
        private readonly List<ColumnSpec> columns = new List<ColumnSpec>();

        public bool IncludeHeader { get; set; }

        public bool IncludeColumnNames { get; set; }

        public bool TrimValues { get; set; }

        public string TextQualifier { get; set; }

        /// <summary>
        /// Returns the live list rather than a copy, so callers that add or edit entries change
        /// what SaveSettings writes and what ExportToTable reads.
        /// </summary>
        public List<ColumnSpec> GetColumns()
        {
            return columns;
        }

        /// <summary>
        /// The trimmed DelimiterName is compared against three keywords. The first two map to fixed
        /// delimiter texts and the third maps to the empty text. Any other name is used as the
        /// delimiter itself. If nothing is cached yet and DelimiterName is null, Trim throws a
        /// NullReferenceException.
        /// </summary>
        public string Delimiter()
        {
            if (delimiter != null)
            {
                return delimiter;
            }
            if (DelimiterName.Trim().Equals(LazyStringTable.DelimiterKeywordA()))
            {
                delimiter = LazyStringTable.DelimiterValueA();
            }
            else if (DelimiterName.Trim().Equals(LazyStringTable.DelimiterKeywordB()))
            {
                delimiter = LazyStringTable.DelimiterValueB();
            }
            else if (DelimiterName.Trim().Equals(LazyStringTable.DelimiterKeywordC()))
            {
                delimiter = LazyStringTable.EmptyText();
            }
            else
            {
                // The untrimmed name is kept here, so surrounding spaces in a custom delimiter
                // become part of the output.
                delimiter = DelimiterName;
            }
            return delimiter;
        }

        public ConnParamHolder GetSourceParams()
        {
            // A new holder is built on each call, so editing the returned object does not change
            // these settings.
            return new ConnParamHolder { Dsn = SourceDsn, Pwd = SourcePassword, Uid = SourceUser };
        }

        public ConnParamHolder GetTargetParams()
        {
            return new ConnParamHolder { Dsn = TargetDsn, Pwd = TargetPassword, Uid = TargetUser };
        }

        public void SaveSettings(string path)
        {
            XmlDocument document = new XmlDocument();
            XmlNode root = document.CreateElement(LazyStringTable.SettingsRootElement());
            // The XML declaration must be the document's first node, so it is appended before the
            // root element.
            document.AppendChild(document.CreateXmlDeclaration(LazyStringTable.XmlVersion(), LazyStringTable.XmlEncoding(), LazyStringTable.XmlStandalone()));
            document.AppendChild(root);
            // Only Simple writes the file output layout. None and Full both take the else branch
            // and are saved with the full mode value.
            if (Mode == ExportMode.Simple)
            {
                XmlNode node = document.CreateElement(LazyStringTable.ModeElement());
                node.InnerText = LazyStringTable.SimpleModeValue();
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.FileNameElement());
                node.InnerText = FileName;
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.DelimiterElement());
                node.InnerText = DelimiterName;
                root.AppendChild(node);
                WriteSourceElements(document, root);
                node = document.CreateElement(LazyStringTable.TextQualifierElement());
                node.InnerText = TextQualifier;
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.TrimValuesElement());
                // Each flag is written as TrueText or FalseText. LoadSettings compares only
                // against TrueText, ignoring case, so any other stored text loads as false.
                node.InnerText = TrimValues ? LazyStringTable.TrueText() : LazyStringTable.FalseText();
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.IncludeColumnNamesElement());
                node.InnerText = IncludeColumnNames ? LazyStringTable.TrueText() : LazyStringTable.FalseText();
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.QuoteValuesElement());
                node.InnerText = QuoteValues ? LazyStringTable.TrueText() : LazyStringTable.FalseText();
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.IncludeHeaderElement());
                node.InnerText = IncludeHeader ? LazyStringTable.TrueText() : LazyStringTable.FalseText();
                root.AppendChild(node);
            }
            else
            {
                XmlNode node = document.CreateElement(LazyStringTable.ModeElement());
                node.InnerText = LazyStringTable.FullModeValue();
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.RowLimitElement());
                // The row limit is written only in the full layout. LoadSettings still reads it
                // whatever the mode.
                node.InnerText = RowLimit.ToString() ?? LazyStringTable.EmptyText();
                root.AppendChild(node);
                WriteSourceElements(document, root);
                node = document.CreateElement(LazyStringTable.TargetUserElement());
                node.InnerText = TargetUser;
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.TargetPasswordElement());
                // The attribute tells LoadSettings to pass this element's text through
                // FileHelper.Decrypt with the same argument, 8. Without the attribute the stored
                // text is loaded as it is.
                XmlAttribute encrypted = document.CreateAttribute(LazyStringTable.EncryptedAttribute());
                encrypted.Value = LazyStringTable.TrueText();
                if (node.Attributes != null)
                {
                    node.Attributes.Append(encrypted);
                }
                node.InnerText = FileHelper.Encrypt(TargetPassword, 8);
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.TargetDsnElement());
                node.InnerText = TargetDsn;
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.TitleElement());
                node.InnerText = Title;
                root.AppendChild(node);
                // The footnote element is left out when Footnote is empty. On load, a missing
                // element leaves Footnote unchanged.
                if (!string.IsNullOrEmpty(Footnote))
                {
                    node = document.CreateElement(LazyStringTable.FootnoteElement());
                    node.InnerText = Footnote;
                    root.AppendChild(node);
                }
                node = document.CreateElement(LazyStringTable.TargetTableElement());
                // The table name and the query are stored in CDATA sections, so characters such as
                // < and & are kept without entity escaping.
                node.AppendChild(document.CreateCDataSection(TargetTable));
                root.AppendChild(node);
                node = document.CreateElement(LazyStringTable.ColumnsElement());
                // Each column becomes an element holding its name and its IncludeFlag written as a
                // decimal integer. LoadSettings reads these back in document order.
                foreach (ColumnSpec column in columns)
                {
                    XmlElement columnElement = document.CreateElement(LazyStringTable.ColumnElement());
                    XmlElement valueElement = document.CreateElement(LazyStringTable.ColumnNameElement());
                    valueElement.InnerText = column.ColumnName;
                    columnElement.AppendChild(valueElement);
                    valueElement = document.CreateElement(LazyStringTable.IncludeFlagElement());
                    valueElement.InnerText = column.IncludeFlag.ToString() ?? LazyStringTable.EmptyText();
                    columnElement.AppendChild(valueElement);
                    node.AppendChild(columnElement);
                }
                root.AppendChild(node);
            }
            // Save replaces any existing file at the path.
            document.Save(path);
        }

        /// <summary>
        /// Writes the source user, the encrypted source password, the source DSN and the query.
        /// Both layouts call it, so every saved file has these elements.
        /// </summary>
        void WriteSourceElements(XmlDocument document, XmlNode root)
        {
            XmlNode node = document.CreateElement(LazyStringTable.SourceUserElement());
            node.InnerText = SourceUser;
            root.AppendChild(node);
            node = document.CreateElement(LazyStringTable.SourcePasswordElement());
            XmlAttribute encrypted = document.CreateAttribute(LazyStringTable.EncryptedAttribute());
            encrypted.Value = LazyStringTable.TrueText();
            if (node.Attributes != null)
            {
                node.Attributes.Append(encrypted);
            }
            node.InnerText = FileHelper.Encrypt(SourcePassword, 8);
            root.AppendChild(node);
            node = document.CreateElement(LazyStringTable.SourceDsnElement());
            node.InnerText = SourceDsn;
            root.AppendChild(node);
            node = document.CreateElement(LazyStringTable.QueryElement());
            node.AppendChild(document.CreateCDataSection(Query));
            root.AppendChild(node);
        }

        /// <summary>
        /// Returns null on success. On any exception, such as a missing file, malformed XML or a
        /// failing Decrypt, it logs the path and message and returns that message. Fields assigned
        /// before the failure keep their new values.
        /// </summary>
        public string LoadSettings(string path)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(path);
                XmlNode node = document.SelectSingleNode(LazyStringTable.ModeXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    Mode = node.InnerText.Equals(LazyStringTable.FullModeValue()) ? ExportMode.Full : ExportMode.Simple;
                }
                // These text options are read only for Simple. When a file has no mode element and
                // Mode was Simple beforehand, they are also read.
                if (Mode == ExportMode.Simple)
                {
                    node = document.SelectSingleNode(LazyStringTable.FileNameXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        FileName = node.InnerText;
                    }
                    node = document.SelectSingleNode(LazyStringTable.DelimiterXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        DelimiterName = node.InnerText;
                    }
                    node = document.SelectSingleNode(LazyStringTable.TextQualifierXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        TextQualifier = node.InnerText;
                    }
                    node = document.SelectSingleNode(LazyStringTable.TrimValuesXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        TrimValues = node.InnerText.Equals(LazyStringTable.TrueText(), StringComparison.OrdinalIgnoreCase);
                    }
                    node = document.SelectSingleNode(LazyStringTable.IncludeColumnNamesXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        IncludeColumnNames = node.InnerText.Equals(LazyStringTable.TrueText(), StringComparison.OrdinalIgnoreCase);
                    }
                    node = document.SelectSingleNode(LazyStringTable.QuoteValuesXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        QuoteValues = node.InnerText.Equals(LazyStringTable.TrueText(), StringComparison.OrdinalIgnoreCase);
                    }
                    node = document.SelectSingleNode(LazyStringTable.IncludeHeaderXPath());
                    if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    {
                        IncludeHeader = node.InnerText.Equals(LazyStringTable.TrueText(), StringComparison.OrdinalIgnoreCase);
                    }
                }
                // Read in every mode. If the text is not an integer, TryParse writes 0 to RowLimit
                // through the out parameter; for example, "abc" gives 0.
                node = document.SelectSingleNode(LazyStringTable.RowLimitXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    int.TryParse(node.InnerText, out RowLimit);
                }
                node = document.SelectSingleNode(LazyStringTable.SourceUserXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    SourceUser = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.SourcePasswordXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    // The raw text is stored first and then replaced by its decrypted form only
                    // when the encrypted attribute equals TrueText, ignoring case.
                    SourcePassword = node.InnerText;
                    if (node.Attributes != null)
                    {
                        if (node.Attributes[LazyStringTable.EncryptedAttribute()] != null && node.Attributes[LazyStringTable.EncryptedAttribute()].Value.Equals(LazyStringTable.TrueText(), StringComparison.OrdinalIgnoreCase))
                        {
                            SourcePassword = FileHelper.Decrypt(SourcePassword, 8);
                        }
                    }
                }
                node = document.SelectSingleNode(LazyStringTable.SourceDsnXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    SourceDsn = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.TargetUserXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    TargetUser = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.TargetDsnXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    TargetDsn = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.TargetPasswordXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    TargetPassword = node.InnerText;
                    if (node.Attributes != null)
                    {
                        if (node.Attributes[LazyStringTable.EncryptedAttribute()] != null && node.Attributes[LazyStringTable.EncryptedAttribute()].Value.Equals(LazyStringTable.TrueText(), StringComparison.OrdinalIgnoreCase))
                        {
                            TargetPassword = FileHelper.Decrypt(TargetPassword, 8);
                        }
                    }
                }
                node = document.SelectSingleNode(LazyStringTable.TitleXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    Title = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.FootnoteXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    Footnote = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.QueryXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    Query = node.InnerText;
                }
                node = document.SelectSingleNode(LazyStringTable.TargetTableXPath());
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    TargetTable = node.InnerText;
                }
                // Simple files carry no column list, so loading ends here with success.
                if (Mode == ExportMode.Simple)
                {
                    return null;
                }
                node = document.SelectSingleNode(LazyStringTable.ColumnsXPath());
                // A full-mode file without a columns element still loads successfully and leaves
                // the column list as it was.
                if (node == null)
                {
                    return null;
                }
                // Every child node becomes a ColumnSpec. A child that lacks a name or flag element
                // keeps a null name and a flag of 0. A flag that is not a number also parses to 0,
                // which ExportToTable treats as excluded.
                foreach (XmlNode columnNode in node.ChildNodes)
                {
                    ColumnSpec column = new ColumnSpec();
                    XmlNode valueNode = columnNode.SelectSingleNode(LazyStringTable.ColumnNameElement());
                    if (valueNode != null)
                    {
                        column.ColumnName = valueNode.InnerText;
                    }
                    valueNode = columnNode.SelectSingleNode(LazyStringTable.IncludeFlagElement());
                    if (valueNode != null)
                    {
                        int.TryParse(valueNode.InnerText, out column.IncludeFlag);
                    }
                    columns.Add(column);
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogLevel.Error2, LazyStringTable.LoadErrorPrefix() + path + LazyStringTable.LoadErrorSeparator() + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// One entry per query result column, matched by position. An IncludeFlag of 0 leaves the
        /// column out of a table export, and any other value includes it.
        /// </summary>
        public class ColumnSpec
        {
            public string ColumnName;
            public int IncludeFlag;
        }
    }
}
