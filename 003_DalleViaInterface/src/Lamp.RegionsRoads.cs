using System.Linq;
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;

/// <summary>
/// The rest of the light commands. Every level is clamped to 0..1023 and sent as a little-endian
/// word with bit 15 as the on flag, as SetRing does. 'L', 'W' selects the light by its third
/// byte: '1'..'4' then '>'..'A' region 0..7, 'E' + no road no 0..49 (0..3 outer, 4..43 inner
/// cells), '5'..':' ring, ';' up, 'B' down, ',' laser (road 44); 'L', 'X' is the upper coaxial
/// light and 'L', 'x' the lower one.
/// </summary>
internal partial class Lamp
{
    internal static int Word(bool flag, int light)
    {
        if (light < 0)
        {
            light = 0;
        }
        else if (light > 1023)
        {
            light = 1023;
        }
        return light | (flag ? 0x8000 : 0);
    }

    private void SendWords(byte op, byte sel, bool[] flag, int[] light, int count)
    {
        byte[] send_buf = new byte[3 + 2 * count];
        send_buf[0] = (byte)'L';
        send_buf[1] = op;
        send_buf[2] = sel;
        for (int i = 0; i < count; i++)
        {
            int w = Word(flag[i], light[i]);
            send_buf[3 + 2 * i] = (byte)(w & 0xFF);
            send_buf[4 + 2 * i] = (byte)(w >> 8);
        }
        this.SendUART(send_buf);
    }

    private void SendOne(byte op, byte sel, bool flag, int light)
    {
        this.SendWords(op, sel, new bool[] { flag }, new int[] { light }, 1);
    }

