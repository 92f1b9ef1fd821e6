/*
 * Chooses the emitter for a template kind and builds it with the same database and option
 * arguments in every case.
 */
using QueryEditor;
using App.Core;
using App.Connections;

namespace App.History {
	/// <summary>
	/// Creates the code generator that writes the output for a template kind.
	/// </summary>
	internal class EmitterFactory
	{
        public static BaseCodeGenerator Create(TemplateKind kind, Database3 database, ExportOptions exportOptions, CodeGenOptions options)
        {
            // The pairing follows this switch, not the kind names, for example Java gives a
            // TextEmitter and CSharp gives a YamlEmitter. Any kind not listed returns null, so the
            // caller gets no generator.
            return kind switch
            {
                TemplateKind.Java => new TextEmitter(database, exportOptions, options),
                TemplateKind.BaseDao => new XmlEmitter(database, exportOptions, options),
                TemplateKind.UnitTest => new JsonEmitter(database, exportOptions, options),
                TemplateKind.CSharp => new YamlEmitter(database, exportOptions, options),
                TemplateKind.Csv => new CsvEmitter(database, exportOptions, options),
                TemplateKind.Html => new HtmlEmitter(database, exportOptions, options),
                TemplateKind.Default => new MarkdownEmitter(database, exportOptions, options),
                TemplateKind.Php5 => new BinaryEmitter(database, exportOptions, options),
                _ => null
            };
        }
    }
}
