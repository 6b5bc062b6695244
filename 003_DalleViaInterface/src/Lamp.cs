/*
 * Encodes lamp settings into packets that start with 'L'. The brightness setters share one word
 * format: brightness clamped to 0..1023 in the low bits, bit 15 set when the channel is on, and
 * the word sent low byte first. Single-channel setters send one word, while the All variants pack
 * several words after a 3-byte header. LightType is the only method here that sends through
 * Module1.SendCmd instead of SendUART. Get_Light_Range does not talk to the device; it looks up
 * maximum brightness values from the protocol and the configured light type.
 */
#pragma warning restore 1591

#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1600 // Element should not be documented
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;

internal partial class Lamp : ILamp
{
    internal bool IsRevUpDir;

    internal Lamp()
    {
    }

    public virtual void LightType(int light_type)
    {
        byte[] send_buf = new byte[3];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'T';
        // -1 or any lower value sends 0x80; otherwise only the low byte goes out, so 300 becomes
        // 44.
        send_buf[2] = (light_type <= -1) ? (byte)0x80 : (byte)light_type;
        Module1.SendCmd(send_buf);
    }

    public virtual void SetRing(int no, [MarshalAs(UnmanagedType.U1)] bool flag, int light)
    {
        // The ring number is clamped to 0..5 and sent as a character offset from '5', so 0 goes
        // out as '5' and 5 as ':'.
        if (no < 0)
        {
            no = 0;
        }
        else if (no > 5)
        {
            no = 5;
        }

        if (light < 0)
        {
            light = 0;
        }
        else if (light > 1023)
        {
            light = 1023;
        }

        int val;
        // Worked example: flag true and light 1500 clamp to 1023, OR to 0x83FF, and are sent as
        // bytes FF 83.
        val = !flag ? 0 : 0x8000;
        light |= val;

        byte[] send_buf = new byte[5];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        send_buf[2] = (byte)(no + '5');
        send_buf[3] = (byte)(light & 0xFF);
        send_buf[4] = (byte)(light >> 8);
        this.SendUART(send_buf);
    }

    /// <summary>
    /// Both arrays need at least five entries, or IndexOutOfRangeException is thrown. The words
    /// are encoded in a copy, so the caller's light array stays as given.
    /// </summary>
    public virtual void SetInsideAllRing(bool[] flag, int[] light)
    {
        byte[] send_buf;
        int i;
        int j;
        light = (int[])light.Clone();
        for (i = 0; i <= 4; i++)
        {
            j = light[i];
            if (j < 0)
            {
                j = 0;
            }
            else if (j > 1023)
            {
                j = 1023;
            }

            int val;
            val = !flag[i] ? 0 : 0x8000;
            light[i] = val | j;
        }

        // The 3 header bytes plus five 2-byte words fill bytes 0..12; the remaining bytes of the
        // 20-byte packet stay zero.
        send_buf = new byte[20];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        send_buf[2] = (byte)'<';
        j = 3;
        for (i = 0; i <= 4; i++)
        {
            send_buf[j] = (byte)(light[i] & 0xFF);
            send_buf[j + 1] = (byte)(light[i] >> 8);
            j += 2;
        }

        this.SendUART(send_buf);
    }

