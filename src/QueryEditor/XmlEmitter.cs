/*
 * Writes one generated file for the current table. BuildResult stores the build context in Request
 * and sets IndentText. SaveFile then derives the output path and has WriteProcedureDefinition fill
 * and write a template whose kind comes from the virtual GetTemplateKind. The values are the base
 * metadata, a header built from the column summary, and field, getter and setter sections produced
 * for each persistable column. These sections use ColumnRole.Field for types and names and pass
 * each header through FormatListWithHeader. IsColumnSupported accepts every column.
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
    /// Derived generators can change the template through GetTemplateKind or override
    /// WriteProcedureDefinition; the section builders stay private.
    /// </summary>
    internal class XmlEmitter : BaseCodeGenerator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public XmlEmitter(Database3 connection, ExportOptions codeGenParams, CodeGenOptions runtimeParams)
            : base(connection, codeGenParams, runtimeParams)
        {
        }

        #region Protected methods

        /// <summary>
        /// Creates the file or files that will contain the generated code.
        /// </summary>
        protected override GenerationResult BuildResult(BuildContext context)
        {
            // Request must be set first because the path, the base name and all section builders
            // read it.
            Request = context;
            // Compress selects the quoted qualified name for IndentText; otherwise the bare table
            // name is used.
            IndentText = Request.Compress ? Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) : Request.GetReporter().TableName;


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

            TextFileWriter writer = new TextFileWriter(path, false);
            WriteProcedureDefinition(writer);
            writer.Close();

            // The path is recorded and IsComplete is set only after the writer has been closed.
            result.GeneratedFiles.Add(path);
            result.IsComplete = true;
        }


        /// <summary>
        /// Returns the base file name.
        /// </summary>
        internal override string GetFileName()
        {
            // Returns the base name without directory or extension, the same name the output path
            // is built from.
            return GetBaseName();
        }


        protected override string GetSuffix()
        {
            // BuildFieldSection places this string before a key column's prefixed field name to
            // form the extra key field.
            return LazyStringTable.LoadString7533();
        }


        private string GetOutputPath()
        {
            // Joins the output directory with the base name and an extension entry. A prefix
            // setting P and table Orders give POrders plus that extension.
            return System.IO.Path.Combine(Request.ResolveOutputDirectory(), GetBaseName() + LazyStringTable.CachedString7594());
        }


        /// <summary>
        /// Returns the settings of this generator with their default values.
        /// </summary>
        public override SortedList<string, string> ReadSortedList(string key)
        {
            // Default settings: the prefix key used by GetBaseName, Banner and one more key, each
            // with its default. SortedList keeps them ordered by key.
            var settings = new SortedList<string, string>(3)
            {
                { LazyStringTable.TextEntry2622(), LazyStringTable.CachedString7658() },
                { Banner, LazyStringTable.GetString1487() },
                { LazyStringTable.TextEntry2625(), LazyStringTable.CachedString5049() }
            };
            return settings;
        }


        private string GetBaseName()
        {
            // Prefix setting plus table name, so tables sharing a prefix still get distinct file
            // names.
            return Request.LookupVariable(LazyStringTable.TextEntry2622()) + Request.GetReporter().TableName;
        }


        protected override bool IsColumnSupported(global::WinSQL.Logic.DBColumn column)
        {
            // No datatype is filtered here, unlike the JSON emitter, which rejects one datatype
            // name.
            return true;
        }

        /// <summary>
        /// The value-object template this generator fills.
        /// </summary>
        protected virtual TemplateKind GetTemplateKind()
        {
            // Virtual, so a subclass can fill a different template with the same token values.
            return TemplateKind.JavaVo;
        }

        protected virtual void WriteProcedureDefinition(TextFileWriter writer)
        {
            string template = LoadTemplate(GetTemplateKind());
            IDictionary<string, string> values = new Dictionary<string, string>();

            FillMetadata(values);
            string summary = this.BuildColumnSummary(LazyStringTable.GetString8());
            // The summary is wrapped by FormatListWithHeader with false as its third argument,
            // whereas the section headers pass true.
            string header = this.FormatListWithHeader(true, summary, false, LazyStringTable.GetString8());
            // Each Add throws on a key already present, so these keys must not collide with those
            // FillMetadata added.
            values.Add(LazyStringTable.CachedString7596(), header);
            values.Add(LazyStringTable.CachedString7660(), this.BuildFieldSection(true));
            values.Add(LazyStringTable.CachedString7661(), this.BuildGetterSection());
            values.Add(LazyStringTable.CachedString7662(), this.BuildSetterSection());
            string content = FileHelper.ReplaceTokens(template, values, LazyStringTable.LoadString7559());

            writer.WriteLine(content);
        }


        /// <summary>
        /// Emits one getter block per persistable column, in the reporter's column order.
        /// </summary>
        private string BuildGetterSection()
        {
            string indent = LazyStringTable.LoadString2329();

            var builder = new StringBuilder();

            foreach (global::WinSQL.Logic.DBColumn column in Request.GetReporter().Columns)
            {
                if (!IsPersistable(column))
                {
                    continue;
                }

                string header = LazyStringTable.CachedString7663() + Request.GetReporter().QuoteQualifiedName(LazyStringTable.GetString8()) + LazyStringTable.GetString1544() + column.ColumnName + LazyStringTable.GetString1695();
                header = this.FormatListWithHeader(true, header, true, indent);
                builder.Append(indent).Append(header).Append(LazyStringTable.GetString19());

                // Type and names are formatted with ColumnRole.Field, where the JSON emitter
                // passes ColumnRole.Property.
                string body = indent + LazyStringTable.CachedString7664() + GetColumnType(ColumnRole.Field, column) + LazyStringTable.CachedString7678() + FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Bracketed) + LazyStringTable.CachedString7666() + indent + indent;
                body += LazyStringTable.CachedString7667() + FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.CachedString7668() + indent + LazyStringTable.LoadString2449();
                builder.Append(body).Append(LazyStringTable.GetString19());
                builder.Append(LazyStringTable.GetString19());
            }

            return builder.ToString();
        }


        /// <summary>
        /// With includeKeys true, every primary-key column adds a second field whose name is
        /// GetSuffix followed by the prefixed name. WriteProcedureDefinition passes true.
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
                header = this.FormatListWithHeader(true, header, true, indent);
                builder.Append(indent).Append(header).Append(LazyStringTable.GetString19());

                string body = indent + LazyStringTable.CachedString7672() + GetColumnType(ColumnRole.Field, column) + LazyStringTable.GetString22() + FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.TextEntry2694();
                builder.Append(body).Append(LazyStringTable.GetString19());
                builder.Append(LazyStringTable.GetString19());

                // For example, a table with key Id and column Name gets three field blocks: two
                // for Id and one for Name.
                if (includeKeys && column.IsPartOfPk())
                {
                    header = LazyStringTable.CachedString7673();
                    header = this.FormatListWithHeader(true, header, true, indent);
                    builder.Append(indent).Append(header).Append(LazyStringTable.GetString19());

                    body = indent + LazyStringTable.CachedString7672() + GetColumnType(ColumnRole.Field, column) + LazyStringTable.GetString22() + GetSuffix() + FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Prefixed) + LazyStringTable.TextEntry2694();
                    builder.Append(body).Append(LazyStringTable.GetString19());
                    builder.Append(LazyStringTable.GetString19());
                }
            }

            return builder.ToString();
        }


        /// <summary>
        /// Emits one setter block per persistable column, with the same header handling as the
        /// getter and field sections.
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
                header = this.FormatListWithHeader(true, header, true, indent);
                builder.Append(indent).Append(header).Append(LazyStringTable.GetString19());

                // The body starts from the bracketed name and the column type. Its second part
                // uses the unquoted name (NameQuoting.Plain), where the getter uses the prefixed
                // one.
                string body = indent + LazyStringTable.CachedString7679() + FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Bracketed) + LazyStringTable.GetString1544() + GetColumnType(ColumnRole.Field, column) + LazyStringTable.CachedString7676() + indent + indent;
                body += FormatFieldName(ColumnRole.Field, column.ColumnName, NameQuoting.Plain) + LazyStringTable.CachedString7677() + indent + LazyStringTable.LoadString2449();
                // Each setter block ends with the same two trailing entries as the getter and
                // field blocks, so spacing between blocks is uniform.
                builder.Append(body).Append(LazyStringTable.GetString19());
                builder.Append(LazyStringTable.GetString19());
            }

            return builder.ToString();
        }

        #endregion
    }
}
