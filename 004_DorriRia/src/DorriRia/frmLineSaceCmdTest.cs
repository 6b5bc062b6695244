using System;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// Scale basic command test: sends the ILineScale commands (reference search per axis,
    /// reference flags, probe) and shows what they return.
    /// </summary>
    public class frmLineSaceCmdTest : frmCmdTest
    {
        private static frmLineSaceCmdTest _Instance = null;
        public static frmLineSaceCmdTest Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmLineSaceCmdTest();
                }
                return _Instance;
            }
        }

        private ControlDevice g_Device;
        private ILineScale g_LineScale;

        private frmLineSaceCmdTest()
        {
            this.Text = "Scale basic command test";
            g_Device = ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;
            AddCmd("find_x_ref", () => { g_LineScale.find_x_ref(); return ""; });
            AddCmd("find_y_ref", () => { g_LineScale.find_y_ref(); return ""; });
            AddCmd("find_z_ref", () => { g_LineScale.find_z_ref(); return ""; });
            AddCmd("find_i_ref", () => { g_LineScale.find_i_ref(); return ""; });
            AddCmd("UpdateRefFlag", () =>
            {
                g_LineScale.UpdateRefFlag();
                return "RefFlag = " + g_Device.RefFlag + ", RefLibFlag = " + g_Device.RefLibFlag;
            });
            AddCmd("EnabledProbe(true)", () => { g_LineScale.EnabledProbe(true); return ""; });
            AddCmd("EnabledProbe(false)", () => { g_LineScale.EnabledProbe(false); return ""; });
            AddCmd("GetLockProbeState", () =>
            {
                bool enable, bIsPowerUp;
                g_LineScale.GetLockProbeState(out enable, out bIsPowerUp);
                return "enable = " + enable + ", IsPowerUp = " + bIsPowerUp;
            });
            AddCmd("real_data", () =>
            {
                double[] d = g_Device.real_data;
                return d[0] + ", " + d[1] + ", " + d[2] + ", " + d[3];
            });
            AddCmd("probe_data", () =>
            {
                double[] d = g_Device.probe_data;
                return d[0] + ", " + d[1] + ", " + d[2];
            });
            this.FormClosing += (sender, e) => { _Instance = null; };
        }
    }
}
