using System;
using Commumication;

internal partial class USBHID
{
    /// <summary>
    /// One report read: hands it on through DataReceived and starts the next read. A failed read
    /// means the device was removed.
    /// </summary>
    internal void ReadDone(IAsyncResult ar)
    {
        try
        {
            int n = this.DeviceFileStream.EndRead(ar);
            byte[] buf = new byte[n];
            Array.Copy(this.recv_buf, 0, buf, 0, n);
            this.raise_DataReceived(buf);
            this.DeviceFileStream.BeginRead(this.recv_buf, 0, this.recv_buf.Length, this.AsyCallBack, null);
        }
        catch (Exception)
        {
            this.DeviceFileStream = null;
            this.raise_DeviceRemoved();
        }
    }
}
