/*
 * Holds one table column's metadata and turns it into SQL fragments: WHERE conditions, formatted
 * literals, CREATE TABLE column lines, parameter assignments and text or XML descriptions. Most
 * output depends on ActualDataType, the resolved type entry whose literal prefix, suffix and
 * create parameters drive formatting. When it is null, the methods fall back to the raw
 * DatatypeName or the untouched value. FieldOptions is a bit set shared by the key helpers, and
 * AutoInc caches the auto-increment answer. WriteToFile and ReadFromFile must handle the same
 * fields in the same order, and ReadFromFile resolves ActualDataType against a target connection
 * after reading.
 */
#region Using directives

using System;
using App.Connections;
using App.Core;
using App.History;
using Resources2;
using WinSQL.Properties;

#endregion

namespace WinSQL.Logic {
    [Serializable]
    public class DBColumn {
        /// <summary>
        /// Bit flags combined in FieldOptions: FoPk marks primary-key membership and FoFk
        /// foreign-key membership. Both can be set at once, giving a value of 3.
        /// </summary>
        public const int FoPk = 0x1;

        public const int FoFk = 0x2;

        /// <summary>
        /// Resolved type entry for this column. When it is null, the formatting methods fall back
        /// to DatatypeName or the bare value.
        /// </summary>
        public DBDataType ActualDataType;

        public string BaseTableName;

        public bool CaseSensitive;

        public string CatalogName;

        public string ColumnLabel;

        public long ColumnLength;

        public string ColumnName;

        public ushort ColumnNumber;

        public int Datatype; //what the DB returns

        public string DatatypeName; //what the DB says

        public string DefaultValue;

        public uint DisplaySize;

        /// <summary>
        /// Bit set of FoPk and FoFk; IsPartOfPk and IsPartOfFk mask single bits, so other bits do
        /// not affect them.
        /// </summary>
        public int FieldOptions;

        /// <summary>
        /// A value of 0 means NOT NULL and 1 means nullable; NullableAsString reports any other
        /// value as unknown.
        /// </summary>
        public short Nullable;

        public int OctetLength;

        public bool OnlyInModel;

        public string Remarks;

        public int Scale;

        public int Searchable;

        public int Updateble;

        /// <summary>
        /// Tri-state cache: -1 means not yet computed, and 0 or 1 is set once IsAutoIncrement or
        /// ReadFromFile fills it.
        /// </summary>
        public int AutoInc = -1;

        /// <summary>
        /// Copies metadata field by field from another column; reference fields such as
        /// ActualDataType end up pointing at the same object in both columns.
        /// </summary>
        public void CloneFrom(DBColumn another) {
            ActualDataType = another.ActualDataType;
            BaseTableName = another.BaseTableName;
            CaseSensitive = another.CaseSensitive;
            CatalogName = another.CatalogName;
            ColumnLabel = another.ColumnLabel;
            ColumnLength = another.ColumnLength;
            ColumnName = another.ColumnName;
            ColumnNumber = another.ColumnNumber;
            Datatype = another.Datatype;
            DatatypeName = another.DatatypeName;
            DefaultValue = another.DefaultValue;
            DisplaySize = another.DisplaySize;
            Nullable = another.Nullable;
            OctetLength = another.OctetLength;
            Remarks = another.Remarks;
            Scale = another.Scale;
            Searchable = another.Searchable;
            Updateble = another.Updateble;
        }

        /// <summary>
        /// Marks this column as a primary-key member and returns a model-only key entry built from
        /// its name and number, with a placeholder key name; sequence is passed through as the
        /// entry's position.
        /// </summary>
        public PkField CreateADummyPkField(int sequence) {
            FieldOptions |= FoPk;
            return new PkField {
                FieldName = ColumnName,
                FieldNumInTable = ColumnNumber,
                OnlyInModel = true,
                PkName = LazyStringTable.PlaceHolder(),
                Sequence = sequence
            };
        }

