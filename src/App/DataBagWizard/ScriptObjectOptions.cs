/*
 * Holds the scripting options a wizard shows for each object type: an enabled flag, a checked flag
 * and a list of named sub-options that can each be switched on or off. A ScriptObjectOptions is
 * built either from a saved XML node or from an object name with optional built-in defaults.
 * WriteXml writes it back as child elements of a given parent and hands each sub-option to
 * ScriptOptionItem.WriteXml. Flags are stored as one of two strings from LazyStringTable, and
 * reading compares against the first of them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Resources2;

namespace App.DataBagWizard
{
    internal class ScriptObjectOptions
    {
        /// <summary>
        /// Display labels loaded from the localized resource strings. The defaults constructor
        /// matches the object name against Tables, Views and StoredProcedures and uses the others
        /// as sub-option names, so the default lists follow the current resource values.
        /// </summary>
        internal static readonly string FieldNames = WinSQL.Properties.Strings.FieldNames;
        internal static readonly string FieldDataTypes = WinSQL.Properties.Strings.FieldDataTypes;
        internal static readonly string Nullability = WinSQL.Properties.Strings.Nullability;
        internal static readonly string DefaultValue = WinSQL.Properties.Strings.DefaultValue;
        internal static readonly string Indexes = WinSQL.Properties.Strings.Indexes;
        internal static readonly string ForeignKeyRelationships = WinSQL.Properties.Strings.ForeignKeyRelationships;
        internal static readonly string Triggers = WinSQL.Properties.Strings.Triggers;
        internal static readonly string Uniqueness = WinSQL.Properties.Strings.Uniqueness;
        internal static readonly string Parameters = WinSQL.Properties.Strings.Parameters;
        internal static readonly string ParameterType = WinSQL.Properties.Strings.ParameterType;
        internal static readonly string ProcedureScript = WinSQL.Properties.Strings.ProcedureScript;
        internal static readonly string CompareDdlScript = WinSQL.Properties.Strings.CompareDdlScript;
        internal static readonly string ShowDdlIfDoesntMatch = WinSQL.Properties.Strings.ShowDdlIfDoesnTMatch;
        internal static readonly string Tables = WinSQL.Properties.Strings.Tables;
        internal static readonly string Views = WinSQL.Properties.Strings.Views;
        internal static readonly string StoredProcedures = WinSQL.Properties.Strings.StoredProcedures;
        internal static readonly string DatabaseSpecificExtensions = WinSQL.Properties.Strings.DatabaseSpecificExtensions;

        /// <summary>
        /// Only the XML constructor sets IsChecked; the defaults constructor leaves it false.
        /// </summary>
        internal bool IsChecked;
        internal bool IsEnabled;
        internal string ObjectName;
        internal List<ScriptOptionItem> Options = new List<ScriptOptionItem>();

        /// <summary>
        /// Expects node to hold the enabled, checked and name elements as direct children.
        /// SelectSingleNode returns null for a missing element, so reading InnerText then throws
        /// NullReferenceException.
        /// </summary>
        internal ScriptObjectOptions(XmlNode node)
        {
            // Plain Equals here is ordinal and case-sensitive, unlike the case-insensitive
            // comparison used for each sub-option's flag below.
            IsEnabled = node.SelectSingleNode(LazyStringTable.aez()).InnerText.Equals(LazyStringTable.P());
            IsChecked = node.SelectSingleNode(LazyStringTable.aJg()).InnerText.Equals(LazyStringTable.P());
            ObjectName = node.SelectSingleNode(LazyStringTable.aJH()).InnerText;

            // An empty node list leaves Options empty rather than failing.
            XmlNodeList optionNodes = node.SelectNodes(LazyStringTable.aJh());
            foreach (XmlNode optionNode in optionNodes)
            {
                Options.Add(new ScriptOptionItem(optionNode.SelectSingleNode(LazyStringTable.aJI()).InnerText, optionNode.SelectSingleNode(LazyStringTable.aez()).InnerText.Equals(LazyStringTable.P(), StringComparison.InvariantCultureIgnoreCase)));
            }
        }

        /// <summary>
        /// Names are compared with ordinal, case-sensitive Equals. An objectName that is not
        /// exactly one of the three known labels, such as DatabaseSpecificExtensions, gets no
        /// default options but is still marked enabled when addDefaults is true.
        /// </summary>
        internal ScriptObjectOptions(string objectName, bool addDefaults)
        {
            ObjectName = objectName;
            if (addDefaults)
            {
                // Tables gets six sub-options, Views three and StoredProcedures four, all marked
                // included.
                if (objectName.Equals(Tables))
                {
                    Options.Add(new ScriptOptionItem(FieldNames, true));
                    Options.Add(new ScriptOptionItem(FieldDataTypes, true));
                    Options.Add(new ScriptOptionItem(Nullability, true));
                    Options.Add(new ScriptOptionItem(DefaultValue, true));
                    Options.Add(new ScriptOptionItem(Indexes, true));
                    Options.Add(new ScriptOptionItem(ForeignKeyRelationships, true));
                }
                else if (objectName.Equals(Views))
                {
                    Options.Add(new ScriptOptionItem(FieldNames, true));
                    Options.Add(new ScriptOptionItem(CompareDdlScript, true));
                    Options.Add(new ScriptOptionItem(ShowDdlIfDoesntMatch, true));
                }
                else if (objectName.Equals(StoredProcedures))
                {
                    Options.Add(new ScriptOptionItem(Parameters, true));
                    Options.Add(new ScriptOptionItem(ParameterType, true));
                    Options.Add(new ScriptOptionItem(ProcedureScript, true));
                    Options.Add(new ScriptOptionItem(ShowDdlIfDoesntMatch, true));
                }

                // Only the defaults path enables the group. With addDefaults false, IsEnabled and
                // IsChecked stay false and Options stays empty.
                IsEnabled = true;
            }
        }

        /// <summary>
        /// Appends elements straight onto parent rather than creating a wrapper, so the caller
        /// supplies the enclosing element. The order is enabled flag, checked flag, name, then the
        /// options container.
        /// </summary>
        internal void WriteXml(XmlDocument document, XmlNode parent)
        {
            XmlNode element = document.CreateElement(LazyStringTable.aez());
            // A false flag is written as the LazyStringTable.p() string; on reading, anything
            // other than the P() string counts as false.
            element.InnerText = IsEnabled ? LazyStringTable.P() : LazyStringTable.p();
            parent.AppendChild(element);

            element = document.CreateElement(LazyStringTable.aJg());
            element.InnerText = IsChecked ? LazyStringTable.P() : LazyStringTable.p();
            parent.AppendChild(element);

            element = document.CreateElement(LazyStringTable.aJH());
            element.InnerText = ObjectName;
            parent.AppendChild(element);

            element = document.CreateElement(LazyStringTable.aJi());
            foreach (ScriptOptionItem option in Options)
            {
                // Each sub-option gets its own wrapper element, into which
                // ScriptOptionItem.WriteXml writes its flag and name.
                XmlNode optionNode = document.CreateElement(LazyStringTable.aJJ());
                option.WriteXml(document, optionNode);
                element.AppendChild(optionNode);
            }

            // The container is appended only after it is filled, and it is written even when
            // Options is empty.
            parent.AppendChild(element);
        }

        /// <summary>
        /// Returning the name lets list controls display the object directly.
        /// </summary>
        public override string ToString()
        {
            return ObjectName;
        }
    }

    /// <summary>
    /// One named sub-option with an on/off flag. Its XML form uses the same flag element name as
    /// the enclosing group's enabled flag.
    /// </summary>
    internal class ScriptOptionItem
    {
        internal bool IsIncluded;
        internal string Name;

        internal ScriptOptionItem(string name, bool isIncluded)
        {
            Name = name;
            IsIncluded = isIncluded;
        }

        /// <summary>
        /// Writes the flag and then the name as children of parent. The reading constructor looks
        /// these up by element name, so their order does not matter when loading.
        /// </summary>
        internal void WriteXml(XmlDocument document, XmlNode parent)
        {
            XmlNode element = document.CreateElement(LazyStringTable.aez());
            element.InnerText = IsIncluded ? LazyStringTable.P() : LazyStringTable.p();
            parent.AppendChild(element);

            element = document.CreateElement(LazyStringTable.aJI());
            element.InnerText = Name;
            parent.AppendChild(element);
        }

        public override string ToString()
        {
            return Name;
        }
    }

}
