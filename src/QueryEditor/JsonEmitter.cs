/*
 * Writes one generated file for the table held by the current build context. BuildResult stores
 * the context in Request and sets IndentText. SaveFile then derives the output path, has
 * WriteDefinitionTemplate fill the CsVo template, and records the path in the result. The template
 * values come from the base metadata, a formatted column-definition list, and three per-column
 * sections built by BuildFieldSection, BuildGetterSection and BuildSetterSection. All of these
 * read Request, so they depend on BuildResult having run first. Each section skips columns that
 * IsPersistable rejects, and IsColumnSupported rejects columns whose datatype name matches one
 * string-table entry.
 */
using System.Collections.Generic;
using System.Text;
using App.Connections;
using App.Core;
using App.History;
using Data.Generation;
using Resources2;

namespace QueryEditor
{
    /// <summary>
    /// Overrides the base generator's result, file-name, settings, suffix and column-support hooks.
    /// Within this class, the private section builders are reached only through
    /// WriteDefinitionTemplate.
    /// </summary>
    internal class JsonEmitter : BaseCodeGenerator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public JsonEmitter(Database3 connection, ExportOptions codeGenParams, CodeGenOptions runtimeParams)
            : base(connection, codeGenParams, runtimeParams)
        {
        }

        #region Protected methods

        /// <summary>
        /// Creates the file or files that will contain the generated code.
        /// </summary>
        protected override GenerationResult BuildResult(BuildContext context)
        {
            // Assigned before anything else because GetOutputPath, GetBaseName and every section
            // builder read Request. Calling them earlier would use whatever context was stored
            // before.
            Request = context;
            // With Request.Compress set, IndentText becomes the reporter's quoted qualified name;
            // otherwise it is the bare table name.
            IndentText = Request.Compress ? Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) : Request.GetReporter().TableName;


            // The result starts with no files; SaveFile adds exactly one path and marks the result
            // complete.
            GenerationResult result = new GenerationResult();
            SaveFile(result);

