using System;
using System.Threading;
using DalleVia_Interface.CLR;

internal partial class PciCanBus
{
    /// <summary>
    /// Creates the CH365 wrapper and opens card 0 through it; the link is ready when it opens, and
    /// the card is then read on its own thread. Without the driver the link is not ready. The
    /// result goes to the controller's version info and the init form.
    /// </summary>
    private void FindCard()
    {
        try
        {
            Module1.g_CH365Warp = Module1.CreateCH365Warp();
            this.IsReady = Module1.g_CH365Warp != IntPtr.Zero && Module1.CH365WarpOpen(Module1.g_CH365Warp, 0) != 0;
        }
        catch (DllNotFoundException)
        {
            this.IsReady = false;
        }
        if (this.IsReady)
        {
            new Thread(new ThreadStart(this.Recv)) { IsBackground = true }.Start();
        }
        ControllerTypeVerInfo info = ControlDevice.Instance.m_TypeVerInfo;
        info.CardNo = 0;
        info.IsReay = this.IsReady;
        frmHide.Instance.init_step = 1;
    }

    /// <summary>
    /// While the card is ready, hands every read of 4 bytes or more to the frame decoder, as the
    /// UDP link's receive does; waits 1 ms after a shorter one.
    /// </summary>
    private void Recv()
    {
        byte[] recv_buf = new byte[200];
        while (this.IsReady)
        {
            int n = Module1.CH365WarpRead(Module1.g_CH365Warp, recv_buf, recv_buf.Length);
            if (n >= 4)
            {
                byte[] buf = new byte[n];
                Array.Copy(recv_buf, 0, buf, 0, n);
                Module1.OnSocketBusRecv(buf);
            }
            else
            {
                Module1.Sleep(1);
            }
        }
    }

    /// <summary>
    /// Sends a command in 20-byte CAN frames: 19 bytes of it, then the check byte (CRC16 or CRC8).
    /// Dropped while the card is not ready.
    /// </summary>
    public void SendCmd(byte[] buf)
    {
        if (!this.IsReady)
        {
            return;
        }
        for (int pos = 0; pos < buf.Length; pos += 19)
        {
            byte[] frame = new byte[20];
            Array.Copy(buf, pos, frame, 0, Math.Min(19, buf.Length - pos));
            if (this.IsCrc16)
            {
                this.CRC16(frame);
            }
            else
            {
                this.CRC8(frame);
            }
            Module1.CH365WarpWrite(Module1.g_CH365Warp, frame, 20);
        }
    }
}
