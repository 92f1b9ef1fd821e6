/*
 * Holds a filter set made of criteria, plus a column sort description. FilterSet joins the values
 * of its active criteria into one text, quoting each through a Database3. It also writes its
 * enabled flag, title, description and criteria as child XML elements under a node the caller
 * supplies, passing each criterion's elements to FilterCriterion.WriteXml. ColumnSort turns its
 * direction into a label string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using App.Connections;
using Resources2;

namespace App.DataBagWizard
{
    class FilterSet
    {
        internal string Title;
        internal string Description;
        internal int Level;
        internal int Offset;
        internal bool IsEnabled;
        internal int Limit;
        internal readonly System.Collections.Generic.List<FilterCriterion> Criteria = new System.Collections.Generic.List<FilterCriterion>();
        /// <summary>
        /// Only active criteria contribute. Each value is quoted by g, and the separator string
        /// goes between values, never before the first. With no active criteria the result is
        /// empty. Example: active A, inactive B and active C give quoted A, separator, quoted C.
        /// </summary>
        internal string BuildFilterText(Database3 g)
        {
            StringBuilder h = new StringBuilder();
            // Stays true until the first active value has been appended, so the separator is
            // skipped only for that one.
            bool i = true;
            foreach (FilterCriterion k in Criteria)
            {
                if (k.IsActive)
                {
                    if (i)
                    {
                        h.Append(g.QuoteIdentifiers(k.Value, false));
                        i = false;
                    }
                    else
                    {
                        h.Append(LazyStringTable.os()).Append(g.QuoteIdentifiers(k.Value, false));
                    }
                }
            }
            return h.ToString();
        }
        /// <summary>
        /// Adds children to h without removing any existing ones. The elements are created by g, so
        /// h must belong to g.
        /// </summary>
        internal void WriteXml(XmlDocument g, XmlNode h)
        {
            XmlNode i = g.CreateElement(LazyStringTable.aeX());
            // The flag is stored as one of two fixed strings, the same pair that FilterCriterion
            // uses for its flags.
            i.InnerText = IsEnabled ? LazyStringTable.P() : LazyStringTable.p();
            h.AppendChild(i);
            i = g.CreateElement(LazyStringTable.aex());
            i.InnerText = Title;
            h.AppendChild(i);
            i = g.CreateElement(LazyStringTable.aeY());
            i.InnerText = Description;
            h.AppendChild(i);
            // Each criterion gets its own wrapper element, added in list order. The container is
            // attached to h only after all wrappers are filled.
            i = g.CreateElement(LazyStringTable.aey());
            foreach (FilterCriterion k in Criteria)
            {
                XmlNode l = g.CreateElement(LazyStringTable.VG());
                k.WriteXml(g, l);
                i.AppendChild(l);
            }
            h.AppendChild(i);
        }
    }
    class FilterCriterion
    {
        internal string Value;
        internal bool IsNegated;
        internal bool IsActive;
        /// <summary>
        /// Writes the negation flag, the active flag and then the value, each as a separate child
        /// of h.
        /// </summary>
        internal void WriteXml(XmlDocument g, XmlNode h)
        {
            XmlNode i = g.CreateElement(LazyStringTable.aeZ());
            i.InnerText = IsNegated ? LazyStringTable.P() : LazyStringTable.p();
            h.AppendChild(i);
            i = g.CreateElement(LazyStringTable.aez());
            i.InnerText = IsActive ? LazyStringTable.P() : LazyStringTable.p();
            h.AppendChild(i);
            i = g.CreateElement(LazyStringTable.Vg());
            i.InnerText = Value;
            h.AppendChild(i);
        }
    }
    class ColumnSort
    {
        internal string Name;
        internal int Ordinal;
        internal int Index;
        internal readonly System.Collections.Generic.List<SortItem> SortItems = new System.Collections.Generic.List<SortItem>();
        internal SortOrder2 Direction;
        /// <summary>
        /// Any direction other than the three compared values falls back to a default label.
        /// </summary>
        internal string GetDirectionLabel()
        {
            if (Direction == SortOrder2.So)
                return LazyStringTable.aFA();
            else if (Direction == SortOrder2.SP)
                return LazyStringTable.aFa();
            else if (Direction == SortOrder2.Sp)
                return LazyStringTable.aFB();
            else
                return LazyStringTable.GetString520();
        }
    }
}
