using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using App.Core;
using Controls;

namespace App.DataBagWizard
{
    /// <summary>
    /// Writes the results of the chosen grids, with the wizard's settings, into the executable
    /// copied from the runner: an XML document appended to the file, followed by its length and a
    /// closing mark, which the runner reads back from the end of its own file.
    /// </summary>
    internal class ExeBuilder
    {
        private const string EndMark = "WSQLDATA";

        /// <summary>The message of the last failed build.</summary>
        internal string LastError;

        /// <summary>
        /// Returns false, with the error shown, when the executable cannot be written.
        /// </summary>
        internal bool A(string exePath, List<FilterableDataGrid> grids, ExeBuildOptions options)
        {
            try
            {
                byte[] payload = Encoding.UTF8.GetBytes(BuildDocument(grids, options).OuterXml);
                using (FileStream stream = new FileStream(exePath, FileMode.Append, FileAccess.Write))
                {
                    stream.Write(payload, 0, payload.Length);
                    byte[] length = BitConverter.GetBytes((long)payload.Length);
                    stream.Write(length, 0, length.Length);
                    byte[] mark = Encoding.ASCII.GetBytes(EndMark);
                    stream.Write(mark, 0, mark.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                Logger.ShowError(ex.Message);
                return false;
            }
        }

        private static XmlDocument BuildDocument(List<FilterableDataGrid> grids, ExeBuildOptions options)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("Executable");
            document.AppendChild(root);
            AddText(root, "Title", options.QueryResults);
            AddText(root, "ConnectionString", options.ConnectionString);
            AddText(root, "RegisteredUser", options.RegisteredUser);
            AddText(root, "DateFormat", options.DateFormat);
            AddText(root, "NumberFormat", options.NumberFormat);
            AddText(root, "Remarks", options.Remarks);
            AddText(root, "CreatedOn", options.CreatedOn);
            foreach (FilterableDataGrid grid in grids)
            {
                XmlElement result = document.CreateElement("Result");
                root.AppendChild(result);
                if (options.IncludeSqlQuery || !string.IsNullOrEmpty(options.ConnectionString))
                {
                    AddText(result, "Query", grid.GetScriptText());
                }
                // With a connection string the executable runs the query itself; otherwise the
                // rows go along.
                if (!string.IsNullOrEmpty(options.ConnectionString))
                {
                    continue;
                }
                IResultSet data = grid.GetDataSource();
                XmlElement header = document.CreateElement("Columns");
                result.AppendChild(header);
                for (int column = 0; column < data.GetColumnCount(); column++)
                {
                    AddText(header, "Column", data.GetHeader(column));
                }
                for (int row = 0; row < data.RowCount(); row++)
                {
                    XmlElement line = document.CreateElement("Row");
                    result.AppendChild(line);
                    for (int column = 0; column < data.GetColumnCount(); column++)
                    {
                        AddText(line, "Value", data.GetCell(column, row, false));
                    }
                }
            }
            return document;
        }

        private static void AddText(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = text ?? string.Empty;
            parent.AppendChild(element);
        }
    }
}
