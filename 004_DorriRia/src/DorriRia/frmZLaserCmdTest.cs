using System;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// Z laser command test: sends the ILaserCompensation commands with the typed values (v1, v2,
    /// axis as the table index) and shows the laser readings.
    /// </summary>
    public class frmZLaserCmdTest : frmCmdTest
    {
        private static frmZLaserCmdTest _Instance = null;
        public static frmZLaserCmdTest Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmZLaserCmdTest();
                }
                return _Instance;
            }
        }

        private ILaserCompensation g_LaserCompensation;

        private frmZLaserCmdTest()
        {
            this.Text = "Z laser command test";
            nudAxis.Maximum = 10;
            g_LaserCompensation = ControlDevice.Instance.g_LaserCompensation;
            AddCmd("Init", () => { g_LaserCompensation.Init(); return ""; });
            AddCmd("IsOpen = true", () => { g_LaserCompensation.IsOpen = true; return ""; });
            AddCmd("IsOpen = false", () => { g_LaserCompensation.IsOpen = false; return ""; });
            AddCmd("IsRaw = true", () => { g_LaserCompensation.IsRaw = true; return ""; });
            AddCmd("IsRaw = false", () => { g_LaserCompensation.IsRaw = false; return ""; });
            AddCmd("IsLaserAlwaysOpen = true", () => { g_LaserCompensation.IsLaserAlwaysOpen = true; return ""; });
            AddCmd("IsLaserAlwaysOpen = false", () => { g_LaserCompensation.IsLaserAlwaysOpen = false; return ""; });
            AddCmd("FilterValue = v1", () => { g_LaserCompensation.FilterValue = (int)Value1; return ""; });
            AddCmd("OffsetValue = v1", () => { g_LaserCompensation.OffsetValue = Value1; return ""; });
            AddCmd("StartCmpData", () => { g_LaserCompensation.StartCmpData(); return ""; });
            AddCmd("SetCmpData(axis, v1, v2)", () => { g_LaserCompensation.SetCmpData(Axis, Value1, Value2); return ""; });
            AddCmd("EndCmpData", () => { g_LaserCompensation.EndCmpData(); return ""; });
            AddCmd("LaserValue", () => g_LaserCompensation.LaserValue + ", IsOver = " + g_LaserCompensation.IsOver
                + ", IsExst = " + g_LaserCompensation.IsExst);
            this.FormClosing += (sender, e) => { _Instance = null; };
        }
    }
}