    /// <summary>
    /// Light frames go to the controller, which passes them to the light board.
    /// </summary>
    internal void SendUART(byte[] send_buf)
    {
        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// Channel no in the order of Set_All_Light: regions A..D (0..3), down (4), laser (5).
    /// </summary>
    public virtual void LightValue(int no, [MarshalAs(UnmanagedType.U1)] bool IsOpen, int lightVale)
    {
        if (no >= 0 && no <= 3)
        {
            this.SetInsideRegion(no, IsOpen, lightVale);
        }
        else if (no == 4)
        {
            this.SetDown(IsOpen, lightVale);
        }
        else if (no == 5)
        {
            this.SendOne((byte)'W', (byte)',', IsOpen, IsOpen ? 1023 : 0);
        }
    }

    public virtual void LightAll([MarshalAs(UnmanagedType.U1)] bool A_Flag, [MarshalAs(UnmanagedType.U1)] bool B_Flag, [MarshalAs(UnmanagedType.U1)] bool C_Flag, [MarshalAs(UnmanagedType.U1)] bool D_Flag, [MarshalAs(UnmanagedType.U1)] bool Down_Falg, [MarshalAs(UnmanagedType.U1)] bool Laser_Flag, int A_Value, int B_Value, int C_Value, int D_Value, int Down_Value)
    {
        this.Set_All_Light(new bool[] { A_Flag, B_Flag, C_Flag, D_Flag, Down_Falg, Laser_Flag },
            new int[] { A_Value, B_Value, C_Value, D_Value, Down_Value, 0 });
    }

    public virtual void Coaxial_LightUpValue([MarshalAs(UnmanagedType.U1)] bool IsOpen, int lightValue)
    {
        int w = Word(IsOpen, lightValue);
        this.SendUART(new byte[] { (byte)'L', (byte)'X', (byte)(w & 0xFF), (byte)(w >> 8) });
    }

    public virtual void Coaxial_LightDownValue([MarshalAs(UnmanagedType.U1)] bool IsOpen, int lightValue)
    {
        int w = Word(IsOpen, lightValue);
        this.SendUART(new byte[] { (byte)'L', (byte)'x', (byte)(w & 0xFF), (byte)(w >> 8) });
    }

    public virtual void Coaxial_LightSetAll([MarshalAs(UnmanagedType.U1)] bool Up_Flag, [MarshalAs(UnmanagedType.U1)] bool Down_Flag, int Up_Value, int Down_Vlaue)
    {
        this.Coaxial_LightUpValue(Up_Flag, Up_Value);
        this.Coaxial_LightDownValue(Down_Flag, Down_Vlaue);
    }

    /// <summary>
    /// Colour light board: 'L', 'R', then per channel a..d its on flag and red, green, blue.
    /// </summary>
    public virtual void RainbowLight(byte a_reg, byte a_green, byte a_blue, byte b_reg, byte b_green, byte b_blue, byte c_reg, byte c_green, byte c_blue, byte d_reg, byte d_green, byte d_blue, [MarshalAs(UnmanagedType.U1)] bool a_flag, [MarshalAs(UnmanagedType.U1)] bool b_flag, [MarshalAs(UnmanagedType.U1)] bool c_flag, [MarshalAs(UnmanagedType.U1)] bool d_flag)
    {
        byte[] send_buf = new byte[]
        {
            (byte)'L', (byte)'R',
            (byte)(a_flag ? 1 : 0), a_reg, a_green, a_blue,
            (byte)(b_flag ? 1 : 0), b_reg, b_green, b_blue,
            (byte)(c_flag ? 1 : 0), c_reg, c_green, c_blue,
            (byte)(d_flag ? 1 : 0), d_reg, d_green, d_blue,
        };
        this.SendUART(send_buf);
    }

    /// <summary>
    /// Each colour packed as 0x00RRGGBB.
    /// </summary>
    public virtual void RainbowLight(uint a_rgb, uint b_rgb, uint c_rgb, uint d_rgb, [MarshalAs(UnmanagedType.U1)] bool a_flag, [MarshalAs(UnmanagedType.U1)] bool b_flag, [MarshalAs(UnmanagedType.U1)] bool c_flag, [MarshalAs(UnmanagedType.U1)] bool d_flag)
    {
        this.RainbowLight((byte)(a_rgb >> 16), (byte)(a_rgb >> 8), (byte)a_rgb,
            (byte)(b_rgb >> 16), (byte)(b_rgb >> 8), (byte)b_rgb,
            (byte)(c_rgb >> 16), (byte)(c_rgb >> 8), (byte)c_rgb,
            (byte)(d_rgb >> 16), (byte)(d_rgb >> 8), (byte)d_rgb,
            a_flag, b_flag, c_flag, d_flag);
    }

    public virtual void SetRoad(int no, [MarshalAs(UnmanagedType.U1)] bool flag, int light)
    {
        no = no < 0 ? 0 : (no > 49 ? 49 : no);
        this.SendOne((byte)'W', (byte)(no == 44 ? ',' : 'E' + no), flag, light);
    }

    public virtual void SetInsideRegion(int no, [MarshalAs(UnmanagedType.U1)] bool flag, int light)
    {
        no = no < 0 ? 0 : (no > 7 ? 7 : no);
        this.SendOne((byte)'W', (byte)(no < 4 ? '1' + no : '>' + no - 4), flag, light);
    }

    public virtual void SetInsideAllRegion(bool[] flag, int[] light)
    {
        for (int i = 0; i < 4; i++)
        {
            this.SetInsideRegion(i, flag[i], light[i]);
        }
    }

    /// <summary>
    /// Roads 0..3 (the outer ones), then regions 0..7.
    /// </summary>
    public virtual void SetAllRegion(bool[] flag, int[] light)
    {
        for (int i = 0; i < flag.Length; i++)
        {
            if (i < 4)
            {
                this.SetRoad(i, flag[i], light[i]);
            }
            else
            {
                this.SetInsideRegion(i - 4, flag[i], light[i]);
            }
        }
    }

    public virtual void SetAllRoad(bool[] flag, int[] light)
    {
        for (int i = 0; i < flag.Length; i++)
        {
            this.SetRoad(i, flag[i], light[i]);
        }
    }

    /// <summary>
    /// The Ex forms: the outer up light, the inner set, the down light and the laser. The outer
    /// and inner entries go on as one set: the outer roads first.
    /// </summary>
    public virtual void SetAllRegionEx(bool[] up_out_flag, int[] up_out_light, bool[] up_in_flag, int[] up_in_light, bool[] down_flag, int[] down_light, bool[] Laser)
    {
        this.SetUp(up_out_flag[0], up_out_light[0]);
        this.SetAllRegion(up_out_flag.Concat(up_in_flag).ToArray(), up_out_light.Concat(up_in_light).ToArray());
        this.SetAllEx(up_out_flag[0], up_out_light[0], down_flag[0], down_light[0], Laser[0]);
    }

    public virtual void SetAllRoadEx(bool[] up_out_flag, int[] up_out_light, bool[] up_in_flag, int[] up_in_light, bool[] down_flag, int[] down_light, bool[] Laser)
    {
        this.SetUp(up_out_flag[0], up_out_light[0]);
        this.SetAllRoad(up_out_flag.Concat(up_in_flag).ToArray(), up_out_light.Concat(up_in_light).ToArray());
        this.SetAllEx(up_out_flag[0], up_out_light[0], down_flag[0], down_light[0], Laser[0]);
    }

    /// <summary>
    /// Regions A..D, the down light and the laser, in that order.
    /// </summary>
    public virtual void Set_All_Light(bool[] IsOpen, int[] val)
    {
        this.Set_All_LightEx(IsOpen, val, 1);
    }

    /// <summary>
    /// op_type picks what the first four entries light: 0 rings, 1 regions, 2 roads. A seventh
    /// entry is the up light.
    /// </summary>
    public virtual void Set_All_LightEx(bool[] IsOpen, int[] val, int op_type)
    {
        bool[] flag = new bool[] { IsOpen[0], IsOpen[1], IsOpen[2], IsOpen[3] };
        int[] light = new int[] { val[0], val[1], val[2], val[3] };
        if (op_type == 0)
        {
            for (int i = 0; i < 4; i++)
            {
                this.SetRing(i, flag[i], light[i]);
            }
        }
        else if (op_type == 2)
        {
            this.SetAllRoad(flag, light);
        }
        else
        {
            this.SetInsideAllRegion(flag, light);
        }
        this.SetDown(IsOpen[4], val[4]);
        this.SendOne((byte)'W', (byte)',', IsOpen[5], val[5]);
        if (IsOpen.Length > 6)
        {
            this.SetUp(IsOpen[6], val[6]);
        }
    }
}
