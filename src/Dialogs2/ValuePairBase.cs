namespace Dialogs2
{
    /// <summary>
    /// Base of a pair of values kept together, such as the user name and password of UserCredentials2.
    /// </summary>
    public abstract class ValuePairBase
    {
    }
}
