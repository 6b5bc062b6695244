/*
 * Declares the fields shared by the MyUsbHid partial files: the run flag, the STM32 ready, found
 * and version state, send bookkeeping, rainbow light card state, and the sub-total time lock
 * buffer and timer.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1309 // Field names should not begin with underscore
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1509 // Opening braces should not be preceded by blank line
#pragma warning disable SA1600 // Element should not be documented
#pragma warning disable SX1309 // Field names should not begin with underscore
using System.IO;
using System.Threading;
using DalleVia_Interface.CLR;

internal partial class MyUsbHid
{
    internal byte[] probe_send_buf;
    internal byte[] cmd_buf;

    /// <summary>
    /// Set to true by Open before its worker threads start.
    /// </summary>
    internal bool IsRun;

    internal bool IsSTM32Ready;
    internal bool IsSTM32_FindOk;
    internal ControllerTypeVerInfo STM32_VerInfo;
    internal bool IsRecvCmdFalg;
    internal int g_STM32_Send_Len;
    internal bool IsSendOk;

    internal bool IsRainbowLightReady;
    internal int RainbowLightCardNo;

    internal byte[] SubTotalTimeLockBuf;
    internal Timer SubTotalTimeLockTimer;
}
