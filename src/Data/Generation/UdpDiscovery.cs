/*
 * Exchanges plain-text UDP datagrams on port 21053 with machines on the local networks. The
 * constructor binds a UdpClient to the port, and Start launches a thread that posts the first
 * receive. Each ReceiveCallback passes the sender's address and ASCII text to the listener and
 * posts the next receive. BroadcastMessage sends a message to a broadcast address derived from
 * each qualifying local IPv4 address, and BroadcastAsync runs it on a new thread. Stop closes the
 * client, which ends the receive chain.
 */
using App.History;
using App.Core;
using App.DataBagWizard;
using Resources2;
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;


namespace Data.Generation
{
    /// <summary>
    /// This class handles sending and receiving broad cast messages.
    /// </summary>
    internal class UdpDiscovery
    {
        private const int Port = 21053;

        private Thread receiveThread;
        /// <summary>
        /// Bound in the constructor; null after a failed bind, which makes receiving and Stop do
        /// nothing.
        /// </summary>
        private readonly UdpClient udpClient;
        /// <summary>
        /// Handle of the latest BeginReceive, replaced each time a receive is posted.
        /// </summary>
        private IAsyncResult pendingReceive;
        private readonly IRemoteMessageListener listener;

        internal UdpDiscovery(IRemoteMessageListener messageListener)
        {
            listener = messageListener;
            try
            {
                // Binding fails when, for instance, the port is already in use; the error is
                // logged and the object can then only broadcast.
                udpClient = new UdpClient(Port);
            }
            catch (Exception ex)
            {
                udpClient = null;
                Logger.A(LazyStringTable.UR() + ex.Message);
            }
        }

        /// <summary>
        /// Exposes the receive that is currently posted.
        /// </summary>
        internal IAsyncResult GetPendingReceive()
        {
            return pendingReceive;
        }

        /// <summary>
        /// Runs when a datagram arrives: EndReceive fills remote with the sender, the ASCII text
        /// goes to the listener, and a new receive is posted, so only one is pending at a time.
        /// </summary>
        private void ReceiveCallback(IAsyncResult result)
        {
            if (udpClient == null)
            {
                return;
            }
            try
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, Port);
                byte[] data = udpClient.EndReceive(result, ref remote);
                string message = Encoding.ASCII.GetString(data);
                listener?.HandleRemoteMessage(remote.Address.ToString(), message);
                ReceiveNext();
            }
            catch (Exception ex)
            {
                // Any error, including the one raised after Stop closes the client, is logged and
                // no further receive is posted, so receiving ends.
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.Ur() + ex.Message);
            }
        }

        public void BroadcastAsync(string message)
        {
            // Runs on its own thread so the caller does not wait for the sends.
            Thread thread = new Thread(() => BroadcastMessage(message));
            thread.Start();
        }

        /// <summary>
        /// Sends to the derived broadcast address of each qualifying local address, using a new
        /// client for each address.
        /// </summary>
        public void BroadcastMessage(string message)
        {
            Logger.A(Logger.LogLevel.Info2, LazyStringTable.US() + message);
            try
            {
                List<string> addresses = new List<string>();

                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in interfaces)
                {
                    IPInterfaceProperties properties = networkInterface.GetIPProperties();

                    UnicastIPAddressInformationCollection unicastAddresses = properties.UnicastAddresses;

                    foreach (UnicastIPAddressInformation addressInfo in unicastAddresses)
                    {
                        // Keeps only IPv4 addresses of non-loopback interfaces that support
                        // multicast.
                        if ((addressInfo.Address.AddressFamily == AddressFamily.InterNetwork) && (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback) && networkInterface.SupportsMulticast)
                        {
                            addresses.Add(addressInfo.Address.ToString());
                        }
                    }
                }

                foreach (string address in addresses)
                {
                    UdpClient client = new UdpClient()
                    {
                        EnableBroadcast = true
                    };



                    string broadcastAddress = GetBroadcastAddress(address);
                    Console.WriteLine(LazyStringTable.Us(), broadcastAddress);
                    IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(broadcastAddress), Port);
                    byte[] data = Encoding.ASCII.GetBytes(message);


                    try
                    {
                        // A failed send is logged and the next address is still tried; the finally
                        // closes the client either way.
                        client.Send(data, data.Length, endPoint);
                    }
                    catch (SocketException ex)
                    {
                        Logger.A(Logger.LogLevel.Info2, LazyStringTable.UT() + ex.Message);
                    }

                    finally
                    {
                        client.Close();
                    }
                    // Logged whether or not the send succeeded.
                    DebugWindow.Instance().Log(message + LazyStringTable.Ut() + endPoint, 1);
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-address send, such as interface enumeration or
                // address parsing.
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.UU() + ex.Message);
            }
        }

        /// <summary>
        /// Keeps the text through the last dot and appends Uu(): a.b.c.d gives a.b.c. followed by
        /// that string, whatever the interface's subnet mask.
        /// </summary>
        private string GetBroadcastAddress(string address)
        {
            int lastDot = address.LastIndexOf('.');
            string broadcastAddress = address.Substring(0, lastDot + 1) + LazyStringTable.Uu();
            return broadcastAddress;
        }

        /// <summary>
        /// A second call throws because receiveThread is already set; the thread only posts the
        /// first receive and then ends, and later receives run in callbacks.
        /// </summary>
        public void Start()
        {
            if (receiveThread != null)
            {
                throw new Exception(LazyStringTable.UV());
            }
            Debug.WriteLine(LazyStringTable.Uv());
            receiveThread = new Thread(ReceiveNext);
            receiveThread.Start();
        }

        /// <summary>
        /// Posts one asynchronous receive; a failure to post is logged and stops receiving.
        /// </summary>
        private void ReceiveNext()
        {
            if (udpClient == null)
            {
                return;
            }
            try
            {
                pendingReceive = udpClient.BeginReceive(ReceiveCallback, new object());
            }
            catch (Exception ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.UW() + ex.Message);
            }
        }

        /// <summary>
        /// Closing the client completes the pending receive with an error, which ReceiveCallback
        /// logs, ending the chain; errors from Close itself are ignored.
        /// </summary>
        public void Stop()
        {
            if (udpClient == null)
            {
                return;
            }
            try
            {
                udpClient.Close();
                Debug.WriteLine(LazyStringTable.Uw());
            }
            catch
            {
                // ignored
            }
        }
    }
}