        /// <summary>
        /// Builds a single comparison for a WHERE clause, using aDifferentLabel in place of
        /// ColumnName when it is non-empty. Names with a space or hyphen after the first character
        /// are wrapped in IdentifierQuote; other names get BlankValue on both sides.
        /// </summary>
        public string CreateWhereClause(string value, string theOperator = " = ", string aDifferentLabel = null) {
            string realName = ColumnName;
            if (!String.IsNullOrEmpty(aDifferentLabel)) {
                realName = aDifferentLabel;
            }
            string startIndicator = ((realName.IndexOf(' ') > 0) || (realName.IndexOf('-') > 0))
                ? LazyStringTable.IdentifierQuote()
                : LazyStringTable.BlankValue();
            // A null value skips theOperator and the value formatting and appends NullComparison
            // instead.
            if (value == null) {
                return startIndicator + realName + startIndicator + LazyStringTable.NullComparison();
            }
            return startIndicator + realName + startIndicator + theOperator + FormatFieldValue(value);
        }

        /// <summary>
        /// Turns raw text into a SQL literal, with checks run in order. A value starting with
        /// RawValuePrefix passes through untouched, and date columns go to MakeValidDatetimeStr
        /// before any null check. Only after that do null or the NullWord text, in any case, become
        /// NullLiteral.
        /// </summary>
        public string FormatFieldValue(string value) {
            if ((value != null) &&
                (value.StartsWith(LazyStringTable.RawValuePrefix(), StringComparison.Ordinal))) {
                return value;
            }
            if (IsDateType()) {
                return FileHelper.MakeValidDatetimeStr(value, Datatype);
            }
            if ((value == null) || (value.Equals(LazyStringTable.NullWord(), StringComparison.OrdinalIgnoreCase))) {
                return LazyStringTable.NullLiteral();
            }
            // Without a resolved type there is no prefix or suffix to add, so the value is only
            // trimmed.
            if (ActualDataType == null) {
                return value.Trim();
            }
            // MakeSafeSql runs only when both the type's suffix and the value contain a single
            // quote; other values are wrapped as they are.
            if ((ActualDataType.LiteralSuffix != null) && (ActualDataType.LiteralSuffix.IndexOf('\'') >= 0) &&
                (value.IndexOf('\'') >= 0)) {
                value = FileHelper.MakeSafeSql(value);
            }
            // Only the value is trimmed; the prefix and suffix are added exactly as the type entry
            // holds them.
            return ActualDataType.LiteralPrefix + value.Trim() +
                   ActualDataType.LiteralSuffix;
        }

        /// <summary>
        /// Produces one column line for CREATE TABLE: the name quoted by dbConn, the type with its
        /// length, then the not-null, primary-key and default parts, in that order.
        /// </summary>
        public string GenerateLineForCreateTable(Database3 dbConn, bool isPk, bool truncateLengthIfLarger = false,
            bool forAnotherRdbms = false) {
            // An unresolved type emits only the unquoted name and the raw DatatypeName, with no
            // nullability, key or default part.
            if (ActualDataType == null) {
                return (LazyStringTable.LinePrefix() + ColumnName + LazyStringTable.HardSpace() + DatatypeName);
            }
            string defaultStr;
            if (string.IsNullOrEmpty(DefaultValue)) {
                defaultStr = LazyStringTable.BlankValue();
            }
            else {
                // A default wrapped in parentheses is passed through SubString with 1 and 1. If
                // the result still contains a parenthesis after its first character, the default
                // is dropped entirely.
                if (DefaultValue.Trim().StartsWith(LazyStringTable.OpenParen()) && DefaultValue.Trim().EndsWith(LazyStringTable.CloseParen())) {
                    defaultStr = FileHelper.SubString(DefaultValue, 1, 1);
                    if ((defaultStr.IndexOf('(') > 0) || (defaultStr.IndexOf(')') > 0)) {
                        defaultStr = LazyStringTable.BlankValue();
                    }
                }
                else {
                    defaultStr = DefaultValue;
                }
            }

            string datatypeValue = PrintColumnDataTypeWithLength(truncateLengthIfLarger);
            // Only Nullable == 0 adds the not-null clause; 1 and unknown values add nothing.
            string nullable = Nullable == 0 ? LazyStringTable.NotNullClause() : LazyStringTable.BlankValue();
            string primaryKey = isPk ? LazyStringTable.PrimaryKeyClause() : LazyStringTable.BlankValue();
            string defaultPart = string.IsNullOrEmpty(defaultStr)
                ? LazyStringTable.BlankValue()
                : LazyStringTable.DefaultClause() + defaultStr;
            return LazyStringTable.LinePrefix() + dbConn.QuoteIdentifiers(ColumnName, true) + LazyStringTable.HardSpace() + datatypeValue + nullable + primaryKey +
                   defaultPart;
        }