    /// <summary>
    /// Reads only element 0 of up_out, down and Laser, and elements 0..4 of up_in. Each light array
    /// it reads is encoded in a copy, as in SetInsideAllRing.
    /// </summary>
    public virtual void SetAllRingEx(bool[] up_out_flag, int[] up_out_light, bool[] up_in_flag, int[] up_in_light, bool[] down_flag, int[] down_light, bool[] Laser)
    {
        byte[] send_buf;
        int j;
        up_out_light = (int[])up_out_light.Clone();
        up_in_light = (int[])up_in_light.Clone();
        down_light = (int[])down_light.Clone();
        int i = up_out_light[0];
        if (i < 0)
        {
            i = 0;
        }
        else if (i > 1023)
        {
            i = 1023;
        }

        int val;
        val = !up_out_flag[0] ? 0 : 0x8000;
        up_out_light[0] = val | i;
        for (j = 0; j <= 4; j++)
        {
            i = up_in_light[j];
            if (i < 0)
            {
                i = 0;
            }
            else if (i > 1023)
            {
                i = 1023;
            }

            int val1;
            val1 = !up_in_flag[j] ? 0 : 0x8000;
            up_in_light[j] = val1 | i;
        }

        i = down_light[0];
        if (i < 0)
        {
            i = 0;
        }
        else if (i > 1023)
        {
            i = 1023;
        }

        int val2;
        val2 = !down_flag[0] ? 0 : 0x8000;
        down_light[0] = val2 | i;
        int val3;
        // The laser word has no brightness part: it is either 0x8000 or 0, sent as 00 80 or 00 00.
        val3 = !Laser[0] ? 0 : 0x8000;

        // Layout: header at 0..2, outer up word at 3..4, five inner up words at 5..14, down word
        // at 15..16, laser word at 17..18.
        send_buf = new byte[19];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        send_buf[2] = (byte)'=';
        send_buf[3] = (byte)(up_out_light[0] & 0xFF);
        send_buf[4] = (byte)(up_out_light[0] >> 8);
        i = 5;
        for (j = 0; j <= 4; j++)
        {
            send_buf[i] = (byte)(up_in_light[j] & 0xFF);
            send_buf[i + 1] = (byte)(up_in_light[j] >> 8);
            i += 2;
        }

        send_buf[15] = (byte)(down_light[0] & 0xFF);
        send_buf[16] = (byte)(down_light[0] >> 8);
        send_buf[17] = (byte)(val3 & 0xFF);
        send_buf[18] = (byte)(val3 >> 8);
        this.SendUART(send_buf);
    }

    public virtual void SetUp([MarshalAs(UnmanagedType.U1)] bool flag, int light)
    {
        if (light < 0)
        {
            light = 0;
        }
        else if (light > 1023)
        {
            light = 1023;
        }

        int val;
        val = !flag ? 0 : 0x8000;
        light |= val;

        byte[] send_buf = new byte[5];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        // ';' selects the up channel here and 'B' in SetDown; otherwise the two methods build the
        // same 5-byte packet.
        send_buf[2] = (byte)';';
        send_buf[3] = (byte)(light & 0xFF);
        send_buf[4] = (byte)(light >> 8);
        this.SendUART(send_buf);
    }

    public virtual void SetDown([MarshalAs(UnmanagedType.U1)] bool flag, int light)
    {
        if (light < 0)
        {
            light = 0;
        }
        else if (light > 1023)
        {
            light = 1023;
        }

        int val;
        val = !flag ? 0 : 0x8000;
        light |= val;

        byte[] send_buf = new byte[5];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        send_buf[2] = (byte)'B';
        send_buf[3] = (byte)(light & 0xFF);
        send_buf[4] = (byte)(light >> 8);
        this.SendUART(send_buf);
    }

    public virtual void SetAllEx([MarshalAs(UnmanagedType.U1)] bool up_flag, int up_light, [MarshalAs(UnmanagedType.U1)] bool down_flag, int down_light, [MarshalAs(UnmanagedType.U1)] bool laser)
    {
        if (up_light < 0)
        {
            up_light = 0;
        }
        else if (up_light > 1023)
        {
            up_light = 1023;
        }

        int val;
        val = !up_flag ? 0 : 0x8000;
        up_light |= val;
        if (down_light < 0)
        {
            down_light = 0;
        }
        else if (down_light > 1023)
        {
            down_light = 1023;
        }

        int val2;
        val2 = !down_flag ? 0 : 0x8000;
        down_light |= val2;
        int val3;
        val3 = !laser ? 0 : 0x8000;

        // The packet is 'L','W','C' followed by the up, down and laser words, two bytes each, low
        // byte first.
        byte[] send_buf = new byte[9];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        send_buf[2] = (byte)'C';
        send_buf[3] = (byte)(up_light & 0xFF);
        send_buf[4] = (byte)(up_light >> 8);
        send_buf[5] = (byte)(down_light & 0xFF);
        send_buf[6] = (byte)(down_light >> 8);
        send_buf[7] = (byte)(val3 & 0xFF);
        send_buf[8] = (byte)(val3 >> 8);
        this.SendUART(send_buf);
    }