            return result;
        }


        /// <summary>
        /// Saves the generated file.
        /// </summary>
        private void SaveFile(GenerationResult result)
        {
            string path = GetOutputPath();

            // The whole file is written in one pass and closed before its path is recorded, so the
            // result lists the file only after WriteDefinitionTemplate has returned.
            TextFileWriter writer = new TextFileWriter(path, false);
            WriteDefinitionTemplate(writer);
            writer.Close();

            result.GeneratedFiles.Add(path);
            result.IsComplete = true;
        }


        /// <summary>
        /// Returns the base file name.
        /// </summary>
        internal override string GetFileName()
        {
            // This is the same name GetOutputPath builds on, without the directory or extension.
            return GetBaseName();
        }


        private string GetOutputPath()
        {
            // Joins the resolved output directory with the base name plus an extension entry. For
            // example, a prefix setting of P and a table named Orders give POrders followed by
            // that extension.
            return System.IO.Path.Combine(Request.ResolveOutputDirectory(), GetBaseName() + LazyStringTable.CachedString7626());
        }


        /// <summary>
        /// Returns the settings of this generator with their default values.
        /// </summary>
        public override SortedList<string, string> ReadSortedList(string key)
        {
            // Default settings: the prefix key that GetBaseName looks up, the Banner key and one
            // more setting key, each paired with its default string. SortedList orders entries by
            // key, so enumeration follows the keys rather than this listing.
            var settings = new SortedList<string, string>(3)
            {
                { LazyStringTable.TextEntry2622(), LazyStringTable.CachedString7658() },
                { Banner, LazyStringTable.GetString1487() },
                { LazyStringTable.TextEntry2625(), LazyStringTable.CachedString5049() }
            };
            return settings;
        }

        protected override string GetSuffix()
        {
            // BuildFieldSection puts this string in front of a key column's prefixed field name to
            // name the extra field it adds for that column.
            return LazyStringTable.CachedString7632();
        }

        private string GetBaseName()
        {
            // Resolves the prefix setting through Request.LookupVariable and appends the table
            // name, so tables sharing a prefix still get distinct names.
            return Request.LookupVariable(LazyStringTable.TextEntry2622()) + Request.GetReporter().TableName;
        }


        /// <summary>
        /// Filter for user defined datatypes which we do not support.
        /// </summary>
        protected override bool IsColumnSupported(global::WinSQL.Logic.DBColumn column)
        {
            // OrdinalIgnoreCase makes the match independent of letter case. A matching column
            // returns false, and every other datatype name is accepted.
            if (column.DatatypeName.Equals(LazyStringTable.CachedString7634(), System.StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Virtual, so a derived generator can swap the template or the token values while keeping
        /// SaveFile unchanged.
        /// </summary>
        protected virtual void WriteDefinitionTemplate(TextFileWriter writer)
        {
            string template = LoadTemplate(TemplateKind.CsVo);
            IDictionary<string, string> values = new Dictionary<string, string>();

            FillMetadata(values);
            // The base column-definition text is wrapped by FormatList before it becomes a token
            // value.
            string definitions = this.BuildColumnDefinitions(LazyStringTable.GetString8());
            string list = this.FormatList(true, definitions, LazyStringTable.GetString8());
            // Dictionary.Add throws on a duplicate key, so none of these keys may also be added by
            // FillMetadata.
            values.Add(LazyStringTable.CachedString7659(), list);
            values.Add(LazyStringTable.CachedString7660(), this.BuildFieldSection(true));
            values.Add(LazyStringTable.CachedString7661(), this.BuildGetterSection());
            values.Add(LazyStringTable.CachedString7662(), this.BuildSetterSection());
            string content = FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());

            writer.WriteLine(content);
        }

        private string BuildGetterSection()
        {
            // One indent string prefixes each emitted block and is passed to FormatListWithHeader,
            // so header and body line up.
            string indent = LazyStringTable.LoadString2329();

            var builder = new StringBuilder();

            // Columns are visited in the reporter's order, so getters follow column order;
            // rejected columns leave nothing in the output.
            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                {
                    continue;
                }

                // The header combines a fixed entry, the qualified table name and the column name,
                // placed between two further entries.
                string header = LazyStringTable.CachedString7663() + Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.GetString1544() + column.ColumnName + LazyStringTable.GetString1695();
                header = this.FormatListWithHeader(true, header, true, indent);
                builder.Append(indent).Append(header).Append(LazyStringTable.GetString19());

                // The body is built from the property type and the bracketed name, then the
                // prefixed field name, each wrapped in fixed entries and indents.
                string body = indent + LazyStringTable.CachedString7664() + GetColumnType(ColumnRole.Property, column) + LazyStringTable.CachedString7665() + FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Bracketed) + LazyStringTable.CachedString7666() + indent;
                body += indent + LazyStringTable.CachedString7667() + FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.CachedString7668() + indent + LazyStringTable.LoadString2449();
                builder.Append(body).Append(LazyStringTable.GetString19());
                // The entry appended twice after each block separates consecutive column blocks.
                builder.Append(LazyStringTable.GetString19());
            }

            return builder.ToString();
        }


        /// <summary>
        /// When includeKeys is true, each primary-key column yields a second field block whose name
        /// has GetSuffix in front of the prefixed name. WriteDefinitionTemplate always passes true.
        /// </summary>
        private string BuildFieldSection(bool includeKeys)
        {
            string indent = LazyStringTable.LoadString2329();

            var builder = new StringBuilder();

            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                {
                    continue;
                }

                string header = LazyStringTable.CachedString7669() + Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.GetString1544() + column.ColumnName + LazyStringTable.GetString1695();
                // Unlike the getter header, this one is wrapped in two more entries and run
                // through FormatList rather than FormatListWithHeader.
                header = LazyStringTable.CachedString7670() + header + LazyStringTable.CachedString7671();
                header = this.FormatList(true, header, indent);
                builder.Append(header).Append(LazyStringTable.GetString19());

                string body = indent + LazyStringTable.CachedString7672() + GetColumnType(ColumnRole.Property, column) + LazyStringTable.GetString22() + FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.TextEntry2694();
                builder.Append(body).Append(LazyStringTable.GetString19());
                builder.Append(LazyStringTable.GetString19());

                // For a key column Id, the section holds two field blocks: the ordinary one and
                // one whose name starts with the suffix string. A non-key column gets only the
                // first block.
                if (includeKeys && column.IsPartOfPk())
                {
                    header = LazyStringTable.CachedString7673();
                    header = this.FormatList(true, header, indent);
                    builder.Append(indent).Append(header).Append(LazyStringTable.GetString19());

                    body = indent + LazyStringTable.CachedString7672() + GetColumnType(ColumnRole.Property, column) + LazyStringTable.GetString22() + GetSuffix() + FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.TextEntry2694();
                    builder.Append(body).Append(LazyStringTable.GetString19());
                    builder.Append(LazyStringTable.GetString19());
                }
            }

            return builder.ToString();
        }


        /// <summary>
        /// Uses the same header wrapping as the field section. The body takes the bracketed name
        /// and the type first, then refers to the prefixed field name.
        /// </summary>
        private string BuildSetterSection()
        {
            string indent = LazyStringTable.LoadString2329();

            var builder = new StringBuilder();

            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                {
                    continue;
                }

                string header = LazyStringTable.CachedString7674() + Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.GetString1544() + column.ColumnName + LazyStringTable.GetString1695();
                header = LazyStringTable.CachedString7670() + header + LazyStringTable.CachedString7671();
                header = this.FormatList(true, header, indent);
                builder.Append(header).Append(LazyStringTable.GetString19());

                string body = indent + LazyStringTable.CachedString7675() + FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Bracketed) + LazyStringTable.GetString1544() + GetColumnType(ColumnRole.Property, column) + LazyStringTable.CachedString7676() + indent + indent;
                body += FormatFieldName(ColumnRole.Property, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.CachedString7677() + indent + LazyStringTable.LoadString2449();
                builder.Append(body).Append(LazyStringTable.GetString19());
                builder.Append(LazyStringTable.GetString19());
            }

            return builder.ToString();
        }

        #endregion
    }
}
