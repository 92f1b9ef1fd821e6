/*
 * Describes one type a database offers: its name, code, size limit, literal delimiters and the
 * create-parameter text. That text tells whether a length, precision or scale may follow the type
 * name. The instance methods sort the type into a DataTypeFamily and turn its nullable and
 * searchable codes into display text. GuessFamily instead picks a family from a sample value
 * without any type entry. DBColumn reads LiteralPrefix, LiteralSuffix, CreateParameters,
 * ColumnSize and TypeName from here when it formats values and column definitions.
 */
#region Using directives

using System;
using Resources2;

#endregion

namespace WinSQL.Logic {
    [Serializable]
    public class DBDataType {
        public bool AutoIncrement;
        public bool CaseSensitive;
        public int ColumnSize;
        /// <summary>
        /// Free text listing the allowed create parameters; it is searched by substring and may be
        /// null or empty.
        /// </summary>
        public string CreateParameters;
        public int Datatype;
        public bool FixedPrecisionScale;
        /// <summary>
        /// Text placed before and after a value written as a literal; either one may be null.
        /// </summary>
        public string LiteralPrefix;
        public string LiteralSuffix;
        public short MaxScale;
        public short MinScale;
        public int Nullable;
        public int Searchable;
        public string TypeName;

        /// <summary>
        /// Number parsing runs first with invariant culture, so text such as 3.5 or 1e3 returns
        /// DtfInteger in any locale and never reaches the date test. Dates are parsed with the
        /// current culture, and anything else becomes DtfChar.
        /// </summary>
        public static DataTypeFamily GuessFamily(string data) {
            //Try to guess the type based on the data-value
            if (double.TryParse(data, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out var anAnswer)) {
                return DataTypeFamily.DtfInteger;
            }
            if (DateTime.TryParse(data, out var aDatetimeAnswer)) {
                return DataTypeFamily.DtfDateTime;
            }
            return DataTypeFamily.DtfChar;
        }

        /// <summary>
        /// Null or blank parameters mean no length is accepted. Otherwise a case-insensitive
        /// current-culture substring search decides, unlike the ordinal search DBColumn uses on the
        /// same text.
        /// </summary>
        public bool AcceptsLengthForParam() {
            if (string.IsNullOrWhiteSpace(CreateParameters))
                return (false);
            return CreateParameters.IndexOf(LazyStringTable.LengthParam(), StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        public bool AcceptsPrecisionForParam() {
            if (String.IsNullOrWhiteSpace(CreateParameters))
                return (false);
            return CreateParameters.IndexOf(LazyStringTable.PrecisionParam(), StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        public bool AcceptsScaleForParam() {
            if (string.IsNullOrWhiteSpace(CreateParameters))
                return (false);
            return CreateParameters.IndexOf(LazyStringTable.ScaleParam(), StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Name checks run before the code switch, so a type named BlobTypeName or ClobTypeName is
        /// classed by its name whatever its code. Codes not listed fall back to DtfChar.
        /// </summary>
        public DataTypeFamily GetFamily() {
            if (TypeName != null && TypeName.Equals(LazyStringTable.BlobTypeName(), StringComparison.OrdinalIgnoreCase)) {
                return DataTypeFamily.DtfBlob;
            }
            if (TypeName != null && TypeName.Equals(LazyStringTable.ClobTypeName(), StringComparison.OrdinalIgnoreCase)) {
                return DataTypeFamily.DtfClob;
            }
            switch (Datatype) {
                case -9:
                case 1:
                case 12:
                    return DataTypeFamily.DtfChar;
                case -6:
                case -5:
                case 2:
                case 4:
                case 5:
                    return DataTypeFamily.DtfInteger;
                case 3:
                case 6:
                case 7:
                case 8:
                    return DataTypeFamily.DtfFloat;
                case 11:
                case 91:
                case 92:
                case 93:
                    return DataTypeFamily.DtfDateTime;
                case -7:
                    return DataTypeFamily.DtfBit;
                case -3:
                case -2:
                    return DataTypeFamily.DtfBinary;
                case -4:
                    return DataTypeFamily.DtfBlob;
                case -10:
                case -1:
                    return DataTypeFamily.DtfClob;
                default:
                    return DataTypeFamily.DtfChar;
            }
        }

        public string NullableAsString() {
            if (Nullable == 0) {
                return LazyStringTable.NotNullableText();
            }
            return (Nullable == 1 ? LazyStringTable.NullableText() : LazyStringTable.Unknowns());
        }

        public string PrintDebug() {
            return TypeName + LazyStringTable.ColonDatatype() + Datatype + LazyStringTable.ColumnLen() + ColumnSize +
                   LazyStringTable.AutoIncrementLabel() + AutoIncrement + LazyStringTable.CaseSensitiveLabel() + CaseSensitive;
        }

        /// <summary>
        /// Codes 0, 1 and 2 have their own text; any other value, including negative ones, reports
        /// AllSearches.
        /// </summary>
        public string SearchableAsString() {
            switch (Searchable) {
                case 0:
                    return LazyStringTable.NoSearch();
                case 1:
                    return LazyStringTable.LikeOnly();
                case 2:
                    return LazyStringTable.AllExceptLike();
            }
            return LazyStringTable.AllSearches();
        }
    }
}
