/*
 * Abstract base for code generators that turn one table's column and primary-key metadata, read
 * through Request.GetReporter(), into text for source templates. Generate asks Dialect to resolve
 * the table and then hands the context to the subclass's BuildResult, which draws on the shared
 * helpers here. These helpers map ODBC type codes to per-language type strings through several
 * switch tables. They also build joined column, key, placeholder and where-clause fragments,
 * indented transaction begin, commit and rollback blocks, and a macro dictionary of file metadata.
 * Request must be set before any helper that reads it runs, and IsPersistable, which ends in the
 * subclass's IsColumnSupported, filters nearly every column list, so lists built with the same
 * flags match in count and order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WinSQL.Logic;
using App.Connections;
using App.Core;
using App.History;
using Resources2;
using SqlType = App.Core.OdbcApi.DataType;

namespace QueryEditor
{
    /// <summary>
    /// Base class for all code generators
    /// </summary>
    abstract class BaseCodeGenerator : GenerationResult2
    {
        /// <summary>
        /// Each value selects one embedded resource in LoadTemplate; all eighteen values are
        /// matched there, so only an out-of-range cast reaches its fallback.
        /// </summary>
        public enum TemplateKind
        {
            JavaVo,
            JavaDao,
            JavaDaoCollection,
            JavaExtendedDao,
            JavaExCollection,
            JavaFetchByPk,
            CsVo,
            CsDao,
            CsFetchByPk,
            CsExtendedDao,
            CsDaoCollection,
            CsExtendedCollection,
            PhpVo,
            PhpDao,
            PhpDaoCollection,
            PhpExCollection,
            PhpExtendedDao,
            PhpFetchByPk
        }

        /// <summary>
        /// FormatFieldName only reacts to Prefixed; Plain and Bracketed give the same output there,
        /// and every call inside this class passes Plain.
        /// </summary>
        protected enum NameQuoting
        {
            Plain = 0,
            Prefixed = 1,
            Bracketed = 2
        }

        protected enum ListLayout
        {
            Inline = 0,
            Indented = 1,
            Multiline = 2
        }

        internal const string ValueObjectFilePrefix = "Value object file name prefix";
        internal const string CollectionSuffix = "Collection class name suffix";
        internal const string DaoFilePrefix = "DAO file name prefix";
        internal const string ExtendedFilePrefix = "Extended file name prefix";

        /// <summary>
        /// Fixed CRLF, so generated text does not follow Environment.NewLine on other platforms.
        /// </summary>
        protected const string NewLine = "\r\n";
        protected const string StatementTerminator = ";";

        /// <summary>
        /// Supplies the identifier quote character, the transaction-support flag and table
        /// resolution used by the helpers below.
        /// </summary>
        protected Database3 Dialect;
        /// <summary>
        /// Queried with HasOption(1L) in FormatFieldName to decide whether a stored prefix is added
        /// to field names.
        /// </summary>
        protected CodeGenOptions Options;
        /// <summary>
        /// Source of every column and key list; the constructor does not set it, so helpers that
        /// read it throw a NullReferenceException until it is assigned.
        /// </summary>
        protected BuildContext Request;
        protected ExportOptions Config;

        /// <summary>
        /// BuildIndent repeats one stored unit string this many times; zero or a negative value
        /// gives an empty indent.
        /// </summary>
        protected int IndentLevel;
        protected string IndentText;

        internal string Banner = LazyStringTable.BMT();

        /// <summary>
        /// Stores the three collaborators only; Request stays null and IndentLevel stays 0 until
        /// they are set elsewhere.
        /// </summary>
        internal BaseCodeGenerator(Database3 dialect, ExportOptions config, CodeGenOptions options)
        {
            Dialect = dialect;
            Config = config;
            Options = options;
        }

        public abstract SortedList<string, string> ReadSortedList(string projectName);

        /// <summary>
        /// Called by Generate only after Dialect.ResolveTable has run on the same context's
        /// reporter.
        /// </summary>
        protected abstract GenerationResult BuildResult(BuildContext context);

        /// <summary>
        /// Its result becomes one of the macros written by FillMetadata.
        /// </summary>
        internal abstract string GetFileName();

        /// <summary>
        /// GetColumnType calls this in its fallback branch and discards the result.
        /// </summary>
        protected abstract string GetSuffix();

        /// <summary>
        /// Final gate in IsPersistable, reached only after the type-code exclusions there have
        /// passed.
        /// </summary>
        protected abstract bool IsColumnSupported(DBColumn column);

        /// <summary>
        /// Adds ten keys with Add, so a dictionary that already holds any of these keys throws
        /// ArgumentException; call it once per dictionary. The three version keys are added in both
        /// branches, so the key set is the same whether or not a version is given.
        /// </summary>
        protected void FillMetadata(IDictionary<string, string> macroList)
        {
            macroList.Add(LazyStringTable.BMt(), Request.GetReporter().QuoteQualifiedName(LazyStringTable.E()));
            macroList.Add(LazyStringTable.BMU(), GetGeneratorTag());
            // Uses local time in the current culture's format, so the value differs between runs
            // and machines.
            macroList.Add(LazyStringTable.BMu(), DateTime.Now.ToString() ?? LazyStringTable.E());
            macroList.Add(LazyStringTable.Dd(), Request.Title ?? LazyStringTable.E());
            macroList.Add(LazyStringTable.BMV(), GetFileName());
            macroList.Add(LazyStringTable.GetString684(), Request.Description ?? LazyStringTable.E());
            macroList.Add(LazyStringTable.GetCachedString1283(), Request.GetReporter().TableName);
            // Both null and "" take the else branch, which fills the three version keys with the
            // same fallback string.
            if (!String.IsNullOrEmpty(Request.Version))
            {
                macroList.Add(LazyStringTable.GetCachedString937(), LazyStringTable.BMv() + Request.Version + LazyStringTable.zV());
                macroList.Add(LazyStringTable.BMW(), Request.Version);
                // The version is also turned into a path segment, e.g. "a.b.c" becomes "a\b\c"
                // through ToPath.
                macroList.Add(LazyStringTable.BMw(), LazyStringTable.BMX() + ToPath(Request.Version) + LazyStringTable.zV());
            }
            else
            {
                macroList.Add(LazyStringTable.GetCachedString937(), LazyStringTable.E());
                macroList.Add(LazyStringTable.BMW(), LazyStringTable.E());
                macroList.Add(LazyStringTable.BMw(), LazyStringTable.E());
            }
        }

        /// <summary>
        /// Replaces every dot with a backslash and changes nothing else; a null argument throws,
        /// but FillMetadata only calls it with a non-empty version. Subclasses may override it to
        /// use another separator.
        /// </summary>
        protected virtual string ToPath(string nmspc)
        {
            return nmspc.Replace('.', '\\');
        }

        /// <summary>
        /// Used for role agy through GetColumnType. Character types are not listed and fall to the
        /// default, and all six date and time codes plus -154 collapse to one result.
        /// </summary>
        private string MapDeclaredType(int sqlType)
        {
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_NUMERIC:
                case SqlType.SQL_DECIMAL:
                    return LazyStringTable.BMY();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.BMy();
                case SqlType.SQL_SMALLINT:
                    return LazyStringTable.BMZ();
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BMz();
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.BmA();
                case SqlType.SQL_FLOAT:
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.Bma();
                case SqlType.SQL_REAL:
                    return LazyStringTable.BmB();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TIME:
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_DATE:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.SQL_TYPE_TIMESTAMP:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.Bmb();
                case SqlType.SQL_BIT:
                    return LazyStringTable.BmC();
                case SqlType.SQL_BINARY:
                case SqlType.SQL_VARBINARY:
                case SqlType.SQL_LONGVARBINARY:
                case SqlType.DataTypeNeg98:
                case SqlType.DataTypeNeg99:
                    return LazyStringTable.Bmc();
                default:
                    return LazyStringTable.BMx();
            }
        }

        /// <summary>
        /// Several SQL types share one result here. For example, SQL_SMALLINT and SQL_TINYINT map to
        /// the same text, whereas MapDeclaredType keeps them apart.
        /// </summary>
        private string MapScalarType(int sqlType)
        {
            // Unlike MapDeclaredType, codes -98 and -99 get their own results here rather than
            // sharing the binary group's result.
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_NUMERIC:
                case SqlType.SQL_DECIMAL:
                    return LazyStringTable.BmD();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.Bmd();
                case SqlType.SQL_SMALLINT:
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BmE();
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.Bme();
                case SqlType.SQL_FLOAT:
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.BmF();
                case SqlType.SQL_REAL:
                    return LazyStringTable.Bmf();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                    return LazyStringTable.BmG();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.Bmg();
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.BmH();
                case SqlType.SQL_BIT:
                    return LazyStringTable.Bmh();
                case SqlType.SQL_BINARY:
                case SqlType.SQL_VARBINARY:
                case SqlType.SQL_LONGVARBINARY:
                    return LazyStringTable.Bmc();
                case SqlType.DataTypeNeg98:
                    return LazyStringTable.BmI();
                case SqlType.DataTypeNeg99:
                    return LazyStringTable.Bmi();
                default:
                    return LazyStringTable.aHS();
            }
        }

        /// <summary>
        /// Ignores its argument, so every type code yields the same string; GetColumnType uses it
        /// for role agZ.
        /// </summary>
        private string MapUntypedType(int sqlType)
        {
            return LazyStringTable.E();
        }

        /// <summary>
        /// The isJava flag does not affect the output. Each item from FileHelper.g becomes one line
        /// made of tabs, a stored prefix, the item and a stored terminator.
        /// </summary>
        protected string FormatList(bool isJava, string input, string tabs = "")
        {
            List<string> items = FileHelper.g(input);
            StringBuilder sb = new StringBuilder();

            foreach (string item in items)
            {
                sb.Append(tabs).Append(LazyStringTable.BmJ()).Append(item).Append(LazyStringTable.j());
            }

            // Trim removes the leading tabs of the first line along with trailing whitespace,
            // which is why tabs is put back in front on return; the inner lines keep theirs.
            string text = sb.ToString().Trim();
            return tabs + text;
        }

        /// <summary>
        /// With withHeader, the items are wrapped in an opening line, whose ending depends on
        /// isJava, and a closing line, each carrying the tabs prefix.
        /// </summary>
        protected string FormatListWithHeader(bool isJava, string input, bool withHeader = true, string tabs = "")
        {
            List<string> items = FileHelper.g(input);
            StringBuilder sb = new StringBuilder();

            if (withHeader)
            {
                sb.Append(tabs).Append(LazyStringTable.Bmj()).Append(isJava ? LazyStringTable.rE() : LazyStringTable.E()).Append(LazyStringTable.j());
            }

            foreach (string item in items)
            {
                sb.Append(tabs).Append(LazyStringTable.BmK()).Append(item).Append(LazyStringTable.j());
            }

            if (withHeader)
            {
                sb.Append(tabs).Append(LazyStringTable.Bmk()).Append(LazyStringTable.j());
            }

            // After Trim, the header form starts at the header text with no tabs; without a
            // header, tabs and LazyStringTable.L() are placed before the first item.
            string text = sb.ToString().Trim();
            return !withHeader ? tabs + LazyStringTable.L() + text : text;
        }

        /// <summary>
        /// Only a name containing the plain space character is wrapped; tabs and other whitespace
        /// are not checked. E.g. "Order Date" gets the driver's quote character on both sides,
        /// while "OrderDate" is returned unchanged. A null name throws.
        /// </summary>
        protected string QuoteIdentifier(string name)
        {
            if (name.IndexOf(' ') == -1)
            {
                return name;
            }

            return Dialect.GetConnectionInfo().IdentifierQuoteChar + name + Dialect.GetConnectionInfo().IdentifierQuoteChar;
        }

        /// <summary>
        /// Stored prefix followed by the result of FileHelper.B(); FillMetadata uses it as one
        /// macro value.
        /// </summary>
        protected string GetGeneratorTag()
        {
            return LazyStringTable.BmL() + FileHelper.B();
        }

        /// <summary>
        /// Returns the fallback string when PrimaryKeys is null, but an empty string for an empty
        /// key list. Keys flagged DueToUniqueIndex are kept only until the first real key column
        /// has been written. E.g. [U1, P1, U2, P2], where U marks unique-index keys, writes U1, P1
        /// and P2, and U2 is dropped.
        /// </summary>
        protected string BuildKeyList(ColumnRole role, bool withTypes, bool formatNames, bool alternatePrefix = false)
        {
            if (Request.GetReporter().PrimaryKeys == null)
            {
                return LazyStringTable.E();
            }

            StringBuilder sb = new StringBuilder();
            bool skip = false;

            foreach (PkField kField in Request.GetReporter().PrimaryKeys)
            {
                if (kField.DueToUniqueIndex && skip)
                    continue;

                // The separator goes only before the second and later items, so the list never
                // ends with one.
                if (sb.Length > 0)
                {
                    sb.Append(LazyStringTable.os());
                }

                if (withTypes)
                {
                    // The type is looked up from the column found by name, so the mapped roles
                    // need FindColumn to return a column for each key name.
                    DBColumn column = Request.GetReporter().FindColumn(kField.FieldName);
                    string typeName = GetColumnType(role, column);
                    sb.Append(typeName).Append(LazyStringTable.L());
                }

                // Role agZ adds a prefix before the name; alternatePrefix picks between the two
                // stored prefixes, and BuildColumnList always uses the first of them.
                if (role == ColumnRole.agZ)
                {
                    sb.Append(alternatePrefix ? LazyStringTable.Bml() : LazyStringTable.aUC());
                }

                // With formatNames, whitespace is stripped by FormatFieldName, e.g. "Order Date"
                // becomes "OrderDate"; otherwise the raw key name is used.
                sb.Append(formatNames ? FormatFieldName(role, kField.FieldName, NameQuoting.Plain) : kField.FieldName);

                if (!kField.DueToUniqueIndex)
                {
                    skip = true;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Skips non-persistable columns and, unless includeAutoIncrement is set, auto-increment
        /// ones; each item may carry a type, the agZ prefix and a formatted or raw name.
        /// </summary>
        protected string BuildColumnList(ColumnRole role, bool withTypes, bool formatNames, bool includeAutoIncrement)
        {
            StringBuilder sb = new StringBuilder();

            foreach (DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                    continue;

                if (!includeAutoIncrement && column.IsAutoIncrement())
                    continue;

                if (sb.Length > 0)
                {
                    sb.Append(LazyStringTable.os());
                }

                if (withTypes)
                {
                    string typeName = GetColumnType(role, column);
                    sb.Append(typeName).Append(LazyStringTable.L());
                }

                if (role == ColumnRole.agZ)
                {
                    sb.Append(LazyStringTable.Bml());
                }

                sb.Append(formatNames ? FormatFieldName(role, column.ColumnName, NameQuoting.Plain) : column.ColumnName);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Joins quoted column names. Its filters match those of BuildPlaceholderList, so with the
        /// same skip flags both return the same columns in the same order and the names line up
        /// with the placeholders.
        /// </summary>
        protected string BuildColumnNames(string tableName, bool skipPkFields, bool skipAutoIncrement)
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;

            foreach (DBColumn column in Request.GetReporter().Columns)
            {
                if (skipPkFields && column.IsPartOfPk())
                    continue;

                if (skipAutoIncrement && column.IsAutoIncrement())
                    continue;

                if (!IsPersistable(column))
                    continue;

                if (first)
                {
                    sb.Append(QuoteIdentifier(column.ColumnName));
                    first = false;
                }
                else
                {
                    sb.Append(LazyStringTable.os()).Append(QuoteIdentifier(column.ColumnName));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Picks the mapping by role: agY uses MapScalarType, agy MapDeclaredType and agZ
        /// MapUntypedType. Any other role returns one fixed string whatever the column type.
        /// </summary>
        protected string GetColumnType(ColumnRole role, DBColumn column)
        {
            if (role == ColumnRole.agY)
            {
                return MapScalarType(column.Datatype);
            }
            else if (role == ColumnRole.agy)
            {
                return MapDeclaredType(column.Datatype);
            }
            else if (role == ColumnRole.agZ)
            {
                return MapUntypedType(column.Datatype);
            }
            else
            {
                GetSuffix();
                return LazyStringTable.BmM();
            }
        }

        /// <summary>
        /// Shares most results with MapScalarType but uses its own strings for numeric and decimal,
        /// integer, and the binary group.
        /// </summary>
        protected string MapLanguageType(int sqlType)
        {
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.Bme();
                case SqlType.SQL_BIT:
                    return LazyStringTable.Bmh();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                    return LazyStringTable.BmG();
                case SqlType.SQL_NUMERIC:
                case SqlType.SQL_DECIMAL:
                    return LazyStringTable.Bmm();
                case SqlType.SQL_FLOAT:
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.BmF();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.BmN();
                case SqlType.SQL_REAL:
                    return LazyStringTable.Bmf();
                case SqlType.SQL_SMALLINT:
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BmE();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.Bmg();
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.BmH();
                case SqlType.SQL_BINARY:
                case SqlType.SQL_VARBINARY:
                case SqlType.SQL_LONGVARBINARY:
                    return LazyStringTable.Bmn();
                case SqlType.DataTypeNeg98:
                    return LazyStringTable.BmI();
                case SqlType.DataTypeNeg99:
                    return LazyStringTable.Bmi();
                default:
                    return LazyStringTable.aHS();
            }
        }

        /// <summary>
        /// In this mapping the date and time codes SQL_DATE, 91, 11 and 93 share one result,
        /// whereas MapScalarType splits them.
        /// </summary>
        protected string MapDaoType(int sqlType)
        {
            // Unlike the date and time grouping noted above, SMALLINT and TINYINT stay apart here,
            // while the three binary codes and -98 and -99 all share one result.
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.BmO();
                case SqlType.SQL_BIT:
                    return LazyStringTable.Bmh();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.aHT();
                case SqlType.SQL_NUMERIC:
                case SqlType.SQL_DECIMAL:
                    return LazyStringTable.Bmo();
                case SqlType.SQL_FLOAT:
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.BmF();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.BmP();
                case SqlType.SQL_REAL:
                    return LazyStringTable.Bmf();
                case SqlType.SQL_SMALLINT:
                    return LazyStringTable.Bmp();
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BmQ();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.Bmg();
                case SqlType.SQL_BINARY:
                case SqlType.SQL_VARBINARY:
                case SqlType.SQL_LONGVARBINARY:
                case SqlType.DataTypeNeg98:
                case SqlType.DataTypeNeg99:
                    return LazyStringTable.Bmq();
                default:
                    return LazyStringTable.aHS();
            }
        }

        /// <summary>
        /// Counts persistable columns, counting auto-increment ones only when countAutoIncrement is
        /// set, and writes one entry per counted column. With zero counted columns the loop never
        /// runs and the result is empty.
        /// </summary>
        protected string BuildCountClause(bool countAutoIncrement, bool usePlaceholders = true, int startIndex = 1)
        {
            StringBuilder sb = new StringBuilder();
            int counter = 0;

            foreach (DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                {
                    continue;
                }

                if (column.IsAutoIncrement())
                {
                    if (countAutoIncrement)
                    {
                        counter++;
                    }
                }
                else
                {
                    counter++;
                }
            }

            // A single column skips the loop and returns a dedicated string for each mode, not the
            // numbered form the loop would produce.
            if (counter == 1)
            {
                return usePlaceholders ? LazyStringTable.oy() : LazyStringTable.BmR();
            }

            // Without placeholders each entry is a stored prefix plus a 1-based index; e.g. a
            // count of 3 gives prefix1, prefix2 and prefix3 joined by the separator. With
            // placeholders, every entry but the last uses a form that includes its separator.
            for (int i = 0; i < counter; i++)
            {
                if (i == counter - 1)
                {
                    if (usePlaceholders)
                    {
                        sb.Append(LazyStringTable.oy());
                    }
                    else
                    {
                        sb.Append(LazyStringTable.Bmr()).Append(i + 1);
                    }
                }
                else
                {
                    if (usePlaceholders)
                    {
                        sb.Append(LazyStringTable.BmS());
                    }
                    else
                    {
                        sb.Append(LazyStringTable.Bmr()).Append(i + 1).Append(LazyStringTable.os());
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Unlike the earlier maps this one covers character types. DECIMAL, FLOAT and REAL share a
        /// result while NUMERIC has its own, and -98 and -99 fall to the default.
        /// </summary>
        protected string MapCollectionType(int sqlType)
        {
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_VARCHAR:
                    return LazyStringTable.Bms();
                case SqlType.SQL_WVARCHAR:
                    return LazyStringTable.BmT();
                case SqlType.SQL_LONGVARCHAR:
                    return LazyStringTable.Bmt();
                case SqlType.SQL_CHAR:
                    return LazyStringTable.BmU();
                case SqlType.SQL_WCHAR:
                    return LazyStringTable.Bmu();
                case SqlType.SQL_WLONGVARCHAR:
                    return LazyStringTable.BmV();
                case SqlType.SQL_NUMERIC:
                    return LazyStringTable.Bmv();
                case SqlType.SQL_DECIMAL:
                case SqlType.SQL_FLOAT:
                case SqlType.SQL_REAL:
                    return LazyStringTable.BmW();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.Bmw();
                case SqlType.SQL_SMALLINT:
                    return LazyStringTable.BmX();
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.Bmx();
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BmY();
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.Bmy();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                    return LazyStringTable.BmZ();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.Bmz();
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.BNA();
                case SqlType.SQL_BIT:
                    return LazyStringTable.BNa();
                case SqlType.SQL_BINARY:
                    return LazyStringTable.BNB();
                case SqlType.SQL_VARBINARY:
                    return LazyStringTable.BNb();
                case SqlType.SQL_LONGVARBINARY:
                    return LazyStringTable.BNC();
                default:
                    return LazyStringTable.BNc();
            }
        }

        /// <summary>
        /// TIME and TIMESTAMP share a result here, and -154 gets its own instead of joining the
        /// time group; the default matches MapCollectionType's.
        /// </summary>
        protected string MapValueType(int sqlType)
        {
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_VARCHAR:
                    return LazyStringTable.BND();
                case SqlType.SQL_WVARCHAR:
                    return LazyStringTable.BNd();
                case SqlType.SQL_LONGVARCHAR:
                    return LazyStringTable.BNE();
                case SqlType.SQL_CHAR:
                    return LazyStringTable.BNe();
                case SqlType.SQL_WCHAR:
                    return LazyStringTable.BNF();
                case SqlType.SQL_WLONGVARCHAR:
                    return LazyStringTable.BNf();
                case SqlType.SQL_NUMERIC:
                    return LazyStringTable.BNG();
                case SqlType.SQL_DECIMAL:
                case SqlType.SQL_FLOAT:
                case SqlType.SQL_REAL:
                    return LazyStringTable.BNg();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.BNH();
                case SqlType.SQL_SMALLINT:
                    return LazyStringTable.BNh();
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.BNI();
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BNi();
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.BNJ();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                    return LazyStringTable.BNj();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.BNK();
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.BNm();
                case SqlType.SQL_BIT:
                    return LazyStringTable.BNk();
                case SqlType.SQL_BINARY:
                    return LazyStringTable.BNL();
                case SqlType.SQL_VARBINARY:
                    return LazyStringTable.BNl();
                case SqlType.SQL_LONGVARBINARY:
                    return LazyStringTable.BNM();
                default:
                    return LazyStringTable.BNc();
            }
        }

        /// <summary>
        /// SQL_VARCHAR, SQL_LONGVARCHAR and SQL_WLONGVARCHAR share one fetch form here, whereas the other
        /// mappings keep them apart.
        /// </summary>
        protected string MapFetchType(int sqlType)
        {
            // DECIMAL and FLOAT share a result while REAL is separate, and the date and timestamp
            // codes share one result, as in MapDaoType.
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_VARCHAR:
                case SqlType.SQL_LONGVARCHAR:
                case SqlType.SQL_WLONGVARCHAR:
                    return LazyStringTable.BNN();
                case SqlType.SQL_WVARCHAR:
                    return LazyStringTable.BNn();
                case SqlType.SQL_CHAR:
                    return LazyStringTable.BNO();
                case SqlType.SQL_WCHAR:
                    return LazyStringTable.BNo();
                case SqlType.SQL_NUMERIC:
                    return LazyStringTable.BNP();
                case SqlType.SQL_DECIMAL:
                case SqlType.SQL_FLOAT:
                    return LazyStringTable.BNp();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.BNQ();
                case SqlType.SQL_SMALLINT:
                    return LazyStringTable.BNq();
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.BNR();
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BNr();
                case SqlType.SQL_REAL:
                    return LazyStringTable.BNS();
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.BNs();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.BNT();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.BNt();
                case SqlType.SQL_BIT:
                    return LazyStringTable.BNU();
                case SqlType.SQL_BINARY:
                    return LazyStringTable.BNu();
                case SqlType.SQL_VARBINARY:
                case SqlType.SQL_LONGVARBINARY:
                    return LazyStringTable.BNV();
                default:
                    return LazyStringTable.BNc();
            }
        }

        /// <summary>
        /// Each listed code has its own result except the pairs of older and newer date, time and
        /// timestamp codes, with -154 joining time; -98 and -99 reach the default.
        /// </summary>
        protected string MapUpdateType(int sqlType)
        {
            switch ((SqlType)sqlType)
            {
                case SqlType.SQL_VARCHAR:
                    return LazyStringTable.BNv();
                case SqlType.SQL_WVARCHAR:
                    return LazyStringTable.BNW();
                case SqlType.SQL_LONGVARCHAR:
                    return LazyStringTable.BNw();
                case SqlType.SQL_CHAR:
                    return LazyStringTable.BNX();
                case SqlType.SQL_WCHAR:
                    return LazyStringTable.BNx();
                case SqlType.SQL_WLONGVARCHAR:
                    return LazyStringTable.BNY();
                case SqlType.SQL_NUMERIC:
                    return LazyStringTable.BNy();
                case SqlType.SQL_DECIMAL:
                    return LazyStringTable.BNZ();
                case SqlType.SQL_INTEGER:
                    return LazyStringTable.BNz();
                case SqlType.SQL_SMALLINT:
                    return LazyStringTable.BnA();
                case SqlType.SQL_BIGINT:
                    return LazyStringTable.Bna();
                case SqlType.SQL_TINYINT:
                    return LazyStringTable.BnB();
                case SqlType.SQL_FLOAT:
                    return LazyStringTable.Bnb();
                case SqlType.SQL_REAL:
                    return LazyStringTable.BnC();
                case SqlType.SQL_DOUBLE:
                    return LazyStringTable.Bnc();
                case SqlType.SQL_DATE:
                case SqlType.SQL_TYPE_DATE:
                    return LazyStringTable.BnD();
                case SqlType.SQL_TIME:
                case SqlType.SQL_TYPE_TIME:
                case SqlType.DataTypeNeg154:
                    return LazyStringTable.Bnd();
                case SqlType.SQL_TIMESTAMP:
                case SqlType.SQL_TYPE_TIMESTAMP:
                    return LazyStringTable.BnE();
                case SqlType.SQL_BIT:
                    return LazyStringTable.Bne();
                case SqlType.SQL_BINARY:
                    return LazyStringTable.BnF();
                case SqlType.SQL_VARBINARY:
                    return LazyStringTable.Bnf();
                case SqlType.SQL_LONGVARBINARY:
                    return LazyStringTable.BnG();
                default:
                    return LazyStringTable.BNc();
            }
        }

        /// <summary>
        /// Ignores its argument and returns the same string for every code.
        /// </summary>
        protected string MapNullType(int sqlType)
        {
            return LazyStringTable.E();
        }

        /// <summary>
        /// Matches by name, not by the enum's order, so reordering the enum does not change which
        /// resource is returned.
        /// </summary>
        protected string LoadTemplate(TemplateKind kind)
        {
            switch (kind)
            {
                case TemplateKind.JavaVo:
                    return WinSQL.Properties.Resources.JavaVOTemplate;
                case TemplateKind.JavaDao:
                    return WinSQL.Properties.Resources.JavaDaoTemplate;
                case TemplateKind.JavaDaoCollection:
                    return WinSQL.Properties.Resources.JavaDaoCollection;
                case TemplateKind.JavaFetchByPk:
                    return WinSQL.Properties.Resources.JavaFetchByPkMethod;
                case TemplateKind.JavaExtendedDao:
                    return WinSQL.Properties.Resources.JavaExtendedDao;
                case TemplateKind.JavaExCollection:
                    return WinSQL.Properties.Resources.JavaExCollection;
                case TemplateKind.CsVo:
                    return WinSQL.Properties.Resources.CsVoTemplate;
                case TemplateKind.CsDao:
                    return WinSQL.Properties.Resources.CsDaoTemplate;
                case TemplateKind.CsFetchByPk:
                    return WinSQL.Properties.Resources.CsFetchByPkMethod;
                case TemplateKind.CsDaoCollection:
                    return WinSQL.Properties.Resources.CsDaoCollection;
                case TemplateKind.CsExtendedDao:
                    return WinSQL.Properties.Resources.CsExtendedDao;
                case TemplateKind.CsExtendedCollection:
                    return WinSQL.Properties.Resources.CsExtendedCollection;
                case TemplateKind.PhpVo:
                    return WinSQL.Properties.Resources.PhpVoTemplate;
                case TemplateKind.PhpDao:
                    return WinSQL.Properties.Resources.PhpDaoTemplate;
                case TemplateKind.PhpExCollection:
                    return WinSQL.Properties.Resources.PhpExCollection;
                case TemplateKind.PhpExtendedDao:
                    return WinSQL.Properties.Resources.PhpExtendedDao;
                case TemplateKind.PhpFetchByPk:
                    return WinSQL.Properties.Resources.PhpFetchByPkMethod;
                case TemplateKind.PhpDaoCollection:
                    return WinSQL.Properties.Resources.PhpDaoCollection;
                default:
                    return LazyStringTable.E();
            }
        }

        /// <summary>
        /// The stored prefix is added only when the role is agy, quoting is Prefixed and option 1
        /// is set. Then every character for which Char.IsWhiteSpace is true, including tabs, is
        /// dropped, e.g. "Unit Price" becomes "UnitPrice". Case and other characters are kept, and
        /// a null name throws.
        /// </summary>
        protected string FormatFieldName(ColumnRole role, string s, NameQuoting quoting)
        {
            StringBuilder sb = new StringBuilder();

            if (role == ColumnRole.agy && quoting == NameQuoting.Prefixed)
            {
                if (Options.HasOption(1L))
                {
                    sb.Append(LazyStringTable.PT());
                }
            }

            foreach (char c in s)
            {
                if (Char.IsWhiteSpace(c))
                    continue;
                sb.Append(c);
            }

            return sb.ToString();
        }

        protected string BuildIndent()
        {
            StringBuilder sb = new StringBuilder();

            for (int idx = 0; idx < IndentLevel; idx++)
            {
                sb.Append(LazyStringTable.Wu());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Excludes five listed type codes and the range -97 to -95, then defers to the subclass.
        /// E.g. -96 is rejected here, while -98 goes on to IsColumnSupported.
        /// </summary>
        protected bool IsPersistable(DBColumn column)
        {
            int sqlType = column.Datatype;

            switch ((SqlType)sqlType)
            {
                case SqlType.DataTypeNeg450:
                case SqlType.DataTypeNeg400:
                case SqlType.DataTypeNeg380:
                case SqlType.DataTypeNeg370:
                case SqlType.DataType0:
                    return false;
            }

            // Both bounds are inclusive, so exactly -97, -96 and -95 are rejected.
            if (sqlType >= -97 && sqlType <= -95)
            {
                return false;
            }

            return IsColumnSupported(column);
        }

        /// <summary>
        /// Table resolution must come first, because BuildResult and the helpers read the
        /// reporter's columns and keys. The context is passed on, but Request is not assigned here.
        /// </summary>
        internal GenerationResult Generate(BuildContext context)
        {
            Dialect.ResolveTable(context.GetReporter(), Config);
            return BuildResult(context);
        }

        /// <summary>
        /// Lists every column, persistable or not; non-persistable ones get an extra stored marker
        /// after the type name. Only the opening and closing lines carry the tabs prefix.
        /// </summary>
        internal string BuildColumnDefinitions(string tabs = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tabs).Append(LazyStringTable.Bng()).Append(LazyStringTable.j());

            foreach (DBColumn currentColumn in Request.GetReporter().Columns)
            {
                bool isPersistable = IsPersistable(currentColumn);
                sb.Append(LazyStringTable.BnH()).Append(currentColumn.ColumnName).Append(LazyStringTable.Bnh());
                if (isPersistable)
                {
                    sb.Append(LazyStringTable.BnI()).Append(currentColumn.DatatypeName).Append(LazyStringTable.Bni());
                }
                else
                {
                    sb.Append(LazyStringTable.BnI()).Append(currentColumn.DatatypeName).Append(LazyStringTable.BnJ()).Append(LazyStringTable.Bni());
                }
                sb.Append(LazyStringTable.Bnj()).Append(LazyStringTable.j());
            }

            sb.Append(tabs).Append(LazyStringTable.BnK()).Append(LazyStringTable.j());
            return sb.ToString();
        }

        /// <summary>
        /// Lists every column with its name, type name and a persistable flag, shown as the
        /// localized Yes or another stored string; each row carries the tabs prefix.
        /// </summary>
        internal string BuildColumnSummary(string tabs = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tabs).Append(LazyStringTable.Bnk()).Append(LazyStringTable.j());

            foreach (DBColumn currentColumn in Request.GetReporter().Columns)
            {
                bool isPersistable = IsPersistable(currentColumn);
                sb.Append(tabs).Append(LazyStringTable.BnL()).Append(currentColumn.ColumnName).Append(LazyStringTable.Bnl()).Append(currentColumn.DatatypeName).Append(LazyStringTable.Bnl()).Append(isPersistable ? WinSQL.Properties.Strings.Yes : LazyStringTable.GetString849()).Append(LazyStringTable.BcU()).Append(LazyStringTable.j());
            }

            sb.Append(tabs).Append(LazyStringTable.aIT()).Append(LazyStringTable.j());
            return sb.ToString();
        }

        /// <summary>
        /// Appends the same strings in the same order as BuildColumnSummary, so for the same input
        /// both return identical text.
        /// </summary>
        internal string BuildColumnTable(string tabs = "")
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tabs).Append(LazyStringTable.Bnk()).Append(LazyStringTable.j());

            foreach (DBColumn currentColumn in Request.GetReporter().Columns)
            {
                bool isPersistable = IsPersistable(currentColumn);
                sb.Append(tabs).Append(LazyStringTable.BnL()).Append(currentColumn.ColumnName).Append(LazyStringTable.Bnl()).Append(currentColumn.DatatypeName).Append(LazyStringTable.Bnl()).Append(isPersistable ? WinSQL.Properties.Strings.Yes : LazyStringTable.GetString849()).Append(LazyStringTable.BcU()).Append(LazyStringTable.j());
            }

            sb.Append(tabs).Append(LazyStringTable.aIT()).Append(LazyStringTable.j());
            return sb.ToString();
        }

        /// <summary>
        /// The base version ignores suffix and writes the quoted key name followed by a stored
        /// string; overrides receive the running suffix from BuildWhereClause.
        /// </summary>
        protected virtual string FormatPkParameter(PkField field, int suffix)
        {
            return QuoteIdentifier(field.FieldName) + LazyStringTable.BnM();
        }

        /// <summary>
        /// Returns text only when the driver supports transactions and the table has an
        /// auto-increment column; commit and rollback use the same two checks, so begin and end
        /// blocks appear together.
        /// </summary>
        protected string BuildTransactionBegin()
        {
            if (!Dialect.GetConnectionInfo().TransactionsAreSupport)
            {
                return LazyStringTable.E();
            }

            if (!Request.GetReporter().HasAutoIncrementColumn())
            {
                return LazyStringTable.E();
            }

            return BuildIndent() + LazyStringTable.Bnm();
        }

        /// <summary>
        /// counter returns the number of columns written, because suffix starts at 1 and grows once
        /// per emitted column. E.g. three columns leave suffix at 4 and counter at 3. With none,
        /// the result is only the closing string and counter is 0.
        /// </summary>
        protected string BuildPlaceholderList(bool justGenerateStatements, bool skipPkFields, bool skipAutoIncrement, out int counter)
        {
            StringBuilder statements = new StringBuilder();

            bool firstDecleration = true;
            int suffix = 1;
            foreach (DBColumn c in Request.GetReporter().Columns)
            {
                if (skipPkFields && c.IsPartOfPk())
                    continue;

                if (skipAutoIncrement && c.IsAutoIncrement())
                {
                    continue;
                }

                if (!IsPersistable(c))
                    continue;

                // The first entry gets an opening string and later ones a separator; the closing
                // string then depends on justGenerateStatements.
                if (firstDecleration)
                {
                    statements.Append(LazyStringTable.BnN()).Append(FormatColumnParameter(c, suffix));
                }
                else
                {
                    statements.Append(LazyStringTable.os()).Append(FormatColumnParameter(c, suffix));
                }

                firstDecleration = false;
                suffix++;
            }

            statements.Append(justGenerateStatements ? LazyStringTable.BnO() : LazyStringTable.Bnn());
            counter = suffix - 1;
            return statements.ToString();
        }

        /// <summary>
        /// Virtual; the base version ignores suffix and writes the quoted column name followed by a
        /// stored string.
        /// </summary>
        protected virtual string FormatColumnParameter(DBColumn c, int suffix)
        {
            return QuoteIdentifier(c.ColumnName) + LazyStringTable.Bno();
        }

        /// <summary>
        /// Begins with an indented stored string or LazyStringTable.L(), depending on
        /// justGenerateStatements. A null key list gives a fixed fallback clause, and otherwise
        /// keys follow the same unique-index rule as BuildKeyList.
        /// </summary>
        protected string BuildWhereClause(bool justGenerateStatements, int suffix = 1)
        {
            StringBuilder statements = new StringBuilder();

            if (justGenerateStatements)
            {
                statements.Append(BuildIndent()).Append(LazyStringTable.BnP());
            }
            else
            {
                statements.Append(LazyStringTable.L());
            }

            int placholderSuffix = 1;
            if (Request.GetReporter().PrimaryKeys == null)
            {
                statements.Append(LazyStringTable.Bnp());
            }
            else
            {
                bool skip = false;

                foreach (PkField kField in Request.GetReporter().PrimaryKeys)
                {
                    if ((kField.DueToUniqueIndex) && (skip))
                        continue;

                    // placholderSuffix only decides when to add the joiner between terms, while
                    // suffix carries the number handed to FormatPkParameter. E.g. a start of 4
                    // with two keys passes 4, then 5.
                    if (placholderSuffix > 1)
                    {
                        statements.Append(LazyStringTable.UH());
                    }

                    statements.Append(FormatPkParameter(kField, suffix));

                    placholderSuffix++;
                    suffix++;

                    if (!(kField.DueToUniqueIndex))
                    {
                        skip = true;
                    }
                }
            }
            return statements.ToString();
        }

        /// <summary>
        /// Checks auto-increment before persistability, the reverse of BuildColumnList, with the
        /// same result. Each item is a type, LazyStringTable.L(), a prefix and the formatted name,
        /// and when withTypes is false the type is empty but LazyStringTable.L() is still written.
        /// </summary>
        protected string BuildAssignments(ColumnRole role, bool includeAutoIncrement, bool withTypes)
        {
            bool first = true;
            StringBuilder sb = new StringBuilder();
            // Only role agZ gets a prefix before each name; every other role gets the fallback
            // string.
            string prefix = role == ColumnRole.agZ ? LazyStringTable.aUC() : LazyStringTable.E();

            foreach (DBColumn column in Request.GetReporter().Columns)
            {
                if (!includeAutoIncrement && column.IsAutoIncrement())
                {
                    continue;
                }

                if (!IsPersistable(column))
                    continue;

                string typeName = withTypes ? GetColumnType(role, column) : LazyStringTable.E();
                if (first)
                {
                    first = false;
                    sb.Append(typeName).Append(LazyStringTable.L()).Append(prefix).Append(FormatFieldName(role, column.ColumnName, NameQuoting.Plain));
                }
                else
                {
                    sb.Append(LazyStringTable.os()).Append(typeName).Append(LazyStringTable.L()).Append(prefix).Append(FormatFieldName(role, column.ColumnName, NameQuoting.Plain));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Uses the same two checks as BuildTransactionBegin and writes three indented lines. The
        /// second and third start with GetStatementSeparator, which subclasses may override.
        /// </summary>
        protected string BuildCommitStatements()
        {
            StringBuilder sb = new StringBuilder();

            if (!Dialect.GetConnectionInfo().TransactionsAreSupport)
            {
                return sb.ToString();
            }

            if (!Request.GetReporter().HasAutoIncrementColumn())
            {
                return LazyStringTable.E();
            }

            sb.Append(BuildIndent()).Append(LazyStringTable.BnQ()).Append(LazyStringTable.j());
            sb.Append(BuildIndent()).Append(GetStatementSeparator()).Append(LazyStringTable.Bnq()).Append(LazyStringTable.j());
            sb.Append(BuildIndent()).Append(GetStatementSeparator()).Append(LazyStringTable.BnR()).Append(LazyStringTable.j());
            return sb.ToString();
        }

        /// <summary>
        /// Virtual so a subclass can change the text that starts the second and third commit lines.
        /// </summary>
        protected virtual string GetStatementSeparator()
        {
            return LazyStringTable.Bnr();
        }

        /// <summary>
        /// Same checks as the commit block, but its three indented lines are fixed strings with no
        /// separator call.
        /// </summary>
        protected string BuildRollbackStatements()
        {
            StringBuilder sb = new StringBuilder();

            if (!Dialect.GetConnectionInfo().TransactionsAreSupport)
            {
                return sb.ToString();
            }

            if (!Request.GetReporter().HasAutoIncrementColumn())
            {
                return LazyStringTable.E();
            }

            sb.Append(BuildIndent()).Append(LazyStringTable.BnS()).Append(LazyStringTable.j());
            sb.Append(BuildIndent()).Append(LazyStringTable.Bns()).Append(LazyStringTable.j());
            sb.Append(BuildIndent()).Append(LazyStringTable.BnT()).Append(LazyStringTable.j());
            return sb.ToString();
        }
    }
}
