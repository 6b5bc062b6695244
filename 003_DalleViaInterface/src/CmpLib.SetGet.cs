/*
 * Reads and writes one axis's compensation table on the board through small command frames. Frame
 * builds the four header bytes, and each public setter fills the payload from byte 4 on and hands
 * the buffer to Module1.SendCmd without waiting for a reply. Each getter sends the header, plus
 * any point index, through Module1.SendQuery, then takes the answer from Module1.g_data_buf just
 * past the bytes it sent. Lengths go out through MotorLine.ToCounts and come back multiplied by
 * Module1.m_linescale_resolution, which ControlDevice.AccessParameters sets, so both directions
 * rely on that resolution being current.
 */
using System;
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;

/// <summary>
/// The compensation table on the board: 'G', 200, the axis byte, then an upper-case letter to set
/// or the lower-case letter to read back. Lengths travel as int32 line-scale counts. A Get returns
/// false, and 0 through its out value, when the board does not answer.
/// </summary>
internal partial class CmpLib
{
    /// <summary>
    /// Only the four header bytes are filled here; len is the whole frame size, and the caller
    /// writes any payload from byte 4 onward.
    /// </summary>
    private byte[] Frame(int axis, char op, int len)
    {
        byte[] send_buf = new byte[len];
        send_buf[0] = (byte)'G';
        send_buf[1] = 200;
        send_buf[2] = this.AXIS[axis];
        send_buf[3] = (byte)op;
        return send_buf;
    }

