/*
 * Runs a UDP link to one device: Open binds the local endpoint and starts three threads, Find,
 * Recv and Broadcast, which share state only through the boolean flags below. Broadcast sends a
 * pairing packet to the broadcast endpoint and then asks the device for its version. Recv passes
 * each packet from the device to DataReceived and sets the flags that mark pairing and command
 * replies. Find waits for pairing or a timeout and then raises FindDone. SendCmd works only after
 * pairing: it starts a Send thread that repeats the command until a reply arrives, and polls for
 * that thread to finish.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Net;

namespace BribeTix
{
    /// <summary>
    /// A single instance is reached through Instance, because the constructor is private.
    /// </summary>
    class UdpSocketBus
    {
        //the socket instance
        private UdpClient udpSocket;
        /// <summary>
        /// RemotePoint, LocalPoint and BroadcasPoint are set by each Open call and read by the
        /// worker threads.
        /// </summary>
        private IPEndPoint RemotePoint;
        private IPEndPoint LocalPoint;
        private IPEndPoint BroadcasPoint;

        /// <summary>
        /// Seconds that Find waits for pairing.
        /// </summary>
        private double waite_time;
        /// <summary>
        /// Cleared by Close so that the Recv, Send and SendCmd loops stop.
        /// </summary>
        private bool IsRun;

        //匹配状态

        private bool SocketBus_Ready;

        //版本信息
        private byte[] ver_buf;

        /// <summary>
        /// Set by Send when its repeats end, whether or not the device replied.
        /// </summary>
        private bool IsSendOk;
        /// <summary>
        /// Set by Recv when a command-reply header arrives, which stops Send's repeats.
        /// </summary>
        private bool IsRecvCmdFalg;
        /// <summary>
        /// Set by Recv on a version reply, which stops Broadcast's version requests early.
        /// </summary>
        private bool IsVersOk;
        /// <summary>
        /// Holds the command for the Send thread; a command longer than 200 bytes makes Array.Copy
        /// in SendCmd throw.
        /// </summary>
        private byte[] send_buf;
        private int send_len;
        //singal object
        private static UdpSocketBus _Instance;
        //socketbus
        private SocketBus g_SocketBus;

        /// <summary>
        /// init the socket
        /// </summary>
        private UdpSocketBus()
        {
            //成功标志
            SocketBus_Ready = false;
            // Zero bytes until pairing replaces this with a copy of the device's version reply.
            ver_buf = new byte[200];
            IsSendOk = false;
            IsRecvCmdFalg = false;
            send_buf = new byte[200];
            send_len = 0;
            udpSocket = null;
        }


        /// <summary>
        /// Raised on the Recv thread for each packet of at least 4 bytes from RemotePoint, before
        /// the flags are updated.
        /// </summary>
        public event RecvEventHandler DataReceived;
        /// <summary>
        /// Raised from the Find thread once per Open, after pairing, a timeout or Close.
        /// </summary>
        public event Action FindDone;
        
        public byte[] VerBuf
        {
            get { return ver_buf; }
        }

        /// <summary>
        /// 获取对象
        /// </summary>
        public static UdpSocketBus Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new UdpSocketBus();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 打开端口
        /// </summary>
        /// <param name="LocalPoint">本地端口</param>
        /// <param name="RemotePoint">远程地址</param>
        public void Open(IPEndPoint LocalPoint, IPEndPoint RemotePoint, double waite_time)
        {
            // Resets pairing so that a reopen has to pair again.
            IsVersOk = false;
            SocketBus_Ready = false;
            this.LocalPoint = LocalPoint;
            this.RemotePoint = RemotePoint;
            // The pairing packet goes to the pairing address of the settings (the limited broadcast
            // address unless set) on the device's port, so the device is reached before it has our address.
            BroadcasPoint = new IPEndPoint(IPAddress.Parse(SocketBus.Instance.SocketPar.BroadcastIP), RemotePoint.Port);
            this.waite_time = waite_time;

            g_SocketBus = SocketBus.Instance;

            //端口处理
            try
            {
                if (udpSocket != null)
                {
                    udpSocket.Close();
                    udpSocket = null;
                }
            }
            catch { }
            // If binding fails, udpSocket stays null, so Find raises FindDone at once and no
            // receive or broadcast thread starts.
            try
            {
                //新建连接
                udpSocket = new UdpClient(LocalPoint);
            }
            catch { }
            // Set before the threads start, because their loops test it.
            IsRun = true;
            Thread td = null;
            //启动寻找线程
            td = new Thread(new ThreadStart(Find));
            td.Start();

            if (udpSocket != null)
            {
                //接收线程
                td = new Thread(new ThreadStart(Recv));
                td.Start();

                //广播线程
                td = new Thread(new ThreadStart(Broadcast));
                td.Start();

            }
         
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void Close()
        {
            // The closing command goes out only if the link is paired, since SendCmd checks
            // SocketBus_Ready. It can block up to about 500 ms.
            IsVersOk = false;
            if (udpSocket != null)
            {
                byte[] buf = new byte[3] { (byte)'G', (byte)'V', (byte)'C' };
                SendCmd(buf);
                udpSocket.Close();
            }
            IsRun = false;
            // Set to null only after IsRun is cleared, so the Recv loop exits on its next check
            // instead of calling Receive again.
            udpSocket = null;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="buf">数据</param>
        public void SendCmd(byte[] buf)
        {
            // Commands sent while the link is closed or unpaired are dropped silently.
            if ((IsRun == true) && (SocketBus_Ready == true))
            {
                IsSendOk = false;
                IsRecvCmdFalg = false;
                send_len = buf.Length;
                Array.Copy(buf, 0, send_buf, 0, send_len);              

                //启动发送线程
                Thread td = null;
                td = new Thread(new ThreadStart(Send));
                td.Start();
                // 等待发送成功
                for (int i = 0; (IsSendOk == false) && (i < 100)&&(IsRun==true); i++)
                {
                    Thread.Sleep(5);
                }
                // Cleared so that the next command waits for its own Send thread.
                IsSendOk = false;
            }
        }

        /// <summary>
        /// Sends once, with no pairing check and no retries; any exception, including one from a
        /// null socket, is swallowed.
        /// </summary>
        public void SendBuf(byte[] buf)
        {
            try
            {
                udpSocket.Send(buf, buf.Length, RemotePoint);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Packet layout: 4-byte tag, remote IPv4, remote port, local IPv4, local port, then a
        /// 10-byte trailer, 26 bytes in all. Ports are low byte first, so port 8080 (0x1F90) gives
        /// 0x90, 0x1F.
        /// </summary>
        private void Broadcast()
        {

            //先发送广播匹配
            byte[] buf = new byte[26];

            byte[] tmp1 = new byte[4];
            byte[] tmp2 = new byte[4];
            //转换IP地址
            string[] strarr;
            // Expects dotted IPv4 text; any other form leaves the four address bytes at zero.
            strarr = RemotePoint.Address.ToString().Split('.');
            if (strarr.Length == 4)
            {
                byte.TryParse(strarr[0], out tmp1[0]);
                byte.TryParse(strarr[1], out tmp1[1]);
                byte.TryParse(strarr[2], out tmp1[2]);
                byte.TryParse(strarr[3], out tmp1[3]);
            }
            strarr = LocalPoint.Address.ToString().Split('.');
            if (strarr.Length == 4)
            {
                byte.TryParse(strarr[0], out tmp2[0]);
                byte.TryParse(strarr[1], out tmp2[1]);
                byte.TryParse(strarr[2], out tmp2[2]);
                byte.TryParse(strarr[3], out tmp2[3]);
            }

            //填充广播数据
            buf[0] = (byte)'S';
            buf[1] = (byte)'E';
            buf[2] = (byte)'I';
            buf[3] = (byte)'P';

            buf[4] = tmp1[0];
            buf[5] = tmp1[1];
            buf[6] = tmp1[2];
            buf[7] = tmp1[3];

            buf[8] = (byte)RemotePoint.Port;
            buf[9] = (byte)(RemotePoint.Port >> 8);

            buf[10] = tmp2[0];
            buf[11] = tmp2[1];
            buf[12] = tmp2[2];
            buf[13] = tmp2[3];

            buf[14] = (byte)LocalPoint.Port;
            buf[15] = (byte)(LocalPoint.Port >> 8);

            buf[16] = (byte)'*';
            buf[17] = (byte)'E';
            buf[18] = (byte)'a';
            buf[19] = (byte)'s';
            buf[20] = (byte)'s';
            buf[21] = (byte)'o';
            buf[22] = (byte)'n';
            buf[23] = (byte)'%';
            buf[24] = (byte)'?';
            buf[25] = (byte)'/';

            //发送广播数据
            try
            {
                // A short send or an exception ends pairing with no version requests. The 100 ms
                // pause comes before the first request.
                if (udpSocket.Send(buf, buf.Length, BroadcasPoint) >= 26)
                {
                    Thread.Sleep(100);
                }
                else
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            int i, j;
            //马上发送3条询问命令
            for (i = 0; (IsVersOk == false) && (i < 3); i++)
            {
                try
                {
                    //发送请求命令
                    udpSocket.Send(new byte[4] { (byte)'G', (byte)'V', (byte)'M', (byte)'K' }, 4, RemotePoint);

                    for (j = 0; (IsVersOk == false) && (j < 5); j++)
                    {
                        Thread.Sleep(100);
                    }
                }
                catch { break; }
            }
        }

        //寻找成功线程
        private void Find()
        {
            if (udpSocket != null)
            {
                int tm = 10;
                // For example, waite_time 2.0 gives 2010 ms, counted down in 10 ms steps, so about
                // 202 sleeps before the timeout.
                int max_time = (int)(waite_time * 1000 + tm);
                while (max_time >= 0)
                {
                    Thread.Sleep(tm);
                    if (IsRun == false)
                    {
                        break;
                    }
                    else if (SocketBus_Ready == true)
                    {
                        // Pauses 300 ms after pairing before FindDone is raised.
                        Thread.Sleep(300);
                        break;
                    }
                    max_time = max_time - tm;
                }
            }
            // Copies the delegate so that a handler removed meanwhile is not called as null.
            Action handler = FindDone;
            if (handler != null)
            {
                handler();
            }
        }


        private void Send()
        {
            // Stops on a reply, after 20 tries or on Close; send errors are ignored, and the loop
            // still counts each try.
            for (int i = 0; (IsRecvCmdFalg == false) && (i < 20) && (IsRun==true); i++)
            {
                try
                {
                    udpSocket.Send(send_buf, send_len, RemotePoint);
                }
                catch
                {
                }
                Thread.Sleep(5);
            }
            IsSendOk = true;
        }

        //receive thread
        private void Recv()
        {
            IPEndPoint remote_point = null;
            byte[] recv_buf = null;
            int recv_len;
            bool is_same_point;
            int max_time = 0;
            while (IsRun)
            {
                try
                {
                    // Blocks until a packet arrives; remote_point receives the sender's endpoint.
                    // Errors, including the one raised when Close shuts the socket, loop back to
                    // the IsRun check.
                    recv_buf = udpSocket.Receive(ref remote_point);
                }
                catch
                {
                    continue;
                }
                recv_len = recv_buf==null?0:recv_buf.Length;
                // Only packets from exactly RemotePoint, address and port, are handled; all others
                // are dropped.
                is_same_point = ((remote_point != null) && (remote_point.Equals(RemotePoint)));

                if (is_same_point && (recv_len >= 4))
                {
                    RecvEventHandler handler = DataReceived;
                    if (handler != null)
                    {
                        handler(recv_buf);
                    }
                    if ((recv_len >= 4) && (recv_buf[0] == 0x52)
                        && (recv_buf[1] == 0x45) && (recv_buf[2] == 0x53)
                        && (recv_buf[3] == 0x50))
                    {//是命令回复
                        IsRecvCmdFalg = true;
                    }

                    //如果还没有匹配成功
                    if ((SocketBus_Ready == false) && (recv_len >= 4)
                        && (recv_buf[0] == 0x56) && (recv_buf[1] == 0x45)
                        && (recv_buf[2] == 0x52) && (recv_buf[3] == 0x53))
                    {//是接收端版本回复
                        //收到版本信息
                        IsVersOk = true;
                        // Counts version replies. Pairing completes after 100 of them, or at once
                        // when a reply has at least 8 bytes and byte 7 is above 1; that reply is
                        // then kept in ver_buf.
                        max_time++;
                        if ((max_time >= 100) || ((recv_len >= 8) && (recv_buf[7] > 1)))
                        {
                            SocketBus_Ready = true;
                            ver_buf = new byte[recv_len];
                            Array.Copy(recv_buf, 0, ver_buf, 0, recv_len);
                        }
                    }
                }

            }
        }

      
      
    }
}
