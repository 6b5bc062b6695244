using System;
using DalleVia_Interface.CLR;

internal partial class PciCanBus
{
    /// <summary>
    /// Opens card 0 through the CH365 wrapper; the link is ready when it opens. The result goes to
    /// the controller's version info and the init form.
    /// </summary>
    private void FindCard()
    {
        try
        {
            this.IsReady = Module1.g_CH365Warp != IntPtr.Zero && Module1.CH365WarpOpen(Module1.g_CH365Warp, 0) != 0;
        }
        catch (DllNotFoundException)
        {
            this.IsReady = false;
        }
        ControllerTypeVerInfo info = ControlDevice.Instance.m_TypeVerInfo;
        info.CardNo = 0;
        info.IsReay = this.IsReady;
        frmHide.Instance.init_step = 1;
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
