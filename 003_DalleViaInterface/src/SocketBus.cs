/*
 * Holds a SocketBus singleton, created on first use, with a two-byte 'K','T' buffer and an empty
 * timer slot; the constructor sends nothing.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1600 // Element should not be documented
using System.Threading;

internal class SocketBus
{
    private static SocketBus _Instance = null;

    public byte[] SubTotalTimeLockBuf;
    public Timer SubTotalTimeLockTimer;

    private SocketBus()
    {
        byte[] send_buf = new byte[2];

        send_buf[0] = (byte)'K';
        send_buf[1] = (byte)'T';

        // Unlike the 65-byte buffer in MyUsbHid, this one holds just the two letters, at indexes 0
        // and 1.
        this.SubTotalTimeLockBuf = send_buf;
        this.SubTotalTimeLockTimer = null;
    }

    public static SocketBus Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new SocketBus();
            }

            return _Instance;
        }
    }
}
