using System.Threading;

namespace App.Core
{
    /// <summary>
    /// The client's session with the local JDBC gateway (the program that runs the JDBC drivers;
    /// here the stand-in of stubs/JdbcGateway): starts it on a port, registers with it, tells
    /// whether it answers, and stops it.
    /// </summary>
    public class ClientSession
    {
        private static ClientSession instance;
        private readonly ManualResetEvent startAttempted = new ManualResetEvent(false);
        private int port;
        private long sessionId;

        public static ClientSession GetInstance()
        {
            return instance ?? (instance = new ClientSession());
        }

        public static ClientSession A() => GetInstance();

        /// <summary>
        /// Starts the gateway on the port and registers this client with it: 1 when the gateway
        /// answered the registration, 0 when not (the client's last error is logged).
        /// </summary>
        public int StartGateway(int port)
        {
            try
            {
                this.port = port;
                JdbcGateway.Gateway.Start(port);
                var client = new SocketClient(port);
                ServerMessage reply = client.Exchange(new ServerMessage(1));
                if (reply == null || !reply.IsSuccess())
                {
                    Logger.Write(Logger.LogLevel.Error2, reply == null ? client.GetLastError() : reply.GetErrorText());
                    sessionId = 0;
                    return 0;
                }
                sessionId = reply.GetLong(0);
                return 1;
            }
            finally
            {
                startAttempted.Set();
            }
        }

        /// <summary>
        /// Waits (at most a minute) until the start-up's attempt to start the gateway is over.
        /// </summary>
        public void WaitForStart()
        {
            startAttempted.WaitOne(60000);
        }

        public bool IsRegistered() => sessionId != 0;

        public bool IsActive() => IsRegistered();

        /// <summary>
        /// The id the gateway gave this client's session; 0 when none.
        /// </summary>
        public long c() => sessionId;

        /// <summary>
        /// True when the gateway of this session answers a status request.
        /// </summary>
        public bool IsGatewayAvailable()
        {
            return IsActive() && new SocketClient(port).Exchange(new ServerMessage(2)) != null;
        }

        public bool D() => IsGatewayAvailable();

        /// <summary>
        /// Starts the gateway when it does not answer; true when it answers afterwards.
        /// </summary>
        public bool EnsureGateway()
        {
            if (IsGatewayAvailable())
            {
                return true;
            }
            return StartGateway(ServerMonitor.GetInstance().GetPort()) == 1;
        }

        public void StopGateway()
        {
            if (port != 0)
            {
                new SocketClient(port).Exchange(new ServerMessage(36));
            }
            sessionId = 0;
        }

        public void Shutdown() => StopGateway();
    }
}
