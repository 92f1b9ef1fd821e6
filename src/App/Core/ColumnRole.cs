namespace App.Core
{
    /// <summary>
    /// What a generated piece of code stands for: the group of a template (Default, Primary for
    /// procedures and functions, Secondary for tables and views), the target language of a
    /// template (Java, Php), and the form in which a column is written by the code generators
    /// (Field, Property and the generators' other forms agy, agY, agZ).
    /// </summary>
    public enum ColumnRole
    {
        Default,
        Primary,
        Secondary,
        Field,
        Property,
        Java,
        Php,
        agy,
        agY,
        agZ
    }
}
