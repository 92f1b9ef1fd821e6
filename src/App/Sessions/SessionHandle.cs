namespace App.Sessions
{
    /// <summary>
    /// The session an IDatabaseContext is bound to.
    /// </summary>
    public class SessionHandle
    {
    }
}
