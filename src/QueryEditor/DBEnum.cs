namespace QueryEditor
{
    /// <summary>
    /// Kinds of schema object a plugin-defined tree node can open (QueryEditorForm.OpenNodeByType).
    /// </summary>
    public enum DBEnum
    {
        SchemaObject_Table,
        SchemaObject_View,
        SchemaObject_Procedure,
        SchemaObject_Trigger
    }
}
