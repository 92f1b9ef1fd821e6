namespace App.Sessions
{
    /// <summary>
    /// Options of a session, as exposed by IDatabaseContext.Transaction and ISchemaProvider.Options.
    /// </summary>
    public class SessionOptions
    {
    }
}
