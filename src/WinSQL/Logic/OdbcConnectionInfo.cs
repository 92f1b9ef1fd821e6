/*
 * Holds ODBC driver details for a connection, serialized to XML with each property as a child
 * element. The identifier-case code sets both a display string and whether manually typed table
 * names must be forced to lower or upper case.
 */
namespace WinSQL.Logic
{
    using Resources2;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class OdbcConnectionInfo : DbConnectionInfo
    {
        [XmlElement]
        public string DriverName { get; set; }

        [XmlElement]
        public string DriverVersion { get; set; }

        [XmlElement]
        public int MaxStatementsPerConnection { get; set; }

        [XmlElement]
        public int OjCapabilities { get; set; }

        [XmlElement]
        public string SupportedVersion { get; set; }

        [XmlElement]
        public bool NeedLongDataLen { get; set; }

        /// <summary>
        /// Codes 1–4 map to four string-table entries. Zero or any other value yields the fallback
        /// entry.
        /// </summary>
        public string GetIdentifierCaseStr()
        {
            if (this.IdentifierCase == 1)
            {
                return LazyStringTable.azS();
            }
            if (this.IdentifierCase == 2)
            {
                return LazyStringTable.azs();
            }
            if (this.IdentifierCase == 3)
            {
                return LazyStringTable.azT();
            }
            if (this.IdentifierCase == 4)
            {
                return LazyStringTable.azt();
            }
            return LazyStringTable.E();
        }

        public override bool ManuallyTypedTableNamesMustLowerCase()
        {
            return (this.IdentifierCase == 2);
        }

        /// <summary>
        /// Only code 1 forces upper case and only code 2 forces lower case. Mixed codes 3 and 4
        /// force neither.
        /// </summary>
        public override bool ManuallyTypedTableNamesMustUpperCase()
        {
            return (this.IdentifierCase == 1);
        }

        /// <summary>
        /// Names the IdentifierCase values that are compared as plain integers above.
        /// </summary>
        public enum IdentifierCaseKind
        {
            UpperCase = 1,
            LowerCase = 2,
            MixedUpper = 3,
            MixedLower = 4
        }
    }
}
