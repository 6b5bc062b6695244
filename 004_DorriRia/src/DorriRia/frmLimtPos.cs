#region Using Directives

using System;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace DorriRia
{
    public partial class frmLimtPos : Form
    {
        /// <summary>
        /// Backing field for the lazily created single instance; FormClosing sets it back to null
        /// on a real close, so the next Instance access builds a fresh form.
        /// </summary>
        private static frmLimtPos _Instance = null;
        /// <summary>
        /// 只存在一个的实例化对象
        /// </summary>
        public static frmLimtPos Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmLimtPos();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Hardware and parameter handles, all taken from shared singletons in Load, so they are
        /// null until the form has loaded.
        /// </summary>
        DalleVia_Interface.CLR.ControlDevice g_Device;
        DalleVia_Interface.CLR.ILineScale g_LineScale;
        DalleVia_Interface.CLR.IMotor g_Motor;
        DalleVia_Interface.CLR.IMotorLine g_MotorG01;
        DalleVia_Interface.CLR.MachinePar g_ConPar;
        DalleVia_Interface.CLR.ILamp g_Light;

        /// <summary>
        /// Format string for X, Y and Z positions, chosen in Load from the resolution index; it is
        /// set only for indexes 0 to 5.
        /// </summary>
        string strFmt = "";

        /// <summary>
        /// True whenever no auto-search is running. The worker clears it at its start and sets it
        /// at its end, Stop sets it, and FormClosing refuses to close while it is false.
        /// </summary>
        public bool IsStop = true;
        /// <summary>
        /// Working copies of the two check box states; they start true, are overwritten from
        /// limt_pos in Load and are flipped by the check box Click handlers.
        /// </summary>
        bool IsLimtEable = true;
        bool IsGoMidPos = true;

        /// <summary>
        /// Localized message texts; only slot 0 (origin warning) and slot 1 (auto-import
        /// confirmation) are filled, by LanguageGUI.
        /// </summary>
        string[] strLangArray = new string[100];

        /// <summary>
        /// Private, so the form is created only through Instance.
        /// </summary>
        private frmLimtPos()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmLimtPos_Load(object sender, EventArgs e)
        {
            // The device and parameter singletons are fetched here, not in the constructor, so
            // they are first needed when the form loads.
            g_Device = DalleVia_Interface.CLR.ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;
            g_Motor = g_Device.g_Motor;
            g_MotorG01 = g_Device.g_MotorLine;
            g_ConPar = DalleVia_Interface.CLR.MachinePar.Instance;
            g_Light = g_Device.g_Lamp;
            //设置按钮是否可用
            btnI2.Enabled = (g_ConPar.par.m_camera_motor_type == 0) ? false : true;
            // The I-axis import buttons work only when m_camera_motor_type is non-zero.
            btnI1.Enabled = (g_ConPar.par.m_camera_motor_type == 0) ? false : true;
            //根据不同的分辨率设定不同的格式
            switch (g_ConPar.par.xyz_linescale_resolution_index)
            {
                // Higher resolution indexes show fewer decimals: indexes 0 and 1 give five places,
                // 2 and 3 four, 4 and 5 three; e.g. 12.3456789 shows as 12.34568 at index 0 and
                // 12.346 at index 5.
                case 0:
                case 1:
                    strFmt = "{0,1:F5}";
                    break;
                case 2:
                case 3:
                    strFmt = "{0,1:F4}";
                    break;
                case 4:
                case 5:
                    strFmt = "{0,1:F3}";
                    break;
            }
            // Posted to the UI thread through Invoke from a short-lived worker thread instead of
            // being run directly in Load; LanguageGUI below fills the message text this action may
            // show.
            Action action = () =>
            {
                //如果XYZ有绝对位置，检查是否已找原点
                if (g_ConPar.par.x_abs_flag || g_ConPar.par.y_abs_flag || g_ConPar.par.z_abs_flag)
                {
                    UInt32 uiFlag = g_Device.RefFlag;
                    UInt32 uiRefLibFlag = g_Device.RefLibFlag;
                    // The origin counts as found only when the low three bits of RefLibFlag are
                    // all clear, and the reference check passes only when the low three bits of
                    // RefFlag are all set; e.g. RefFlag 7 with RefLibFlag 0 passes, while RefFlag
                    // 5 fails.
                    bool IsFindZeroPos = ((uiRefLibFlag & 7) == 0) ? true : false;
                    bool IsRefCheck = ((uiFlag & 7) == 7) ? true : false;

                    if (!IsFindZeroPos || !IsRefCheck)
                    {
                        // Every top-level control, including Stop and OK, is disabled, which also
                        // disables everything inside the panel; the stored values are still loaded
                        // into the boxes below.
                        foreach (Control MyControl in this.Controls)
                        {
                            MyControl.Enabled = false;
                        }
                        MessageBox.Show(strLangArray[0]);
                    }
                }
                // Fields and check boxes are set together so the Click toggles start in step with
                // what is shown.
                IsLimtEable = g_ConPar.limt_pos.IsLimtEable;
                IsGoMidPos = g_ConPar.limt_pos.IsGoMidPos;
                chbLimtEable.Checked = IsLimtEable;
                chbGoMidPos.Checked = IsGoMidPos;
                txt_x_p_limt_pos.Text = string.Format(strFmt, g_ConPar.limt_pos.x_p_pos);
                txt_y_p_limt_pos.Text = string.Format(strFmt, g_ConPar.limt_pos.y_p_pos);
                txt_z_p_limt_pos.Text = string.Format(strFmt, g_ConPar.limt_pos.z_p_pos);
                txt_i_p_limt_pos.Text = string.Format("{0,1:F0}", g_ConPar.limt_pos.i_p_pos);
                txt_x_n_limt_pos.Text = string.Format(strFmt, g_ConPar.limt_pos.x_n_pos);
                txt_y_n_limt_pos.Text = string.Format(strFmt, g_ConPar.limt_pos.y_n_pos);
                txt_z_n_limt_pos.Text = string.Format(strFmt, g_ConPar.limt_pos.z_n_pos);
                txt_i_n_limt_pos.Text = string.Format("{0,1:F0}", g_ConPar.limt_pos.i_n_pos);
            };
            new Thread(new ThreadStart(delegate
            {
                this.Invoke(action);
            })).Start();

            // Runs synchronously in Load, setting the captions and filling strLangArray.
            LanguageGUI();
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void frmLimtPos_FormClosing(object sender, FormClosingEventArgs e)
        {
            //如果正在找限位就取消关闭
            if (!IsStop)
            {
                // Cancelling keeps the form and its singleton alive while the worker is still
                // moving axes and calling Invoke on this form.
                e.Cancel = true;
                return;
            }
            // Clearing the singleton only on a real close lets Instance build a new form next
            // time. limt_pos is not touched here, so closing without OK discards edits.
            _Instance = null;
        }
        /// <summary>
        /// 自动导入按钮
        /// </summary>
        private void btnAutoImport_Click(object sender, EventArgs e)
        {
            // The confirmation text comes from strLangArray[1]; any answer other than Yes leaves
            // the axes idle.
            DialogResult diaRet = MessageBox.Show(strLangArray[1], "", MessageBoxButtons.YesNo);

            if (diaRet != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Disabling each top-level control also disables the panel's boxes and buttons; Stop
            // alone is then re-enabled so the search can be aborted.
            foreach (Control MyControl in this.Controls)
            {
                MyControl.Enabled = false;
            }
            btnStop.Enabled = true;
            // The search runs on its own thread so the UI thread stays free to handle Stop and the
            // worker's Invoke calls.
            new Thread(new ThreadStart(RunFindLimtPos)).Start();
        }
        /// <summary>
        /// 停止按钮
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Setting IsStop makes the worker leave its current wait loop, and stopping all motors
            // halts the moves under way; every control is then re-enabled here.
            IsStop = true;
            g_Motor.Motor_All_Stop();
            foreach (Control MyControl in this.Controls)
            {
                MyControl.Enabled = true;
            }
        }
        
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each box is parsed on its own, and a box that does not parse as a double leaves its
            // stored value unchanged; e.g. an empty Z box keeps the old z_p_pos while the other
            // axes are updated.
            double dataTxt = 0;
            if (double.TryParse(txt_x_p_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.x_p_pos = dataTxt;
            }
            if (double.TryParse(txt_y_p_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.y_p_pos = dataTxt;
            }
            if (double.TryParse(txt_z_p_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.z_p_pos = dataTxt;
            }
            if (double.TryParse(txt_i_p_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.i_p_pos = dataTxt;
            }
            if (double.TryParse(txt_x_n_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.x_n_pos = dataTxt;
            }
            if (double.TryParse(txt_y_n_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.y_n_pos = dataTxt;
            }
            if (double.TryParse(txt_z_n_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.z_n_pos = dataTxt;
            }
            if (double.TryParse(txt_i_n_limt_pos.Text, out dataTxt))
            {
                g_ConPar.limt_pos.i_n_pos = dataTxt;
            }
            // The check box states, not the IsLimtEable and IsGoMidPos fields, are what gets
            // saved; Close then clears the singleton through FormClosing when no search is
            // running.
            g_ConPar.limt_pos.IsLimtEable = chbLimtEable.Checked;
            g_ConPar.limt_pos.IsGoMidPos = chbGoMidPos.Checked;
            Close();
        }

        /// <summary>
        /// Shared by all eight import buttons: the sender picks axis and side. X1, Y1, Z1 and I1
        /// fill the positive boxes, and X2, Y2, Z2 and I2 the negative ones, from real_data indexes
        /// 0 to 3 for X, Y, Z and I. Only the text changes; OK must still be pressed to store it.
        /// </summary>
        private void btnInport_Click(object sender, EventArgs e)
        {
            if (btnX1 == sender)
            {
                txt_x_p_limt_pos.Text = string.Format(strFmt, g_Device.real_data[0]);
            }
            if (btnY1 == sender)
            {
                txt_y_p_limt_pos.Text = string.Format(strFmt, g_Device.real_data[1]);
            }
            if (btnZ1 == sender)
            {
                txt_z_p_limt_pos.Text = string.Format(strFmt, g_Device.real_data[2]);
            }
            if (btnI1 == sender)
            {
                txt_i_p_limt_pos.Text = string.Format("{0,1:F0}", g_Device.real_data[3]);
            }
            if (btnX2 == sender)
            {
                txt_x_n_limt_pos.Text = string.Format(strFmt, g_Device.real_data[0]);
            }
            if (btnY2 == sender)
            {
                txt_y_n_limt_pos.Text = string.Format(strFmt, g_Device.real_data[1]);
            }
            if (btnZ2 == sender)
            {
                txt_z_n_limt_pos.Text = string.Format(strFmt, g_Device.real_data[2]);
            }
            if (btnI2 == sender)
            {
                txt_i_n_limt_pos.Text = string.Format("{0,1:F0}", g_Device.real_data[3]);
            }
        }

        private void chbLimtEable_Click(object sender, EventArgs e)
        {
            // Flips the field and writes it back to the box so both agree; the field, not the
            // box's own state, decides what is shown.
            this.IsLimtEable = !this.IsLimtEable;
            this.chbLimtEable.Checked = this.IsLimtEable;
        }

        private void chb回到中间位置_Click(object sender, EventArgs e)
        {
            this.IsGoMidPos = !this.IsGoMidPos;
            this.chbGoMidPos.Checked = this.IsGoMidPos;
        }


        /// <summary>
        /// 开启线程自动找正负限
        /// </summary>
        private void RunFindLimtPos()
        {
            // Runs on the worker thread started by Auto Import and touches controls only through
            // Invoke. Clearing IsStop blocks closing and arms the wait loops. Positive ends are
            // found first, then negative ones, then the optional move to the midpoint.
            IsStop = false;
            //得到有电机的轴
            bool IsXExist = g_ConPar.par.x_MotorExist;
            bool IsYExist = g_ConPar.par.y_MotorExist;
            bool IsZExist = g_ConPar.par.z_MotorExist;
            bool IsIExist = g_ConPar.par.i_MotorExist;
            // Search speeds are cut from the configured move speeds: XY and Z-down run at 60
            // percent, truncated, and Z-up at half by integer division; e.g. move_xy_speed 1000
            // gives 600, and move_z_up_speed 501 gives 250.
            int XYSpeed = (int)(g_ConPar.move_xy_speed * 0.6);
            int XYAcc = g_ConPar.move_xy_acc;

            int ZUpSpeed = g_ConPar.move_z_up_speed / 2;
            int ZUpAcc = g_ConPar.move_z_up_acc;

            int ZDownSpeed = (int)(g_ConPar.move_z_down_speed * 0.6);
            int ZDownAcc = g_ConPar.move_z_down_acc;

            int I_Speed = g_ConPar.move_i_speed;
            int I_Acc = g_ConPar.move_i_acc;

            // Starting values are the stored limits, so an axis without a motor keeps its old
            // limits in the boxes.
            double x_p_pos = g_ConPar.limt_pos.x_p_pos;
            double y_p_pos = g_ConPar.limt_pos.y_p_pos;
            double z_p_pos = g_ConPar.limt_pos.z_p_pos;
            double i_p_pos = g_ConPar.limt_pos.i_p_pos;


            double x_n_pos = g_ConPar.limt_pos.x_n_pos;
            double y_n_pos = g_ConPar.limt_pos.y_n_pos;
            double z_n_pos = g_ConPar.limt_pos.z_n_pos;
            double i_n_pos = g_ConPar.limt_pos.i_n_pos;
 
            bool IsEnabled = false;
            // The lambda captures the locals themselves, not copies, so each Invoke shows the
            // latest captured positions and the current IsEnabled. Every control except Stop stays
            // disabled until IsEnabled turns true at the end or Stop is pressed.
            Action action = () =>
            {
                txt_x_p_limt_pos.Text = string.Format(strFmt, x_p_pos);
                txt_y_p_limt_pos.Text = string.Format(strFmt, y_p_pos);
                txt_z_p_limt_pos.Text = string.Format(strFmt, z_p_pos);
                txt_i_p_limt_pos.Text = string.Format("{0,1:F0}", i_p_pos);

                txt_x_n_limt_pos.Text = string.Format(strFmt, x_n_pos);
                txt_y_n_limt_pos.Text = string.Format(strFmt, y_n_pos);
                txt_z_n_limt_pos.Text = string.Format(strFmt, z_n_pos);
                txt_i_n_limt_pos.Text = string.Format("{0,1:F0}", i_n_pos);
                foreach (Control MyControl in this.Controls)
                {
                    MyControl.Enabled = IsEnabled || IsStop;
                }
                btnStop.Enabled = true;
            };



            //先停止电机
            g_Motor.Motor_All_Stop();
            Thread.Sleep(100);
            // Axis numbers follow real_data, 0 X, 1 Y, 2 Z and 3 I, and direction 1 is the run
            // whose end position is stored as the positive limit. Z is started first, and each
            // start is followed by a 100 ms pause.
            if (IsZExist)
            {
                g_Motor.Motor_Axis_AMove(2, 1, ZUpSpeed, ZUpAcc);
                Thread.Sleep(100);
            }

            if (IsXExist)
            {
                g_Motor.Motor_Axis_AMove(0, 1, XYSpeed, XYAcc);
                Thread.Sleep(100);
            }

            if (IsYExist)
            {
                g_Motor.Motor_Axis_AMove(1, 1, XYSpeed, XYAcc);
                Thread.Sleep(100);
            }

            if (IsIExist && g_ConPar.par.m_camera_motor_type == 1)
            {
                g_Motor.Motor_Axis_AMove(3, 1, I_Speed, I_Acc);
                Thread.Sleep(100);
            }

            //等待停止
            while (!IsStop)
            {
                // All four axes must report done, including those without a motor or not started,
                // before the loop ends; Stop ends it through IsStop instead.
                if (g_Motor.Motor_Axis_Check_Done(0) == 1
                     && g_Motor.Motor_Axis_Check_Done(1) == 1
                     && g_Motor.Motor_Axis_Check_Done(2) == 1
                      && g_Motor.Motor_Axis_Check_Done(3) == 1)
                {
                    break;
                }
                Thread.Sleep(100);
            }

            // This Invoke comes before the IsStop check, so a stopped search still refreshes the
            // boxes and, with IsStop true, re-enables every control.
            this.Invoke(action);
            if (IsStop) return;
            Thread.Sleep(200);

            if (IsXExist)
            {
                // Readings are taken only for axes that moved, so the other axes keep their stored
                // limits.
                x_p_pos = g_Device.real_data[0];
            }

            if (IsYExist)
            {
                y_p_pos = g_Device.real_data[1];
            }

            if (IsZExist)
            {
                z_p_pos = g_Device.real_data[2];
            }

            if (IsIExist && g_ConPar.par.m_camera_motor_type == 1)
            {
                i_p_pos = g_Device.real_data[3];
            }
            this.Invoke(action);
            if (IsZExist)
            {
                g_Motor.Motor_Axis_AMove(2, -1, ZDownSpeed, ZDownAcc);
                Thread.Sleep(100);
            }
            if (IsXExist)
            {
                g_Motor.Motor_Axis_AMove(0, -1, XYSpeed, XYAcc);
                Thread.Sleep(100);
            }
            if (IsYExist)
            {
                g_Motor.Motor_Axis_AMove(1, -1, XYSpeed, XYAcc);
                Thread.Sleep(100);
            }
            if (IsIExist && g_ConPar.par.m_camera_motor_type == 1)
            {
                g_Motor.Motor_Axis_AMove(3, -1, I_Speed, I_Acc);
                Thread.Sleep(100);
            }

            //等待停止
            while (!IsStop)
            {
                if (g_Motor.Motor_Axis_Check_Done(0) == 1
                     && g_Motor.Motor_Axis_Check_Done(1) == 1
                     && g_Motor.Motor_Axis_Check_Done(2) == 1
                     && g_Motor.Motor_Axis_Check_Done(3) == 1)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            // Unlike the first wait, a stop here returns without an Invoke, so the boxes keep the
            // positive readings and the Stop handler re-enables the controls.
            if (IsStop) return;
            Thread.Sleep(200);

            if (IsXExist)
            {
                x_n_pos = g_Device.real_data[0];
            }

            if (IsYExist)
            {
                y_n_pos = g_Device.real_data[1];
            }

            if (IsZExist)
            {
                z_n_pos = g_Device.real_data[2];
            }

            if (IsIExist && g_ConPar.par.m_camera_motor_type == 1)
            {
                i_n_pos = g_Device.real_data[3];
            }
            this.Invoke(action);
            //求中间位置
            double fMidX = IsXExist ? ((x_n_pos + x_p_pos) / 2) : (g_Device.real_data[0]);
            double fMidY = IsYExist ? ((y_n_pos + y_p_pos) / 2) : (g_Device.real_data[1]);
            double fMidZ = IsZExist ? ((z_n_pos + z_p_pos) / 2) : (g_Device.real_data[2]);

            if (IsGoMidPos)
            {
                // Moves X, Y and Z to the midpoints in one line move, then waits on all four axes
                // like the other loops.
                g_MotorG01.G01_Closed_Cycle(fMidX, fMidY, fMidZ, false);
                //等待停止
                while (!IsStop)
                {
                    if (g_Motor.Motor_Axis_Check_Done(0) == 1
                         && g_Motor.Motor_Axis_Check_Done(1) == 1
                         && g_Motor.Motor_Axis_Check_Done(2) == 1
                          && g_Motor.Motor_Axis_Check_Done(3) == 1)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
            }

            // Setting both flags before the last Invoke re-enables every control, allows closing
            // and shows the final readings; they still reach limt_pos only through OK.
            IsStop = true;
            IsEnabled = true;

            this.Invoke(action);
        }
        /// <summary>
        /// 得到当前界面所使用的语言
        /// </summary>
        public void LanguageGUI()
        {
            //按照当前选择的语言来配置语言
            switch (g_ConPar.LanguageID)
            {
                // Any LanguageID other than 1 or 2 falls to English, since default shares the case
                // 0 block.
                default:
                case 0:		//英文
                    // Captions set here replace the designer's Chinese texts, so the language in
                    // use wins over the designer defaults.
                    this.lab_n_limt_pos.Text = "negative limit";
                    this.lab_p_limt_pos.Text = "positive limit";
                    this.btnX1.Text = "import";
                    this.btnY1.Text = "import";
                    this.btnZ1.Text = "import";
                    this.btnI1.Text = "import";
                    this.btnX2.Text = "import";
                    this.btnY2.Text = "import";
                    this.btnZ2.Text = "import";
                    this.btnI2.Text = "import";
                    this.chbLimtEable.Text = "enable soft limits";
                    this.chbGoMidPos.Text = "return to the neutral position";
                    this.btnAutoImport.Text = "Auto Import";
                    this.btnStop.Text = "Stop";
                    this.btnOk.Text = "OK";
                    strLangArray[0] = "did not find the origin of the electronic device, please find the origin!";
                    strLangArray[1] = "XYZI each axis negative restriction site is intact if the workpiece has been take away from the machine table?";
                    break;
                case 1:   //简体中文
                    this.lab_n_limt_pos.Text = "负限位";
                    this.lab_p_limt_pos.Text = "正限位";
                    this.btnX1.Text = "导入";
                    this.btnY1.Text = "导入";
                    this.btnZ1.Text = "导入";
                    this.btnI1.Text = "导入";
                    this.btnX2.Text = "导入";
                    this.btnY2.Text = "导入";
                    this.btnZ2.Text = "导入";
                    this.btnI2.Text = "导入";
                    this.chbLimtEable.Text = "启用软限位";
                    this.chbGoMidPos.Text = "回到中间位置";
                    this.btnAutoImport.Text = "自动导入";
                    this.btnStop.Text = "停止";
                    this.btnOk.Text = "确定";
                    strLangArray[0] = "电子尺没找原点，请找原点!"; ;
                    strLangArray[1] = "XYZI各轴正负限制位是否完好？ 工件是否已经从机台上拿开？";
                    break;
                case 2:		//繁体 
                    this.lab_n_limt_pos.Text = "負限位";
                    this.lab_p_limt_pos.Text = "正限位";
                    this.btnX1.Text = "導入";
                    this.btnY1.Text = "導入";
                    this.btnZ1.Text = "導入";
                    this.btnI1.Text = "導入";
                    this.btnX2.Text = "導入";
                    this.btnY2.Text = "導入";
                    this.btnZ2.Text = "導入";
                    this.btnI2.Text = "導入";
                    this.chbLimtEable.Text = "啟用軟限位";
                    this.chbGoMidPos.Text = "回到中間位置";
                    this.btnAutoImport.Text = "自動導入";
                    this.btnStop.Text = "停止";
                    this.btnOk.Text = "確定";
                    strLangArray[0] = "電子尺沒找原點，請找原點!"; ;
                    strLangArray[1] = "XYZI各軸正負限制位是否完好？ 工件是否已經從機台上拿開？";
                    break;
            }
        }

    }
}
