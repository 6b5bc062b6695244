using System;
using DalleVia_Interface.CLR;

partial class MyUsbHid
{
    /// <summary>
    /// The STM32 controller: ready once its HID device (product string "STM32") is open.
    /// </summary>
    internal unsafe void STM32_FindCard()
    {
        this.STM32_VerInfo = new ControllerTypeVerInfo();
        this.IsSTM32Ready = USBHID.Instance.Open("STM32");
        this.STM32_VerInfo.IsReay = this.IsSTM32Ready;
        this.IsSTM32_FindOk = true;
    }

    /// <summary>
    /// The C2515 CAN adapter on USB: ready once its HID device (product string "C2515") is open.
    /// </summary>
    internal void C2515_UsbFindCard()
    {
        this.C2515_VerInfo = new ControllerTypeVerInfo();
        this.IsC2515Ready = USBHID.Instance.Open("C2515");
        this.C2515_VerInfo.IsReay = this.IsC2515Ready;
        this.IsC2515_FindOk = true;
    }

    /// <summary>
    /// Waits for both searches, then hands the STM32 result to the controller's version info and
    /// the init form.
    /// </summary>
    internal void InitDone()
    {
        while (this.IsRun && !(this.IsSTM32_FindOk && this.IsC2515_FindOk))
        {
            Module1.Sleep(10);
        }
        ControlDevice.Instance.m_TypeVerInfo.IsReay = this.IsSTM32Ready;
        frmHide.Instance.init_step = 1;
    }

    /// <summary>
    /// Sends a command as one 65-byte report (report ID 0 first). Dropped while not ready.
    /// </summary>
    internal void SendCmd(byte[] buf)
    {
        if (!this.IsSTM32Ready)
        {
            return;
        }
        byte[] report = new byte[65];
        Array.Copy(buf, 0, report, 1, Math.Min(64, buf.Length));
        this.g_STM32_Send_Len = buf.Length;
        try
        {
            USBHID.Instance.DeviceFileStream.Write(report, 0, report.Length);
            this.IsSendOk = true;
        }
        catch (Exception)
        {
            this.IsSendOk = false;
        }
    }
}
