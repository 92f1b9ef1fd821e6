namespace App.History
{
    /// <summary>
    /// What the code generator makes: the language or format of the generated code, and the kind
    /// of database object a template is for. Default (0) stands for none chosen.
    /// </summary>
    public enum TemplateKind
    {
        Default = 0,
        Java,
        CSharp,
        VbNet,
        Kotlin,
        Swift,
        Php5,
        SqlMapper,
        SimpleJdbc,
        BaseDao,
        UnitTest,
        Table,
        View,
        Procedure,
        Function,
        Csv,
        Html,
        Json,
        Xml,
        Yaml,
        Markdown,
        Text,
        Binary
    }
}