    /// <summary>
    /// Covers six rings, indexes 0..5, so both arrays need six entries. The light array is
    /// encoded in a copy as in SetInsideAllRing.
    /// </summary>
    public virtual void SetAllRing(bool[] flag, int[] light)
    {
        byte[] send_buf;
        int i;
        int j;
        light = (int[])light.Clone();
        for (i = 0; i <= 5; i++)
        {
            j = light[i];
            if (j < 0)
            {
                j = 0;
            }
            else if (j > 1023)
            {
                j = 1023;
            }

            int val;
            val = !flag[i] ? 0 : 0x8000;
            light[i] = val | j;
        }

        // The 3 header bytes plus six 2-byte words make exactly 15 bytes.
        send_buf = new byte[15];
        send_buf[0] = (byte)'L';
        send_buf[1] = (byte)'W';
        send_buf[2] = (byte)'D';
        j = 3;
        for (i = 0; i <= 5; i++)
        {
            send_buf[j] = (byte)(light[i] & 0xFF);
            send_buf[j + 1] = (byte)(light[i] >> 8);
            j += 2;
        }

        this.SendUART(send_buf);
    }

    public virtual void Get_Light_Range(out int up_max_val, out int down_max_val, out int coaxail_max_val)
    {
        // light_type from the machine parameters selects the row; values other than 0, 1 and 2 use
        // the default row of each protocol.
        int i = MachinePar.Instance.par.light_type;
        switch (Module1.g_CommunicationProtocol)
        {
            case CommunicationProtocol.Usb:
                // On Usb the coaxial maximum is 1023, types 0 and 2 give 3120 for both up and
                // down, and type 1 caps up at 255.
                coaxail_max_val = 1023;
                switch (i)
                {
                    case 0:
                        up_max_val = 3120;
                        down_max_val = 3120;
                        break;
                    case 1:
                        up_max_val = 255;
                        down_max_val = 3120;
                        break;
                    case 2:
                        up_max_val = 3120;
                        down_max_val = 3120;
                        break;
                    default:
                        up_max_val = 1023;
                        down_max_val = 1023;
                        break;
                }

                break;
            case CommunicationProtocol.PciCanBus:
                // On PciCanBus every maximum is 3120 except up for type 1, which is 255.
                coaxail_max_val = 3120;
                switch (i)
                {
                    case 0:
                        up_max_val = 3120;
                        down_max_val = 3120;
                        break;
                    case 1:
                        up_max_val = 255;
                        down_max_val = 3120;
                        break;
                    case 2:
                        up_max_val = 3120;
                        down_max_val = 3120;
                        break;
                    default:
                        up_max_val = 3120;
                        down_max_val = 3120;
                        break;
                }

                break;
            default:
                // On any other protocol, type 0 allows up to 4000 for up, type 1 caps up at 255,
                // and every other case uses 1023.
                coaxail_max_val = 1023;
                switch (i)
                {
                    case 0:
                        up_max_val = 4000;
                        down_max_val = 1023;
                        break;
                    case 1:
                        up_max_val = 255;
                        down_max_val = 1023;
                        break;
                    case 2:
                        up_max_val = 1023;
                        down_max_val = 1023;
                        break;
                    default:
                        up_max_val = 1023;
                        down_max_val = 1023;
                        break;
                }

                break;
        }
    }
}
