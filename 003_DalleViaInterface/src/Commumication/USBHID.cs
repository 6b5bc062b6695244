/*
 * Holds the shared state of a USB HID link: a singleton created on first use, events for received
 * data and device removal, and the handle, stream, receive buffer and read callback used by the
 * reading code.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1309 // Field names should not begin with underscore
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1509 // Opening braces should not be preceded by blank line
#pragma warning disable SA1600 // Element should not be documented
using System;
using System.Windows.Forms;
using System.IO;
using Commumication;

namespace Commumication
{
    internal delegate void RecvEventHandler(byte[] buf);
}

internal partial class USBHID
{
    internal static USBHID _Instance = null;

    [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    internal event RecvEventHandler DataReceived;
    /// <summary>
    /// Copies the delegate to a local first, so a handler removed between the null check and the
    /// call cannot cause a NullReferenceException; raise_DeviceRemoved uses the same pattern.
    /// </summary>
    protected void raise_DataReceived(byte[] value0)
    {
        var ev = DataReceived;
        if (ev != null)
            ev(value0);
    }

    [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    internal event Action DeviceRemoved;
    protected void raise_DeviceRemoved()
    {
        var ev = DeviceRemoved;
        if (ev != null)
            ev();
    }

    internal FileStream DeviceFileStream;
    internal unsafe void* HidHandle;
    internal byte[] recv_buf;
    internal AsyncCallback AsyCallBack;

    internal unsafe USBHID()
    {
        // -1 marks that no device handle is open yet.
        this.HidHandle = (void*)-1;
        this.DeviceFileStream = null;
        // The 65-byte receive buffer is allocated once, in the constructor, and then reused.
        this.recv_buf = new byte[65];
        // The callback is built once, so each asynchronous read can pass the same delegate bound
        // to ReadDone.
        this.AsyCallBack = new AsyncCallback(this.ReadDone);
    }

    internal static USBHID Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new USBHID();
            }

            return _Instance;
        }
    }
}
