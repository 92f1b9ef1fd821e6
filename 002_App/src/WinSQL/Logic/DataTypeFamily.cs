/*
 * Ten data type families, numbered 0 to 9 and marked serializable.
 */
using System;

namespace WinSQL.Logic
{
	[Serializable]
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
