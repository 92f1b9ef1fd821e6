/*
 * Turns a column's Flags bits and ODBC type code into ODBC C and SQL types. Bit 0x2 (binary) takes
 * precedence over bit 0x1 (long character data), and both take precedence over the type code.
 */
namespace QueryEditor
{
    using App.Core;
    using System;

    public class NativeTypeMapper : Dialogs2.DbColumnInfo
    {
        public OdbcApi.SqlType GetScrollSupport(short Z)
        {
            if ((base.Flags & '\x0002') == '\x0002')
            {
                return OdbcApi.SqlType.SQL_C_BINARY;
            }
            return OdbcApi.SqlType.SQL_C_WCHAR;
        }

        public OdbcApi.DataType MapToColumnKind(short Z)
        {
            // Flags of 3 set both bits, so the result is SQL_LONGVARBINARY.
            if ((base.Flags & '\x0002') == '\x0002')
            {
                return OdbcApi.DataType.SQL_LONGVARBINARY;
            }
            if ((base.Flags & '\x0001') == '\x0001')
            {
                return OdbcApi.DataType.SQL_LONGVARCHAR;
            }
            if (this.IsDateTimeCode(Z))
            {
                return OdbcApi.DataType.SQL_TIMESTAMP;
            }
            // A nonzero code that equals a defined DataType value is passed through. Zero and
            // unknown codes fall back to SQL_WVARCHAR.
            foreach (int num in Enum.GetValues(typeof(OdbcApi.DataType)))
            {
                if ((num == Z) && (Z != 0))
                {
                    return (OdbcApi.DataType) num;
                }
            }
            return OdbcApi.DataType.SQL_WVARCHAR;
        }

        /// <summary>
        /// Matches the ODBC 2.x date, time and timestamp codes (9–11) and the ODBC 3.x codes
        /// (91–93). MapToColumnKind turns all six into SQL_TIMESTAMP.
        /// </summary>
        public bool IsDateTimeCode(short Z)
        {
            if (Z == 9)
            {
                return true;
            }
            if (Z == 10)
            {
                return true;
            }
            if (Z == 11)
            {
                return true;
            }
            if (Z == 0x5b)
            {
                return true;
            }
            if (Z == 0x5c)
            {
                return true;
            }
            return (Z == 0x5d);
        }
    }
}
