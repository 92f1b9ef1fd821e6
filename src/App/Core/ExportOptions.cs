using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Controls;
using Data.Generation;
using WinSQL.Logic;
using Dialogs2;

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

        // The parts of the plugin the query editor reads (h8). They come from the same values as
        // the templates above: a value named like the member; lists the file does not fill stay
        // empty.

        /// <summary>
        /// Kinds of task a plugin adds to the query editor: to its toolbar menu or to the
        /// "additional tasks" submenu.
        /// </summary>
        public enum PluginType
        {
            ApplicationMenu,
            QueryMenu
        }

        private readonly Dictionary<PluginType, List<ScheduleBlock>> tasks = new Dictionary<PluginType, List<ScheduleBlock>>();

        /// <summary>Extra rows for the index details, filled from an IndexDefinition.</summary>
        public ScriptOptions IndexDetailsTemplate
        {
            get { return LoadTemplate(nameof(IndexDetailsTemplate)); }
        }

        /// <summary>
        /// The plugin's script command: two setup statements (title, body) and the command itself
        /// (footer), each with the connection's text put in; Dirty is set when the plugin has one.
        /// </summary>
        public ScriptTokens ScriptText
        {
            get
            {
                return new ScriptTokens
                {
                    Dirty = !string.IsNullOrEmpty(GetValue(nameof(ScriptText))),
                    TitleVisible = !string.IsNullOrEmpty(GetValue("ScriptSetup")),
                    TitleText = GetValue("ScriptSetup"),
                    BodyText = GetValue("ScriptPrepare"),
                    BodyVisible = GetValue("ScriptResultsOnTop").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase),
                    FooterText = GetValue(nameof(ScriptText))
                };
            }
        }

        /// <summary>The catalogs the plugin lists in place of the driver's; null when it lists none.</summary>
        public List<SelectableItem> Catalogs;

        /// <summary>The plugin's own tree nodes, shown under the connection's root node.</summary>
        public List<NodeData> ObjectNodes = new List<NodeData>();

        public bool IsDefault()
        {
            return GetValue("Default").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        public List<ScheduleBlock> GetByType(PluginType type)
        {
            List<ScheduleBlock> list;
            if (!tasks.TryGetValue(type, out list))
            {
                list = new List<ScheduleBlock>();
                tasks[type] = list;
            }
            return list;
        }

        /// <summary>
        /// The task with that menu text, of either kind; null when the plugin has none.
        /// </summary>
        public ScheduleBlock FindCallback(string name)
        {
            foreach (List<ScheduleBlock> list in tasks.Values)
            {
                foreach (ScheduleBlock block in list)
                {
                    if (block.ScheduleName == name)
                    {
                        return block;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the statements that must run before an explain, one a line of the plugin's value;
        /// returns whether there are any.
        /// </summary>
        public bool FindCallbacksForExplainPrerequisites(List<string> list)
        {
            foreach (string line in GetValue("ExplainPrerequisites").Split('\n'))
            {
                if (line.Trim().Length > 0)
                {
                    list.Add(line.Trim());
                }
            }
            return list.Count > 0;
        }

        /// <summary>
        /// The plugin node with that label, searched through the children too; null when none.
        /// </summary>
        public NodeData FindNodeData(string label)
        {
            return FindNodeData(ObjectNodes, label);
        }

        private static NodeData FindNodeData(List<NodeData> nodes, string label)
        {
            if (nodes == null)
            {
                return null;
            }
            foreach (NodeData node in nodes)
            {
                if (node.Label == label)
                {
                    return node;
                }
                NodeData child = FindNodeData(node.Children, label);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Whether the plugin hides the named object: its excluded-prefix list (the value the
        /// query editor's LoadPluginLists reads, entries separated by '|') holds a prefix the
        /// name starts with, ignoring case (h10, for the schema and data diff).
        /// </summary>
        public bool IsExcluded(string name)
        {
            foreach (string prefix in GetValue(Resources2.LazyStringTable.Xf()).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (name != null && name.StartsWith(prefix.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
