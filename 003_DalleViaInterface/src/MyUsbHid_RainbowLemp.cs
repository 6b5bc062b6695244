/*
 * Adds an unmanaged byte pointer field to MyUsbHid.
 */
using Commumication;
using DalleVia_Interface.CLR;

partial class MyUsbHid
{
    internal unsafe byte* Usb_Init_Probe_Buf;
}
