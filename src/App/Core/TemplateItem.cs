using App.History;
using WinSQL.Logic;

namespace App.Core
{
    /// <summary>
    /// One entry of the code generator's template list: its position, caption and the kind of
    /// code it generates.
    /// </summary>
    internal class TemplateItem
    {
        internal readonly int Index;
        internal readonly string Caption;
        internal readonly TemplateKind Kind;

        internal TemplateItem(int index, string caption, TemplateKind kind)
        {
            Index = index;
            Caption = caption;
            Kind = kind;
        }

        /// <summary>
        /// The naming style of the generated code: PHP namespaces, Java-style packages, or the
        /// default namespaces.
        /// </summary>
        internal ColumnRole GetRole()
        {
            switch (Kind)
            {
                case TemplateKind.Php5:
                    return ColumnRole.Php;
                case TemplateKind.Java:
                case TemplateKind.SimpleJdbc:
                case TemplateKind.Kotlin:
                    return ColumnRole.Java;
                default:
                    return ColumnRole.Default;
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
