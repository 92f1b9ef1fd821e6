/*
 * Generates a set of source files for one table from text templates. BuildResult first runs a
 * separate BaseDao generator and keeps its files, then writes a main source, a model partial file,
 * a DB executer source and a custom source into the request's output directory. Each writer loads
 * a template, lets FillMetadata seed a token dictionary, adds entries built from the table's
 * columns and primary keys, and passes the template through FileHelper.ReplaceTokens. Request and
 * IndentText are set at the start of BuildResult and read by every builder afterwards. The model
 * partial and custom files are created only when absent, while the main and executer writers run
 * on every call.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;
using WinSQL.Logic;
using App.Connections;
using App.Core;
using App.History;
using Data.Generation;
using Resources2;


namespace QueryEditor
{
    internal class TextEmitter : BaseCodeGenerator
    {
        protected const string TestFileNamePrefix = "Test file name prefix";
        protected const string ImplementDynamicCursorsPrompt = "Implement dynamic cursors?";

        /// <summary>
        /// Passes all three arguments to the base constructor unchanged; Request is not set here
        /// but at the start of BuildResult, so no builder below may run before that call.
        /// </summary>
        public TextEmitter(Database3 area, ExportOptions editor, CodeGenOptions flags) : base(area, editor, flags)
        {
        }

        /// <summary>
        /// Builds the argument text for the main template from the reporter's columns, in column
        /// order, skipping every column IsPersistable rejects.
        /// </summary>
        private string cFunctionArguments(bool IncludeAllPkFields)
        {
            StringBuilder args = new StringBuilder();

            foreach (DBColumn col in Request.GetReporter().Columns)
            {
                if (!IsPersistable(col))
                {
                    continue;
                }

                // Each persistable column yields one line: its plain field name, CachedText1771,
                // then an expression built around MapLanguageType and the column name, wrapped by
                // WritePkFieldDefAlter for the column's ODBC type, closed by TextEntry2694 and
                // GetString19.
                args.Append(BuildIndent()).Append(FormatFieldName(ColumnRole.Field, col.ColumnName, NameQuoting.Plain)).Append(LazyStringTable.CachedText1771()).Append(WritePkFieldDefAlter(col.Datatype, LazyStringTable.CachedString7581() + MapLanguageType(col.Datatype) + LazyStringTable.LoadString2257() + col.ColumnName + LazyStringTable.LoadString2240())).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());
                // With IncludeAllPkFields, a primary-key column gets a second line right after its
                // first, with GetSuffix() before the name and the plain field name on both sides
                // of CachedText1771; two key columns among five persistable ones thus yield seven
                // lines.
                if (IncludeAllPkFields)
                {
                    if (col.IsPartOfPk())
                    {
                        args.Append(BuildIndent()).Append(GetSuffix()).Append(FormatFieldName(ColumnRole.Field, col.ColumnName, NameQuoting.Plain)).Append(LazyStringTable.CachedText1771()).Append(FormatFieldName(ColumnRole.Field, col.ColumnName, NameQuoting.Plain)).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());
                    }
                }
            }

            return args.ToString();
        }

        /// <summary>
        /// Wraps the expression in a type-specific conversion for the listed ODBC types. Any other
        /// value comes back unchanged, including ints not defined in the enum, since the cast does
        /// not check. WritePkFunctionParam covers the same types with SQL_FLOAT and SQL_DOUBLE
        /// sharing one branch, so the two switches match type for type.
        /// </summary>
        private string WritePkFieldDefAlter(int ParamType, string ColName)
        {
            OdbcApi.DataType UniqueType = (OdbcApi.DataType)ParamType;

            switch (UniqueType)
            {
                case OdbcApi.DataType.SQL_BIT:
                    return LazyStringTable.CachedString7584() + ColName + LazyStringTable.GetString1695();
                case OdbcApi.DataType.SQL_BIGINT:
                    return LazyStringTable.CachedString7585() + ColName + LazyStringTable.GetString1695();
                case OdbcApi.DataType.SQL_SMALLINT:
                    return LazyStringTable.CachedString7586() + ColName + LazyStringTable.GetString1695();
                case OdbcApi.DataType.SQL_REAL:
                    return LazyStringTable.CachedString7587() + ColName + LazyStringTable.GetString1695();
                case OdbcApi.DataType.SQL_INTEGER:
                    return LazyStringTable.CachedString7582() + ColName + LazyStringTable.GetString1695();
                case OdbcApi.DataType.SQL_FLOAT:
                case OdbcApi.DataType.SQL_DOUBLE:
                    return LazyStringTable.CachedString7583() + ColName + LazyStringTable.GetString1695();
                default:
                    return ColName;
            }
        }

        /// <summary>
        /// Returns one text per ODBC type group, keyed exactly like WritePkFieldDefAlter, and
        /// GetString8 for any other value; BuildColumnList appends the result after the field name
        /// of each column it emits.
        /// </summary>
        private string WritePkFunctionParam(int ParamType)
        {
            OdbcApi.DataType UniqueType = (OdbcApi.DataType)ParamType;

            switch (UniqueType)
            {
                case OdbcApi.DataType.SQL_BIT:
                    return LazyStringTable.CachedString7590();
                case OdbcApi.DataType.SQL_BIGINT:
                    return LazyStringTable.CachedString7591();
                case OdbcApi.DataType.SQL_SMALLINT:
                    return LazyStringTable.CachedString7592();
                case OdbcApi.DataType.SQL_REAL:
                    return LazyStringTable.CachedString7593();
                case OdbcApi.DataType.SQL_INTEGER:
                    return LazyStringTable.CachedString7588();
                case OdbcApi.DataType.SQL_FLOAT:
                case OdbcApi.DataType.SQL_DOUBLE:
                    return LazyStringTable.CachedString7589();
                default:
                    return LazyStringTable.GetString8();
            }
        }

        protected override GenerationResult BuildResult(BuildContext info)
        {
            // Request must be set first, because every path helper and builder called below reads
            // it.
            Request = info;
            // With Compress set, IndentText is the reporter's quoted qualified name; otherwise it
            // is the bare table name.
            IndentText = Request.Compress ? Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) : Request.GetReporter().TableName;


            GenerationResult ret = new GenerationResult();
            // The BaseDao generator runs first and is handed to WriteMainSource, which stores that
            // generator's GetFileName under a template token so the main file can refer to it.
            BaseCodeGenerator generator = this.WriteDbExecuter(ret);
            this.WriteMainSource(ret, generator);
            // The model and custom writers return early when their target file exists, and their
            // paths are then not added to GeneratedFiles.
            WriteModelSource(ret);
            WriteDbExecuterSource(ret);
            WriteCustomSource(ret);

            // IsComplete is set only after all five steps return; an exception in any of them
            // propagates and leaves it unset.
            ret.IsComplete = true;
            return ret;
        }

        private void WriteMainSource(GenerationResult ret, BaseCodeGenerator generator)
        {
            // The writer is closed before the path is recorded, so GeneratedFiles lists a file
            // only after its writing finished.
            string mainFilename = Path_MainSource();
            TextFileWriter mainSource = new TextFileWriter(mainFilename, false);

            this.WriteMainFile(mainSource, generator);

            mainSource.Close();
            ret.GeneratedFiles.Add(mainFilename);
        }

        private void WriteDbExecuterSource(GenerationResult ret)
        {
            string dbExecuterFilename = Path_DbExecuter();
            TextFileWriter dbExecuterSource = new TextFileWriter(dbExecuterFilename, false);

            this.WriteDbExecuter(dbExecuterSource);

            dbExecuterSource.Close();
            ret.GeneratedFiles.Add(dbExecuterFilename);
        }

        private void WriteModelSource(GenerationResult ret)
        {
            string dbExecuterFilename = Path_ModelPartialFile();
            // An existing model partial file is neither overwritten nor listed in the result.
            if (File.Exists(dbExecuterFilename)) return;

            TextFileWriter dbExecuterSource = new TextFileWriter(dbExecuterFilename, false);

            this.WriteModelFile(dbExecuterSource);

            dbExecuterSource.Close();

            ret.GeneratedFiles.Add(dbExecuterFilename);

        }

        private void WriteCustomSource(GenerationResult ret)
        {
            var filepath = Path_CustomSource();
            // As with the model file, an existing custom file is kept and not listed.
            if (File.Exists(filepath)) return;

            TextFileWriter dbExecuterSource = new TextFileWriter(filepath, false);
            this.WriteCustomFile(dbExecuterSource);

            dbExecuterSource.Close();

            ret.GeneratedFiles.Add(filepath);
        }

        private BaseCodeGenerator WriteDbExecuter(GenerationResult ret)
        {
            // EmitterFactory builds a second generator sharing this emitter's Dialect, Config and
            // Options; its Generate runs on the same Request and its files are merged into ret
            // ahead of this emitter's own.
            BaseCodeGenerator generator = EmitterFactory.Create(App.History.TemplateKind.BaseDao, Dialect, Config, Options);

            GenerationResult extensions = generator.Generate(Request);
            ret.GeneratedFiles.AddRange(extensions.GeneratedFiles);
            return generator;
        }

        internal override string GetFileName()
        {
            // The name is the variable looked up under TextEntry2623 followed by the table name;
            // GetDirDest builds the same string, so the main source path and the executer's base
            // name start with the same text.
            return Request.LookupVariable(LazyStringTable.TextEntry2623()) + Request.GetReporter().TableName;
        }

        private string GetDirDest()
        {
            return Request.LookupVariable(LazyStringTable.TextEntry2623()) + Request.GetReporter().TableName;
        }

        private string GetFilenameBeg()
        {
            // Appends the variable under TextEntry2625 to GetFileName, giving the executer's base
            // name.
            return GetFileName() + Request.LookupVariable(LazyStringTable.TextEntry2625());
        }

        private string Path_DbExecuter()
        {
            // All four paths share this shape: the resolved output directory, a base name, then
            // CachedString7594 as the ending.
            return Path.Combine(Request.ResolveOutputDirectory(), GetFilenameBeg() + LazyStringTable.CachedString7594());
        }

        private string GetFilenamePartial()
        {
            // Uses the TextEntry2624 variable instead of TextEntry2623, so model and custom names
            // differ from main and executer names only in that leading part.
            return Request.LookupVariable(LazyStringTable.TextEntry2624()) + Request.GetReporter().TableName;
        }

        private string GetFilenameCustom()
        {
            // Mirrors GetFilenameBeg, appending the TextEntry2625 variable to the partial name.
            return GetFilenamePartial() + Request.LookupVariable(LazyStringTable.TextEntry2625());
        }

        private string Path_ModelPartialFile()
        {
            return Path.Combine(Request.ResolveOutputDirectory(), GetFilenamePartial() + LazyStringTable.CachedString7594());
        }

        private string Path_CustomSource()
        {
            return Path.Combine(Request.ResolveOutputDirectory(), GetFilenameCustom() + LazyStringTable.CachedString7594());
        }

        private string Path_MainSource()
        {
            return Path.Combine(Request.ResolveOutputDirectory(), GetDirDest() + LazyStringTable.CachedString7594());
        }

        private object cParamDef(DBColumn colName)
        {
            // Plain field name followed by LoadString7532; BuildColumnList calls this once for
            // each column it emits.
            return FormatFieldName(ColumnRole.Field, colName.ColumnName, NameQuoting.Plain) + LazyStringTable.LoadString7532();
        }

        protected override string GetSuffix()
        {
            // This text is placed before field names in key argument lines and in column lists
            // built with withSuffix.
            return LazyStringTable.LoadString7533();
        }

        public override SortedList<string, string> ReadSortedList(string SQLDatabase)
        {
            // Supplies default values for variables this class reads through LookupVariable,
            // including the TextEntry2623, TextEntry2624 and TextEntry2625 keys behind the file
            // names, plus the Banner key; keys must stay distinct, since the collection
            // initializer calls Add, which throws on a duplicate.
            SortedList<string, string> list = new SortedList<string, string>(3)
            { { LazyStringTable.TextEntry2623(), LazyStringTable.CachedString5050() },
                { LazyStringTable.TextEntry2624(), LazyStringTable.CachedString5047() },
                { LazyStringTable.TextEntry2622(), LazyStringTable.CachedString5048() },
                { LazyStringTable.LoadString7534(), LazyStringTable.GetCachedString1326() },
                { Banner, LazyStringTable.GetString1487() },
                { LazyStringTable.TextEntry2625(), LazyStringTable.CachedString5049() },
                { LazyStringTable.LoadString7535(), LazyStringTable.GetString849() }
            };

            return list;
        }

        protected override bool IsColumnSupported(DBColumn col)
        {
            // Every column is reported as supported; filtering in this class relies on
            // IsPersistable, IsAutoIncrement and the layout choice in BuildColumnList instead.
            return true;
        }

        private string cPkFunctionArguments()
        {
            StringBuilder args = new StringBuilder();
            // One entry per PrimaryKeys item, shaped like the extra key line in
            // cFunctionArguments, but no GetString19 is appended after each entry.
            foreach (PkField pkField in Request.GetReporter().PrimaryKeys)
            {
                args.Append(BuildIndent()).Append(GetSuffix()).Append(FormatFieldName(ColumnRole.Field, pkField.FieldName, NameQuoting.Plain)).Append(LazyStringTable.CachedText1771()).Append(FormatFieldName(ColumnRole.Field, pkField.FieldName, NameQuoting.Plain)).Append(LazyStringTable.TextEntry2694());
            }

            return args.ToString();
        }

        private string WSqlInputParams(bool IncludeAll)
        {
            StringBuilder sbParams = new StringBuilder();
            foreach (DBColumn param in Request.GetReporter().Columns)
            {
                // Auto-increment columns are dropped only when IncludeAll is false; the
                // persistable check below applies in both cases.
                if (!IncludeAll)
                {
                    if (param.IsAutoIncrement())
                    {
                        continue;
                    }
                }

                if (!IsPersistable(param))
                {
                    continue;
                }

                sbParams.Append(BuildIndent());
                // Each line pairs the bracketed field name, after CachedString7595, with the plain
                // field name.
                sbParams.Append(LazyStringTable.CachedString7595()).Append(FormatFieldName(ColumnRole.Field, param.ColumnName, NameQuoting.Bracketed)).Append(LazyStringTable.CachedText1771()).Append(FormatFieldName(ColumnRole.Field, param.ColumnName, NameQuoting.Plain)).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());
            }
            return sbParams.ToString();
        }

        private void WriteMainFile(TextFileWriter writer, BaseCodeGenerator generator)
        {
            // Loads the template for TemplateKind.JavaDao and fills its tokens in a fixed
            // sequence, because several entries depend on counts or indentation set by earlier
            // ones.
            string pFilename = LoadTemplate(BaseCodeGenerator.TemplateKind.JavaDao);
            IDictionary<string, string> pVariables = new Dictionary<string, string>();

            this.FillMetadata(pVariables);


            // The column summary is built with GetString8 as its argument and then wrapped by
            // FormatListWithHeader.
            string tableTypeIndicator = BuildColumnSummary(LazyStringTable.GetString8());
            string columnHeader = FormatListWithHeader(true, tableTypeIndicator, false, LazyStringTable.GetString8());


            pVariables.Add(LazyStringTable.CachedString7596(), columnHeader);
            pVariables.Add(LazyStringTable.LoadString7539(), generator.GetFileName());
            // IndentLevel starts at 2 here; it is raised by one around BuildFetchByPk and around
            // the block from the multiline list to the second inline list, and reset to 0 at the
            // end so later writers do not inherit it.
            IndentLevel = 2;
            pVariables.Add(LazyStringTable.LoadString7542(), LazyStringTable.GetString8());
            pVariables.Add(LazyStringTable.LoadString7543(), LazyStringTable.GetString8());
            pVariables.Add(LazyStringTable.LoadString7544(), BuildColumnList(ListLayout.Inline, LazyStringTable.GetString8(), 1, false, false, false, false, false, out int NextRepeatCount));
            IndentLevel++;
            pVariables.Add(LazyStringTable.LoadString7545(), BuildFetchByPk());
            IndentLevel--;
            pVariables.Add(LazyStringTable.LoadString7546(), cFunctionArguments(true));
            pVariables.Add(LazyStringTable.LoadString7547(), BuildTransactionBegin());
            pVariables.Add(LazyStringTable.GetString626(), BuildColumnNames(LazyStringTable.GetString1545(), false, false));
            pVariables.Add(LazyStringTable.LoadString7548(), BuildWhereClause(false, 1));
            pVariables.Add(LazyStringTable.LoadString7549(), BuildColumnNames(LazyStringTable.GetString1545(), false, true));
            pVariables.Add(LazyStringTable.LoadString7550(), BuildCountClause(false, true, 1));
            pVariables.Add(LazyStringTable.LoadString7551(), BuildPlaceholderList(false, false, true, out int placeholderCount));
            // BuildWhereClause is given placeholderCount + 1 so its numbering resumes after the
            // placeholder list; with three placeholders it starts at 4.
            pVariables.Add(LazyStringTable.LoadString7552(), BuildWhereClause(false, placeholderCount + 1));
            IndentLevel++;
            // The Multiline layout takes all columns, but skipAutoIncrement is true, so columns
            // with AutoInc above zero are left out; paramCount receives the index after the last
            // emitted column.
            pVariables.Add(LazyStringTable.LoadString7555(), BuildColumnList(ListLayout.Multiline, LazyStringTable.GetString8(), 1, false, false, true, true, true, out int paramCount));
            pVariables.Add(LazyStringTable.LoadString7553(), BuildAutoIncrementBlock());
            pVariables.Add(LazyStringTable.LoadString7554(), cPkFunctionArguments());
            pVariables.Add(LazyStringTable.GetString318(), BuildCommitStatements());
            pVariables.Add(LazyStringTable.GetCachedString1089(), BuildRollbackStatements());
            // Numbering starts at paramCount so these indices follow the multiline list; four
            // columns emitted from 1 give paramCount 5, and this list starts at 5.
            pVariables.Add(LazyStringTable.LoadString7556(), BuildColumnList(ListLayout.Inline, LazyStringTable.ListHeaderText(), paramCount, false, false, false, true, true, out NextRepeatCount));
            IndentLevel--;
            pVariables.Add(LazyStringTable.LoadString7557(), BuildAssignments(ColumnRole.Field, false, true));
            pVariables.Add(LazyStringTable.LoadString7558(), WSqlInputParams(false));

            string source = FileHelper.ReplaceTokens(pFilename, pVariables, LazyStringTable.LoadString7559());
            writer.WriteLine(source);
            // Resetting after the write keeps the adjustments above local to this file.
            IndentLevel = 0;
        }

        private string BuildAutoIncrementBlock()
        {
            StringBuilder block = new StringBuilder(512);
            Request.GetReporter().MarkColumnFlags();
            // The block always begins with one GetString19; a table without an auto-increment
            // column gets only that.
            block.Append(LazyStringTable.GetString19());

            DBColumn autoIncColumn = null;
            // Only the first auto-increment column in column order is used; any later one is
            // ignored.
            foreach (DBColumn col in Request.GetReporter().Columns)
            {
                if (col.IsAutoIncrement())
                {
                    autoIncColumn = col;
                    break;
                }
            }

            if (autoIncColumn == null)
            {
                return block.ToString();
            }

            // The indent is computed once, so every line of the block shares the indentation
            // current at this point.
            string indent = BuildIndent();
            string newLine = LazyStringTable.GetString19();

            block.Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7597()).Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7598()).Append(newLine);
            block.Append(newLine);
            block.Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7560() + autoIncColumn.ColumnName).Append(newLine);
            // This line combines the quoted column name with the reporter's quoted qualified table
            // name.
            block.Append(indent + LazyStringTable.CachedString7599() + QuoteIdentifier(autoIncColumn.ColumnName) + LazyStringTable.CachedString7600() + Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.CachedString7563()).Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7601()).Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7602()).Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7603()).Append(newLine);

            // Reuses WritePkFieldDefAlter so the fetched value gets the same type conversion as in
            // cFunctionArguments, then assigns it to the bracketed field name on the next line.
            string conversion = WritePkFieldDefAlter(autoIncColumn.Datatype, LazyStringTable.CachedString7581() + MapLanguageType(autoIncColumn.Datatype) + LazyStringTable.CachedString7604());
            block.Append(indent + LazyStringTable.LoadString2329() + FormatFieldName(ColumnRole.Field, autoIncColumn.ColumnName, NameQuoting.Bracketed) + LazyStringTable.CachedText1771() + conversion + LazyStringTable.TextEntry2694()).Append(newLine);
            block.Append(newLine);
            block.Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7605()).Append(newLine);
            block.Append(indent + LazyStringTable.CachedString7606()).Append(newLine);

            return block.ToString();
        }

        /// <summary>
        /// Overload taking a writer: fills the template for TemplateKind.JavaDaoCollection,
        /// including the main, executer and partial base names so the three files can refer to each
        /// other.
        /// </summary>
        private void WriteDbExecuter(TextFileWriter writer)
        {
            string pFilename = LoadTemplate(BaseCodeGenerator.TemplateKind.JavaDaoCollection);
            IDictionary<string, string> pVariables = new Dictionary<string, string>();

            this.FillMetadata(pVariables);

            pVariables.Add(LazyStringTable.CachedString7570(), GetDirDest());
            pVariables.Add(LazyStringTable.CachedString7571(), GetFilenameBeg());
            pVariables.Add(LazyStringTable.CachedString7572(), GetFilenamePartial());
            pVariables.Add(LazyStringTable.CachedString7573(), LazyStringTable.CachedString7574());
            pVariables.Add(LazyStringTable.GetString626(), BuildColumnNames(LazyStringTable.GetString1545(), false, false));
            pVariables.Add(LazyStringTable.LoadString7557(), BuildAssignments(ColumnRole.Field, false, true));
            // The two assignment lists differ only in the last BuildAssignments flag.
            pVariables.Add(LazyStringTable.CachedString7575(), BuildAssignments(ColumnRole.Field, false, false));

            string source = FileHelper.ReplaceTokens(pFilename, pVariables, LazyStringTable.LoadString7559());
            writer.WriteLine(source);
        }

        private void WriteCustomFile(TextFileWriter writer)
        {
            // Uses the JavaExCollection template and adds the custom base name next to the main
            // and executer names.
            string pFilename = LoadTemplate(BaseCodeGenerator.TemplateKind.JavaExCollection);
            IDictionary<string, string> pVariables = new Dictionary<string, string>();

            this.FillMetadata(pVariables);

            pVariables.Add(LazyStringTable.CachedString7570(), GetDirDest());
            pVariables.Add(LazyStringTable.CachedString7571(), GetFilenameBeg());
            pVariables.Add(LazyStringTable.CachedString7576(), GetFilenameCustom());
            pVariables.Add(LazyStringTable.LoadString7557(), BuildAssignments(ColumnRole.Field, false, true));
            pVariables.Add(LazyStringTable.CachedString7577(), BuildKeyList(ColumnRole.Field, true, true, false));

            string source = FileHelper.ReplaceTokens(pFilename, pVariables, LazyStringTable.LoadString7559());
            writer.WriteLine(source);
        }

        private void WriteModelFile(TextFileWriter writer)
        {
            // Uses the JavaExtendedDao template with the main base name and the full key list.
            string pFilename = LoadTemplate(BaseCodeGenerator.TemplateKind.JavaExtendedDao);
            IDictionary<string, string> pVariables = new Dictionary<string, string>();

            this.FillMetadata(pVariables);


            pVariables.Add(LazyStringTable.CachedString7570(), GetDirDest());
            // Dictionary.Add throws on an existing key, so any CachedText6698 entry from
            // FillMetadata is removed first; Remove does nothing when the key is absent, so the
            // replacement works either way.
            pVariables.Remove(LazyStringTable.CachedText6698());
            pVariables.Add(LazyStringTable.CachedText6698(), GetFilenamePartial());
            pVariables.Add(LazyStringTable.CachedString7577(), BuildKeyList(ColumnRole.Field, true, true, false));

            string source = FileHelper.ReplaceTokens(pFilename, pVariables, LazyStringTable.LoadString7559());
            writer.WriteLine(source);
        }

        private string BuildFetchByPk()
        {
            // A null or empty key list returns fixed text without loading the template.
            if (Request.GetReporter().PrimaryKeys == null || Request.GetReporter().PrimaryKeys.Count == 0)
            {
                return LazyStringTable.CachedString7578();
            }

            string pFilename = LoadTemplate(BaseCodeGenerator.TemplateKind.JavaFetchByPk);
            IDictionary<string, string> pVariables = new Dictionary<string, string>();

            this.FillMetadata(pVariables);

            // Two key lists from the same columns, differing in the BuildKeyList flags.
            pVariables.Add(LazyStringTable.CachedString7579(), BuildKeyList(ColumnRole.Field, false, false, false));
            pVariables.Add(LazyStringTable.CachedString7577(), BuildKeyList(ColumnRole.Field, true, true, false));
            // Fetch column numbering starts at 1 here, separate from the numbering in
            // WriteMainFile.
            pVariables.Add(LazyStringTable.LoadString7544(), BuildColumnList(ListLayout.Inline, LazyStringTable.ListHeaderText(), 1, false, false, false, true, true, out int nextIndex));

            return FileHelper.ReplaceTokens(pFilename, pVariables, LazyStringTable.LoadString7559());
        }

        /// <summary>
        /// Emits one parameter-binding block per selected column, numbering them from firstIndex
        /// and reporting the next free index through nextIndex.
        /// </summary>
        protected string BuildColumnList(ListLayout layout, string header, int firstIndex, bool includeHeader, bool withSuffix, bool skipAutoIncrement, bool forSelect, bool forFetch, out int nextIndex)
        {
            StringBuilder list = new StringBuilder();
            int index = firstIndex;

            if (includeHeader)
            {
                // The header line is written only when includeHeader is true; every call in this
                // class passes false.
                list.Append(BuildIndent()).Append(LazyStringTable.CachedString7607()).Append(header).Append(LazyStringTable.StatementEndText()).Append(LazyStringTable.GetString19());
            }

            List<DBColumn> columns;
            // Inline takes the reporter's FilterPrimaryKeyColumns result, Indented takes the
            // columns IsAutoIncrement rejects, and any other layout, such as Multiline, takes all
            // columns.
            if (layout == ListLayout.Inline)
            {
                columns = Request.GetReporter().FilterPrimaryKeyColumns(Request.GetReporter().Columns, true);
            }
            else if (layout == ListLayout.Indented)
            {
                columns = new List<DBColumn>();
                foreach (DBColumn col in Request.GetReporter().Columns)
                {
                    if (!col.IsAutoIncrement())
                    {
                        columns.Add(col);
                    }
                }
            }
            else
            {
                columns = Request.GetReporter().Columns;
            }

            foreach (DBColumn col in columns)
            {
                // Only with skipAutoIncrement are columns with AutoInc above zero dropped here;
                // the Indented layout has already removed those flagged by IsAutoIncrement.
                if (col.AutoInc > 0 && skipAutoIncrement)
                {
                    continue;
                }

                if (!IsPersistable(col))
                {
                    continue;
                }

                // Each column's block opens with the indent, CachedString7608 and the cParamDef
                // text.
                list.Append(BuildIndent() + LazyStringTable.CachedString7608() + cParamDef(col)?.ToString() + LazyStringTable.CachedText1784());
                // The current index and the MapUpdateType result for the column's ODBC type go
                // into this part.
                list.Append(LazyStringTable.CachedString7609() + index.ToString() + LazyStringTable.GetString1545() + MapUpdateType(col.Datatype) + LazyStringTable.CachedString7610());
                list.Append(LazyStringTable.CachedString7611());
                // withSuffix decides whether GetSuffix() is placed before the field name; both
                // branches then append the WritePkFunctionParam text for the type.
                if (withSuffix)
                {
                    list.Append(LazyStringTable.CachedString7612() + MapLanguageType(col.Datatype) + LazyStringTable.GetString1544() + index.ToString() + LazyStringTable.GetString1545() + GetSuffix() + FormatFieldName(ColumnRole.Field, col.ColumnName, NameQuoting.Plain) + WritePkFunctionParam(col.Datatype) + LazyStringTable.StatementEndText()).Append(LazyStringTable.GetString19());
                }
                else
                {
                    list.Append(LazyStringTable.CachedString7612() + MapLanguageType(col.Datatype) + LazyStringTable.GetString1544() + index.ToString() + LazyStringTable.GetString1545() + FormatFieldName(ColumnRole.Field, col.ColumnName, NameQuoting.Plain) + WritePkFunctionParam(col.Datatype) + LazyStringTable.StatementEndText()).Append(LazyStringTable.GetString19());
                }
                // index advances only for emitted columns, so nextIndex is firstIndex plus the
                // number emitted: from 1 with three columns emitted, nextIndex is 4.
                index++;
            }

            nextIndex = index;
            return list.ToString();
        }
    }
}
