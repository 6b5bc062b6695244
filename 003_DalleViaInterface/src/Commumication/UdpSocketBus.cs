/*
 * Manages a UDP link to the controller as a singleton. SendCmd copies a packet into a shared
 * buffer, starts a thread that runs Send, and waits up to about 500 ms for IsSendOk. FindDevice
 * repeats discovery attempts until IsVersOk is set. FindDoneThread waits for SocketBus_Ready and
 * then raises FindDone. The methods and threads share the IsRun, SocketBus_Ready, IsSendOk and
 * IsVersOk flags. Close clears these and sends a final 'G','V','C' packet before releasing the
 * socket.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1509 // Opening braces should not be preceded by blank line
#pragma warning disable SA1600 // Element should not be documented
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Commumication
{
    internal partial class UdpSocketBus
    {
        private static UdpSocketBus _Instance = null;

        private UdpClient udpSocket;
        private IPEndPoint RemotePoint;
        private IPEndPoint LocalPoint;
        private double waite_time;
        private bool IsRun;
        private bool SocketBus_Ready;
        private byte[] ver_buf;
        private bool IsSendOk;
        private bool IsRecvCmdFalg;
        private bool IsVersOk;
        private byte[] send_buf;
        private int send_len;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public event RecvEventHandler DataReceived;
        protected void raise_DataReceived(byte[] value0)
        {
            var ev = DataReceived;
            if (ev != null)
                ev(value0);
        }

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public event Action FindDone;
        protected void raise_FindDone()
        {
            var ev = FindDone;
            if (ev != null)
                ev();
        }

        /// <summary>
        /// Returns the internal 200-byte array itself rather than a copy, so callers see later
        /// changes and can modify it.
        /// </summary>
        public byte[] VerBuf
        {
                get { return ver_buf; }
        }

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

        private UdpSocketBus()
        {
            this.SocketBus_Ready = false;
            this.ver_buf = new byte[200];
            this.IsSendOk = false;
            this.IsRecvCmdFalg = false;
            this.send_buf = new byte[200];
            this.send_len = 0;
            this.udpSocket = null;
        }

        public void Close()
        {
            // The closing packet goes through SendCmd, so it is sent only while IsRun and
            // SocketBus_Ready are both true.
            this.IsVersOk = false;
            if (this.udpSocket != null)
            {
                byte[] buf = new byte[3];

                buf[0] = (byte)'G';
                buf[1] = (byte)'V';
                buf[2] = (byte)'C';
                this.SendCmd(buf);

                this.udpSocket.Close();
            }

            this.IsRun = false;
            this.udpSocket = null;
        }

        public void SendCmd(byte[] buf)
        {
            if (this.IsRun)
            {
                if (this.SocketBus_Ready == true)
                {
                    // Both flags are cleared before the worker starts, so a confirmation left over
                    // from an earlier send is not taken for this one.
                    this.IsSendOk = false;
                    this.IsRecvCmdFalg = false;
                    this.send_len = buf.Length;
                    // A packet longer than 200 bytes makes Array.Copy throw ArgumentException,
                    // because send_buf is fixed at 200 bytes.
                    Array.Copy(buf, 0, this.send_buf, 0, this.send_len);

                    Thread pThread = new Thread(new ThreadStart(this.Send));
                    pThread.Start();
                    int i = 0;
                    if (this.IsSendOk == false)
                    {
                        // Polls every 5 ms for at most 100 rounds, about 500 ms, and stops early
                        // on confirmation or when IsRun drops. The method returns in either case
                        // without reporting which one happened.
                        while (i < 100 && this.IsRun)
                        {
                            Module1.Sleep(5);
                            i++;
                            if (this.IsSendOk == true)
                            {
                                break;
                            }
                        }
                    }

                    this.IsSendOk = false;
                }
            }
        }

        private void FindDevice()
        {
            // Number of 210 ms attempts that fit in waite_time seconds, rounded. For example, 1.0
            // s gives 5.5, truncated to 5, and 2.0 s gives 10. Anything that rounds to 0 or below
            // still gets one attempt.
            int waite_count = (int)((this.waite_time * 1000.0 / 200.0) + 0.5);

            if (waite_count <= 0)
            {
                waite_count = 1;
            }

            int i = 0;
            if (this.IsVersOk == false)
            {
                while (i < waite_count)
                {
                    this.FindDeviceRun();
                    Module1.Sleep(200 + 10);
                    i++;
                    if (this.IsVersOk == true)
                    {
                        break;
                    }
                }
            }
        }

        private void FindDoneThread()
        {
            int time_count;
            if (this.udpSocket != null)
            {
                // A budget in milliseconds, counted down by 10 per 10 ms sleep. For example,
                // waite_time 0.5 gives 510, so at most 52 rounds. When the socket is null, the
                // wait is skipped.
                time_count = (int)((this.waite_time * 1000.0) + 10.0);
                while (time_count >= 0)
                {
                    Module1.Sleep(10);
                    if (this.IsRun == false)
                    {
                        break;
                    }

                    if (this.SocketBus_Ready == true)
                    {
                        // Waits an extra 300 ms after readiness before FindDone is raised.
                        Module1.Sleep(200 + 100);
                        break;
                    }

                    time_count -= 10;
                }
            }

            // Raised on every path: after readiness, after IsRun drops, after a timeout, or when
            // no socket exists.
            this.raise_FindDone();
        }
    }
}
