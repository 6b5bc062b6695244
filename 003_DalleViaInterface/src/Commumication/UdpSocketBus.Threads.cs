using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Commumication
{
    internal partial class UdpSocketBus
    {
        // Where the pairing packet (SEIP) goes: a setting (MachinePar.PairIP) on the board's port.
        private IPEndPoint PairPoint;

        /// <summary>
        /// Binds the local point and starts the receive, pairing and find-done threads. Returns at
        /// once; FindDone is raised when the board answered or the wait time ran out.
        /// </summary>
        public void Open(IPEndPoint LocalPoint, IPEndPoint RemotePoint, IPEndPoint PairPoint, double waite_time)
        {
            this.IsVersOk = false;
            this.SocketBus_Ready = false;
            this.ver_buf = new byte[200];
            this.LocalPoint = LocalPoint;
            this.RemotePoint = RemotePoint;
            this.PairPoint = PairPoint;
            this.waite_time = waite_time;
            try
            {
                if (this.udpSocket != null)
                {
                    this.udpSocket.Close();
                    this.udpSocket = null;
                }
            }
            catch
            {
            }
            try
            {
                this.udpSocket = new UdpClient(LocalPoint);
            }
            catch
            {
            }
            this.IsRun = true;
            if (this.udpSocket != null)
            {
                new Thread(new ThreadStart(this.Recv)) { IsBackground = true }.Start();
                new Thread(new ThreadStart(this.FindDevice)) { IsBackground = true }.Start();
            }
            new Thread(new ThreadStart(this.FindDoneThread)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// One pairing round: the 26-byte SEIP packet with both addresses and ports, then the
        /// GVMK version request.
        /// </summary>
        private void FindDeviceRun()
        {
            byte[] buf = new byte[26];
            buf[0] = (byte)'S';
            buf[1] = (byte)'E';
            buf[2] = (byte)'I';
            buf[3] = (byte)'P';
            Array.Copy(this.RemotePoint.Address.GetAddressBytes(), 0, buf, 4, 4);
            buf[8] = (byte)this.RemotePoint.Port;
            buf[9] = (byte)(this.RemotePoint.Port >> 8);
            Array.Copy(this.LocalPoint.Address.GetAddressBytes(), 0, buf, 10, 4);
            buf[14] = (byte)this.LocalPoint.Port;
            buf[15] = (byte)(this.LocalPoint.Port >> 8);
            byte[] tail = new byte[] { (byte)'*', (byte)'E', (byte)'a', (byte)'s', (byte)'s', (byte)'o', (byte)'n', (byte)'%', (byte)'?', (byte)'/' };
            Array.Copy(tail, 0, buf, 16, 10);
            try
            {
                this.udpSocket.Send(buf, buf.Length, this.PairPoint);
                Module1.Sleep(100);
                this.udpSocket.Send(new byte[4] { (byte)'G', (byte)'V', (byte)'M', (byte)'K' }, 4, this.RemotePoint);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeats the command every 5 ms, at most 20 times, until the board's RESP is seen.
        /// </summary>
        private void Send()
        {
            for (int i = 0; this.IsRecvCmdFalg == false && i < 20 && this.IsRun; i++)
            {
                try
                {
                    this.udpSocket.Send(this.send_buf, this.send_len, this.RemotePoint);
                }
                catch
                {
                }
                Module1.Sleep(5);
            }
            this.IsSendOk = true;
        }

        /// <summary>
        /// Hands every frame of 4 bytes or more from the board to DataReceived, marks RESP as the
        /// command reply and takes the first VERS reply with byte 7 above 1 (or the 100th) as
        /// ready.
        /// </summary>
        private void Recv()
        {
            IPEndPoint remote_point = null;
            int vers_count = 0;
            UdpClient socket = this.udpSocket;
            while (this.IsRun && socket == this.udpSocket)
            {
                byte[] recv_buf;
                try
                {
                    recv_buf = socket.Receive(ref remote_point);
                }
                catch
                {
                    if (socket != this.udpSocket)
                    {
                        break;
                    }
                    continue;
                }
                if (recv_buf == null || recv_buf.Length < 4 || remote_point == null || !remote_point.Equals(this.RemotePoint))
                {
                    continue;
                }
                if (recv_buf[0] == 0x52 && recv_buf[1] == 0x45 && recv_buf[2] == 0x53 && recv_buf[3] == 0x50)
                {
                    this.IsRecvCmdFalg = true;
                }
                else if (recv_buf[0] == 0x56 && recv_buf[1] == 0x45 && recv_buf[2] == 0x52 && recv_buf[3] == 0x53)
                {
                    if (this.SocketBus_Ready == false && recv_buf.Length >= 12)
                    {
                        this.IsVersOk = true;
                        vers_count++;
                        if (vers_count >= 100 || recv_buf[7] > 1)
                        {
                            this.ver_buf = recv_buf;
                            this.SocketBus_Ready = true;
                        }
                    }
                }
                else
                {
                    this.raise_DataReceived(recv_buf);
                }
            }
        }
    }
}
