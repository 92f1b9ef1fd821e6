/*
 * Watches a local server over a TCP port. The constructor picks the first port in 34500 to 41999
 * that refuses a localhost connection, and StartPolling runs a loop that asks the server for
 * status every ten seconds. The loop stores user count, maximum users and uptime in fields that
 * the getters return, and counts unanswered requests. GetInstance hands out one shared instance
 * created on the first call, with no locking. SetPort changes the port the loop uses, since each
 * pass reads _port afresh.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using Resources2;

namespace App.Core
{
    class ServerMonitor
    {
        // 静态对象
        private static ServerMonitor _startingClient = null;

        // 用户数
        private int _userCount = 0;
        // 端口
        private int _port = 0;
        // 最大用户数
        private int _maxUsers = 0;
        // 运行时间
        private long _uptimeSeconds = 0;
        // 无响应次数
        private int _failureCount = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerMonitor()
        {
            //获取可用端口
            this._port = getAvailablePort();
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static ServerMonitor GetInstance()
        {
            // Created lazily on the first call; later calls return the same instance, so the port
            // probe runs only once.
            if (_startingClient == null)
                _startingClient = new ServerMonitor();

            return _startingClient;
        }

        /// <summary>
        /// 获取可用的端口
        /// </summary>
        /// <returns></returns>
        private int getAvailablePort()
        {
            // Ports are tried in rising order and the first one nobody accepts on wins; e.g. if
            // 34500 and 34501 accept connections, 34502 is returned.
            for (int i = 34500; i < 42000; i++)
                if (this.portAvailable(i))
                    return i;

            // Reached only when every port in the range accepted a connection; the constructor,
            // and so GetInstance, then throws.
            throw new Exception(LazyStringTable.GetNoFreePortMessage());
        }

        /// <summary>
        /// 获取用户数
        /// </summary>
        /// <returns></returns>
        public int GetUserCount()
        {
            return this._userCount;
        }

        /// <summary>
        /// 获取端口
        /// </summary>
        /// <returns></returns>
        public int GetPort()
        {
            return this._port;
        }

        /// <summary>
        /// 获取最大用户数
        /// </summary>
        /// <returns></returns>
        public int GetMaxUsers()
        {
            return this._maxUsers;
        }

        /// <summary>
        /// 获取运行时间
        /// </summary>
        /// <returns></returns>
        public long GetUptime()
        {
            return this._uptimeSeconds;
        }

        /// <summary>
        /// 判断端口可用性
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool portAvailable(int port)
        {
            try
            {
                // A successful connect means something already listens there, so the port counts
                // as taken; the using block closes the probe connection at once.
                using (new TcpClient(LazyStringTable.GetLocalHost(), port))
                {
                    return false;
                }
            }
            catch (SocketException)
            {
                // Any socket failure, such as a refused connection, is taken to mean the port is
                // free.
                return true;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
        }

        /// <summary>
        /// 状态轮询
        /// </summary>
        private void startStatusChecker()
        {
            while (true)
            {
                // A new client and request are built on every pass, aimed at whatever _port holds
                // at that moment.
                SocketClient cSocket = new SocketClient(this._port);

                ServerMessage cPck = new ServerMessage(2);
                ServerMessage cPckRet = cSocket.Exchange(cPck);

                //服务无反应
                if (cPckRet == null)
                {
                    Logger.Write(Logger.LogLevel.Error2, LazyStringTable.GetServerNoResponseMessage());
                    this._failureCount++;
                }
                else
                {
                    //解析返回值
                    try
                    {
                        // Reply fields 3, 4 and 1 are each split on colons and the part after the
                        // first colon is parsed; e.g. "x:12" gives 12. A missing colon or
                        // non-numeric text throws and is logged, leaving fields set earlier in
                        // this pass updated and the rest unchanged.
                        string[] split = cPckRet.GetString(3).Split(":".ToCharArray());
                        this._userCount = int.Parse(split[1]);

                        split = cPckRet.GetString(4).Split(":".ToCharArray());
                        this._maxUsers = int.Parse(split[1]);

                        split = cPckRet.GetString(1).Split(":".ToCharArray());
                        this._uptimeSeconds = int.Parse(split[1]);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(Logger.LogLevel.Error2, LazyStringTable.GetStatusParseErrorMessage() + ex.Message);
                    }
                }

                //等待后检查会话
                Thread.Sleep(10000);
                // Checked only after the ten-second sleep. _failureCount is not reset by a good
                // reply, so failures add up over the whole run and the loop ends after the 31st in
                // total.
                if (ClientSession.GetInstance().IsActive() == false || this._failureCount > 30)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 设置端口
        /// </summary>
        /// <param name="port"></param>
        public void SetPort(int port)
        {
            this._port = port;
        }

        /// <summary>
        /// 启动状态检测线程
        /// </summary>
        public void StartPolling()
        {
            // Each call starts a new foreground thread with its own loop; two calls would run two
            // loops writing the same fields.
            Thread thread = new Thread(new ThreadStart(this.startStatusChecker));
            thread.Start();
        }
    }
}
