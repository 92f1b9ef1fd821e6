using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Controls;
using Data.Generation;
using WinSQL.Logic;

namespace App.Core
{
    /// <summary>
    /// Options handed along with a connection or a print run. As a database plugin it holds the
    /// settings read from a plugin file (name, key and further values) and the data types the
    /// driver reported; as print options it holds the report title, layout, column widths and the
    /// rows to print.
    /// </summary>
    public class ExportOptions
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private List<DBDataType> dataTypes;

        public string Title;
        public string Query;
        public int MaxColumnWidth = 400;
        public bool AlternateRows;
        public ReportFormat2 Format;
        public int[] ColumnWidths;
        public IResultSet DataSource;
        public IWin32Window Owner;

        /// <summary>
        /// The plugin's SQL templates. Each is a ScriptOptions: IsEnabled, and a ScriptBuilder
        /// whose BuildColumnValues fills the template from an IndexDefinition and the data types
        /// (GetDataTypes), whose GenerateScript / TryFormatRow run the filled SQL and return its
        /// result column as script text, and whose Position is that column (1-based).
        /// </summary>
        public ScriptOptions CreateTableTemplate;
        public ScriptOptions AlterTableTemplate;
        public ScriptOptions RowCountTemplate;
        public ScriptOptions TriggerTemplate;
        public ScriptOptions SqlForCreateIndex;
        public ScriptOptions SqlForDropIndex;
        public ScriptOptions Scope;

        /// <summary>
        /// Reads a plugin file: every element of the document that holds only text becomes one
        /// value, named by the element. The SQL templates are the values named like the fields
        /// that hold them; a template missing from the file stays disabled. Returns false when the
        /// file holds no values.
        /// </summary>
        public bool Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(fileName);
            values.Clear();
            foreach (XmlElement element in document.GetElementsByTagName("*"))
            {
                if (element.HasChildNodes && element.ChildNodes.Count == 1 && element.FirstChild is XmlText)
                {
                    values[element.Name] = element.InnerText;
                }
            }
            CreateTableTemplate = LoadTemplate(nameof(CreateTableTemplate));
            AlterTableTemplate = LoadTemplate(nameof(AlterTableTemplate));
            RowCountTemplate = LoadTemplate(nameof(RowCountTemplate));
            TriggerTemplate = LoadTemplate(nameof(TriggerTemplate));
            SqlForCreateIndex = LoadTemplate(nameof(SqlForCreateIndex));
            SqlForDropIndex = LoadTemplate(nameof(SqlForDropIndex));
            Scope = LoadTemplate(nameof(Scope));
            return values.Count > 0;
        }

        /// <summary>
        /// A plugin needs a name and a key to be listed.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(GetName()) && !string.IsNullOrEmpty(GetKey());
        }

        /// <summary>
        /// Returns the named value, or an empty string when the plugin has none.
        /// </summary>
        public string GetValue(string name)
        {
            string value;
            return name != null && values.TryGetValue(name, out value) ? value : string.Empty;
        }

        public string GetName()
        {
            return GetValue("Name");
        }

        public string GetKey()
        {
            return GetValue("Key");
        }

        /// <summary>
        /// The name an import template stores to find this plugin again.
        /// </summary>
        public string GetFormatName()
        {
            return GetKey();
        }

        public bool IsLimitedMode()
        {
            return GetValue("LimitedMode").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        public void SetDataTypes(List<DBDataType> types)
        {
            dataTypes = types;
        }

        /// <summary>
        /// The data types the driver reported, which the templates use to write literals; null
        /// until SetDataTypes ran.
        /// </summary>
        public List<DBDataType> GetDataTypes()
        {
            return dataTypes;
        }

        private ScriptOptions LoadTemplate(string name)
        {
            string text = GetValue(name);
            return new ScriptOptions
            {
                IsEnabled = !string.IsNullOrEmpty(text),
                Generator = new ScriptBuilder { Template = text }
            };
        }
    }
}
