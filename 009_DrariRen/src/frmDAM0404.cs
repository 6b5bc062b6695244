/*
 * Shows a small always-on-top debug window for the shared DAM0404 instance. If the device is ready
 * on load, a 50 ms timer paints each input and output point lime with a 3D border when on and red
 * when off. Otherwise the controls are disabled, the window turns white and GetResult's message is
 * shown. Clicking an output dot toggles that point through SetOut, and a 1500 ms timer ignores
 * further clicks until it ticks. The form is itself a singleton that clears its instance on
 * closing, so the next ShowGUI builds a fresh one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrariRen
{
    public partial class frmDAM0404 : Form
    {
        DAM0404 g_DAM0404;
        private frmDAM0404()
        {
            InitializeComponent();
        }
        private static frmDAM0404 _Instance;
        public static frmDAM0404 Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmDAM0404();
                }
                return _Instance;
            }
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.g_DAM0404 = DAM0404.Instance;
            if (this.g_DAM0404.IsRadey)
            {
                //定时器开启
                this.timer.Enabled = true;
                //面板控件开启
                foreach (Control item in this.Controls)
                {
                    item.Enabled = true;
                }
            }
            else
            {
                //面板控件关闭
                foreach (Control item in this.Controls)
                {
                    item.Enabled = false;
                    item.BackColor = Color.White;
                }
                this.BackColor = Color.White;
                MessageBox.Show(this.g_DAM0404.GetResult());
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A closed form cannot be shown again, so the singleton is dropped here and Instance
            // builds a new form next time.
            _Instance = null;
        }
        /// <summary>
        /// 输入状态开启颜色
        /// </summary>
        Color in_open_color = Color.Lime;
        /// <summary>
        /// 输入状态关闭颜色
        /// </summary>
        Color in_close_color = Color.Red;
        /// <summary>
        /// 设置输出信号的状态
        /// </summary>
        /// <param name="sender">和要设置输出项有关的参数</param>
        /// <param name="e">含有事件数据的 System.EventArgs</param>
        private void chbOut_Click(object sender, EventArgs e)
        {

            // Clicks that arrive within 1500 ms of the last accepted one are ignored; timerOP_Tick
            // lifts the lock.
            if (this.IsTimerOP)
            {
                return;
            }
            this.IsTimerOP = true;
            this.timerOP.Enabled = true;
            int no = 0;
            if (sender == this.labOut1)
            {
                no = 1;
            }
            else if (sender == this.labOut2)
            {
                no = 2;
            }
            else if (sender == this.labOut3)
            {
                no = 3;
            }
            else if (sender == this.labOut4)
            {
                no = 4;
            }
            // The flag is toggled here, and SetOut then writes the same value and sends it, which
            // blocks the UI thread for about 500 ms.
            this.g_DAM0404._OutputFlag[no] = !this.g_DAM0404._OutputFlag[no];
            this.g_DAM0404.SetOut(no, this.g_DAM0404._OutputFlag[no]);
        }

        /// <summary>
        /// 每50毫秒查看DAM0404输入和输出状态
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件数据</param>
        private void timer_Tick(object sender, EventArgs e)
        {
            //查看输入状态
            bool[] flags = this.g_DAM0404._InputFlag;
            // Reads the live device arrays on every tick; only slots 1 to 4 are shown, using the
            // same colours for inputs and outputs.
            this.labIn1.ForeColor = flags[1] ? in_open_color : in_close_color;
            this.labIn2.ForeColor = flags[2] ? in_open_color : in_close_color;
            this.labIn3.ForeColor = flags[3] ? in_open_color : in_close_color;
            this.labIn4.ForeColor = flags[4] ? in_open_color : in_close_color;
            this.labIn1.BorderStyle = flags[1] ? BorderStyle.Fixed3D : BorderStyle.None;
            this.labIn2.BorderStyle = flags[2] ? BorderStyle.Fixed3D : BorderStyle.None;
            this.labIn3.BorderStyle = flags[3] ? BorderStyle.Fixed3D : BorderStyle.None;
            this.labIn4.BorderStyle = flags[4] ? BorderStyle.Fixed3D : BorderStyle.None;
            //查看并更新输出状态
            flags = this.g_DAM0404._OutputFlag;
            this.labOut1.ForeColor = flags[1] ? in_open_color : in_close_color;
            this.labOut2.ForeColor = flags[2] ? in_open_color : in_close_color;
            this.labOut3.ForeColor = flags[3] ? in_open_color : in_close_color;
            this.labOut4.ForeColor = flags[4] ? in_open_color : in_close_color;
            this.labOut1.BorderStyle = flags[1] ? BorderStyle.Fixed3D : BorderStyle.None;
            this.labOut2.BorderStyle = flags[2] ? BorderStyle.Fixed3D : BorderStyle.None;
            this.labOut3.BorderStyle = flags[3] ? BorderStyle.Fixed3D : BorderStyle.None;
            this.labOut4.BorderStyle = flags[4] ? BorderStyle.Fixed3D : BorderStyle.None;
        }

        bool IsTimerOP = false;
        private void timerOP_Tick(object sender, EventArgs e)
        {
            // Runs once for each accepted click, ending the lockout and stopping itself.
            this.IsTimerOP = false;
            this.timerOP.Enabled = false;
        }

    }
}
