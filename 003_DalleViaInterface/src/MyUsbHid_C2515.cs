/*
 * Holds the C2515 controller state and the one-byte checksum used for its packets.
 */
using Commumication;
using DalleVia_Interface.CLR;

partial class MyUsbHid
{
    internal bool IsC2515Ready;
    internal bool IsC2515_FindOk;
    internal int C2515CardNo;
    internal ControllerTypeVerInfo C2515_VerInfo;

    /// <summary>
    /// Computes a CRC-16 with the reflected polynomial 0xA001 and start value 0xFFFF over
    /// cmd_buf[0..18], so the buffer needs at least 19 bytes. Each of the eight unrolled blocks
    /// processes one bit. The 16-bit result is folded to one byte by XOR of its high and low bytes.
    /// This is the same computation as PciCanBus.CRC16, but the byte is returned instead of stored.
    /// </summary>
    internal byte CRC(byte[] cmd_buf)
    {
        uint temp;
        temp = 0xFFFF;
        uint i = 0;
        do
        {
            temp = temp ^ cmd_buf[i];
            var flag1 = temp & 0x01;
            temp >>= 1;
            if (flag1 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag2 = temp & 0x01;
            temp >>= 1;
            if (flag2 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag3 = temp & 0x01;
            temp >>= 1;
            if (flag3 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag4 = temp & 0x01;
            temp >>= 1;
            if (flag4 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag5 = temp & 0x01;
            temp >>= 1;
            if (flag5 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag6 = temp & 0x01;
            temp >>= 1;
            if (flag6 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag7 = temp & 0x01;
            temp >>= 1;
            if (flag7 == 0x01)
            {
                temp ^= 0xa001;
            }

            var flag8 = temp & 0x01;
            temp >>= 1;
            if (flag8 == 0x01)
            {
                temp ^= 0xa001;
            }

            i++;
        }
        while (i < 19);

        return (byte)((temp >> 8) ^ temp);
    }
}
