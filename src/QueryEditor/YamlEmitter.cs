/*
 * Writes a set of script files for one table after running a helper generator. BuildResult stores
 * the build context in Request and runs a unit-test generator whose files join the result. It then
 * writes the main file, the two alternate files only when they are not already on disk, and the
 * base file. Each writer loads a template, gathers token values from base and local FillMetadata
 * and from column builders, and substitutes them with FileHelper.ReplaceTokens. The builders read
 * Request and the shared IndentLevel, which WriteMainTemplate raises and lowers around groups of
 * sections and resets to 0 when done.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Connections;
using App.Core;
using App.History;
using Data.Generation;
using Resources2;

namespace QueryEditor
{
    /// <summary>
    /// Code generator that writes a set of script files for a table.
    /// </summary>
    internal class YamlEmitter : BaseCodeGenerator
    {
        protected const string TestFileNamePrefix = "Test file name prefix";
        protected const string DynamicCursorsPrompt = "Implement dynamic cursors?";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connection">The current database connection.</param>
        /// <param name="codeGenParams">Module-specific parameters.</param>
        /// <param name="runtimeParams">Parameters that apply to all modules.</param>
        public YamlEmitter(Database3 connection, ExportOptions codeGenParams, CodeGenOptions runtimeParams)
            : base(connection, codeGenParams, runtimeParams)
        {
        }

        #region Protected methods

        /// <summary>
        /// Emits one definition per persistable column, numbered only over persistable columns. The
        /// dynamic-cursor form is used when the type is neither empty-mapped nor language-mapped
        /// and Options.HasOption(2) holds. Types MapEmptyType accepts get a nested block. Any other
        /// column gets a plain form finished by AppendColumnDefinition.
        /// </summary>
        protected virtual string BuildColumnDefinitions(bool includeKeys)
        {
            // Iterate over each column of the table
            StringBuilder builder = new StringBuilder();
            // Starts at -1 so the increment below gives the first persistable column index 0.
            int index = -1;
            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                {
                    // Skip (column is not supported)
                }
                else
                {
                    // With columns A (not persistable), B and C, B gets index 0 and C gets index
                    // 1; skipped columns never consume a number.
                    index++;

                    // Uses base.BuildIndent, not the fixed string this class's own BuildIndent
                    // returns.
                    builder.Append(base.BuildIndent());
                    bool isEmptyType = MapEmptyType(column.Datatype);
                    bool isLanguageType = MapLanguageType(column.Datatype);

                    // All three conditions must hold for the dynamic form. A type accepted by
                    // either MapEmptyType or MapLanguageType always takes the else branch,
                    // whatever the option.
                    if (!isEmptyType && !isLanguageType && Options.HasOption(2))
                    {
                        builder.Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed)).Append(LazyStringTable.CachedText1771());
                        // Passing true selects the dynamic pair of entries in
                        // BuildCursorStatement. In this branch the cursor text follows the field
                        // name; in the other branch it comes first.
                        builder.Append(this.BuildCursorStatement(index, true));
                        builder.Append(this.MapSecondaryType(column.Datatype)).Append(LazyStringTable.CachedString7613());
                        // The index appears again inside the DAO type expression, tying this part
                        // to the same position as its cursor.
                        builder.Append(LazyStringTable.CachedString7614()).Append(this.MapDaoType(column.Datatype)).Append(LazyStringTable.GetString1544()).Append(index).Append(LazyStringTable.GetString1695());
                        builder.Append(LazyStringTable.TextEntry2694());
                    }
                    else
                    {
                        // Passing false selects the static cursor entries, with the same index as
                        // the rest of this column's output.
                        builder.Append(this.BuildCursorStatement(index, false));
                        builder.Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed)).Append(LazyStringTable.CachedText1771());
                        builder.Append(this.MapSecondaryType(column.Datatype)).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.CachedString7615());
                        // Only the three binary types plus DataTypeNeg99 and DataTypeNeg98, as
                        // accepted by MapEmptyType, get the nested block.
                        if (isEmptyType)
                        {
                            builder.Append(LazyStringTable.CachedText1795()).Append(LazyStringTable.GetString19());

                            // IndentLevel is raised for the nested lines and lowered again before
                            // the closing line. The two steps must stay paired because IndentLevel
                            // is shared with every later builder.
                            IndentLevel++;
                            // The same Options.DefaultLength value is written for every column
                            // that takes this branch.
                            builder.Append(base.BuildIndent()).Append(LazyStringTable.CachedString7616()).Append(Options.DefaultLength).Append(LazyStringTable.GetString21()).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());

                            // Computed once and reused by the two following lines.
                            string fieldName = this.FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed);
                            builder.Append(base.BuildIndent()).Append(LazyStringTable.CachedString7617());
                            builder.Append(LazyStringTable.CachedString7618()).Append(index);
                            builder.Append(LazyStringTable.CachedString7619());
                            builder.Append(LazyStringTable.CachedString7620());
                            builder.Append(LazyStringTable.CachedString7621()).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());

                            builder.Append(base.BuildIndent()).Append(fieldName).Append(LazyStringTable.CachedString7622()).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());

                            builder.Append(base.BuildIndent()).Append(LazyStringTable.CachedString7623()).Append(fieldName).Append(LazyStringTable.CachedString7624());
                            builder.Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());

                            IndentLevel--;
                            builder.Append(base.BuildIndent()).Append(LazyStringTable.LoadString2449()).Append(LazyStringTable.GetString19());
                        }
                        else
                        {
                            builder.Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed));
                            builder.Append(LazyStringTable.CachedText1771());
                            // Delegates the tail to the overridable AppendColumnDefinition,
                            // passing the same index.
                            AppendColumnDefinition(builder, column, index);
                            builder.Append(LazyStringTable.TextEntry2694());
                        }
                    }
                    builder.Append(LazyStringTable.GetString19());


                    // With includeKeys set, a primary-key column adds a line pairing the suffixed
                    // field name with the unsuffixed one. WriteMainTemplate passes true.
                    if (includeKeys && column.IsPartOfPk())
                    {
                        builder.Append(base.BuildIndent()).Append(GetSuffix()).Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed)).Append(LazyStringTable.CachedText1771()).Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed)).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());
                    }
                }
            }
            return builder.ToString();
        }


        /// <summary>
        /// Hook for the plain branch of BuildColumnDefinitions: writes the DAO type mapped from the
        /// column's datatype, with the column's index between two entries. Overriding it changes
        /// only that branch.
        /// </summary>
        protected virtual void AppendColumnDefinition(StringBuilder builder, global::WinSQL.Logic.DBColumn column, int index)
        {
            builder.Append(LazyStringTable.CachedString7614()).Append(this.MapDaoType(column.Datatype)).Append(LazyStringTable.GetString1544()).Append(index).Append(LazyStringTable.GetString1695());
        }

        /// <summary>
        /// Creates the file or files that will contain the generated code.
        /// </summary>
        /// <param name="context">The build context.</param>
        /// <returns>The result of the operation.</returns>
        protected override GenerationResult BuildResult(BuildContext context)
        {
            // Set first, because the helper generator, every path method and every template writer
            // read Request.
            Request = context;
            IndentText = Request.Compress ? Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) : Request.GetReporter().TableName;


            GenerationResult result = new GenerationResult();

            // The helper runs before any of this generator's files. That makes its file name
            // available to WriteMainTemplate and puts its files first in the result.
            BaseCodeGenerator generator = this.CreateAndRunGenerator(result);
            WriteMainScript(result, generator);
            // The two alternate files are written only when missing. An existing one is kept and
            // not listed, while the main and base files are written on every run.
            WriteIfMissingDropScript(result);
            WriteBaseScript(result);
            this.WriteIfMissingCreateScript(result);

            // Set only after the helper run and all four writes have returned; if one throws, no
            // result is returned.
            result.IsComplete = true;

            return result;
        }


        /// <summary>
        /// Writes the main script file.
        /// </summary>
        protected virtual void WriteMainScript(GenerationResult result, BaseCodeGenerator generator)
        {
            // The path is built from BuildTransactionBegin, which yields the same name as
            // GetFileName.
            string path = GetBaseScriptPath();

            var writer = new TextFileWriter(path, false);
            WriteMainTemplate(writer, generator);
            writer.Close();

            result.GeneratedFiles.Add(path);
        }


        /// <summary>
        /// Writes the base script file.
        /// </summary>
        protected virtual void WriteBaseScript(GenerationResult result)
        {
            // BuildRollbackStatements returns the full path here: the output directory, then the
            // base name plus the suffix setting, then the extension entry.
            string path = this.BuildRollbackStatements();

            var writer = new TextFileWriter(path, false);
            WriteProcedureTemplate(writer);
            writer.Close();

            result.GeneratedFiles.Add(path);
        }


        /// <summary>
        /// Writes the alternate suffixed script file if it does not exist yet.
        /// </summary>
        protected virtual void WriteIfMissingCreateScript(GenerationResult result)
        {
            string path = this.GetAltSuffixedScriptPath();
            // An existing file is left as it is and is not added to result.GeneratedFiles.
            if (File.Exists(path))
            {
                // Now we generate this once and for all
                return;
            }

            var writer = new TextFileWriter(path, false);
            WriteFunctionTemplate(writer);
            writer.Close();

            result.GeneratedFiles.Add(path);
        }


        /// <summary>
        /// Writes the alternate script file if it does not exist yet.
        /// </summary>
        protected virtual void WriteIfMissingDropScript(GenerationResult result)
        {
            string path = this.GetAltScriptPath();
            // Same write-once rule as the suffixed alternate file: the step is skipped entirely
            // when the file is present.
            if (File.Exists(path))
            {
                // Now we generate this once and for all
                return;
            }

            var writer = new TextFileWriter(path, false);
            WriteTriggerTemplate(writer);
            writer.Close();

            result.GeneratedFiles.Add(path);
        }


        /// <summary>
        /// Creates the helper generator and runs it.
        /// </summary>
        /// <param name="result">The result that receives the generated files.</param>
        protected virtual BaseCodeGenerator CreateAndRunGenerator(GenerationResult result)
        {
            // The helper is created for TemplateKind.UnitTest with this generator's Dialect,
            // Config and Options, and runs with the same Request.
            BaseCodeGenerator generator = EmitterFactory.Create(global::App.History.TemplateKind.UnitTest, Dialect, Config, Options);
            GenerationResult generated = generator.Generate(Request);
            // The helper's files are appended to this result before any path of this generator's
            // own.
            result.GeneratedFiles.AddRange(generated.GeneratedFiles);
            return generator;
        }

        /// <summary>
        /// Returns the base file name.
        /// </summary>
        internal override string GetFileName()
        {
            // Looks up the first key from ReadSortedList, which is a different prefix key from the
            // one the JSON and XML emitters use.
            return Request.LookupVariable(LazyStringTable.TextEntry2623()) + Request.GetReporter().TableName;
        }

        protected virtual string BuildIndent()
        {
            // A fixed indent unit appended after base.BuildIndent for deeper lines in
            // BuildIdentityClause and BuildColumnSection; it does not read IndentLevel.
            return LazyStringTable.CachedString7625();
        }

        /// <summary>
        /// Returns the name of the main file without extension.
        /// </summary>
        protected virtual string BuildTransactionBegin()
        {
            // Same computation as GetFileName; changing only one of the two would separate the
            // main file's name from the name reported by GetFileName.
            return Request.LookupVariable(LazyStringTable.TextEntry2623()) + Request.GetReporter().TableName;
        }


        /// <summary>
        /// Returns the name of the base file without extension.
        /// </summary>
        protected virtual string BuildCommitStatements()
        {
            // For example, base name POrders with a suffix setting S gives POrdersS.
            return GetFileName() + Request.LookupVariable(LazyStringTable.TextEntry2625());
        }


        /// <summary>
        /// Returns the full path of the base file.
        /// </summary>
        protected virtual string BuildRollbackStatements()
        {
            return System.IO.Path.Combine(Request.ResolveOutputDirectory(), BuildCommitStatements() + LazyStringTable.CachedString7626());
        }


        /// <summary>
        /// The index is embedded between two entries, and the dynamic flag picks which pair. With
        /// index 2 and dynamic false, the result is the first static entry, then 2, then the second
        /// static entry.
        /// </summary>
        protected virtual string BuildCursorStatement(int index, bool dynamic)
        {
            if (dynamic)
            {
                return LazyStringTable.CachedString7627() + index.ToString() + LazyStringTable.CachedString7628();
            }

            return LazyStringTable.CachedString7629() + index.ToString() + LazyStringTable.CachedString7630();
        }


        /// <summary>
        /// Returns the alternate file name without extension.
        /// </summary>
        protected virtual string GetAltBaseName()
        {
            // Alternate prefix setting plus table name; both write-once files are named from it.
            return Request.LookupVariable(LazyStringTable.TextEntry2624()) + Request.GetReporter().TableName;
        }


        /// <summary>
        /// Returns the alternate suffixed file name without path or extension.
        /// </summary>
        protected virtual string GetAltSuffixedName()
        {
            // The alternate name plus the same suffix setting BuildCommitStatements appends.
            return this.GetAltBaseName() + Request.LookupVariable(LazyStringTable.TextEntry2625());
        }


        /// <summary>
        /// Returns the full path of the alternate file.
        /// </summary>
        protected virtual string GetAltScriptPath()
        {
            return System.IO.Path.Combine(Request.ResolveOutputDirectory(), this.GetAltBaseName() + LazyStringTable.CachedString7626());
        }


        /// <summary>
        /// Returns the full path of the alternate suffixed file.
        /// </summary>
        protected virtual string GetAltSuffixedScriptPath()
        {
            // Shares directory and extension with GetAltScriptPath and differs only by the suffix
            // setting.
            return System.IO.Path.Combine(Request.ResolveOutputDirectory(), this.GetAltSuffixedName() + LazyStringTable.CachedString7626());
        }


        /// <summary>
        /// Returns the full path of the main file.
        /// </summary>
        protected virtual string GetBaseScriptPath()
        {
            return System.IO.Path.Combine(Request.ResolveOutputDirectory(), this.BuildTransactionBegin() + LazyStringTable.CachedString7626());
        }


        protected virtual string BuildColumnIdentifier(global::WinSQL.Logic.DBColumn column, NameQuoting quoting)
        {
            string fieldName = FormatFieldName(ColumnRole.Property, column.ColumnName, quoting);
            // Field name, a fixed entry and the secondary type entry; BuildColumnSection uses the
            // result as each column's identifier.
            return fieldName + LazyStringTable.CachedString7631() + this.MapSecondaryType(column.Datatype);
        }

        protected virtual string MapSecondaryType(int typeInt)
        {
            // Only this one datatype code gets the first entry; every other code, including
            // unrecognised ones, gets the second.
            if (typeInt == 123456789)
            {
                return LazyStringTable.GetString8();
            }

            return LazyStringTable.CachedText1767();
        }

        protected override string GetSuffix()
        {
            // Prepended to key field names by BuildColumnDefinitions and BuildPrimaryKeyClauses,
            // and by BuildColumnSection when withSuffix is set.
            return LazyStringTable.CachedString7632();
        }

        /// <summary>
        /// Returns the settings of this generator with their default values.
        /// </summary>
        public override SortedList<string, string> ReadSortedList(string key)
        {
            // Seven defaults: three prefix keys, two further keys, Banner, and the suffix key that
            // BuildCommitStatements and GetAltSuffixedName look up. SortedList keeps them ordered
            // by key.
            var settings = new SortedList<string, string>(3)
            {
                { LazyStringTable.TextEntry2623(), LazyStringTable.CachedString5050() },
                { LazyStringTable.TextEntry2624(), LazyStringTable.CachedString5047() },
                { LazyStringTable.TextEntry2622(), LazyStringTable.CachedString5048() },
                { LazyStringTable.LoadString7534(), LazyStringTable.GetCachedString1326() },
                { Banner, LazyStringTable.GetString1487() },
                { LazyStringTable.TextEntry2625(), LazyStringTable.CachedString5049() },
                { LazyStringTable.LoadString7535(), LazyStringTable.GetString849() }
            };
            return settings;
        }


        protected override string GetStatementSeparator()
        {
            return LazyStringTable.CachedString7633();
        }


        protected virtual bool MapEmptyType(int type)
        {
            // The int is cast to OdbcApi.DataType, so a code with no named member matches none of
            // the five values and yields false.
            OdbcApi.DataType dataType;
            var value = (OdbcApi.DataType)type;
            dataType = value;
            if (dataType == OdbcApi.DataType.DataTypeNeg99 ||
                dataType == OdbcApi.DataType.DataTypeNeg98 ||
                dataType == OdbcApi.DataType.SQL_LONGVARBINARY ||
                dataType == OdbcApi.DataType.SQL_VARBINARY ||
                dataType == OdbcApi.DataType.SQL_BINARY)
            {
                return true;
            }

            return false;
        }


        protected virtual bool MapLanguageType(int type)
        {
            OdbcApi.DataType dataType;
            var value = (OdbcApi.DataType)type;
            dataType = value;
            // Covers bit, integer, decimal, floating-point and date/time codes plus
            // DataTypeNeg154. Columns of these types never take the dynamic-cursor form in
            // BuildColumnDefinitions.
            if (dataType == OdbcApi.DataType.DataTypeNeg154 ||
                dataType == OdbcApi.DataType.SQL_BIT ||
                dataType == OdbcApi.DataType.SQL_TINYINT ||
                dataType == OdbcApi.DataType.SQL_BIGINT ||
                dataType == OdbcApi.DataType.SQL_NUMERIC ||
                dataType == OdbcApi.DataType.SQL_DECIMAL ||
                dataType == OdbcApi.DataType.SQL_INTEGER ||
                dataType == OdbcApi.DataType.SQL_SMALLINT ||
                dataType == OdbcApi.DataType.SQL_FLOAT ||
                dataType == OdbcApi.DataType.SQL_REAL ||
                dataType == OdbcApi.DataType.SQL_DOUBLE ||
                dataType == OdbcApi.DataType.SQL_DATE ||
                dataType == OdbcApi.DataType.SQL_TIME ||
                dataType == OdbcApi.DataType.SQL_TIMESTAMP ||
                dataType == OdbcApi.DataType.SQL_TYPE_DATE ||
                dataType == OdbcApi.DataType.SQL_TYPE_TIME ||
                dataType == OdbcApi.DataType.SQL_TYPE_TIMESTAMP)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Filter for user defined datatypes which we do not support.
        /// </summary>
        protected override bool IsColumnSupported(global::WinSQL.Logic.DBColumn column)
        {
            // Case-insensitive ordinal match against one datatype name; any other name is
            // accepted.
            if (column.DatatypeName.Equals(LazyStringTable.CachedString7634(), System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }


        protected virtual string BuildPrimaryKeyClauses()
        {
            StringBuilder builder = new StringBuilder();

            // A null key list yields one fixed entry, while an empty list falls through to an
            // empty builder.
            if (Request.GetReporter().PrimaryKeys == null)
            {
                return LazyStringTable.GetString8();
            }

            foreach (global::WinSQL.Logic.PkField field in Request.GetReporter().PrimaryKeys)
            {
                // One clause per key field: the suffixed prefixed name, a fixed entry, the
                // unsuffixed prefixed name and a closing entry, with no line break added between
                // clauses.
                builder.Append(base.BuildIndent()).Append(GetSuffix()).Append(FormatFieldName(ColumnRole.Property, field.FieldName, NameQuoting.Prefixed)).Append(LazyStringTable.CachedText1771()).Append(FormatFieldName(ColumnRole.Property, field.FieldName, NameQuoting.Prefixed)).Append(LazyStringTable.TextEntry2694());
            }

            return builder.ToString();
        }


        /// <summary>
        /// Adds the class settings to the user data dictionary.
        /// </summary>
        protected virtual void FillMetadata(IDictionary<string, string> values)
        {
            // Adds four fixed pairs. Callers run base.FillMetadata first, and Dictionary.Add
            // throws if any of these keys is already present.
            values.Add(LazyStringTable.CachedString7635(), LazyStringTable.CachedString7636());
            values.Add(LazyStringTable.CachedString7637(), LazyStringTable.CachedString7638());
            values.Add(LazyStringTable.CachedString7639(), LazyStringTable.CachedString7640());
            values.Add(LazyStringTable.CachedString7641(), LazyStringTable.CachedString7642());
        }


        /// <summary>
        /// With includeAutoIncrement false, auto-increment columns are dropped before the
        /// persistability check. Each remaining column gives one line pairing its prefixed and
        /// plain names.
        /// </summary>
        protected virtual string BuildInsertColumnList(bool includeAutoIncrement)
        {
            StringBuilder builder = new StringBuilder();
            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (!includeAutoIncrement)
                {
                    if (column.IsAutoIncrement())
                    {
                        continue;
                    }
                }
                if (!IsPersistable(column))
                {
                    continue;
                }

                builder.Append(base.BuildIndent());
                builder.Append(LazyStringTable.CachedString7595()).Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed)).Append(LazyStringTable.CachedText1771()).Append(FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Plain)).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());
            }
            return builder.ToString();
        }


        protected virtual bool GetGeneratorTag()
        {
            // Passed to BuildCountClause in WriteMainTemplate; overriding it changes that clause.
            return true;
        }


        /// <summary>
        /// Generates the contents of the main script file.
        /// </summary>
        protected virtual void WriteMainTemplate(TextFileWriter writer, BaseCodeGenerator generator)
        {
            string template = LoadTemplate(TemplateKind.CsDao);

            IDictionary<string, string> values = new Dictionary<string, string>();

            // Base metadata comes first and this.FillMetadata follows later; any key repeated
            // between them makes Add throw.
            base.FillMetadata(values);
            string summary = this.BuildColumnSummary(LazyStringTable.GetString8());
            string header = this.FormatListWithHeader(true, summary, false, LazyStringTable.GetString8());

            values.Add(LazyStringTable.CachedString7596(), header);


            // Needs the generator already run by CreateAndRunGenerator, so WriteMainScript must be
            // handed that instance.
            values.Add(LazyStringTable.LoadString7539(), generator.GetFileName());
            this.FillMetadata(values);


            // IndentLevel is set outright to 2, so sections start from a known depth whatever
            // earlier calls left. The level is 3 for the next group and for the later group, 2 in
            // between, and reset to 0 at the end.
            IndentLevel = 2;

            values.Add(LazyStringTable.LoadString7542(), LazyStringTable.GetString8());
            values.Add(LazyStringTable.LoadString7543(), LazyStringTable.GetString8());
            IndentLevel++;
            // Inline layout starting at 1 with prefixed names; the next call differs only by
            // requesting plain names.
            values.Add(LazyStringTable.LoadString7544(), this.BuildColumnSection(ListLayout.Inline, 1, false, false, false, out _));
            values.Add(LazyStringTable.CachedString7643(), this.BuildColumnSection(ListLayout.Inline, 1, true, false, false, out _));
            values.Add(LazyStringTable.LoadString7545(), BuildKeyTemplate());
            values.Add(LazyStringTable.LoadString7546(), this.BuildColumnDefinitions(true));
            IndentLevel--;


            values.Add(LazyStringTable.LoadString7547(), base.BuildTransactionBegin());
            values.Add(LazyStringTable.GetString626(), BuildColumnNames(LazyStringTable.GetString1545(), false, false));

            values.Add(LazyStringTable.LoadString7548(), base.BuildWhereClause(false, 1));
            values.Add(LazyStringTable.LoadString7549(), BuildColumnNames(LazyStringTable.GetString1545(), false, true));
            values.Add(LazyStringTable.LoadString7550(), this.BuildCountClause(false, this.GetGeneratorTag(), 1));
            int placeholderCount;
            // placeholderCount receives the count reported by BuildPlaceholderList.
            values.Add(LazyStringTable.LoadString7551(), this.BuildPlaceholderList(false, false, true, out placeholderCount));


            // The pre-increment passes the following number: if placeholderCount comes back as 3,
            // BuildWhereClause receives 4 and the variable keeps 4.
            values.Add(LazyStringTable.LoadString7552(), base.BuildWhereClause(false, ++placeholderCount));

            IndentLevel++;
            int sectionCount;
            // Multiline layout from 1 with auto-increment columns skipped. sectionCount returns
            // the index after the last emitted column and seeds the final section.
            values.Add(LazyStringTable.LoadString7555(), this.BuildColumnSection(ListLayout.Multiline, 1, false, false, true, out sectionCount));
            values.Add(LazyStringTable.LoadString7553(), BuildIdentityClause());
            values.Add(LazyStringTable.LoadString7554(), BuildPrimaryKeyClauses());
            values.Add(LazyStringTable.GetString318(), base.BuildCommitStatements());
            values.Add(LazyStringTable.GetCachedString1089(), base.BuildRollbackStatements());
            values.Add(LazyStringTable.LoadString7557(), this.BuildAssignments(ColumnRole.Property, false, true));
            values.Add(LazyStringTable.LoadString7558(), BuildInsertColumnList(false));
            int lastIndex;
            // Continues numbering from sectionCount: if the earlier section emitted four columns
            // starting at 1, sectionCount is 5 and this section starts at 5.
            values.Add(LazyStringTable.LoadString7556(), this.BuildColumnSection(ListLayout.Inline, sectionCount, false, false, false, out lastIndex));
            IndentLevel--;


            // Generate the file
            string content = FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());
            writer.WriteLine(content);
            // Resets the shared level so later writers and builders start from 0.
            IndentLevel = 0;

        }


        protected virtual string BuildIdentityClause()
        {
            StringBuilder builder = new StringBuilder(512);

            // Invoked before scanning the columns for an auto-increment flag.
            Request.GetReporter().MarkColumnFlags();
            builder.Append(LazyStringTable.GetString19());

            // Only the first auto-increment column counts; with none, the result holds just the
            // leading entry.
            global::WinSQL.Logic.DBColumn identityColumn = null;
            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (column.IsAutoIncrement())
                {
                    identityColumn = column;
                    break;
                }
            }

            if (identityColumn != null)
            {
                builder.Append(LazyStringTable.GetString19());
                // Uses the raw column name, while the next line passes the name through
                // QuoteIdentifier together with the qualified table name.
                builder.Append(base.BuildIndent() + LazyStringTable.CachedString7560() + identityColumn.ColumnName).Append(LazyStringTable.GetString19());

                builder.Append(base.BuildIndent() + LazyStringTable.CachedString7644() + QuoteIdentifier(identityColumn.ColumnName) + LazyStringTable.CachedString7600() + Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.CachedString7563()).Append(LazyStringTable.GetString19());

                // Combining base.BuildIndent with this class's fixed BuildIndent indents these
                // lines one unit deeper.
                builder.Append(base.BuildIndent() + BuildIndent() + LazyStringTable.CachedString7645()).Append(LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + BuildIndent() + LazyStringTable.CachedString7646()).Append(LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + LazyStringTable.CachedString7647() + BuildIndent() + LazyStringTable.CachedString7648()).Append(LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + LazyStringTable.CachedString7649()).Append(LazyStringTable.GetString19());

                // Writes the prefixed field name, followed by the DAO type mapped from the
                // identity column's datatype.
                builder.Append(base.BuildIndent()).Append(LazyStringTable.LoadString2329()).Append(FormatFieldName(ColumnRole.Property, identityColumn.ColumnName, NameQuoting.Prefixed));
                builder.Append(LazyStringTable.CachedString7650()).Append(this.MapDaoType(identityColumn.Datatype)).Append(LazyStringTable.CachedString7651()).Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());

                builder.Append(base.BuildIndent() + LazyStringTable.LoadString2449()).Append(LazyStringTable.GetString19());

                builder.Append(LazyStringTable.GetString19());
                builder.Append(LazyStringTable.GetString19());
                builder.Append(base.BuildIndent() + LazyStringTable.CachedString7652()).Append(LazyStringTable.GetString19());
            }

            return builder.ToString();
        }


        /// <summary>
        /// Generates the contents of the base script file.
        /// </summary>
        protected virtual void WriteProcedureTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(TemplateKind.CsDaoCollection);

            IDictionary<string, string> values = new Dictionary<string, string>();
            base.FillMetadata(values);
            // Base metadata first, then the local pairs; the Add calls below must not reuse any of
            // those keys.
            this.FillMetadata(values);

            // The main, base and alternate file names go into the values alongside one fixed
            // entry.
            values.Add(LazyStringTable.CachedString7570(), BuildTransactionBegin());
            values.Add(LazyStringTable.CachedString7571(), BuildCommitStatements());
            values.Add(LazyStringTable.CachedString7572(), GetAltBaseName());
            values.Add(LazyStringTable.CachedString7573(), LazyStringTable.CachedString7653());


            values.Add(LazyStringTable.GetString626(), BuildColumnNames(LazyStringTable.GetString1545(), false, false));

            // The two assignment lists differ only in the last flag passed to BuildAssignments.
            values.Add(LazyStringTable.LoadString7557(), this.BuildAssignments(ColumnRole.Property, false, true));
            values.Add(LazyStringTable.CachedString7575(), this.BuildAssignments(ColumnRole.Property, false, false));


            // Generate the file
            string content = FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());
            writer.WriteLine(content);
        }


        /// <summary>
        /// Generates the contents of the alternate suffixed file.
        /// </summary>
        protected virtual void WriteFunctionTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(TemplateKind.CsExtendedCollection);

            IDictionary<string, string> values = new Dictionary<string, string>();
            base.FillMetadata(values);
            this.FillMetadata(values);

            values.Add(LazyStringTable.CachedString7570(), BuildTransactionBegin());
            values.Add(LazyStringTable.CachedString7571(), BuildCommitStatements());
            values.Add(LazyStringTable.CachedString7576(), GetAltSuffixedName());


            // Uses ColumnRole.Field, where the base file's assignments use ColumnRole.Property.
            values.Add(LazyStringTable.LoadString7557(), this.BuildAssignments(ColumnRole.Field, false, true));
            values.Add(LazyStringTable.CachedString7577(), this.BuildKeyList(ColumnRole.Field, true, true, false));


            // Generate the file
            string content = FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());
            writer.WriteLine(content);
        }

        /// <summary>
        /// Generates the contents of the alternate file.
        /// </summary>
        protected virtual void WriteTriggerTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(TemplateKind.CsExtendedDao);

            IDictionary<string, string> values = new Dictionary<string, string>();
            base.FillMetadata(values);
            this.FillMetadata(values);

            values.Add(LazyStringTable.CachedString7570(), BuildTransactionBegin());
            // Removed first because one of the FillMetadata calls may already hold this key, and
            // Dictionary.Add would throw; Remove on an absent key just returns false.
            values.Remove(LazyStringTable.CachedText6698());
            values.Add(LazyStringTable.CachedText6698(), GetAltBaseName());
            values.Add(LazyStringTable.CachedString7577(), this.BuildKeyList(ColumnRole.Field, true, true, false));


            // Generate the file
            string content = FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());
            writer.WriteLine(content);
        }


        /// <summary>
        /// Returns a string containing the generated code for the primary key.
        /// </summary>
        protected virtual string BuildKeyTemplate()
        {
            // A null or empty key list returns a fixed entry instead of filling the CsFetchByPk
            // template, so keyless tables still supply this token.
            if (Request.GetReporter().PrimaryKeys == null || Request.GetReporter().PrimaryKeys.Count == 0)
            {
                return LazyStringTable.CachedString7578();
            }

            string template = LoadTemplate(TemplateKind.CsFetchByPk);
            IDictionary<string, string> values = new Dictionary<string, string>();

            base.FillMetadata(values);
            // The key list is built twice under different tokens: once with every flag false, once
            // with the first two true.
            values.Add(LazyStringTable.CachedString7579(), BuildKeyList(ColumnRole.Property, false, false, false));
            values.Add(LazyStringTable.CachedString7577(), this.BuildKeyList(ColumnRole.Property, true, true, false));

            // The nested template's column section is Inline from 1, matching the one in
            // WriteMainTemplate.
            values.Add(LazyStringTable.LoadString7544(), this.BuildColumnSection(ListLayout.Inline, 1, false, false, false, out var _));
            return FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());
        }


        /// <summary>
        /// Populates a string with the generated parameters for the requested columns.
        /// </summary>
        protected virtual string BuildColumnSection(ListLayout layout, int startIndex, bool plainNames, bool withSuffix, bool skipAutoIncrement, out int nextIndex)
        {
            StringBuilder builder = new StringBuilder();
            // index starts at startIndex and grows only for emitted columns. nextIndex returns the
            // value after the last one, so startIndex 1 with three emitted columns gives 4.
            int index = startIndex;

            List<global::WinSQL.Logic.DBColumn> columns;
            
            // Inline takes the reporter's FilterPrimaryKeyColumns(Columns, true) result, Indented
            // keeps the non-auto-increment columns, and any other layout, Multiline included, uses
            // all columns.
            if (layout == ListLayout.Inline)
            {
                columns = Request.GetReporter().FilterPrimaryKeyColumns(Request.GetReporter().Columns, true);
            }
            else if (layout == ListLayout.Indented)
            {
                columns = new List<global::WinSQL.Logic.DBColumn>();
                foreach (WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
                {
                    if (!column.IsAutoIncrement()) columns.Add(column);
                }
            }
            else
            {
                columns = Request.GetReporter().Columns;
            }

            var quoting = NameQuoting.Prefixed;
            if (plainNames)
            {
                quoting = NameQuoting.Plain;
            }

            // Iterate over each column of the table and build the parameters
            foreach (global::WinSQL.Logic.DBColumn column in columns)
            {
                // With skipAutoIncrement set, a column whose AutoInc is above 0 is skipped before
                // the persistability check.
                if (column.AutoInc > 0 & skipAutoIncrement)
                {
                    continue;
                }
                if (!IsPersistable(column))
                {
                    continue;
                }

                builder.Append(base.BuildIndent() + LazyStringTable.CachedString7608() + this.BuildColumnIdentifier(column, quoting) + LazyStringTable.CachedText1784());
                // The same index appears in both type lines, each mapped through MapPrimaryType,
                // so a column's positions match its number.
                builder.Append(this.BuildIndent()).Append(LazyStringTable.CachedString7654()).Append(index).Append(LazyStringTable.CachedString7655());
                builder.Append(this.MapPrimaryType(column.Datatype)).Append(LazyStringTable.CachedString7656());
                builder.Append(this.BuildIndent()).Append(LazyStringTable.CachedString7654()).Append(index).Append(LazyStringTable.CachedString7655());
                builder.Append(this.MapPrimaryType(column.Datatype)).Append(LazyStringTable.CachedString7657());

                // withSuffix puts GetSuffix before the field name, and the name's quoting follows
                // plainNames.
                if (withSuffix)
                {
                    builder.Append(GetSuffix());
                }
                builder.Append(FormatFieldName(ColumnRole.Property, column.ColumnName, quoting));
                builder.Append(LazyStringTable.TextEntry2694()).Append(LazyStringTable.GetString19());

                index++;
            }

            nextIndex = index;
            return builder.ToString();
        }


        protected virtual string MapPrimaryType(int type)
        {
            // Delegates to MapFetchType; overriding it changes only the types written by
            // BuildColumnSection.
            return MapFetchType(type);
        }

        #endregion
    }
}
