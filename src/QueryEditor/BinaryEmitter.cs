/*
 * Generates source files for one table by filling text templates with fragments built from the
 * table's columns and primary keys. BuildResult first stores the request and lets a separate
 * default-kind generator write its own files. It then writes a DAO file, an extended file, a
 * collection file and an extended collection file, recording each written path in one
 * GenerationResult. Each template writer fills a token dictionary from FillMetadata and the
 * fragment builders, then passes it to FileHelper.ReplaceTokens. The builders read the table
 * through Request.GetReporter(), and the DAO writer raises and lowers the shared IndentLevel
 * between calls so that each fragment is built at its own depth.
 */
using System.IO;

using System.Collections.Generic;
using Data.Generation;
using App.Connections;
using App.Core;
using App.History;
using WinSQL.Logic;
using System.Text;

namespace QueryEditor
{
    internal class BinaryEmitter : BaseCodeGenerator
    {
        protected const string TestFilePrefix = "Test file name prefix";
        protected const string ImplementDynamicCursorsPrompt = "Implement dynamic cursors?";
        public BinaryEmitter(Database3 database, ExportOptions exportOptions, CodeGenOptions options)
            : base(database, exportOptions, options)
        {
        }

        /// <summary>
        /// Emits one entry per persistable column, built from the plain field name. When
        /// includeKeys is true, a primary-key column also gets a second entry whose name carries
        /// the GetSuffix() prefix, so columns a and b with only a as a key yield three entries.
        /// </summary>
        private string BuildFieldBindings(bool includeKeys)
        {
            StringBuilder builder = new StringBuilder();
            foreach (DBColumn column in Request.GetReporter().Columns) {
                // A column that the base class does not persist is skipped entirely, including its
                // key entry.
                if (!base.IsPersistable(column)) { continue; }

                string fieldName = FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain);
                builder.Append(base.BuildIndent());
                builder.Append(Resources2.LazyStringTable.CachedText6731());
                builder.Append(fieldName);
                builder.Append(Resources2.LazyStringTable.CachedText1771());
                builder.Append(Resources2.LazyStringTable.LoadString7529());
                builder.Append(fieldName);
                builder.Append(Resources2.LazyStringTable.LoadString7530());
                builder.Append(Resources2.LazyStringTable.TextEntry2694());
                builder.Append(Resources2.LazyStringTable.GetString19());
                if (includeKeys && column.IsPartOfPk()) {
                    builder.Append(base.BuildIndent());
                    builder.Append(Resources2.LazyStringTable.CachedText6731());
                    builder.Append(this.GetSuffix());
                    builder.Append(FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain));
                    builder.Append(Resources2.LazyStringTable.CachedText1771());
                    builder.Append(Resources2.LazyStringTable.CachedText6731());
                    builder.Append(FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain));
                    builder.Append(Resources2.LazyStringTable.TextEntry2694());
                    builder.Append(Resources2.LazyStringTable.GetString19());
                }
            }
            return builder.ToString();
        }

        protected override GenerationResult BuildResult(BuildContext context)
        {
            // Request must be set before anything else, because every name, path and fragment
            // builder reads it.
            Request = context;
            // IndentText is the name built by QuoteQualifiedName when Request.Compress is set, and
            // the bare table name otherwise.
            IndentText = Request.Compress ? Request.GetReporter().QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) : Request.GetReporter().TableName;

            GenerationResult result = new GenerationResult();

            // The default generator runs first, so its files come ahead of this class's files in
            // the list and its GetFileName() can go into the DAO template.
            BaseCodeGenerator generator = CreateBaseGenerator(result);
            WriteDaoFile(result, generator);
            // The two extended files are skipped when they already exist, so only the DAO and
            // collection files are rewritten on every run.
            WriteExtendedFile(result);
            WriteCollectionFile(result);
            WriteExtendedCollectionFile(result);


            // IsComplete is set only after every write has returned; an exception from any writer
            // means no result is returned at all.
            result.IsComplete = true;
            return result;
        }
        private void WriteDaoFile(GenerationResult result, BaseCodeGenerator generator)
        {
            string path = GetDaoPath();
            TextFileWriter writer = new TextFileWriter(path, false);
            WriteDaoTemplate(writer, generator);
            writer.Close();
            result.GeneratedFiles.Add(path);
        }
        private void WriteCollectionFile(GenerationResult result)
        {
            string path = GetCollectionPath();
            TextFileWriter writer = new TextFileWriter(path, false);
            WriteCollectionTemplate(writer);
            writer.Close();
            result.GeneratedFiles.Add(path);
        }
        private void WriteExtendedCollectionFile(GenerationResult result)
        {
            string path = GetExtendedCollectionPath();
            // An existing file is left untouched, and its path is not added to GeneratedFiles.
            if (File.Exists(path)) { return; }
            TextFileWriter writer = new TextFileWriter(path, false);
            WriteExtendedCollectionTemplate(writer);
            writer.Close();
            result.GeneratedFiles.Add(path);
        }
        private void WriteExtendedFile(GenerationResult result)
        {
            string path = GetExtendedPath();
            if (File.Exists(path)) { return; }
            TextFileWriter writer = new TextFileWriter(path, false);
            WriteExtendedTemplate(writer);
            writer.Close();
            result.GeneratedFiles.Add(path);
        }

        private BaseCodeGenerator CreateBaseGenerator(GenerationResult result)
        {

            // The default-kind generator gets the same Dialect, Config and Options as this one and
            // runs on the same Request; only its file list is merged into result.
            BaseCodeGenerator generator = EmitterFactory.Create(global::App.History.TemplateKind.Default, Dialect, Config, Options);
            GenerationResult generated = generator.Generate(Request);
            result.GeneratedFiles.AddRange(generated.GeneratedFiles);
            return generator;
        }

        /// <summary>
        /// The DAO file name is the value of one request variable followed by the table name;
        /// GetDaoName builds the same text.
        /// </summary>
        internal override string GetFileName()
        {
            return Request.LookupVariable(Resources2.LazyStringTable.TextEntry2623()) + Request.GetReporter().TableName;
        }

        private string GetDaoName()
        {
            return Request.LookupVariable(Resources2.LazyStringTable.TextEntry2623()) + Request.GetReporter().TableName;
        }
        private string GetCollectionName()
        {
            // The collection name is the DAO file name followed by the value of another request
            // variable.
            return GetFileName() + Request.LookupVariable(Resources2.LazyStringTable.TextEntry2625());
        }

        private string GetCollectionPath()
        {
            // Every path method joins Request.ResolveOutputDirectory() with a name and the same
            // fixed extension text, so all four files land in one directory and differ only by
            // name.
            return Path.Combine(Request.ResolveOutputDirectory(), GetCollectionName() + Resources2.LazyStringTable.LoadString7531());
        }

        private string GetExtendedName()
        {
            // The extended name uses a different variable from the DAO name but the same table
            // name; the extended collection name appends the same variable value that the
            // collection name uses.
            return Request.LookupVariable(Resources2.LazyStringTable.TextEntry2624()) + Request.GetReporter().TableName;
        }
        private string GetExtendedCollectionName()
        {
            return GetExtendedName() + Request.LookupVariable(Resources2.LazyStringTable.TextEntry2625());
        }

        private string GetExtendedPath()
        {
            return Path.Combine(Request.ResolveOutputDirectory(), GetExtendedName() + Resources2.LazyStringTable.LoadString7531());
        }
        private string GetExtendedCollectionPath()
        {
            return Path.Combine(Request.ResolveOutputDirectory(), GetExtendedCollectionName() + Resources2.LazyStringTable.LoadString7531());
        }

        private string GetDaoPath()
        {
            return Path.Combine(Request.ResolveOutputDirectory(), GetDaoName() + Resources2.LazyStringTable.LoadString7531());
        }

        protected override string GetSuffix()
        {
            // This fixed text goes in front of a field name to form the key-copy names used by
            // BuildFieldBindings, BuildKeyAssignments, and BuildParameterList when withSuffix is
            // true.
            return Resources2.LazyStringTable.LoadString7533();
        }

        public override SortedList<string, string> ReadSortedList(string name)
        {
            // Returns a new list of seven fixed key/value pairs on each call, kept sorted by key;
            // a duplicate key in the initializer would throw ArgumentException.
            SortedList<string, string> list = new SortedList<string, string>(){
                    { Resources2.LazyStringTable.TextEntry2623(), Resources2.LazyStringTable.CachedString5050() } ,
                    { Resources2.LazyStringTable.TextEntry2624(), Resources2.LazyStringTable.CachedString5047() } ,
                    { Resources2.LazyStringTable.TextEntry2622(), Resources2.LazyStringTable.CachedString5048() } ,
                    { Resources2.LazyStringTable.LoadString7534(), Resources2.LazyStringTable.GetCachedString1326() },
                    { Banner, Resources2.LazyStringTable.GetString1487() },
                    { Resources2.LazyStringTable.TextEntry2625(), Resources2.LazyStringTable.CachedString5049() },
                    { Resources2.LazyStringTable.LoadString7535(), Resources2.LazyStringTable.GetString849() } };

            return list;
        }
        protected override bool IsColumnSupported(DBColumn column)
        {
            // Every column passes this check; the loops below still drop columns through
            // IsPersistable.
            return true;
        }
        /// <summary>
        /// Emits one entry per primary-key field, pairing the suffix-prefixed name with the plain
        /// name; with an empty key list the result is an empty string.
        /// </summary>
        private string BuildKeyAssignments()
        {
            StringBuilder builder = new StringBuilder();
            foreach (PkField field in Request.GetReporter().PrimaryKeys) {
                builder.Append(base.BuildIndent());
                builder.Append(Resources2.LazyStringTable.CachedText6731());
                builder.Append(this.GetSuffix());
                builder.Append(FormatFieldName(ColumnRole.Field, field.FieldName, NameQuoting.Plain));
                builder.Append(Resources2.LazyStringTable.LoadString7536());
                builder.Append(FormatFieldName(ColumnRole.Field, field.FieldName, NameQuoting.Plain));
                builder.Append(Resources2.LazyStringTable.TextEntry2694());

            }
            return builder.ToString();
        }

        /// <summary>
        /// Emits one entry per persistable column, with the bracketed name on the left and the
        /// plain name on the right; passing false drops auto-increment columns before the
        /// persistability check.
        /// </summary>
        private string BuildColumnBindings(bool includeAutoIncrement)
        {

            StringBuilder builder = new StringBuilder();
            foreach (DBColumn column in Request.GetReporter().Columns) {

                if (!includeAutoIncrement) {
                    if (column.IsAutoIncrement()) continue;
                }

                if (!base.IsPersistable(column)) { continue; }
                builder.Append(base.BuildIndent());
                builder.Append(Resources2.LazyStringTable.CachedText6731());
                builder.Append(FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Bracketed));
                builder.Append(Resources2.LazyStringTable.LoadString7537());
                builder.Append(FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain));
                builder.Append(Resources2.LazyStringTable.TextEntry2694());
                builder.Append(Resources2.LazyStringTable.GetString19());
            }
            return builder.ToString();

        }

        /// <summary>
        /// Fills the PhpDao template. The order of the additions matters for IndentLevel, which is
        /// set to 2 and then stepped up and down, and for the two numbered lists whose start
        /// indexes come from earlier results.
        /// </summary>
        private void WriteDaoTemplate(TextFileWriter writer, BaseCodeGenerator generator)
        {
            string template = LoadTemplate(BaseCodeGenerator.TemplateKind.PhpDao);
            IDictionary<string, string> values = new Dictionary<string, string>();
            // FillMetadata adds the shared tokens first, so any later Add with a key it already
            // used would throw ArgumentException.
            FillMetadata(values);

            values.Add(Resources2.LazyStringTable.LoadString7538(), BuildColumnComments());
            values.Add(Resources2.LazyStringTable.LoadString7539(), generator.GetFileName());
            values.Add(Resources2.LazyStringTable.LoadString7540(), BuildKeyList(ColumnRole.Field, false, true, true));
            values.Add(Resources2.LazyStringTable.LoadString7541(), BuildColumnList(ColumnRole.Field, false, false, false));

            IndentLevel = 2;
            values.Add(Resources2.LazyStringTable.LoadString7542(), Resources2.LazyStringTable.GetString8());
            values.Add(Resources2.LazyStringTable.LoadString7543(), Resources2.LazyStringTable.GetString8());
            int nextIndex;
            values.Add(Resources2.LazyStringTable.LoadString7544(), BuildParameterList(BaseCodeGenerator.ListLayout.Inline, Resources2.LazyStringTable.GetString8(), 1, false, false, false, false, out nextIndex));
            // The fetch-by-primary-key block is built one level deeper, then IndentLevel drops
            // back for the fragments that follow.
            IndentLevel++;
            values.Add(Resources2.LazyStringTable.LoadString7545(), this.BuildFetchByPk());

            IndentLevel--;
            values.Add(Resources2.LazyStringTable.LoadString7546(), BuildFieldBindings(true));
            values.Add(Resources2.LazyStringTable.LoadString7547(), base.BuildTransactionBegin());
            values.Add(Resources2.LazyStringTable.GetString626(), BuildColumnNames(Resources2.LazyStringTable.GetString1545(), false, false));
            values.Add(Resources2.LazyStringTable.LoadString7548(), BuildWhereClause(false, 1));
            values.Add(Resources2.LazyStringTable.LoadString7549(), BuildColumnNames(Resources2.LazyStringTable.GetString1545(), false, true));
            values.Add(Resources2.LazyStringTable.LoadString7550(), BuildCountClause(false, true, 1));
            int placeholderCount;
            // placeholderCount comes back from the placeholder list, and the next where-clause
            // fragment starts its numbering at placeholderCount + 1 so its parameters follow the
            // placeholders; a count of 3 makes it start at 4.
            values.Add(Resources2.LazyStringTable.LoadString7551(), BuildPlaceholderList(false, false, true, out placeholderCount));
            values.Add(Resources2.LazyStringTable.LoadString7552(), BuildWhereClause(false, placeholderCount + 1));
            values.Add(Resources2.LazyStringTable.LoadString7553(), BuildAutoIncrementBlock());
            values.Add(Resources2.LazyStringTable.LoadString7554(), this.BuildKeyAssignments());
            IndentLevel++;
            int parameterCount;

            // The Multiline layout takes all columns in BuildParameterList and skips
            // auto-increment ones here; starting at 1, it returns one plus the number emitted, so
            // four emitted columns give parameterCount 5, which becomes the start index of the
            // inline list below.
            values.Add(Resources2.LazyStringTable.LoadString7555(), BuildParameterList(BaseCodeGenerator.ListLayout.Multiline, Resources2.LazyStringTable.GetString8(), 1, false, true, true, true, out parameterCount));
            values.Add(Resources2.LazyStringTable.GetString318(), base.BuildCommitStatements());
            values.Add(Resources2.LazyStringTable.GetCachedString1089(), base.BuildRollbackStatements());
            values.Add(Resources2.LazyStringTable.LoadString7556(), BuildParameterList(BaseCodeGenerator.ListLayout.Inline, Resources2.LazyStringTable.GetParameterPrefix(), parameterCount, false, false, true, true, out nextIndex));

            IndentLevel--;
            values.Add(Resources2.LazyStringTable.LoadString7557(), BuildAssignments(ColumnRole.Field, false, true));
            values.Add(Resources2.LazyStringTable.LoadString7558(), BuildColumnBindings(false));

            string content = FileHelper.ReplaceTokens(template, values, Resources2.LazyStringTable.LoadString7559());
            writer.WriteLine(content);
            // IndentLevel goes back to 0 so that later builders start with no indentation.
            IndentLevel = 0;
        }

        /// <summary>
        /// Builds the fragment for the auto-increment token. MarkColumnFlags runs before the
        /// columns are scanned, and only the first auto-increment column found is used; with no
        /// such column, the result holds only the text appended before the scan.
        /// </summary>
        private string BuildAutoIncrementBlock()
        {
            StringBuilder builder = new StringBuilder(512);

            Request.GetReporter().MarkColumnFlags();
            builder.Append(Resources2.LazyStringTable.GetString19());
            DBColumn identityColumn = null;
            foreach (DBColumn column in Request.GetReporter().Columns) {

                if (column.IsAutoIncrement()) {
                    identityColumn = column;
                    break;
                }
            }
            if (identityColumn != null) {
                builder.Append(Resources2.LazyStringTable.GetString19());
                // The following lines use the identity column's raw name, its quoted name with the
                // qualified table name, and its bracketed field name, each on its own indented
                // line.
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7560() + identityColumn.ColumnName).Append(Resources2.LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7561() + QuoteIdentifier(identityColumn.ColumnName) + Resources2.LazyStringTable.CachedString7562() + Request.GetReporter().QuoteQualifiedName(Resources2.LazyStringTable.GetString8()) + Resources2.LazyStringTable.CachedString7563()).Append(Resources2.LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7564()).Append(Resources2.LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7565() + Resources2.LazyStringTable.TextEntry2694()).Append(Resources2.LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7566()).Append(Resources2.LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7567() + FormatFieldName(ColumnRole.Field, identityColumn.ColumnName, BaseCodeGenerator.NameQuoting.Bracketed) + Resources2.LazyStringTable.CachedString7568()).Append(Resources2.LazyStringTable.GetString19());

                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.LoadString2449()).Append(Resources2.LazyStringTable.GetString19());

                builder.Append(Resources2.LazyStringTable.GetString19());
                builder.Append(Resources2.LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + Resources2.LazyStringTable.CachedString7569()).Append(Resources2.LazyStringTable.GetString19());
            }

            return builder.ToString();
        }

        /// <summary>
        /// Fills the PhpDaoCollection template with the DAO, collection and extended names and two
        /// assignment lists that differ only in their last argument.
        /// </summary>
        private void WriteCollectionTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(BaseCodeGenerator.TemplateKind.PhpDaoCollection);
            IDictionary<string, string> values = new Dictionary<string, string>();
            FillMetadata(values);

            values.Add(Resources2.LazyStringTable.CachedString7570(), this.GetDaoName());
            values.Add(Resources2.LazyStringTable.CachedString7571(), GetCollectionName());
            values.Add(Resources2.LazyStringTable.CachedString7572(), GetExtendedName());
            values.Add(Resources2.LazyStringTable.CachedString7573(), Resources2.LazyStringTable.CachedString7574());

            values.Add(Resources2.LazyStringTable.GetString626(), BuildColumnNames(Resources2.LazyStringTable.GetString1545(), false, false));
            values.Add(Resources2.LazyStringTable.LoadString7557(), BuildAssignments(ColumnRole.Field, false, true));
            values.Add(Resources2.LazyStringTable.CachedString7575(), BuildAssignments(ColumnRole.Field, false, false));

            string content = FileHelper.ReplaceTokens(template, values, Resources2.LazyStringTable.LoadString7559());
            writer.WriteLine(content);
        }
        /// <summary>
        /// Follows the same pattern for the PhpExCollection template, adding the extended
        /// collection name and a key list.
        /// </summary>
        private void WriteExtendedCollectionTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(BaseCodeGenerator.TemplateKind.PhpExCollection);
            IDictionary<string, string> values = new Dictionary<string, string>();
            FillMetadata(values);

            values.Add(Resources2.LazyStringTable.CachedString7570(), this.GetDaoName());
            values.Add(Resources2.LazyStringTable.CachedString7571(), GetCollectionName());
            values.Add(Resources2.LazyStringTable.CachedString7576(), GetExtendedCollectionName());

            values.Add(Resources2.LazyStringTable.LoadString7557(), BuildAssignments(ColumnRole.Field, false, true));
            values.Add(Resources2.LazyStringTable.CachedString7577(), BuildKeyList(ColumnRole.Field, true, true, false));

            string content = FileHelper.ReplaceTokens(template, values, Resources2.LazyStringTable.LoadString7559());
            writer.WriteLine(content);
        }





        private void WriteExtendedTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(BaseCodeGenerator.TemplateKind.PhpExtendedDao);
            IDictionary<string, string> values = new Dictionary<string, string>();
            FillMetadata(values);

            values.Add(Resources2.LazyStringTable.CachedString7570(), GetDaoName());
            // Remove comes before Add because FillMetadata may already hold this key and
            // IDictionary.Add throws on a duplicate; Remove on a missing key just returns false,
            // so the extended name always ends up as the value.
            values.Remove(Resources2.LazyStringTable.CachedText6698());
            values.Add(Resources2.LazyStringTable.CachedText6698(), GetExtendedName());

            values.Add(Resources2.LazyStringTable.CachedString7577(), BuildKeyList(ColumnRole.Field, true, true, false));

            string content = FileHelper.ReplaceTokens(template, values, Resources2.LazyStringTable.LoadString7559());
            writer.WriteLine(content);
        }
        private string BuildFetchByPk()
        {
            // Returns fixed replacement text when the table has no primary key, whether
            // PrimaryKeys is null or empty; otherwise it fills the PhpFetchByPk template and
            // numbers the key parameters from 1.
            if ((Request.GetReporter().PrimaryKeys == null) || (Request.GetReporter().PrimaryKeys.Count == 0)) {
                return Resources2.LazyStringTable.CachedString7578();
            }
            else {
                string template = LoadTemplate(BaseCodeGenerator.TemplateKind.PhpFetchByPk);
                IDictionary<string, string> values = new Dictionary<string, string>();
                FillMetadata(values);

                values.Add(Resources2.LazyStringTable.CachedString7579(), BuildColumnList(ColumnRole.Field, false, false, false));
                values.Add(Resources2.LazyStringTable.CachedString7577(), BuildKeyList(ColumnRole.Field, true, true, false));
                int nextIndex;
                values.Add(Resources2.LazyStringTable.LoadString7544(), BuildParameterList(BaseCodeGenerator.ListLayout.Inline, Resources2.LazyStringTable.GetParameterPrefix(), 1, false, false, true, true, out nextIndex));

                return FileHelper.ReplaceTokens(template, values, Resources2.LazyStringTable.LoadString7559());
            }
        }

        /// <summary>
        /// Emits one line per persistable column showing its printed type with length, then a
        /// closing text that is appended even when no column qualifies.
        /// </summary>
        private string BuildColumnComments()
        {
            StringBuilder builder = new StringBuilder();
            foreach (DBColumn column in Request.GetReporter().Columns) {
                if (!base.IsPersistable(column)) { continue; }
                builder.Append(Resources2.LazyStringTable.CachedText6728());
                builder.Append(Resources2.LazyStringTable.GetString22());
                builder.Append(column.PrintWithLength());
                builder.Append(Resources2.LazyStringTable.GetString19());
            }
            builder.Append(Resources2.LazyStringTable.CachedString7580());
            return builder.ToString();
        }
        /// <summary>
        /// Chooses columns by layout, appends one entry per emitted column, and returns startIndex
        /// plus the number emitted through nextIndex. A separator goes before an entry only when
        /// the builder already holds text.
        /// </summary>
        protected string BuildParameterList(BaseCodeGenerator.ListLayout layout, string prefix, int startIndex, bool withSuffix, bool skipAutoIncrement, bool includeKeys, bool includeValues, out int nextIndex)
        {
            StringBuilder builder = new StringBuilder();

            int index = startIndex;
            List<DBColumn> columns;
            // Inline uses the columns that FilterPrimaryKeyColumns returns for flag true, Indented
            // keeps the non-auto-increment columns, and any other layout takes every column.
            if (layout == BaseCodeGenerator.ListLayout.Inline) {
                columns = Request.GetReporter().FilterPrimaryKeyColumns(Request.GetReporter().Columns, true);
            }
            else if (layout == BaseCodeGenerator.ListLayout.Indented) {
                columns = new List<DBColumn>();
                foreach (DBColumn candidate in Request.GetReporter().Columns) {

                    if (!candidate.IsAutoIncrement()) {
                        columns.Add(candidate);
                    }
                }
            }
            else {
                columns = Request.GetReporter().Columns;
            }
            foreach (DBColumn column in columns) {
                // An AutoInc value above zero causes a skip when skipAutoIncrement is set; this
                // filter applies on top of the layout's own filtering.
                if ((column.AutoInc > 0) & (skipAutoIncrement)) continue;

                if (!base.IsPersistable(column)) { continue; }
                if (builder.Length > 0) {
                    builder.Append(Resources2.LazyStringTable.GetString1545());
                }
                if (withSuffix) {
                    builder.Append(Resources2.LazyStringTable.CachedText6731()).Append(this.GetSuffix() + FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain));
                }
                else {
                    builder.Append(Resources2.LazyStringTable.CachedText6731()).Append(FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain));
                }
                // Only emitted columns advance the index. For example, startIndex 1 with columns
                // a, b (auto-increment) and c, with skipAutoIncrement true, emits a and c and
                // gives nextIndex 3.
                index++;
            }
            nextIndex = index;
            return builder.ToString();
        }

    }
}
