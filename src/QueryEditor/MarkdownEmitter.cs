using App.Connections;
using App.Core;
using App.History;

namespace QueryEditor
{
    /// <summary>
    /// Writes the PHP value object of a table: the value-object file of XmlEmitter filled from the
    /// PhpVo template. BinaryEmitter asks for it next to the PHP data-access file.
    /// </summary>
    internal class MarkdownEmitter : XmlEmitter
    {
        public MarkdownEmitter(Database3 connection, ExportOptions codeGenParams, CodeGenOptions runtimeParams)
            : base(connection, codeGenParams, runtimeParams)
        {
        }

        protected override TemplateKind GetTemplateKind()
        {
            return TemplateKind.PhpVo;
        }
    }
}
