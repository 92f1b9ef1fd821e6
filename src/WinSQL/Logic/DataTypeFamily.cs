/*
 * Names ten data type families, numbered 0 through 9 by position, so reordering the members
 * renumbers them.
 */
namespace WinSQL.Logic
{    
    [System.Serializable]
    public enum DataTypeFamily
    {
        DtfChar,
        DtfLongVarChar,
        DtfInteger,
        DtfFloat,
        DtfDateTime,
        DtfXml,
        DtfBit,
        DtfBinary,
        DtfClob,
        DtfBlob
    }         
}
