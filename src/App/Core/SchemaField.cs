/*
 * Holds four immutable strings for a named field. It answers kind checks by comparing the stored
 * kind with strings fetched from Resources2.LazyStringTable at call time.
 */
namespace App.Core
{
    /// <summary>
    /// A field with its name, value, unit and kind.
    /// </summary>
    internal class SchemaField
    {
        internal const string SingleKind = "S";
        internal const string NumberKind = "N";
        internal const string BinaryKind = "B";
        internal const string CharKind   = "C";

        private readonly string m_value;
        private readonly string m_unit;
        private readonly string m_kind;
        private readonly string m_name;

        /// <summary>
        /// Arguments are stored as given, with no checks, so any of them may be null; the getters
        /// return them unchanged.
        /// </summary>
        internal SchemaField(string name, string value, string unit, string kind)
        {
            m_name  = name;
            m_value = value;
            m_unit  = unit;
            m_kind  = kind;
        }

        internal string GetValue()
        {
            return m_value;
        }

        internal string GetUnit()
        {
            return m_unit;
        }

        internal string GetKind()
        {
            return m_kind;
        }

        internal string GetName()
        {
            return m_name;
        }

        /// <summary>
        /// Equals is called on the stored kind, so a null kind makes this check and the three below
        /// throw NullReferenceException; a match is ordinal and case-sensitive.
        /// </summary>
        internal bool IsSingle()
        {
            return m_kind.Equals(Resources2.LazyStringTable.yw());
        }

        internal bool IsNumber()
        {
            return m_kind.Equals(Resources2.LazyStringTable.yX());
        }

        internal bool IsBinary()
        {
            return m_kind.Equals(Resources2.LazyStringTable.yx());
        }

        internal bool IsChar()
        {
            return m_kind.Equals(Resources2.LazyStringTable.yY());
        }
    }
}