    /// <summary>
    /// The 8-byte frame carries the int32 in BitConverter's byte order at bytes 4 to 7.
    /// </summary>
    private void SetInt(int axis, char op, int value)
    {
        byte[] send_buf = this.Frame(axis, op, 8);
        Array.Copy(BitConverter.GetBytes(value), 0, send_buf, 4, 4);
        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// value is cleared first, so a failed query reports 0. On success the int32 is taken from
    /// g_data_buf bytes 4 to 7, right after the four header bytes of the request.
    /// </summary>
    private bool GetInt(int axis, char op, out int value)
    {
        value = 0;
        if (!Module1.SendQuery(this.Frame(axis, op, 4), 4, 500))
        {
            return false;
        }
        value = BitConverter.ToInt32(Module1.g_data_buf, 4);
        return true;
    }

    /// <summary>
    /// counts stays 0 when the query fails, so length is also 0 then. Example: counts 12345 with a
    /// resolution of 0.0001 gives 1.2345.
    /// </summary>
    private bool GetLength(int axis, char op, out double length)
    {
        int counts;
        bool ok = this.GetInt(axis, op, out counts);
        length = counts * Module1.m_linescale_resolution;
        return ok;
    }

    public virtual void SetNo(int axis, uint no)
    {
        this.SetInt(axis, 'N', (int)no);
    }

    /// <summary>
    /// The int is cast to uint, so a negative reply such as -1 comes back as 4294967295 in an
    /// unchecked context.
    /// </summary>
    public virtual bool GetNo(int axis, out uint nono)
    {
        int v;
        bool ok = this.GetInt(axis, 'n', out v);
        nono = (uint)v;
        return ok;
    }

    public virtual void SetCmpLength(int axis, double length)
    {
        this.SetInt(axis, 'L', MotorLine.ToCounts(length));
    }

    public virtual bool GetCmpLength(int axis, out double length)
    {
        return this.GetLength(axis, 'l', out length);
    }

    public virtual void SetNoLinePitch(int axis, double pitch)
    {
        this.SetInt(axis, 'P', MotorLine.ToCounts(pitch));
    }

    public virtual bool GetNoLinePitch(int axis, out double pitch)
    {
        return this.GetLength(axis, 'p', out pitch);
    }

    public virtual void SetNoLineStep(int axis, int step)
    {
        this.SetInt(axis, 'S', step);
    }

    public virtual bool GetNoLineStep(int axis, out int step)
    {
        return this.GetInt(axis, 's', out step);
    }

    public virtual void SetNoLineBackSpace(int axis, double BackSpace)
    {
        this.SetInt(axis, 'B', MotorLine.ToCounts(BackSpace));
    }

    public virtual bool GetNoLineBackSpace(int axis, out double BackSpace)
    {
        return this.GetLength(axis, 'b', out BackSpace);
    }

    /// <summary>
    /// Point no (two bytes) of the axis's table, then the value.
    /// </summary>
    public virtual void SetNoLineCmpPoint(int axis, int no, double CmpPoint)
    {
        // no goes out as two bytes, low byte first, so only its low 16 bits are kept. Example: 300
        // is sent as 0x2C then 0x01. The value follows at bytes 6 to 9.
        byte[] send_buf = this.Frame(axis, 'M', 10);
        send_buf[4] = (byte)no;
        send_buf[5] = (byte)(no >> 8);
        Array.Copy(BitConverter.GetBytes(MotorLine.ToCounts(CmpPoint)), 0, send_buf, 6, 4);
        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// The reply value is read from offset 6, which skips the header and the two index bytes echoed
    /// back. It is 0 when the query fails.
    /// </summary>
    public virtual bool GetNoLineCmpPoint(int axis, int no, out double CmpPoint)
    {
        CmpPoint = 0;
        byte[] send_buf = this.Frame(axis, 'm', 6);
        send_buf[4] = (byte)no;
        send_buf[5] = (byte)(no >> 8);
        if (!Module1.SendQuery(send_buf, 6, 500))
        {
            return false;
        }
        CmpPoint = BitConverter.ToInt32(Module1.g_data_buf, 6) * Module1.m_linescale_resolution;
        return true;
    }

    public virtual void SetRefStep(int axis, int step)
    {
        this.SetInt(axis, 'T', step);
    }

    public virtual bool GetRefStep(int axis, out int step)
    {
        return this.GetInt(axis, 't', out step);
    }

    /// <summary>
    /// Point no (two bytes) and direction (one byte), then the value.
    /// </summary>
    public virtual void SetRefPoint(int axis, int no, int dir, double RefPoint)
    {
        // The payload is the point index (bytes 4 and 5), then the direction's low byte at 6, then
        // the value at bytes 7 to 10.
        byte[] send_buf = this.Frame(axis, 'Q', 11);
        send_buf[4] = (byte)no;
        send_buf[5] = (byte)(no >> 8);
        send_buf[6] = (byte)dir;
        Array.Copy(BitConverter.GetBytes(MotorLine.ToCounts(RefPoint)), 0, send_buf, 7, 4);
        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// The frame has the same index and direction bytes as SetRefPoint but no value. The answer is
    /// read from offset 7.
    /// </summary>
    public virtual bool GetRefPoint(int axis, int no, int dir, out double RefPoint)
    {
        RefPoint = 0;
        byte[] send_buf = this.Frame(axis, 'q', 7);
        send_buf[4] = (byte)no;
        send_buf[5] = (byte)(no >> 8);
        send_buf[6] = (byte)dir;
        if (!Module1.SendQuery(send_buf, 7, 500))
        {
            return false;
        }
        RefPoint = BitConverter.ToInt32(Module1.g_data_buf, 7) * Module1.m_linescale_resolution;
        return true;
    }

    /// <summary>
    /// Reads the reference flags back into RefFlag and RefLibFlag ('G', 200, 'X', 'F').
    /// </summary>
    public virtual bool UpdateRefFlag()
    {
        // The work is handed to the shared ControlDevice's g_LineScale, and its result is passed
        // straight back.
        return ControlDevice.Instance.g_LineScale.UpdateRefFlag();
    }

    public virtual void SetAbsZero(int axis, double AbsLength)
    {
        this.SetInt(axis, 'Z', MotorLine.ToCounts(AbsLength));
    }

    public virtual bool GetAbsZero(int axis, out double AbsLength)
    {
        return this.GetLength(axis, 'z', out AbsLength);
    }

    /// <summary>
    /// Here no is a single byte, so only its low 8 bits are sent. state is one byte taken from
    /// g_data_buf[5], or 0 when the board does not answer.
    /// </summary>
    public virtual bool GetErrorSwitch(int axis, int no, out int state)
    {
        state = 0;
        byte[] send_buf = this.Frame(axis, 'w', 5);
        send_buf[4] = (byte)no;
        if (!Module1.SendQuery(send_buf, 5, 500))
        {
            return false;
        }
        state = Module1.g_data_buf[5];
        return true;
    }
}
