// Stand-in for the licence library `Lock` (Lock.dll) that 004 DorriRia calls from frmSdkDebugApp,
// frmLockWarning and frmProbeUnlock. Only the members they call. OpenLockMachine never unlocks:
// it refuses every key. The plain helpers do their real work: the MAC addresses of this machine,
// the conversions between an unlock number and its two four-digit hex halves, and a picture of
// part of a form saved as JPG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

public class Lock
{
    private static Lock _Instance;
    private readonly string m_Key;

    private Lock(string key)
    {
        m_Key = key;
    }

    public static Lock GetInstance(string key)
    {
        if (_Instance == null)
        {
            _Instance = new Lock(key);
        }
        return _Instance;
    }

    /// <summary>
    /// The file the MAC list is saved to: MAC_machine-name.txt beside the program.
    /// </summary>
    public string GetMacFileName()
    {
        return Path.Combine(Application.StartupPath, "MAC_" + Environment.MachineName + ".txt");
    }

    /// <summary>
    /// The physical addresses of this machine's network interfaces (loopback left out), as
    /// 00-11-22-33-44-55.
    /// </summary>
    public List<string> GetMacList()
    {
        List<string> lst = new List<string>();
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
            {
                continue;
            }
            byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
            if (mac.Length == 0)
            {
                continue;
            }
            string str = BitConverter.ToString(mac);
            if (!lst.Contains(str))
            {
                lst.Add(str);
            }
        }
        return lst;
    }

    public void SaveMacTextFile(string FileName, List<string> LstMacString)
    {
        File.WriteAllLines(FileName, LstMacString.ToArray(), Encoding.UTF8);
    }

    /// <summary>
    /// Splits a number into its two four-digit hex halves: [0] the low, [1] the high 16 bits.
    /// </summary>
    public string[] UintToStrings(UInt32 value)
    {
        return new string[] { (value & 0xFFFF).ToString("X4"), (value >> 16).ToString("X4") };
    }

    /// <summary>
    /// One half as typed: up to four hex digits. 0 when the text is not such a number.
    /// </summary>
    public int StringsToUshort(string str)
    {
        ushort value;
        if (str == null || str.Length == 0 || str.Length > 4
            || !ushort.TryParse(str, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value))
        {
            return 0;
        }
        return value;
    }

    /// <summary>
    /// Joins the two halves back: [0] the low, [1] the high 16 bits.
    /// </summary>
    public UInt32 StringsToUint(string[] str)
    {
        return (UInt32)StringsToUshort(str[0]) | ((UInt32)StringsToUshort(str[1]) << 16);
    }

    /// <summary>
    /// The unlock verdict. 2 and above would let the caller unlock the controller; the stand-in
    /// refuses every key.
    /// </summary>
    public int OpenLockMachine(string[] key, string[] lockKey)
    {
        return 0;
    }

    /// <summary>
    /// Draws the form, copies its area (src_x, src_y, src_w, src_h) to (x, y, w, h) of a new
    /// picture of size w by h and saves it as JPG where the user picks.
    /// </summary>
    public void ScreemToBmp(Control ctl, int x, int y, int w, int h, int src_x, int src_y, int src_w, int src_h)
    {
        using (Bitmap all = new Bitmap(Math.Max(ctl.Width, 1), Math.Max(ctl.Height, 1)))
        using (Bitmap bmp = new Bitmap(Math.Max(x + w, 1), Math.Max(y + h, 1)))
        {
            ctl.DrawToBitmap(all, new Rectangle(0, 0, all.Width, all.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(all, new Rectangle(x, y, w, h), new Rectangle(src_x, src_y, src_w, src_h), GraphicsUnit.Pixel);
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "JPG file(*.jpg)|*.jpg";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                bmp.Save(sfd.FileName, ImageFormat.Jpeg);
            }
        }
    }
}
