/*
 * Describes one column's metadata as plain public fields and turns its numeric codes into families
 * and display text. GetTypeFamily checks the type name before the numeric SqlType, while
 * ParseTypeFamily classifies a raw value string rather than a column. The text methods each pick a
 * localized StringTable string by code.
 */
using System;
using WinSQL.Logic;
using Localization;

namespace App
{
    [Serializable()]
    public class ColumnDefinition
    {
        public bool IsPrimaryKey;
        public bool IsAutoIncrement;
        public int Length;
        public string DefaultValue;
        public int SqlType;
        public bool IsComputed;
        public string Expression;
        public string Comment;
        public short Scale;
        public short Precision;
        /// <summary>
        /// Read by GetNullabilityText, where 0 and 1 each have their own text and every other value
        /// shares a third.
        /// </summary>
        public int Nullability;
        /// <summary>
        /// Read by GetKeyKindText, where 0, 1 and 2 have distinct texts and any other value gets a
        /// fallback.
        /// </summary>
        public int KeyKind;

        public string TypeName;

        /// <summary>
        /// Numeric parsing runs before date parsing, so any text Double.TryParse accepts, such as
        /// "12" or "3.5", is reported as DtfInteger, and "abc" fails both and falls back to
        /// DtfChar. Both parses use the current culture.
        /// </summary>
        public static DataTypeFamily ParseTypeFamily(string text)
        {
            double number;
            //1) If a string can be converted to a number, then it's Integer
            if (Double.TryParse(text, out number)) return DataTypeFamily.DtfInteger;
            //2) if a string can be converted to a Date, then it's a Date
            DateTime date;
            if (DateTime.TryParse(text, out date))
            {
                return DataTypeFamily.DtfDateTime;
            }
            return DataTypeFamily.DtfChar;
        }

        /// <summary>
        /// The two TypeName comparisons run first and override SqlType, so a column whose type name
        /// matches either string is Blob or Clob whatever its code. TypeName must be set, since
        /// Equals is called on it.
        /// </summary>
        public DataTypeFamily GetTypeFamily()
        {
            if (TypeName.Equals(StringTable.GetString232(), StringComparison.OrdinalIgnoreCase))
            {
                return DataTypeFamily.DtfBlob;
            }
            if (TypeName.Equals(StringTable.GetString233(), StringComparison.OrdinalIgnoreCase))
            {
                return DataTypeFamily.DtfClob;
            }
            // Example: SqlType 4 hits the switch and yields DtfInteger, 93 is not a case here and
            // is caught by the checks after the switch, and a code in neither, such as 100, ends
            // as DtfChar.
            switch (SqlType)
            {
                case -9:  return DataTypeFamily.DtfChar;
                case 1:   return DataTypeFamily.DtfChar;
                case 12:  return DataTypeFamily.DtfChar;
                case -6:  return DataTypeFamily.DtfInteger;
                case -5:  return DataTypeFamily.DtfInteger;
                case 2:   return DataTypeFamily.DtfInteger;
                case 4:   return DataTypeFamily.DtfInteger;
                case 5:   return DataTypeFamily.DtfInteger;
                case -3:  return DataTypeFamily.DtfBinary;
                case -2:  return DataTypeFamily.DtfBinary;
                case -7: return DataTypeFamily.DtfBit;
                case -4:  return DataTypeFamily.DtfBlob; //binary large object
                case -10: return DataTypeFamily.DtfClob;
                case -1:  return DataTypeFamily.DtfClob; //long string
                case 3:   return DataTypeFamily.DtfFloat;
                case 6:   return DataTypeFamily.DtfFloat;
                case 7:   return DataTypeFamily.DtfFloat;
                case 8:   return DataTypeFamily.DtfFloat;
                case 11:  return DataTypeFamily.DtfDateTime;
                case -8:  return DataTypeFamily.DtfChar;
                case 0:   return DataTypeFamily.DtfChar;
                case 9:   return DataTypeFamily.DtfChar;
                case 10:  return DataTypeFamily.DtfChar;
            }
            if (SqlType == 91) return DataTypeFamily.DtfDateTime;
            if (SqlType == 92) return DataTypeFamily.DtfDateTime;
            if (SqlType == 93) return DataTypeFamily.DtfDateTime;

            return DataTypeFamily.DtfChar;
        }

        public string GetNullabilityText()
        {
            if (Nullability == 0) return StringTable.GetString234();
            return Nullability == 1 ? StringTable.GetString236() : StringTable.GetString235();
        }

        /// <summary>
        /// Numbers and booleans are appended with their default ToString, so IsPrimaryKey shows as
        /// True or False.
        /// </summary>
        public string Describe()
        {
            return TypeName + StringTable.GetString237() + SqlType + StringTable.GetString238() + Length + StringTable.GetString239() + IsPrimaryKey + StringTable.GetString240() + IsAutoIncrement;
        }

        public string GetKeyKindText()
        {
            switch (KeyKind)
            {
                case 0:return StringTable.GetString241();
                case 1: return StringTable.GetString242(); 
                case 2: return StringTable.GetString243();
                default: return StringTable.GetString244();
            }
        }
    }
}
