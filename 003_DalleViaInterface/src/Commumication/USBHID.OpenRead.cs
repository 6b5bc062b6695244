using System;
using System.IO;
using Commumication;
using Microsoft.Win32.SafeHandles;

internal partial class USBHID
{
    /// <summary>
    /// One report read: hands it on, after its report ID byte, through DataReceived and starts the
    /// next read. A failed read means the device was removed.
    /// </summary>
    internal void ReadDone(IAsyncResult ar)
    {
        try
        {
            int n = this.DeviceFileStream.EndRead(ar);
            byte[] buf = new byte[n - 1];
            Array.Copy(this.recv_buf, 1, buf, 0, n - 1);
            this.raise_DataReceived(buf);
            this.DeviceFileStream.BeginRead(this.recv_buf, 0, this.recv_buf.Length, this.AsyCallBack, null);
        }
        catch (Exception)
        {
            this.DeviceFileStream = null;
            this.raise_DeviceRemoved();
        }
    }

    /// <summary>
    /// Looks the present HID devices up (SetupAPI) for the first whose product string holds
    /// product, opens it into DeviceFileStream, hooks DataReceived to the frame decoder and
    /// DeviceRemoved to MyUsbHid's, and starts the read. False when there is none, or no driver.
    /// </summary>
    internal unsafe bool Open(string product)
    {
        try
        {
            Guid guid;
            Module1.HidD_GetHidGuid(&guid);
            // DIGCF_PRESENT | DIGCF_DEVICEINTERFACE.
            void* set = Module1.SetupDiGetClassDevsW(&guid, null, null, 0x12);
            // SP_DEVICE_INTERFACE_DATA and SP_DEVICE_INTERFACE_DETAIL_DATA_W (the path from byte 4),
            // each with its size first.
            byte* data = stackalloc byte[32];
            byte* detail = stackalloc byte[1024];
            char* name = stackalloc char[128];
            *(uint*)data = (uint)(IntPtr.Size == 8 ? 32 : 28);
            void* handle = (void*)-1;
            for (uint i = 0; handle == (void*)-1 && Module1.SetupDiEnumDeviceInterfaces(set, null, &guid, i, data) != 0; i++)
            {
                *(uint*)detail = (uint)(IntPtr.Size == 8 ? 8 : 6);
                Module1.SetupDiGetDeviceInterfaceDetailW(set, data, detail, 1024, null, null);
                // GENERIC_READ | GENERIC_WRITE, shared for reading and writing, OPEN_EXISTING,
                // FILE_FLAG_OVERLAPPED (the reads are asynchronous).
                handle = Module1.CreateFileW((char*)(detail + 4), 0xC0000000, 3, null, 3, 0x40000000, null);
                if (handle != (void*)-1 && (Module1.HidD_GetProductString(handle, name, 256) == 0 || !new string(name).Contains(product)))
                {
                    Module1.CloseHandle(handle);
                    handle = (void*)-1;
                }
            }
            Module1.SetupDiDestroyDeviceInfoList(set);
            if (handle == (void*)-1)
            {
                return false;
            }
            this.HidHandle = handle;
            this.DeviceFileStream = new FileStream(new SafeFileHandle((IntPtr)handle, true), FileAccess.ReadWrite, this.recv_buf.Length, true);
            this.DataReceived -= new RecvEventHandler(Module1.OnSocketBusRecv);
            this.DeviceRemoved -= new Action(MyUsbHid.Instance.DeviceRemoved);
            this.DataReceived += new RecvEventHandler(Module1.OnSocketBusRecv);
            this.DeviceRemoved += new Action(MyUsbHid.Instance.DeviceRemoved);
            this.DeviceFileStream.BeginRead(this.recv_buf, 0, this.recv_buf.Length, this.AsyCallBack, null);
            return true;
        }
        catch (DllNotFoundException)
        {
            return false;
        }
    }
}
