/*
 * Talks to a TCP service in two ways, on a host taken from Resources2.LazyStringTable and the port
 * given to the constructor. Connect opens a lasting connection whose stream Send and Receive then
 * use until Disconnect closes it. Exchange instead opens its own connection for each request and
 * disposes it afterwards. Connect, Receive, Exchange and Send catch any exception, store its
 * message in m_lastError and return null or false, so callers read GetLastError after a failed
 * call.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace App.Core
{
    /// <summary>
    /// TCP client that talks to the service on a local port.
    /// </summary>
    public class SocketClient
    {
        private readonly int m_port;
        private TcpClient m_client;
        private bool m_connected;
        private string m_lastError;
        private NetworkStream m_stream;

        public SocketClient(int port)
        {
            m_port = port;
        }

        /// <summary>
        /// Opens the connection and keeps its stream open.
        /// </summary>
        internal NetworkStream Connect()
        {
            // Cleared first so that a failed attempt leaves IsConnected false, even after an
            // earlier success.
            m_connected = false;
            try
            {
                string host = Resources2.LazyStringTable.yv();
                m_client = new TcpClient(host, m_port);
                m_stream = m_client.GetStream();
                m_connected = true;
                return m_stream;
            }
            catch (Exception ex)
            {
                m_lastError = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Needs a successful Connect first; before it both fields are null and this throws. The
        /// stream is closed before the client that owns it.
        /// </summary>
        internal void Disconnect()
        {
            m_stream.Close();
            m_client.Close();
        }

        public string GetLastError()
        {
            return m_lastError;
        }

        /// <summary>
        /// Reads one message from the open stream.
        /// </summary>
        internal ServerMessage Receive()
        {
            try
            {
                return ServerMessage.A(m_stream);
            }
            catch (Exception ex)
            {
                m_lastError = ex.Message;
                return null;
            }
        }

        internal NetworkStream GetStream()
        {
            return m_stream;
        }

        internal bool IsConnected()
        {
            return m_connected;
        }

        /// <summary>
        /// Sends a message on a new connection and returns the reply.
        /// </summary>
        internal ServerMessage Exchange(ServerMessage request)
        {
            try
            {
                using (TcpClient client = new TcpClient(Resources2.LazyStringTable.yv(), m_port))
                {
                    using (NetworkStream stream = client.GetStream())
                    {
                        request.C(stream);
                        ServerMessage reply = ServerMessage.A(stream);
                        // For reply types 5, 6 and 7 the first argument is decoded as UTF-8 into
                        // m_lastError, yet the reply is still returned, so callers check its type
                        // as well as null.
                        if (reply.GetMessageType() == 7 || reply.GetMessageType() == 6 || reply.GetMessageType() == 5)
                            m_lastError = Encoding.UTF8.GetString(reply.GetArguments()[0]);
                        return reply;
                    }
                }
            }
            catch (Exception ex)
            {
                m_lastError = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Writes a message to the open stream.
        /// </summary>
        internal bool Send(ServerMessage message)
        {
            try
            {
                // Without a prior successful Connect there is no stream, so a message from the
                // string table is recorded instead of throwing.
                if (m_stream == null)
                {
                    m_lastError = Resources2.LazyStringTable.yW();
                    return false;
                }
                message.C(m_stream);
                return true;
            }
            catch (Exception ex)
            {
                m_lastError = ex.Message;
                return false;
            }
        }
    }
}
