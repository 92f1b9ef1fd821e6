/*
 * Sends and receives UDP multicast datagrams on port 21053 for the group parsed from
 * LazyStringTable.UX(). Start2 runs a background thread that binds the port, joins the group and
 * writes each received datagram's text to the console. TrySend opens a new socket for each
 * message, joins the group, sets the hop limit, connects and sends the UTF-8 bytes, putting any
 * failure text in lastError.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using App.Core;
using App.History;
using Resources2;

namespace Data.Generation
{
    /// <summary>
    /// This class handles multicast messages.
    /// </summary>
    internal class MulticastChannel
    {

        private const string MulticastAddress = "224.51.52.53";
        private const int Port = 21053;
        /// <summary>
        /// Hop limit set on each sent datagram; every router it passes lowers it by one.
        /// </summary>
        private const int TimeToLive = 3;

        internal string lastError;
        private readonly IRemoteMessageListener listener;
        internal void Start2()
        {
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            Thread thread = new Thread(ReceiveLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        private void ReceiveLoop()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, Port);
            socket.Bind(localEndPoint);
            IPAddress groupAddress = IPAddress.Parse(LazyStringTable.UX());
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(groupAddress, IPAddress.Any));
            // The loop has no exit; it runs until Receive throws or the process ends.
            while (true)
            {
                // The buffer holds the largest possible datagram, so no message is cut off.
                byte[] buffer = new byte[65536];
                Console.WriteLine(LazyStringTable.Ux());
                int received = socket.Receive(buffer);
                // Decodes only the bytes actually received, as ASCII.
                string message = Encoding.ASCII.GetString(buffer, 0, received);
                Console.WriteLine(LazyStringTable.UY() + message.Trim());
            }
        }
        internal bool TrySend(string message)
        {
            try
            {
                IPAddress groupAddress = IPAddress.Parse(LazyStringTable.UX());
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Port 0 lets the system pick a free local port for sending.
                socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(groupAddress));
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, TimeToLive);
                byte[] data = Encoding.UTF8.GetBytes(message);
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(LazyStringTable.UX()), Port);
                // Connecting sets the default destination, so Send needs no endpoint.
                socket.Connect(endPoint);
                socket.Send(data, data.Length, SocketFlags.None);
                socket.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Only failures write lastError; a later success leaves the old message in place.
                lastError = ex.Message;
                return false;
            }
        }
    }
}
