using System;
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;

internal partial class LineScale
{
    /// <summary>
    /// Reads the reference flags back ('G', 200, 'X', 'F'): byte 4 of the reply holds the homed
    /// flags and byte 5 the line-scale reference flags, bit 0..3 = X, Y, Z, I. Returns false, and
    /// keeps the flags, when the board does not answer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool UpdateRefFlag()
    {
        byte[] buf = new byte[] { (byte)'G', 200, (byte)'X', (byte)'F' };
        if (!Module1.SendQuery(buf, 4, 500))
        {
            return false;
        }
        Module1.g_RefFlag = Module1.g_data_buf[4];
        Module1.g_RefLibFlag = Module1.g_data_buf[5];
        return true;
    }

    /// <summary>
    /// Reads the probe lock ('K', 'P'): machine number, model, size, card type and the lock's
    /// challenge key, and whether a probe lock exists and is open. All are 0 when the board does
    /// not answer.
    /// </summary>
    public virtual void GetProbeUnlockCode(out uint MachineNo, out uint ModelNo, out uint ModelSize, out uint CardType, out uint LockKey)
    {
        MachineNo = ModelNo = ModelSize = CardType = LockKey = 0;
        byte[] buf = new byte[] { (byte)'K', (byte)'P' };
        if (Module1.SendQuery(buf, 2, 500))
        {
            byte[] data = Module1.g_data_buf;
            MachineNo = BitConverter.ToUInt32(data, 2);
            ModelNo = data[6];
            ModelSize = data[7];
            CardType = data[8];
            LockKey = BitConverter.ToUInt32(data, 9);
            Module1.g_is_probe_locck_exist = data[13] != 0;
            Module1.g_is_probe_lock_open = data[14] != 0;
        }
    }

    /// <summary>
    /// Sends an unlock key for the probe lock ('K', 'p'); IsUnLockOk is the board's verdict.
    /// </summary>
    public virtual void UnLockProbe(uint key, out bool IsUnLockOk)
    {
        byte[] buf = new byte[6];
        buf[0] = (byte)'K';
        buf[1] = (byte)'p';
        Array.Copy(BitConverter.GetBytes(key), 0, buf, 2, 4);
        IsUnLockOk = Module1.SendQuery(buf, 2, 500) && Module1.g_data_buf[2] == 1;
        if (IsUnLockOk)
        {
            Module1.g_is_probe_lock_open = true;
        }
    }
}

internal partial class LensMotor
{
    /// <summary>
    /// Searches the lens reference: probe input off ('C', 0x0E, 0), then 'G', 'e', 'R'.
    /// </summary>
    public virtual void Ref()
    {
        Module1.SendCmd(new byte[] { (byte)'C', 0x0E, 0x00 });
        Module1.SendCmd(new byte[] { (byte)'G', (byte)'e', (byte)'R' });
    }

    /// <summary>
    /// Moves the lens to pos (raw counts), approaching from one side (MotorLine.Motor_Go_i). With
    /// the camera motor timer running the move is left to it, otherwise it runs on its own thread.
    /// </summary>
    public virtual void Go(int pos)
    {
        ControlDevice dev = ControlDevice.Instance;
        MotorLine line = (MotorLine)dev.g_MotorLine;
        line.i_go_pos = pos;
        Module1.i_go_doing = true;
        if (((Motor)dev.g_Motor).camera_motor_tim == null)
        {
            new System.Threading.Thread(line.Motor_Go_i) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// Jogs the lens: dir 1 up, any other value down. With IsLenAutoStep set, it steps one
    /// interval from the current position instead, kept inside the lens limits.
    /// </summary>
    public virtual void Move(int dir)
    {
        ControlDevice dev = ControlDevice.Instance;
        if (IsLenAutoStep)
        {
            double pos = dev.real_data[3] + (dir == 1 ? Module1.i_interval_pos : -Module1.i_interval_pos);
            if (pos > Module1.i_limt_p)
            {
                pos = Module1.i_limt_p;
            }
            if (pos < Module1.i_limt_n)
            {
                pos = Module1.i_limt_n;
            }
            Go((int)pos);
        }
        else
        {
            dev.g_Motor.Motor_Axis_AMove(3, dir, Module1.i_move_speed, MachinePar.Instance.move_i_acc);
        }
    }

    /// <summary>
    /// Reads ('G', 'e', 's') or writes ('G', 'e', 'S') the lens parameters kept on the board:
    /// auto step flag at byte 3, then RefPos, LensRange, PosOverTanvel and RefOverTanvel as
    /// int32 at 4, 8, 12 and 16. A read the board does not answer keeps the values.
    /// </summary>
    public virtual void AccessParPcb([MarshalAs(UnmanagedType.I1)] bool IsRead)
    {
        if (IsRead)
        {
            if (Module1.SendQuery(new byte[] { (byte)'G', (byte)'e', (byte)'s' }, 3, 500))
            {
                byte[] data = Module1.g_data_buf;
                __IsLenAutoStep = data[3] != 0;
                __RefPos = BitConverter.ToInt32(data, 4);
                __LensRange = BitConverter.ToInt32(data, 8);
                __PosOverTanvel = BitConverter.ToInt32(data, 12);
                __RefOverTanvel = BitConverter.ToInt32(data, 16);
            }
        }
        else
        {
            byte[] buf = new byte[20];
            buf[0] = (byte)'G';
            buf[1] = (byte)'e';
            buf[2] = (byte)'S';
            buf[3] = (byte)(__IsLenAutoStep ? 1 : 0);
            Array.Copy(BitConverter.GetBytes(__RefPos), 0, buf, 4, 4);
            Array.Copy(BitConverter.GetBytes(__LensRange), 0, buf, 8, 4);
            Array.Copy(BitConverter.GetBytes(__PosOverTanvel), 0, buf, 12, 4);
            Array.Copy(BitConverter.GetBytes(__RefOverTanvel), 0, buf, 16, 4);
            Module1.SendCmd(buf);
        }
    }
}
