/*
 * Describes an ODBC connection by extending DbConnectionInfo with driver details, which XML
 * serialization writes as elements. It also turns the inherited IdentifierCase code into localized
 * display text and into rules for the case of typed table names, using the private enum's codes 1
 * to 4.
 */
namespace WinSQL.Logic
{
    [System.Serializable]
    public class OdbcConnectionInfo : DbConnectionInfo
    {
        [System.Xml.Serialization.XmlElement]
        public string DriverName
        {
            get; set;
        }

        [System.Xml.Serialization.XmlElement]
        public string DriverVersion
        {
            get; set;
        }

        [System.Xml.Serialization.XmlElement]
        public int MaxStatementsPerConnection
        {
            get; set;
        }

        [System.Xml.Serialization.XmlElement]
        public int OjCapabilities
        {
            get; set;
        }

        [System.Xml.Serialization.XmlElement]
        public string SupportedVersion
        {
            get; set;
        }

        [System.Xml.Serialization.XmlElement]
        public bool NeedLongDataLen
        {
            get; set;
        }

        /// <summary>
        /// Compares IdentifierCase with each enum code in turn; any value outside 1 to 4, such as
        /// 0, falls through to the GetString43 text.
        /// </summary>
        public string GetIdentifierCaseStr()
        {
            if (IdentifierCase == (int) IdentifierCaseMode.Upper)
            {
                return Localization.StringTable.Nm();
            }

            if (IdentifierCase == (int) IdentifierCaseMode.Lower)
            {
                return Localization.StringTable.NN();
            }

            if (IdentifierCase == (int) IdentifierCaseMode.Mixed)
            {
                return Localization.StringTable.Nn();
            }

            if (IdentifierCase == (int) IdentifierCaseMode.Preserve)
            {
                return Localization.StringTable.NO();
            }

            return Localization.StringTable.GetString43();
        }

        /// <summary>
        /// True only for code 2 (Lower), and the upper-case check below is true only for code 1, so
        /// at most one of the two holds.
        /// </summary>
        public override bool ManuallyTypedTableNamesMustLowerCase()
        {
            return IdentifierCase == (int) IdentifierCaseMode.Lower;
        }

        public override bool ManuallyTypedTableNamesMustUpperCase()
        {
            return IdentifierCase == (int) IdentifierCaseMode.Upper;
        }

        /// <summary>
        /// Upper is set to 1 and the rest count up from it, so Lower, Mixed and Preserve are 2, 3
        /// and 4.
        /// </summary>
        private enum IdentifierCaseMode
        {
            Upper = 1,
            Lower,
            Mixed,
            Preserve
        }
    }
}