        /// <summary>
        /// Builds ColumnName plus ParamAssign. With placeholders, the right side is the query
        /// model's parameter prefix, then LongHolderPrefix, then the column name normalized with
        /// '_'. Otherwise the right side is the type's literal prefix and suffix with nothing
        /// between them, or nothing at all when the type is unresolved.
        /// </summary>
        public string GetFieldAsParam(bool useParamHolders) {
            if (useParamHolders) {
                return (ColumnName + LazyStringTable.ParamAssign() + AppSettings.GetInstance().GetQueryModel().GetParameterPrefix() +
                        LazyStringTable.LongHolderPrefix() + FileHelper.NormalizeIdentifier(ColumnName, '_'));
            }
            if (ActualDataType == null) {
                return ColumnName + LazyStringTable.ParamAssign();
            }
            return ColumnName + LazyStringTable.ParamAssign() + ActualDataType.LiteralPrefix + ActualDataType.LiteralSuffix;
        }


        /// <summary>
        /// Computes the flag once from ActualDataType.AutoIncrement and stores it in AutoInc. A
        /// value already set by ReadFromFile is kept, whatever the type entry says.
        /// </summary>
        public bool IsAutoIncrement() {
            if (AutoInc < 0) {
                AutoInc = (ActualDataType != null && ActualDataType.AutoIncrement) ? 1 : 0;
            }
            return (AutoInc == 1);
        }

        /// <summary>
        /// True when DatatypeName starts with BlobTypeName in any case, or when Datatype is one of
        /// the listed codes.
        /// </summary>
        public bool IsBinaryType() {
            if (!String.IsNullOrEmpty(DatatypeName) && DatatypeName.StartsWith(LazyStringTable.BlobTypeName(), StringComparison.OrdinalIgnoreCase))
                return (true);
            switch (Datatype) {
                case -4:
                case -3:
                case -2:
                    return (true);
            }
            return (false);
        }

