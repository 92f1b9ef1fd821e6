// Stand-in for the JDBC gateway. The product's gateway is a separate program (it runs the JDBC
// drivers for the client) that does not ship with these sources. This plain replacement is
// compiled into the same assembly and started by App.Core.ClientSession.StartGateway; it listens
// on 127.0.0.1 only and answers the requests that ClientSession, ServerMonitor and the JDBC
// manager send, in the message format of App.Core.ServerMessage:
//   1  register a client session       -> the new session id
//   2  status (ServerMonitor's poll)   -> "version:", "uptime:", "port:", "users:", "max:" values
//   35 driver classes of a driver jar  -> one "class|version|title" per java.sql.Driver the jar
//                                         declares in META-INF/services, read from the jar itself
//   36 stop                            -> the gateway stops listening after its reply
//   37 information text                -> one line about this gateway
// It runs no JDBC driver: any other request (connect, query ...) gets error reply 5 saying so.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using App.Core;

namespace JdbcGateway
{
    public static class Gateway
    {
        private const int MaxUsers = 100;
        private static readonly object Sync = new object();
        private static TcpListener listener;
        private static int listenPort;
        private static DateTime startTime;
        private static long sessionCount;

        /// <summary>
        /// Starts listening on the port unless this gateway already listens there.
        /// </summary>
        public static void Start(int port)
        {
            lock (Sync)
            {
                if (listener != null && listenPort == port)
                {
                    return;
                }
                Stop();
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                listenPort = port;
                startTime = DateTime.Now;
                var thread = new Thread(Accept) { IsBackground = true, Name = "JdbcGateway" };
                thread.Start(listener);
            }
        }

        public static void Stop()
        {
            lock (Sync)
            {
                if (listener == null)
                {
                    return;
                }
                listener.Stop();
                listener = null;
                sessionCount = 0;
            }
        }

        private static void Accept(object state)
        {
            var own = (TcpListener) state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = own.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    try
                    {
                        ServerMessage request = ServerMessage.A(stream);
                        Answer(request).C(stream);
                        if (request.GetMessageType() == 36)
                        {
                            Stop();
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // A client that disconnects mid-message gets no answer.
                    }
                }
            }
        }

        private static ServerMessage Answer(ServerMessage request)
        {
            int type = request.GetMessageType();
            var reply = new ServerMessage(type);
            switch (type)
            {
                case 1:
                    reply.AddNumber(Interlocked.Increment(ref sessionCount));
                    return reply;
                case 2:
                    reply.AddString("version:1");
                    reply.AddString("uptime:" + (long) (DateTime.Now - startTime).TotalSeconds);
                    reply.AddString("port:" + listenPort);
                    reply.AddString("users:" + Interlocked.Read(ref sessionCount));
                    reply.AddString("max:" + MaxUsers);
                    return reply;
                case 35:
                    return DriverClasses(request.GetString(0));
                case 36:
                    return reply;
                case 37:
                    reply.AddString("JDBC gateway stand-in on 127.0.0.1:" + listenPort + ", " + Interlocked.Read(ref sessionCount) +
                                    " session(s), up " + (long) (DateTime.Now - startTime).TotalSeconds + " s, no JDBC driver runtime");
                    return reply;
            }
            return Error("Request " + type + " is not supported: this gateway stand-in runs no JDBC driver");
        }

        private static ServerMessage DriverClasses(string jarPath)
        {
            try
            {
                using (ZipArchive jar = ZipFile.OpenRead(jarPath))
                {
                    string version = "", title = "";
                    ZipArchiveEntry manifest = jar.GetEntry("META-INF/MANIFEST.MF");
                    if (manifest != null)
                    {
                        foreach (string line in ReadLines(manifest))
                        {
                            if (line.StartsWith("Implementation-Version:")) version = line.Substring(23).Trim();
                            if (line.StartsWith("Implementation-Title:")) title = line.Substring(21).Trim();
                        }
                    }
                    var reply = new ServerMessage(35);
                    ZipArchiveEntry services = jar.GetEntry("META-INF/services/java.sql.Driver");
                    if (services != null)
                    {
                        foreach (string line in ReadLines(services))
                        {
                            string name = line.Split('#')[0].Trim();
                            if (name.Length > 0)
                            {
                                reply.AddString(name + "|" + version + "|" + title);
                            }
                        }
                    }
                    return reply;
                }
            }
            catch (Exception ex)
            {
                return Error(ex.Message);
            }
        }

        private static string[] ReadLines(ZipArchiveEntry entry)
        {
            using (var reader = new StreamReader(entry.Open(), Encoding.UTF8))
            {
                return reader.ReadToEnd().Replace("\r", "").Split('\n');
            }
        }

        private static ServerMessage Error(string text)
        {
            var reply = new ServerMessage(5);
            reply.AddString(text);
            return reply;
        }
    }
}
