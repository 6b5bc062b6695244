/*
 * Represents the PCI CAN bus link as a singleton with three status flags, a timer slot and two
 * checksum helpers. CRC16 and CRC8 both read bytes 0..18 of a frame and write the checksum into
 * byte 19, so frames must be at least 20 bytes long. Open resets the flags to false, starts
 * FindCard on a new thread and returns immediately.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1600 // Element should not be documented
#pragma warning disable SA1649 // File name should match first type name
using System.Threading;

/// <summary>
/// Pci Can总线类
/// </summary>
internal partial class PciCanBus
{
    private static PciCanBus _Instance = null;

    /// <summary>
    /// 标志 控制器是否与工控机链接
    /// </summary>
    public bool joystick_ready;

    /// <summary>
    /// 标志 控制器是否就绪
    /// </summary>
    public bool IsReady;

    /// <summary>
    /// 标志 控制器是否使用CRC16校验(Y/N)
    /// </summary>
    public bool IsCrc16;
    public Timer tim;

    private PciCanBus()
    {
    }

    /// <summary>
    /// 获取或设置 控制器总线实例
    /// </summary>
    public static PciCanBus Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new PciCanBus();
            }

            return _Instance;
        }
    }

    /// <summary>
    /// 计算CRC校验码16
    /// </summary>
    /// <param name="buf">需要计算CRC的数据</param>
    public void CRC16(byte[] buf)
    {
        // Same CRC-16 as MyUsbHid.CRC: start at 0xFFFF, one unrolled block per bit, and XOR with
        // 0xA001 when the shifted-out bit is 1.
        uint uiTemp;
        uiTemp = 0xFFFF;
        uint i = 0;
        while (i < 19)
        {
            uiTemp = uiTemp ^ buf[i];

            var flag1 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag1 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag2 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag2 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag3 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag3 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag4 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag4 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag5 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag5 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag6 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag6 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag7 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag7 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            var flag8 = uiTemp & 0x01;
            uiTemp >>= 1;
            if (flag8 == 0x01)
            {
                uiTemp ^= 0xa001;
            }

            i++;
        }

        // Folds the 16-bit value into one byte: 0x1234 becomes 0x12 ^ 0x34 = 0x26.
        buf[19] = (byte)((uiTemp >> 8) ^ uiTemp);
    }

    /// <summary>
    /// 计算CRC校验码8
    /// </summary>
    /// <param name="buf">需要计算CRC的数据</param>
    public void CRC8(byte[] buf)
    {
        // Applying ~ to buf[0] complements the XOR of all 19 bytes. For example, with buf[0] =
        // 0x01, buf[1] = 0x03 and the rest 0, the XOR is 0x02 and buf[19] gets 0xFD.
        buf[19] = (byte)(~buf[0] ^
            buf[18] ^
            buf[17] ^
            buf[16] ^
            buf[15] ^
            buf[14] ^
            buf[13] ^
            buf[12] ^
            buf[11] ^
            buf[10] ^
            buf[9] ^
            buf[8] ^
            buf[7] ^
            buf[6] ^
            buf[5] ^
            buf[4] ^
            buf[3] ^
            buf[2] ^
            buf[1]);
    }

    /// <summary>
    /// 打开控制器总线
    /// </summary>
    public void Open()
    {
        // The flags are reset before the search thread starts, so they do not carry over from an
        // earlier Open.
        this.tim = null;

        this.joystick_ready = false;
        this.IsCrc16 = false;
        this.IsReady = false;
        Thread thr = new Thread(new ThreadStart(this.FindCard));
        thr.Start();
    }
}
