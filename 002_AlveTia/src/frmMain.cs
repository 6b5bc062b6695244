/*
 * Shows the control box state in a single always-on-top window by polling the CoBx singleton. A 10
 * ms timer copies speed, key code, probe flag and the last raw frame into labels and the title
 * bar. A one-shot 1 s timer reports whether a valid frame has arrived. The button turns on range
 * widening for as long as its message box stays open.
 */
using System;
using System.Windows.Forms;

namespace AlveTia
{
    partial class frmMain : System.Windows.Forms.Form
    {
        CoBx g_CoBx;
        #region //单件

        private static frmMain _Instance;
        public static frmMain Instance
        {
            get { if (_Instance == null) _Instance = new frmMain(); return _Instance; }
        }
        #endregion

        private frmMain()
        {
            InitializeComponent();
        }


        private void frmMain_Load(object sender, EventArgs e)
        {
            g_CoBx = CoBx.Instance;
            // The status check runs once, one second after the form loads.
            timerInit.Enabled = true;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //释放单件对象
            _Instance = null;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            int tmp_speed = g_CoBx.speed;
            int tmp_code = g_CoBx.key_code;
            bool tmp_probe = g_CoBx.probe_flag;
            byte[] tmp = g_CoBx.DataBuf;
            LabSpeed.Text = tmp_speed.ToString();
            // The probe lamps light only when the probe flag is also set.
            LabProbDown.Visible = tmp_probe && (tmp_code == 1);
            LabProbUp.Visible = (tmp_probe && (tmp_code == 2));
            LabMoveDown.Visible = (tmp_code == 3);
            LabMoveUp.Visible = (tmp_code == 4);
            LabFoucs.Visible = (tmp_code == 5);
            LabStop.Visible = (tmp_code == 6);

            string txt = "Buf: ";
            string s = "";
            for (int i = 0; i < 6; i++)
            {
                // The X0 format adds no padding, so a single hex digit gets a leading zero; for
                // example, 0x0A becomes "0A ".
                s = string.Format("{0,1:X0}", tmp[i]);
                if (s.Length <= 1)
                    s = "0" + s;
                s = s + " ";
                txt += s;
            }
            this.Text = txt;
        }

        private void timerInit_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the message is set only once.
            timerInit.Enabled = false;
            labMsg.Text = g_CoBx.IsReady ? "设备开启成功!" : "设备开启失败!";
        }

        private void btn补偿_Click(object sender, EventArgs e)
        {
            g_CoBx.Repairing = true;
            // Show blocks until the box is dismissed, so widening applies only to frames received
            // while the box is open.
            MessageBox.Show("控制盒补偿!");
            g_CoBx.Repairing = false;
        }
    }
}
