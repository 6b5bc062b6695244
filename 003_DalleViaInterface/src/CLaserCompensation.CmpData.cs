using System;
using DalleVia_Interface.CLR;

internal partial class CLaserCompensation
{
    /// <summary>
    /// Stores one laser compensation point on the board: 'X', 'D', point no (two bytes), the laser
    /// value and the Z value as int32 line-scale counts. Nothing is sent on PCI CAN.
    /// </summary>
    public virtual void SetCmpData(int no, double laserValue, double zValue)
    {
        if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
        {
            return;
        }
        byte[] send_buf = new byte[12];
        send_buf[0] = (byte)'X';
        send_buf[1] = (byte)'D';
        send_buf[2] = (byte)no;
        send_buf[3] = (byte)(no >> 8);
        Array.Copy(BitConverter.GetBytes(MotorLine.ToCounts(laserValue)), 0, send_buf, 4, 4);
        Array.Copy(BitConverter.GetBytes(MotorLine.ToCounts(zValue)), 0, send_buf, 8, 4);
        Module1.SendCmd(send_buf);
    }
}
