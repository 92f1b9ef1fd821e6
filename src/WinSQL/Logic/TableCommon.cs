/*
 * Describes a database column and turns that description into SQL fragments: where clauses, value
 * literals, create-table lines and parameter assignments. It also writes column metadata to a
 * ColumnStream and reads it back, and the reader must consume fields in exactly the order the
 * writer emits them. TypedColumn extends the column with a bound handle, state bits and a kind.
 * QualifiedTable fetches its columns through the catalog, moves the Hidden-kind column to the
 * front, copies caller values into column copies, and runs Populate and then Materialize,
 * reporting each step through an OperationResult status code. WhereClauseBuilder produces filter
 * SQL either from connection scripts or from a fallback select statement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using App;
using App.Dialogs;
using App.Search;
using App.Sessions;
using Localization;
using WinSQL.Logic;

namespace WinSQL.Logic
{
    /// <summary>
    /// A class holding information about a column of a table retrieved from the database
    /// </summary>
    [Serializable]
    public class DBColumn
    {
        /// <summary>
        /// Bit flags combined in FieldOptions: FoPk is bit 1 and FoFk is bit 2, so a FieldOptions
        /// of 3 marks a column that is part of both the primary key and a foreign key.
        /// </summary>
        public const int FoPk = 1;
        public const int FoFk = 2;
        /// <summary>
        /// Resolved type definition for the column. When it is null, the SQL-building methods fall
        /// back to the raw DatatypeName or to the trimmed value.
        /// </summary>
        public ColumnDefinition ActualDataType;
        public string BaseTableName;
        public bool CaseSensitive;
        public string CatalogName;
        public string ColumnLabel;
        public long ColumnLength;
        public string ColumnName;
        public ushort ColumnNumber;
        public int Datatype;
        public string DatatypeName;
        public string DefaultValue;
        public uint DisplaySize;
        public int FieldOptions;
        /// <summary>
        /// Nullability tri-state read by NullableAsString: 0 means no nulls, 1 means nullable, and
        /// any other value means unknown.
        /// </summary>
        public short Nullable;
        public int OctetLength;
        public bool OnlyInModel;
        public string Remarks;
        public int Scale;
        public int Searchable;
        public int Updateble;

        public DBColumn()
        {
        }

        /// <summary>
        /// Clones the column descriptors from another object.
        /// </summary>
        /// <param name="another">The another.</param>
        public void CloneFrom(DBColumn another)
        {
            // Copies the descriptive fields only. FieldOptions, OnlyInModel and AutoInc of this
            // instance stay as they were, so key flags and the auto-increment state are not
            // carried over by a clone.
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

        public TableRef CreateADummyPkField(int sequence)
        {
            // Builds a TableRef from this column: the name, ColumnNumber stored as its Length,
            // null allowed, an alias taken from the string table, and the caller's sequence as the
            // offset.
            TableRef fieldInfo = new TableRef();
            fieldInfo.Name(ColumnName);
            fieldInfo.Length((int) ColumnNumber);
            fieldInfo.IsNull(true);
            fieldInfo.Alias(StringTable.GetString245());
            fieldInfo.Offset(sequence);
            return fieldInfo;
        }

        /// <summary>
        /// Creates the where clause for a value in this column accordingly to datatype and length.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="theOperator">The operator.</param>
        /// <param name="aDifferentLabel">A different label to use in place of column name.</param>
        /// <returns></returns>
        public string CreateWhereClause(string value, string theOperator = " = ", string aDifferentLabel = null)
        {
            // A non-empty aDifferentLabel replaces ColumnName in the output. The column's own
            // value formatting still applies.
            string columnName = ColumnName;
            if (!string.IsNullOrEmpty(aDifferentLabel))
            {
                columnName = aDifferentLabel;
            }
            // Quoting happens only when a space or hyphen appears after the first character, so
            // "order date" is quoted but a name beginning with a hyphen is not.
            string quoteChar = columnName.IndexOf(' ') > 0 || columnName.IndexOf('-') > 0 ? StringTable.GetString58() : "";
            // A null value always yields "<name> is null" and ignores theOperator, so a call with
            // " <> " still produces an is-null test.
            if (value == null)
            {
                return quoteChar + columnName + quoteChar + " is null";
            }
            // Non-null values go through FormatFieldValue and are joined with the operator. For a
            // numeric column with empty Expression and Comment, value " 5 " gives "qty = 5".
            string theValue = FormatFieldValue(value);
            return quoteChar + columnName + quoteChar + theOperator + theValue;
        }

        /// <summary>
        /// Formats the field value with type-specific bracket chars from the given driver.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string FormatFieldValue(string value)
        {
            // A value starting with a backtick is returned exactly as given, with no date
            // formatting, null mapping, escaping or wrapping.
            if (value != null && value.StartsWith("`", StringComparison.Ordinal))
            {
                return value;
            }
            // The date check runs before the null check, so a null value for a date column is
            // handed to Serializer.FormatDateTimeForDbServer rather than becoming the literal
            // null.
            if (IsDateType())
            {
                return Serializer.FormatDateTimeForDbServer(value, Datatype);
            }

            // Both a null value and a value equal to the string-table entry (case-insensitive)
            // become the SQL keyword null.
            if (value == null || value.Equals(StringTable.GetString248(), StringComparison.OrdinalIgnoreCase))
            {
                return "null";
            }
            if (ActualDataType == null)
            {
                return value.Trim();
            }
            // Expression and Comment act as the prefix and suffix of the literal. Escaping is
            // applied only when the suffix contains a single quote and the value does too. For
            // example, with a quote as both prefix and suffix, the value abc becomes 'abc'.
            if (ActualDataType.Comment != null && ActualDataType.Comment.IndexOf('\'') >= 0 &&
                value.IndexOf('\'') >= 0)
            {
                value = Serializer.SqlStringEscape(value);
            }
            return ActualDataType.Expression + value.Trim() + ActualDataType.Comment;
        }

        public string GenerateLineForCreateTable(ICatalog dbConn, bool isPk, bool truncateLengthIfLarger = false, bool forAnotherRdbms = false)
        {
            // With no resolved type, the line is just the unescaped name and the raw type name,
            // with no not-null, primary key or default parts.
            if (ActualDataType == null)
            {
                return " " + ColumnName + " " + DatatypeName;
            }
 
            string adjustedDefaultVal;
            if (string.IsNullOrEmpty(DefaultValue))
            {
                adjustedDefaultVal = "";
            }
            else
            {
                // A default wrapped in parentheses is unwrapped through Serializer.Substring. If a
                // parenthesis still appears past the first character, the default is dropped and
                // no DEFAULT clause is emitted.
                if (DefaultValue.Trim().StartsWith("(") && DefaultValue.Trim().EndsWith(")"))
                {
                    adjustedDefaultVal = Serializer.Substring(DefaultValue, 1, 1);

                    //If after removing there are still round parantheses, discard.
                    if (adjustedDefaultVal.IndexOf('(') > 0 || adjustedDefaultVal.IndexOf(')') > 0)
                    {
                        adjustedDefaultVal = "";
                    }
                }
                else
                {
                    adjustedDefaultVal = DefaultValue;
                }
            }

            string dataTypeAndLength = PrintColumnDataTypeWithLength(truncateLengthIfLarger);
            // Only Nullable == 0 adds " not null". Nullable and unknown columns add nothing.
            string nullableStr = Nullable == 0 ? " not null" : "";
            string pkStr = isPk ? " primary key" : "";
            string defaultStr = string.IsNullOrEmpty(adjustedDefaultVal) ? "" : " DEFAULT "+adjustedDefaultVal;

            // Parts are assembled in a fixed order: the name escaped by the catalog, the type with
            // its length, then not null, primary key and DEFAULT. The line starts with a space so
            // callers can join lines after a comma.
            string fieldLine = " " + dbConn.Escape(ColumnName, true) 
                + " " + dataTypeAndLength + nullableStr + pkStr + defaultStr;


            return fieldLine;
        }

        public string GetFieldAsParam(bool useParamHolders)
        {
            // In placeholder mode the result is "<name> = " followed by the RDBMS parameter
            // syntax, a string-table entry and the name with invalid characters replaced by
            // underscores. The parameter name for "unit price" therefore ends in "unit_price".
            if (useParamHolders)
            {
                return ColumnName + " = " + AppContext.Instance().GetRdbmsInfo().ParamHolderSyntax() + StringTable.GetString256() + Serializer.ReplaceInvalidChars(ColumnName, '_');
            }
            // Without placeholders the result is an assignment template: the type's prefix and
            // suffix with nothing between them, or just "<name> = " when the type is unresolved.
            if (ActualDataType == null)
            {
                return ColumnName + " = "; 
            }

            return ColumnName + " = " + ActualDataType.Expression + ActualDataType.Comment;
        }

        /// <summary>
        /// Has (0=False, 1=True, -1=unknown/notset)
        /// </summary>
        public int AutoInc = -1;

        /// <summary>
        /// Lazily resolves AutoInc from -1 to 0 or 1 using ActualDataType.IsPrimaryKey and caches
        /// the result. ReadFromFile sets AutoInc directly, so columns loaded from a file skip this
        /// derivation.
        /// </summary>
        public bool IsAutoIncrement()
        {
            if (AutoInc < 0)
            {
                AutoInc = (ActualDataType == null || ! ActualDataType.IsPrimaryKey)? 0 : 1;
            }
            return AutoInc == 1;
        }

        public bool IsBinaryType()
        {
            // A type name starting with VARBIT in any letter case counts as binary whatever the
            // numeric Datatype code is. Otherwise the ODBC binary codes decide.
            if (!string.IsNullOrEmpty(DatatypeName) && DatatypeName.StartsWith("VARBIT", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            switch ((OdbcNative.CType) Datatype)
            {
                case OdbcNative.CType.LongVarBinary:
                case OdbcNative.CType.VarBinary:
                case OdbcNative.CType.Binary:
                    return true;
            }
            return false;
        }

        public bool IsDateType()
        {
            // Both the plain and the Type-prefixed ODBC date, time and timestamp codes count.
            // FormatFieldValue relies on this to route values to the date formatter.
            switch ((OdbcNative.CType) Datatype)
            {
                case OdbcNative.CType.Date:
                case OdbcNative.CType.Time:
                case OdbcNative.CType.Timestamp:
                case OdbcNative.CType.TypeDate:
                case OdbcNative.CType.TypeTime:
                case OdbcNative.CType.TypeTimestamp:
                    return true;
            }
            return false;
        }

        public bool IsLong(int maxLength = 32768)
        {
            // The comparison is strict: with the default of 32768, a length of 32768 is not long
            // and 32769 is.
            return ColumnLength > maxLength;
        }

        public bool IsNumericType()
        {
            switch ((OdbcNative.CType) Datatype)
            {
                case OdbcNative.CType.TinyInt:
                case OdbcNative.CType.BigInt:
                case OdbcNative.CType.Numeric:
                case OdbcNative.CType.Decimal:
                case OdbcNative.CType.Integer:
                case OdbcNative.CType.SmallInt:
                case OdbcNative.CType.Float:
                case OdbcNative.CType.Real:
                case OdbcNative.CType.Double:
                    return true;
            }
            return false;
        }

        public bool IsPartOfFk()
        {
            // Tests the foreign-key bit alone, so other bits in FieldOptions do not affect the
            // result.
            return (FieldOptions & FoFk) == FoFk;
        }

        public bool IsPartOfPk()
        {
            return (FieldOptions & FoPk) == FoPk;
        }

        public string NullableAsString()
        {
            if (Nullable == 0) return "no nulls";
            return Nullable == 1 ? "nullable" : "unknown if nullable";
        }

        /// <summary>
        /// Prints the name and datatype as xml.
        /// </summary>
        /// <returns></returns>
        public string PrintAsXml()
        {
            // The type attribute carries ActualDataType.SqlType, or 0 when the type is unresolved.
            // Length, nullable and typename come straight from the raw fields.
            int defaultSqlGuiDatatype = 0;
            if (ActualDataType != null)
            {
                defaultSqlGuiDatatype = ActualDataType.SqlType;
            }
            return "<Column name=\"" + ColumnName + "\" type=\"" + defaultSqlGuiDatatype + "\" length=\"" +
                   ColumnLength + "\" nullable=\"" + Nullable + "\" typename=\"" + DatatypeName + "\" />";
        }

        /// <summary>
        /// Prints the column datatype including indication for length.
        /// </summary>
        /// <param name="truncateLengthIfLarger">Determines whether to use the original length in Sql (True) or the max length as known by the other RDBMS.</param>
        /// <returns></returns>
        public string PrintColumnDataTypeWithLength(bool truncateLengthIfLarger = false)
        {
            if (ActualDataType == null)
            {
                return DatatypeName;
            }
            int foo = 0;
            // Each marker string found in the type's DefaultValue template sets one bit in foo.
            // The bits are then tested in the order 1, 4, 2, so a template holding several markers
            // is handled by the first match.
            if (ActualDataType.DefaultValue.IndexOf(StringTable.GetString265(), StringComparison.OrdinalIgnoreCase) >= 0) foo |= 1;
            if (ActualDataType.DefaultValue.IndexOf(StringTable.GetString266(), StringComparison.OrdinalIgnoreCase) >= 0) foo |= 2;
            if (ActualDataType.DefaultValue.IndexOf(StringTable.GetString267(), StringComparison.OrdinalIgnoreCase) >= 0) foo |= 4;

            string result;
            if ((foo & 1) == 1)
            {
                // Bit 1 uses DisplaySize. With DisplaySize 4000, a type Length of 2000 and
                // truncation requested, the result is TypeName(2000); without truncation it is
                // TypeName(4000). A type Length of 0 or less never truncates.
                result = ActualDataType.TypeName + "(" + DisplaySize + ")";
                if (truncateLengthIfLarger && DisplaySize > ActualDataType.Length && ActualDataType.Length > 0)
                {
                    result = ActualDataType.TypeName + "(" + ActualDataType.Length + ")";
                }
            }
            else if ((foo & 4) == 4)
            {
                // Bit 4 renders precision and scale from ColumnLength and Scale, for example
                // TypeName(10,2), and never truncates.
                result = ActualDataType.TypeName + "(" + ColumnLength + "," + Scale + ")";
            }
            else if ((foo & 2) == 2)
            {
                // Bit 2 uses ColumnLength and applies the same truncation rule as bit 1.
                result = ActualDataType.TypeName + "(" + ColumnLength + ")";
                if (truncateLengthIfLarger && ColumnLength > ActualDataType.Length && ActualDataType.Length > 0)
                {
                    result = ActualDataType.TypeName + "(" + ActualDataType.Length + ")";
                }
            }
            else
            {
                result = ActualDataType.TypeName;
            }
            return result;
            
        }

        public string PrintWithLength()
        {
            // Any Nullable value other than 1, including 0 and unknown, prints as "null".
            return ColumnName + " " + DatatypeName + "("+ ColumnLength + ") " + (Nullable==1?"nullable":"null");
        }

        public int ReadFromFile(ColumnStream reader, ICatalog targetDbConn)
        {
            // Reads in exactly the order WriteToFile writes, and returns the sum of the lengths
            // that each Read reports.
            int readLen = reader.Read(out ColumnName);
            readLen += reader.Read(out DatatypeName);
            readLen += reader.Read(out DefaultValue);

            string flags;
            readLen += reader.Read(out flags);
            // The first flag character sets AutoInc and the second sets the primary-key bit. An
            // empty or one-character flags string gives AutoInc 0 and no primary-key bit; an
            // existing primary-key bit is never cleared here.
            AutoInc = (flags.Length > 0 && flags[0] == '1') ? 1 : 0;
            if (flags.Length > 1 && flags[1] == '1')
            {
                FieldOptions |= FoPk;
            }

            // The second flags string is read only to keep the stream aligned; its content is
            // ignored.
            readLen += reader.Read(out flags);//future use
            int length = 0;
            readLen += reader.Read(out length);
            // The first stored length fills both DisplaySize and ColumnLength, because WriteToFile
            // does not store ColumnLength separately.
            DisplaySize = (uint) length;
            ColumnLength = DisplaySize;
            readLen += reader.Read(out Datatype);
            // The repeated display size, and later the isLongValue flag, are read to advance the
            // stream and then discarded.
            readLen += reader.Read(out length); //display size, repeated
            readLen += reader.Read(out Scale);
            readLen += reader.Read(out OctetLength);
            // The stored column number is narrowed to ushort.
            readLen += reader.Read(out length); //columnnumber
            ColumnNumber = (ushort) length;
            bool nullable;
            readLen += reader.Read(out nullable);
            Nullable = (short) (nullable ? 1 : 0);
            readLen += reader.Read(out nullable); //isLongValue
            readLen += reader.Read(out OnlyInModel);     //Only in model
            ColumnLabel = ColumnName;
            // The type is resolved against the target catalog by name and code. If that fails, it
            // falls back to the character type family and clears DefaultValue, so
            // GenerateLineForCreateTable emits no DEFAULT for the substituted type.
            ActualDataType = targetDbConn.ResolveType(DatatypeName, Datatype);
            if (ActualDataType == null)
            {
                ActualDataType = targetDbConn.ResolveType(DataTypeFamily.DtfChar, null);
                DefaultValue = "";
            }
            return readLen;
        }

        /// <summary>
        /// Returns the column name.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ColumnName;
        }

        public int WriteToFile(ColumnStream writer)
        {
            // Field order here defines the file format that ReadFromFile depends on. Any change
            // must be made in both methods.
            int writeLen = writer.WriteString(ColumnName);
            writeLen += writer.WriteString(DatatypeName);
            // A null default is written as an empty string, which reads back as empty rather than
            // null.
            writeLen += writer.WriteString(DefaultValue ?? "");
            // Calling IsAutoIncrement can compute and cache AutoInc as a side effect of writing.
            string flags = (IsAutoIncrement() ? "1" : "0") + (IsPartOfPk() ? "1" : "0");
            writeLen += writer.WriteString(flags);
            writeLen += writer.WriteString("0"); //future use

            // DisplaySize is written twice, here and after Datatype. ColumnLength is not written,
            // so after a round trip ColumnLength equals DisplaySize.
            writeLen += writer.WriteInt32((int) DisplaySize);
            writeLen += writer.WriteInt32(Datatype);
            writeLen += writer.WriteInt32((int) DisplaySize);
            writeLen += writer.WriteInt32(Scale);
            writeLen += writer.WriteInt32(OctetLength);
            writeLen += writer.WriteInt32((int) ColumnNumber);
            writeLen += writer.WriteBoolean(Nullable == 1); //nullable
            // isLongValue is derived from DisplaySize using the same 32768 threshold as IsLong's
            // default.
            writeLen += writer.WriteBoolean(DisplaySize > 32768); //isLongValue
            writeLen += writer.WriteBoolean(OnlyInModel); //Only in model
            return writeLen;
        }
    }
}

namespace App
{
    /// <summary>
    /// Produces the SQL that filters values of one field of a table, preferring connection-defined
    /// scripts and otherwise falling back to a generated select.
    /// </summary>
    [Serializable]
    public class WhereClauseBuilder
    {
        public bool IsNegated;
        public string Operand;
        public int Ordinal;
        public string FieldName;
        public long MaxLength;
        public int Precedence;
        public bool IsOptional;

        public string BuildFilterSql(ICatalog catalog, DbTable table, ConnectionInfo connection, bool withHeader)
        {
            if(connection != null)
            {
                string sql = null;

                // The preview script runs only when a header is requested. Its expansion is kept
                // as a prefix for the filter script output.
                if (withHeader && connection.PreviewScript.Enabled)
                {
                    if (connection.PreviewScript.Enabled)
                    {
                        var parser = new SqlStringBuilder();
                        parser.SetQualifiedName(table.QualifiedName(""));
                        parser.SetColumnName(FieldName);
                        parser.SetTableName(table.TableName);
                        parser.SetSchemaName(table.SchemaName);

                        sql = connection.PreviewScript.Script.Expand(parser, null, catalog.ListEntries());
                    }
                }
                // The filter script is expanded, its variables are replaced, and then it is run.
                // If the script is missing, disabled or fails, control falls through to the
                // fallback below and any preview text is discarded.
                if (connection.FilterScript != null && connection.FilterScript.Enabled)
                {
                    var parser = new SqlStringBuilder();
                    parser.SetQualifiedName(table.QualifiedName(""));
                    parser.SetColumnName(FieldName);
                    parser.SetTableName(table.TableName);
                    parser.SetSchemaName(table.SchemaName);

                    string cols = connection.FilterScript.Script.Expand(parser, null, catalog.ListEntries());
                    cols = SettingsProvider.Instance().ReplaceVariables((ConnParamHolder) null, catalog, cols, null, null);
                    string output;
                    if (connection.FilterScript.Script.TryRun(catalog, cols, out output, 1))
                    {
                        if (string.IsNullOrEmpty(sql))
                        {
                            return output;
                        }
                        // When both scripts produced text, they are joined with the configured
                        // statement separator on its own line.
                        return sql + Helpers.LineBreak + AppContext.Instance().GetSettings().StatementSeparator + Helpers.LineBreak + output;
                    }
                }
            }


            var queryPlaceholder = new StringBuilder();
            if (withHeader)
            {
                // The fallback header is a comment line naming the escaped table and field,
                // followed by the statement separator.
                queryPlaceholder.Append("-- SQLGUI: Select_5000\r\n-- ").Append(catalog.Escape(table.QualifiedName(""),false))
                    .Append(StringTable.GetString276())
                    .Append(catalog.Escape(FieldName, false)).Append(Helpers.LineBreak)
                    .Append(AppContext.Instance().GetSettings().StatementSeparator).Append(Helpers.LineBreak);
            }
            // With FieldName qty, table dbo.orders and Operand x, and assuming Escape leaves the
            // names as they are, this yields "select qty from dbo.orders(x)".
            queryPlaceholder.Append("select ").Append(catalog.Escape(FieldName,false)).Append(" from ")
                .Append(catalog.Escape(table.QualifiedName(""), false)).Append("(")
                .Append(Operand).Append(")");
            return queryPlaceholder.ToString();
        }
    }

    public class QualifiedTable
    {
        /// <summary>
        /// Cache filled by GetColumnsWithKeyFirst. Once set it is returned as is and never fetched
        /// again.
        /// </summary>
        public List<TypedColumn> Columns;
        public string TableName;
        public string SchemaName;
        public string Alias;
        public KeyRole Role;

        public string RenderPrimaryKeyClause(ICatalog catalog)
        {

            // Walks the key-first column list. A Hidden-kind column sets the comma prefix from the
            // string table instead of adding a value placeholder; every other column adds a first
            // or subsequent placeholder entry.
            List<TypedColumn> fldListForInsert = GetColumnsWithKeyFirst(catalog);
            string comma = "";
            string fldValueList = "";
            foreach (TypedColumn field in fldListForInsert)
            {
                if (field.Kind == ColumnFlags.Hidden)
                {
                    comma = StringTable.GetString279();
                }
                else
                {
                    fldValueList += (fldValueList.Length == 0)? StringTable.GetString110() : StringTable.GetString280();
                }
            }
            // The quote character comes from the connection and is applied by GetQuotedName only
            // to names that contain spaces.
            string qOpenChar = catalog.GetConnectionInfo().IdentifierQuoteChar;

            return "insert into " + comma + StringTable.GetString282() + GetQuotedName(qOpenChar)
                + "(" + fldValueList + ")";
        }

        public List<TypedColumn> GetColumnsWithKeyFirst(ICatalog catalog)
        {
            // Returns the cached list when present, so catalog.Lookup runs at most once per
            // instance unless Columns is reset.
            if (Columns != null) return Columns;
            List<TypedColumn> fldListForInsert = catalog.Lookup(this);
            //Move the AutoInc field to the front.
            int autoIncPosition = -1;
            // The loop keeps scanning, so the last Hidden column wins if there are several.
            for (int i = 0; i < fldListForInsert.Count; i++)
            {
                if (fldListForInsert[i].Kind == ColumnFlags.Hidden)
                {
                    autoIncPosition = i;
                }
            }
            // The list is reordered only when the Hidden column is not already first. Kinds
            // [Nullable, Hidden, Key] become [Hidden, Nullable, Key]. Index 0 or no Hidden column
            // keeps the catalog list itself.
            if (autoIncPosition > 0)
            {
                Columns = new List<TypedColumn> {fldListForInsert[autoIncPosition]};

                for (var j = 0; j < fldListForInsert.Count; j++)
                {
                    if (j == autoIncPosition) continue;
                    Columns.Add(fldListForInsert[j]);
                }
            }
            else
            {
                Columns = fldListForInsert;
            }
            return Columns;
        }

        /// <summary>
        /// Returns the schema-qualified table name, enclosing the parts in the given quote when a part holds a space.
        /// </summary>
        /// <param name="qOpenChar">The quote to use.</param>
        /// <returns></returns>
        public string GetQuotedName(string qOpenChar = "")
        {
            // Quoting is triggered only by a space. When either part has one, both schema and
            // table are quoted, for example schema dbo with table "my orders" gives both parts
            // wrapped and joined by the string-table separator.
            if (string.IsNullOrEmpty(SchemaName))
            {
                if ((TableName.Contains(" ")))
                {
                    return qOpenChar + TableName + qOpenChar;
                }
                return TableName;
            }
            else
            {
                if ((TableName.Contains(" ") || (SchemaName.Contains(" "))))
                {
                    return qOpenChar + SchemaName + qOpenChar + StringTable.GetString276() + qOpenChar
                        + TableName + qOpenChar;
                }
                return SchemaName + StringTable.GetString276() + TableName;
            }
        }

        public string FormatForConnection(ICatalog catalog, ConnectionInfo connection)
        {
            // A missing connection returns an explanatory message string instead of throwing.
            if (connection == null)
            {
                return "This access method doesn't have a driver registered with WinSQL to support this (sub)-feature.";
            }
            var parser = new SqlStringBuilder();
            parser.SetQualifiedName(GetQuotedName(""));
            parser.SetTableName(TableName);
            parser.SetSchemaName(SchemaName);
            string insertSql = connection.InsertScript.Script.Expand(parser, null, catalog.ListEntries());
            // The insert script runs with its own row limit when that is positive, otherwise with
            // 1.
            string result = connection.InsertScript.Script.Run(catalog, insertSql, connection.InsertScript.Script.GetRowLimit() > 0 ? connection.InsertScript.Script.GetRowLimit() : 1);
            return result;
        }

        public List<TypedColumn> BindValues(ICatalog catalog, IQueryBuilder query, List<string> values, out string error)
        {
            List<TypedColumn> fldListForInsert = GetColumnsWithKeyFirst(catalog);
            // Values are matched to columns by position in key-first order, so values[0] belongs
            // to the Hidden column when it was moved. Fewer values than columns returns null with
            // an error, and extra values are ignored.
            if (values.Count < fldListForInsert.Count)
            {
                System.Diagnostics.Debug.Assert(true, "Can't pare due to insufficient values supplied.");
                error = "Code 1: Invalid enviroment for this operation.";
                return null;
            }
            // Fresh column objects from the catalog receive each column's descriptors, its value
            // as Handle, and its Kind. Kind is copied separately because CloneFrom takes a
            // DBColumn and does not know about Kind.
            List<TypedColumn> recInsertFlds = catalog.GetRange(fldListForInsert.Count, null);
            for (var i = 0; i < recInsertFlds.Count; i++)
            {
                recInsertFlds[i].CloneFrom(fldListForInsert[i]);
                recInsertFlds[i].Handle = values[i];
                recInsertFlds[i].Kind = fldListForInsert[i].Kind;
            }


            return ExecuteInsert(catalog, query, out error, recInsertFlds);
            
        }

        private List<TypedColumn> ExecuteInsert(ICatalog catalog, IQueryBuilder query, out string error, List<TypedColumn> fields)
        {
            // Populate runs first, and Materialize runs only if Populate is acceptable. Either
            // failure returns null with that result's description. On success the error is empty
            // and the same fields list is returned.
            string insertSql = RenderPrimaryKeyClause(catalog);
            OperationResult ioResult = catalog.Populate(insertSql, fields, false);
            if (ioResult.IsAcceptable(true))
            {
                ioResult = catalog.Materialize(query, fields);
                if (!ioResult.IsAcceptable(true))
                {
                    error = ioResult.GetDescription();
                    return null;
                }

            }
            else
            {
                error = ioResult.GetDescription();
                return null;
            }
            
            error = "";
            return fields;
        }

        public enum KeyRole
        {
            Unspecified = 0,
            Primary = 1,
            Secondary = 2
        }
    }
}

namespace App.Search
{
    public class TypedColumn : DBColumn
    {
        /// <summary>
        /// State bits: 1 means a handle is bound and 2 means the handle is named. Bind sets them
        /// with OR, so a fresh column bound with named true reaches State 3.
        /// </summary>
        public const int StateDefault = 0;
        public const int StateHandleSet = 1;
        public const int StateNamed = 2; 
        public object Handle;
        public bool IsDirty;
        public string HandleName;
        public int State = 0;
        /// <summary>
        /// The default Kind is Nullable, which GetKindLabel reports as Numeric.
        /// </summary>
        public ColumnFlags Kind = ColumnFlags.Nullable;

       
        public TypedColumn()
        {
        }

        public TypedColumn(DBColumn info)
        {
            CloneFrom(info);
        }

        public string GetKindLabel()
        {
            // Each recognised kind maps to one label. Reserved and any unlisted flag value give
            // "Unk".
            if (Kind == ColumnFlags.None)
            {
                return "Boolean";
            }
            if (Kind == ColumnFlags.Nullable)
            {
                return "Numeric";
            }
            if (Kind == ColumnFlags.Key)
            {
                return "Integer";
            }
            if (Kind == ColumnFlags.Indexed)
            {
                return "Text";
            }
            if (Kind == ColumnFlags.Unique)
            {
                return "Blob";
            }
            if (Kind == ColumnFlags.Hidden)
            {
                return "Seq";
            }
            if (Kind == ColumnFlags.Computed)
            {
                return "Time";
            }
            if (Kind == ColumnFlags.Virtual)
            {
                return "TimeStamp";
            }
            return "Unk";
        }

        public ColumnFlags GetBaseKind()
        {
            // A Hidden column reports Unique as its base kind, and every other kind is returned
            // unchanged.
            if (Kind == ColumnFlags.Hidden)
            {
                return ColumnFlags.Unique;
            }
            return Kind;
        }

        public void ParseKind(string value)
        {
            int newValue;
            // Text that is not an integer becomes Reserved. Only the codes 0 to 5, 8 and 16 map to
            // kinds, so "5" gives Hidden (label "Seq") and "6" gives Reserved.
            if (!int.TryParse(value, out newValue))
            {
                Kind = ColumnFlags.Reserved;
                return;
            }
            switch (newValue)
            {
                case 0:
                    Kind = ColumnFlags.None;
                    break;
                case 1:
                    Kind = ColumnFlags.Nullable;
                    break;
                case 2:
                    Kind = ColumnFlags.Key;
                    break;
                case 3:
                    Kind = ColumnFlags.Indexed;
                    break;
                case 4:
                    Kind = ColumnFlags.Unique;
                    break;
                case 5:
                    Kind = ColumnFlags.Hidden;
                    break;
                case 8:
                    Kind = ColumnFlags.Computed;
                    break;
                case 16:
                    Kind = ColumnFlags.Virtual;
                    break;
                default:
                    Kind = ColumnFlags.Reserved;
                    break;
            }
        }

        public void Bind(int handle, string handleName, bool named)
        {
            // The integer handle is stored as an IntPtr. State bits are only added here, never
            // cleared, so rebinding keeps any earlier named bit.
            Handle = new IntPtr(handle);
            HandleName = handleName;
            State |= 1;
            if (named)
            {
                State |= 2;
            }
        }
    }
}



namespace App
{
    public class OperationResult
    {
        public string Detail;
        /// <summary>
        /// Holds special return codes.
        /// 0 - no error. Single Ok result.
        /// 1 - multiple Ok results. No error
        /// -1 - No error. No result.
        /// </summary>
        public short StatusCode;
        /// <summary>
        /// Error message.
        /// </summary>
        public string Description;

        /// <summary>
        /// Outputs the string representation of this instance.
        /// </summary>
        /// <returns></returns>
        public virtual string GetDescription()
        {
            return Description;
        }
        /// <summary>
        /// Outputs the string representation of this instance.
        /// </summary>
        /// <returns></returns>
        public virtual string GetSummary()
        {
            return Description;
        }

        public virtual bool HasError()
        {
            // The base class never reports an error. Only an override can return true.
            return false;
        }

        public virtual bool IsFailed()
        {
            return StatusCode == -1;
        }

        public virtual bool IsComplete()
        {
            return StatusCode == 1;
        }
        /// <summary>
        /// Returns true if the status code denotes an acceptable outcome.
        /// </summary>
        /// <param name="isSilent">if set to <c>true</c> [is silent].</param>
        /// <returns></returns>
        public virtual bool IsAcceptable(bool isSilent = true)
        {
            // Silent mode accepts 0 and 1; non-silent mode also accepts 99 and 100. ExecuteInsert
            // passes true, so 99 and 100 count as failures there.
            if (isSilent)
            {
                return StatusCode == 1 || StatusCode == 0;
            }
            return StatusCode == 1 || StatusCode == 0 || StatusCode == 100 || StatusCode == 99 || StatusCode == 0;
        }

        public virtual bool IsSuccess()
        {
            return StatusCode == 1;
        }
    }
}
