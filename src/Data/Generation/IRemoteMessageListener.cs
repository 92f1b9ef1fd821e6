namespace Data.Generation
{
    /// <summary>
    /// Receives the messages other running copies send over the network (UdpDiscovery,
    /// MulticastChannel): the sender's address and the message text. The main form implements it.
    /// </summary>
    internal interface IRemoteMessageListener
    {
        void HandleRemoteMessage(string message, string sender);
    }
}