        public bool IsBitType() {
            // Casts the stored code to the OdbcApi enum, so only the SQL_BIT member matches.
            var dtype = (OdbcApi.DataType)Datatype;
            switch (dtype) {
                case OdbcApi.DataType.SQL_BIT:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the raw Datatype code against a fixed set; FormatFieldValue uses this to route
        /// values to date formatting.
        /// </summary>
        public bool IsDateType() {
            switch (Datatype) {
                case 9:
                case 10:
                case 11:
                case 91:
                case 92:
                case 93:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The default threshold is 32 * 1024 = 32768. For example, ColumnLength 40000 counts as
        /// long, while 32768 does not, because the test is strictly greater.
        /// </summary>
        public bool IsLong(int maxLength = 32 * 1024) {
            if (Datatype == -2) // always Long
            {
                return true;
            }
            return (ColumnLength > maxLength);
        }

        public bool IsNumericType() {
            switch (Datatype) {
                case -6:
                case -5:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// FieldOptions may also carry FoPk, so the FoFk bit is masked out before comparing.
        /// </summary>
        public bool IsPartOfFk() {
            return (FieldOptions & FoFk) == FoFk;
        }

        public bool IsPartOfPk() {
            return (FieldOptions & FoPk) == FoPk;
        }

        public string NullableAsString() {
            if (Nullable == 0) {
                return Strings.No;
            }
            return (Nullable == 1 ? Strings.Yes : LazyStringTable.Unknowns());
        }

        /// <summary>
        /// Writes the type code from ActualDataType, or 0 when it is unresolved, rather than this
        /// column's own Datatype.
        /// </summary>
        public string PrintAsXml() {
            int dataTypeValue = 0;
            if (ActualDataType != null) {
                dataTypeValue = ActualDataType.Datatype;
            }
            return (LazyStringTable.XmlColumnStart() + ColumnName + LazyStringTable.XmlTypeAttr() + dataTypeValue + LazyStringTable.XmlLengthAttr() + ColumnLength +
                    LazyStringTable.XmlNullableAttr() +
                    Nullable + LazyStringTable.XmlTypeNameAttr() + DatatypeName + LazyStringTable.XmlColumnEnd());
        }

        /// <summary>
        /// Renders the type name with its size, based on CreateParameters. hint collects bits: 0x1
        /// for length, 0x2 for precision and 0x4 for scale. The alternate parameter names are tried
        /// only when none of the primary ones match. Length wins over scale, and scale wins over
        /// precision.
        /// </summary>
        public string PrintColumnDataTypeWithLength(bool truncateLengthIfLarger = false, bool toUpperCase = false) {
            try {
                if (ActualDataType == null) {
                    return (DatatypeName == null) ? LazyStringTable.BlankValue() :
                        toUpperCase ? DatatypeName.ToUpper() : DatatypeName;
                }

                int hint = 0;
                if (ActualDataType.CreateParameters.IndexOf(LazyStringTable.LengthParam(), StringComparison.OrdinalIgnoreCase) >= 0) hint |= 0x0001;
                if (ActualDataType.CreateParameters.IndexOf(LazyStringTable.PrecisionParam(), StringComparison.OrdinalIgnoreCase) >= 0) hint |= 0x0002;
                if (ActualDataType.CreateParameters.IndexOf(LazyStringTable.ScaleParam(), StringComparison.OrdinalIgnoreCase) >= 0) hint |= 0x0004;
                if (hint == 0)
                {
                    if (ActualDataType.CreateParameters.IndexOf(LazyStringTable.AltLengthParam(), StringComparison.OrdinalIgnoreCase) >= 0) hint |= 0x0001;
                    if (ActualDataType.CreateParameters.IndexOf(LazyStringTable.AltPrecisionParam(), StringComparison.OrdinalIgnoreCase) >= 0) hint |= 0x0002;
                    if (ActualDataType.CreateParameters.IndexOf(LazyStringTable.AltScaleParam(), StringComparison.OrdinalIgnoreCase) >= 0) hint |= 0x0004;
                }

                string val;
                // The length form uses DisplaySize. For example, DisplaySize 500 with ColumnSize
                // 255 and truncation on gives TypeName(255), while ColumnSize 0 disables the cap
                // and keeps 500.
                if ((hint & 0x1) == 0x1) {
                    val = ActualDataType.TypeName + LazyStringTable.OpenParen() + DisplaySize + LazyStringTable.CloseParen();
                    if (truncateLengthIfLarger && (DisplaySize > ActualDataType.ColumnSize) && (ActualDataType.ColumnSize > 0)) {
                        val = ActualDataType.TypeName + LazyStringTable.OpenParen() + ActualDataType.ColumnSize + LazyStringTable.CloseParen();
                    }
                }
                else if ((hint & 0x4) == 0x4) {
                    // For example, ColumnLength 10 and Scale 2 give TypeName, OpenParen, 10,
                    // ScaleSeparator, 2, CloseParen; this form is never truncated.
                    val = ActualDataType.TypeName + LazyStringTable.OpenParen() + ColumnLength + LazyStringTable.ScaleSeparator() + Scale + LazyStringTable.CloseParen();
                }
                else if ((hint & 0x2) == 0x2) {
                    // The precision-only form prints ColumnLength and caps it at the type's
                    // ColumnSize the same way the length form does.
                    val = ActualDataType.TypeName + LazyStringTable.OpenParen() + ColumnLength + LazyStringTable.CloseParen();
                    if (truncateLengthIfLarger && (ColumnLength > ActualDataType.ColumnSize) && (ActualDataType.ColumnSize > 0)) {
                        val = ActualDataType.TypeName + LazyStringTable.OpenParen() + ActualDataType.ColumnSize + LazyStringTable.CloseParen();
                    }
                }
                else {
                    val = ActualDataType.TypeName;
                }
                return toUpperCase ? val.ToUpper() : val;
            }
            catch (Exception ex) {
                // Any failure, such as IndexOf throwing on a null CreateParameters, is logged and
                // yields BlankValue instead of propagating.
                Logger.Write(Logger.LogLevel.Error2, LazyStringTable.FailedToGenerateColumnDataTypeValue() + FileHelper.GetInfoIf(ex));
                return LazyStringTable.BlankValue();
            }
        }

        /// <summary>
        /// A display summary joining name, raw type name, length and nullability labels; any
        /// Nullable other than 1 prints as not nullable.
        /// </summary>
        public string PrintWithLength() {
            return (ColumnName + LazyStringTable.HardSpace() + DatatypeName + LazyStringTable.ColumnLengthLabel() + ColumnLength +
                    LazyStringTable.NullableLabel() +
                    (Nullable == 1
                        ? LazyStringTable.PrintNullable()
                        : LazyStringTable.PrintNotNullable()));
        }

        /// <summary>
        /// Reads fields in exactly the order WriteToFile writes them and returns the sum of the
        /// reader's return values. The reserved string, the second size integer and the long flag
        /// are read into locals only to advance the stream.
        /// </summary>
        public int ReadFromFile(EntryStream reader, Database3 targetDbConn) {
            int len = reader.ReadString(out ColumnName);
            len += reader.ReadString(out DatatypeName);
            len += reader.ReadString(out DefaultValue);
            string three;
            len += reader.ReadString(out three);
            // A '1' as the flag string's first character sets auto-increment, and a '1' as its
            // second sets FoPk; a shorter string leaves the missing flags off. FieldOptions is
            // OR-ed, so bits already set stay set.
            AutoInc = (three.Length > 0 && three[0] == '1') ? 1 : 0;
            if (three.Length > 1 && three[1] == '1') {
                FieldOptions |= FoPk;
            }
            len += reader.ReadString(out three);
            int i;
            len += reader.ReadInt(out i);
            DisplaySize = (uint)i;
            // ColumnLength is not stored on its own, so it is restored from DisplaySize.
            ColumnLength = DisplaySize;
            len += reader.ReadInt(out Datatype);
            len += reader.ReadInt(out i);
            len += reader.ReadInt(out Scale);
            len += reader.ReadInt(out OctetLength);
            len += reader.ReadInt(out i);
            ColumnNumber = (ushort)i;
            bool boole;
            len += reader.ReadBool(out boole);
            Nullable = boole ? (short)1 : (short)0;
            len += reader.ReadBool(out boole);
            len += reader.ReadBool(out OnlyInModel);

            ColumnLabel = ColumnName;
            // Resolves the type on the target connection by name and code. If nothing matches, a
            // character-family type is used and DefaultValue is cleared.
            ActualDataType = targetDbConn.FindDataType(DatatypeName, Datatype);
            if (ActualDataType == null) {
                ActualDataType = targetDbConn.FindDataTypeForFamily(DataTypeFamily.DtfChar, null);
                DefaultValue = LazyStringTable.BlankValue();
            }
            return (len);
        }

        public override string ToString() {
            return ColumnName;
        }

        /// <summary>
        /// Writes five strings, six integers and three booleans, returning the summed writer
        /// results. DisplaySize is written twice, and ColumnNumber is written as an int that
        /// ReadFromFile narrows back to ushort.
        /// </summary>
        public int WriteToFile(EntryStream writer) {
            int len = writer.WriteString(ColumnName);
            len += writer.WriteString(DatatypeName);
            // A null default is written as BlankValue, so it reads back as that value rather than
            // as null.
            len += writer.WriteString(DefaultValue ?? LazyStringTable.BlankValue());
            // Calling IsAutoIncrement here also fills the AutoInc cache as a side effect of
            // writing.
            string three = ((IsAutoIncrement()) ? LazyStringTable.FlagOn() : LazyStringTable.FlagOff()) + ((IsPartOfPk()) ? LazyStringTable.FlagOn() : LazyStringTable.FlagOff());
            len += writer.WriteString(three);
            len += writer.WriteString(LazyStringTable.ReservedField());
            len += writer.WriteInt((int)DisplaySize);
            len += writer.WriteInt(Datatype);
            len += writer.WriteInt((int)DisplaySize);
            len += writer.WriteInt(Scale);
            len += writer.WriteInt(OctetLength);
            len += writer.WriteInt(ColumnNumber);
            len += writer.WriteBool(Nullable == 1);
            // ReadFromFile reads this flag and discards it; it is written so the two layouts stay
            // aligned.
            len += writer.WriteBool(DisplaySize > 32768);
            len += writer.WriteBool(OnlyInModel);
            return (len);
        }
    }
}
