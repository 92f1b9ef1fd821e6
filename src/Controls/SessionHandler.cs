namespace Controls
{
    /// <summary>
    /// What a DragPayload dropped on the query editor carries in its ConnectionLabel: the name of a
    /// catalog object (inserted as it is) or the name of a saved query (inserted as its reference).
    /// </summary>
    internal enum SessionHandler
    {
        ObjectName,
        NamedQuery
    }
}
