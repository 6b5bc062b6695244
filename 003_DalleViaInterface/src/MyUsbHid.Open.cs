/*
 * Provides the MyUsbHid singleton, Open, which starts the device searches, and DeviceRemoved,
 * which marks the STM32 link as not ready.
 */
using System.Threading;
using Commumication;
using DalleVia_Interface.CLR;

internal partial class MyUsbHid
{
    internal static MyUsbHid _Instance = null;

    internal static MyUsbHid Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new MyUsbHid();
            }

            return _Instance;
        }
    }

    internal void Open()
    {
        this.SubTotalTimeLockTimer = null;
        // Index 0 is left at zero; 'K' and 'T' sit at indexes 1 and 2 of the 65-byte buffer.
        this.SubTotalTimeLockBuf = new byte[65];
        this.SubTotalTimeLockBuf[1] = (byte)'K';
        this.SubTotalTimeLockBuf[2] = (byte)'T';

        // IsRun is set before any thread starts, so none of them can read it as false.
        this.IsRun = true;

        Thread tSTM32_FindCard = new Thread(this.STM32_FindCard);
        // The STM32 search, the C2515 search and InitDone run in parallel, and Open returns
        // without waiting for any of them.
        tSTM32_FindCard.Start();
        Thread tC2515_FindCard = new Thread(this.C2515_UsbFindCard);
        tC2515_FindCard.Start();

        Thread thr = new Thread(this.InitDone);
        thr.Start();
    }

    // 拔出USB
    internal void DeviceRemoved()
    {
        // Only the STM32 flag is cleared; IsC2515Ready keeps its value.
        this.IsSTM32Ready = false;
    }
}
