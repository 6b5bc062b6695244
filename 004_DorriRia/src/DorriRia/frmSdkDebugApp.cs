/*
 * Runs a single debug window for a measuring-machine controller. On load it takes the device,
 * motor, scale, lamp, parameter, GUI and homing objects from the interface library's singletons,
 * subscribes to the probe, joystick and home-done events, and picks a number format from the scale
 * resolution index. Event handlers only store values in fields (probe_data, JoystickKeypress,
 * HomeStep). A 10 ms timer then rebuilds three read-only text panels from those fields and from
 * live device and motor queries. Menu items open other single-instance tool windows, a password
 * typed from the About screen reveals hidden tools, and a language choice rewrites menu texts and
 * the strLangArray labels the timer prints.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using DalleVia_Interface.CLR;
using System.Text;
using DorriRia.Properties;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorriRia
{
    partial class frmSdkDebugApp : Form
    {
        /// <summary>
        /// Backing field for Instance; frmMain_FormClosing sets it back to null so the next access
        /// builds a new window.
        /// </summary>
        private static frmSdkDebugApp _Instance;

        /// <summary>
        /// Creates the window on first access and hands back the same object afterwards. The
        /// private constructor leaves this as the only way to get one.
        /// </summary>
        public static frmSdkDebugApp Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmSdkDebugApp();
                }
                return _Instance;
            }
        }
        #region  CLR Interfacec

        /// <summary>
        /// Filled in frmMain_Load. The scale, motor, line-motor and lamp handles are read from
        /// properties of the ControlDevice instance; the others come from their own Instance
        /// properties.
        /// </summary>
        private ControlDevice g_Device;
        private ILineScale g_LineScale;
        private IMotor g_Motor;
        private IMotorLine g_MotorG01;
        private MachinePar g_ConPar;
        private ILamp g_Light;
        private SdkGUI g_SdkGUI;
        private RefHome g_RefHome;
        private PulseCompute g_PulseCompute;
        #endregion

        /// <summary>
        /// Shared by all three panels in timer_Tick; it is cleared before each panel is built, so
        /// text never carries over from one box to another.
        /// </summary>
        StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Last probe trigger coordinates. ProbeTriggered writes indices 0 to 2 (X, Y, Z), and the
        /// timer prints them beside the live real_data values.
        /// </summary>
        double[] probe_data = new double[5];
        double[] probe_back_data = new double[5];
        /// <summary>
        /// Two-column format for the X/Y/Z rows, chosen in frmMain_Load. If the resolution index
        /// falls outside 0 to 5 it stays empty, and a row then prints only "X : " because
        /// AppendFormat ignores the unused arguments.
        /// </summary>
        string strFmt = "";

        #region Key Down

        //JoystickKeypress 
        int JoystickKeypress;
        /// <summary>
        /// Label table indexed directly by the joystick key code, so codes 0 to 5 map to these six
        /// entries in order.
        /// </summary>
        string[] joystick_key_tip = { "No", "Stop", "Enter", "Capture", "Delete", "JoystickOn" };
        /// <summary>
        /// Appended after a blank line at the bottom of the joystick panel on every tick.
        /// </summary>
        string joy_dev_info = "";

        /// <summary>
        /// Localized joystick messages, replaced as a whole by LanguageGUI for each language.
        /// </summary>
        string[] joy_dev_info_tab = new string[10];
        #endregion

        /// <summary>
        /// Private so that windows are only created through Instance.
        /// </summary>
        private frmSdkDebugApp()
        {
            InitializeComponent();
        }

        //锁机测试
        Lock g_Lock;

        /// <summary>
        /// Wires up the window in a fixed order. Handles are assigned first, then the HomeDone
        /// subscription, then the language texts, then the device check. The first home check runs
        /// only after all of these, and only if the device was found.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            g_Lock = Lock.GetInstance("00000000-0000-0000-0000-000000000000");
            #region    CLR INTERFACE
            g_Device = ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;
            g_Motor = g_Device.g_Motor;
            g_MotorG01 = g_Device.g_MotorLine;
            g_ConPar = MachinePar.Instance;
            g_Light = g_Device.g_Lamp;
            g_SdkGUI = SdkGUI.Instance;
            g_RefHome = RefHome.Instance;
            g_PulseCompute = PulseCompute.Instance;
            // Subscribed before ShoeHomeResult starts the first home check, so a completion raised
            // by that check is not missed.
            g_RefHome.HomeDone += new Action(HomeDone);
            // Fills strLangArray before the panels are built from it. A null entry would simply
            // append nothing.
            LanguageGUI();


            string TestResult;
            // The result text goes to the type/version panel. The returned flag becomes m_ready,
            // which gates the first home check below.
            bool rlt = g_SdkGUI.FindDeviceResult(out TestResult);
            rtxTypeVer.Text = TestResult;
            m_ready = rlt;

            #endregion
            // Both handlers only copy values into fields, and timer_Tick renders them. This keeps
            // control updates out of the event handlers.
            g_Device.ProbeTrigger += ProbeTriggered;
            g_Device.JoystickKey += JoystickKey;

            // Fewer decimals as the index rises: 0–1 give five, 2–3 give four, 4–5 give three,
            // each right-aligned in 10 characters. For example, 12.3456789 with index 2 prints as
            // "   12.3457".
            switch (g_ConPar.par.xyz_linescale_resolution_index)
            {
                case 0:
                case 1:
                    strFmt = "{0,10:F5}  {1,10:F5}";
                    break;
                case 2:
                case 3:
                    strFmt = "{0,10:F4}  {1,10:F4}";
                    break;
                case 4:
                case 5:
                    strFmt = "{0,10:F3}  {1,10:F3}";
                    break;
                default:
                    break;
            }


            // Without a found device the home check is skipped, and no home dialog appears at
            // startup.
            if (m_ready)
            {
                ShoeHomeResult();
            }

            // Both menus start hidden. The command-test menu is revealed by the "cmd_test"
            // password in MouseRightClick.
            tsm锁机测试.Visible = false;
            tsm基本名命令测试.Visible = false;
            bool enable;
            bool bIsPowerUp;
            g_LineScale.GetLockProbeState(out enable, out bIsPowerUp);
            // Shown only when probe locking is enabled, the probe lock is not in its power-up
            // state, and frmProbeUnlock.UnLockTims is at most 2.
            tsm开启探针锁.Visible = enable && !bIsPowerUp && (frmProbeUnlock.UnLockTims <= 2);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the singleton so Instance does not return a closed window.
            _Instance = null;
        }

        /// <summary>
        /// Copies only the X, Y and Z entries from the device. The timer picks them up on its next
        /// tick.
        /// </summary>
        private void ProbeTriggered()
        {
            probe_data[0] = g_Device.probe_data[0];
            probe_data[1] = g_Device.probe_data[1];
            probe_data[2] = g_Device.probe_data[2];
         }

        /// <summary>
        /// Stores the code for the timer, which uses it to index joystick_key_tip.
        /// </summary>
        private void JoystickKey()
        {
            //JoystickKeypress
            JoystickKeypress = g_Device.joystick_key_code;

        }

        /// <summary>
        /// Rebuilds three panels on each tick: the scale and probe readings, the per-axis motor
        /// status, and the joystick state. It also shows the pending home result and syncs the
        /// joystick checkbox. Status queries for axes 0 to 3 (X, Y, Z, I) are made every tick, 40
        /// calls in all plus one all-axes query.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //真实 和 探针数据

            sb.Clear();
            // strLangArray[0] is the localized heading; the column header after it is fixed
            // English.
            sb.Append(strLangArray[0]);
            sb.Append("     real_data    probe_data    \n");
            sb.AppendFormat("X : " + strFmt + "\n", g_Device.real_data[0], probe_data[0]);
            sb.AppendFormat("Y : " + strFmt + "\n", g_Device.real_data[1], probe_data[1]);
            sb.AppendFormat("Z : " + strFmt + "\n", g_Device.real_data[2], probe_data[2]);
            sb.AppendFormat("I : {0,5:F0} \n", g_Device.real_data[3]);

            rtxRealData.Text = sb.ToString();

            //马达状态
            sb.Clear();
            sb.Append(strLangArray[2]);
            sb.Append(strLangArray[3]);
            // Busy check: 1 prints the idle label [4] and 0 prints the busy label [5]. Any other
            // return value appends nothing, leaving the column blank.
            var ret1 = g_Motor.Motor_Axis_Check_Done(0);
            switch (ret1)
            {
                case 1:
                    sb.Append(strLangArray[4]);
                    break;
                case 0:
                    sb.Append(strLangArray[5]);
                    break;
                default:
                    break;
            }
            // Limit and decel-switch checks share labels: 1 is positive [6], 0 is none [7] and -1
            // is negative [8].
            var ret2 = g_Motor.Motor_Axis_Check_Limit(0);
            switch (ret2)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret3 = g_Motor.Motor_Axis_Check_Decl_Switch(0);
            switch (ret3)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            // Alarm check: 1 prints the alarm label [9] and 0 prints the no-alarm label [10].
            var ret4 = g_Motor.Motor_Axis_Check_Alarm(0);
            switch(ret4)
            {
                case 1:
                    sb.Append(strLangArray[9]);
                    break;
                case 0:
                    sb.Append(strLangArray[10]);
                    break;
                default:
                    break;
            }

            sb.Append("\nY:");
            var ret5 = g_Motor.Motor_Axis_Check_Done(1);
            switch (ret5)
            {
                case 1:
                    sb.Append(strLangArray[4]);
                    break;
                case 0:
                    sb.Append(strLangArray[5]);
                    break;
                default:
                    break;
            }
            var ret6 = g_Motor.Motor_Axis_Check_Limit(1);
            switch (ret6)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret7 = g_Motor.Motor_Axis_Check_Decl_Switch(1);
            switch (ret7)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret8 = g_Motor.Motor_Axis_Check_Alarm(1);
            switch (ret8)
            {
                case 1:
                    sb.Append(strLangArray[9]);
                    break;
                case 0:
                    sb.Append(strLangArray[10]);
                    break;
                default:
                    break;
            }

            sb.Append("\nZ:");
            var ret9 = g_Motor.Motor_Axis_Check_Done(2);
            switch (ret9)
            {
                case 1:
                    sb.Append(strLangArray[4]);
                    break;
                case 0:
                    sb.Append(strLangArray[5]);
                    break;
                default:
                    break;
            }
            var ret10 = g_Motor.Motor_Axis_Check_Limit(2);
            switch (ret10)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret11 = g_Motor.Motor_Axis_Check_Decl_Switch(2);
            switch (ret11)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret12 = g_Motor.Motor_Axis_Check_Alarm(2);
            switch (ret12)
            {
                case 1:
                    sb.Append(strLangArray[9]);
                    break;
                case 0:
                    sb.Append(strLangArray[10]);
                    break;
                default:
                    break;
            }

            sb.Append("\nI:");
            var ret13 = g_Motor.Motor_Axis_Check_Done(3);
            switch (ret13)
            {
                case 1:
                    sb.Append(strLangArray[4]);
                    break;
                case 0:
                    sb.Append(strLangArray[5]);
                    break;
                default:
                    break;
            }
            var ret14 = g_Motor.Motor_Axis_Check_Limit(3);
            switch (ret14)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret15 = g_Motor.Motor_Axis_Check_Decl_Switch(3);
            switch (ret15)
            {
                case 1:
                    sb.Append(strLangArray[6]);
                    break;
                case 0:
                    sb.Append(strLangArray[7]);
                    break;
                case -1:
                    sb.Append(strLangArray[8]);
                    break;
                default:
                    break;
            }
            var ret16 = g_Motor.Motor_Axis_Check_Alarm(3);
            switch (ret16)
            {
                case 1:
                    sb.Append(strLangArray[9]);
                    break;
                case 0:
                    sb.Append(strLangArray[10]);
                    break;
                default:
                    break;
            }

            // All-axes busy check. AppendLine ends the panel text with a newline.
            sb.Append("\nAll:");
            var ret17 = g_Motor.Motor_All_Check_Done();
            switch (ret17)
            {
                case 1:
                    sb.AppendLine(strLangArray[4]);
                    break;
                case 0:
                    sb.AppendLine(strLangArray[5]);
                    break;
                default:
                    break;
            }
            rtxMotorState.Text = sb.ToString();

            // HomeStep is set to 2 by HomeDone. It is reset before the message box because
            // MessageBox.Show keeps pumping messages, so the timer keeps ticking while the box is
            // open; resetting first keeps the message from being shown again on those ticks.
            if (HomeStep == 2)
            {
                HomeStep = 0;
                HomeDoneMmsg();
            }
            //Key Down 
            sb.Clear();
            // The key code is used directly as the index into joystick_key_tip.
            sb.Append("JoystickKeypress = " + joystick_key_tip[JoystickKeypress] + "\n\n");
            sb.Append("joystick_enable  = " + g_Device.joystick_enable + "\n");
            sb.Append("joystick_stop  = " + g_Device.joystick_stop + "\n");
            sb.Append("joystick_server_off  = " + g_Device.joystick_server_off + "\n");
            sb.Append("\n" + joy_dev_info);
            rtxJoystickKey.Text = sb.ToString();

            // Mirrors the device's joystick state every tick. A click on the checkbox therefore
            // only sends a toggle, and the next tick shows whatever state the device reports.
            chbJoystickEnable.Checked = g_Device.joystick_enable;
        }

        /// <summary>
        /// These menu handlers show a single-instance tool window modelessly through its Instance
        /// property.
        /// </summary>
        private void tsm机台控制_Click(object sender, EventArgs e)
        {
            frmMachineControl.Instance.Show();
        }

        private void tsm找原点_Click(object sender, EventArgs e)
        {
            frmHome.Instance.Show();
        }

        private void tsm马达脉冲估算_Click(object sender, EventArgs e)
        {
            frmMotorPulseCompute.Instance.Show();
        }

        private void tsm软件行程_Click(object sender, EventArgs e)
        {
            frmLimtPos.Instance.Show();
        }

        private void tsm控制器参数读写_Click(object sender, EventArgs e)
        {
            frmSocketBusPar.Instance.Show();
        }

        private void tsm探针反弹测试_Click(object sender, EventArgs e)
        {
            frmProbeTest.Instance.Show();
        }

        private void tsm马达动态测试_Click(object sender, EventArgs e)
        {
            frmDynamiMotorTest.Instance.Show();
        }

        private void menu参数文件说明_Click(object sender, EventArgs e)
        {
            frmIniFileDescription.Instance.Show();
        }


        /// <summary>
        /// Stops pulse estimation and homing for index 0 first, then stops all motor axes.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            g_PulseCompute.Stop(0);
            g_RefHome.Stop(0);
            g_Motor.Motor_All_Stop();
        }

        /// <summary>
        /// Starts command recording on the device. The log is collected by tsm命令查看_Click.
        /// </summary>
        private void tsm命令记录_Click(object sender, EventArgs e)
        {
            g_Device.OpenCmdView();
        }

        /// <summary>
        /// Ends recording and fetches the log. If it has 2 lines or fewer, nothing is saved.
        /// Otherwise the user picks a .txt file, the lines are written as UTF-16
        /// (Encoding.Unicode), and the file is opened with the shell's default program; any failure
        /// to open it is ignored.
        /// </summary>
        private void tsm命令查看_Click(object sender, EventArgs e)
        {
            List<string> lst = g_Device.CloseCmdView();
            if (lst.Count <= 2)
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // The wildcard name shows the *.txt pattern in the file name box until the user types
            // a name.
            sfd.FileName = "*.txt";
            sfd.Filter = "text file(*.txt)|*.txt";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string FileName = sfd.FileName;
            ParameterSerialize.SaveTxt(FileName, Encoding.Unicode, lst);

            try
            {
                System.Diagnostics.Process.Start(FileName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the About window modally. MouseRightClick handles a right click on it, and
        /// PaintWelcome draws its text.
        /// </summary>
        private void menu关于_Click(object sender, EventArgs e)
        {
            frmWelcome form = frmWelcome.Instance;
            form.Init(MouseRightClick, PaintWelcome, Resources.EvriRel);
            form.ShowDialog();
        }

        /// <summary>
        /// Marshals to the UI thread if needed, then asks for a password in a modal dialog. A blank
        /// or whitespace entry does nothing, and an unmatched entry falls to default.
        /// </summary>
        private void MouseRightClick()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(MouseRightClick));
                return;
            }
            frmInputpassword frm2 = new frmInputpassword();
            frm2.ShowDialog();
            string strPassword = frm2.strPassword;
            if (string.IsNullOrWhiteSpace(strPassword))
            {
                return;
            }
            switch (strPassword)
            {
                case "cmd_test":
                    {
                        //显示基本名命令调用测试
                        tsm基本名命令测试.Visible = true;
                    }
                    break;

                // Joins all MAC entries into one underscore-separated line before saving. For
                // example, ["A","B"] becomes "A_B_" and then "A_B" after the trailing underscore
                // is removed.
                case "cmd_mac":
                    {
                        string FileName = g_Lock.GetMacFileName();
                        List<string> LstMacString = g_Lock.GetMacList();
                        string strMachine = "";
                        foreach (string strMac in LstMacString)
                        {
                            strMachine = strMachine + strMac+"_";
                        }
                        LstMacString.Clear();
                        if (strMachine.EndsWith("_"))
                        {
                            strMachine = strMachine.Substring(0, strMachine.Length - 1);
                        }
                        LstMacString.Add(strMachine);
                        g_Lock.SaveMacTextFile(FileName, LstMacString);
                    }
                    break;

                // Unlike "cmd_mac", this saves the MAC list as returned, one entry per item.
                case"cmdmac":
                    {
                        string FileName = g_Lock.GetMacFileName();
                        List<string> LstMacString = g_Lock.GetMacList();
                        g_Lock.SaveMacTextFile(FileName, LstMacString);
                    }
                    break;

                // Opens the controller compensation window modelessly.
                case "control_comp":
                    frmControlComp.Instance.Show();
                    break;

                default:
                    break;
            }


           
        
        }

        private void PaintWelcome(object sender, PaintEventArgs e)
        {
            string strCompTime = "Copyright Zalnotix Measurement Technology Ttd. 2003-2016";
            string strTime = "2018.7.20";
            string strTitle = "Zalnotix 2D SDK 3.0";
            Graphics g = e.Graphics;
            Font font1 = new Font(FontFamily.GenericSansSerif, 15, FontStyle.Regular);
            Font font2 = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Brush brush1 = new SolidBrush(Color.FromArgb(60, 60, 255));
            Brush brush2 = new SolidBrush(Color.FromArgb(0, 114, 194));
            g.DrawString(strTitle, font1, brush1, 600, 5);
            g.DrawString(strTime, font2, brush2, 700, 38);
            g.DrawString(strCompTime, font1, brush1, 150, 550);
        }

        /// <summary>
        /// 2B,2C 光源共用GUI 界面
        /// </summary>
        bool firstOpenLight = true;
        /// <summary>
        /// Light control uses two forms. When is_uart_8_to_4 is set, the seven-channel frmAllLight
        /// is used; otherwise frm44LightGUI is used. On the first open for this window instance,
        /// each path calls LightValueSerialize(true) and pushes lamp settings to the hardware
        /// before showing the form.
        /// </summary>
        private void tsm光源整体控制GUI_Click(object sender, EventArgs e)
        {
            //2B,2C 机型
            if (g_ConPar.is_uart_8_to_4)
            {
                if (firstOpenLight)
                {
                    firstOpenLight = false; 
                    frmAllLight.LightValueSerialize(true);

                    // Copies the open flag and RealValue of channels 0 to 6 into parallel arrays,
                    // then sends them in one Set_All_LightEx call.
                    var val = frmAllLight.Val;
                    bool[] open = { val[0].IsOpen, val[1].IsOpen,val[2].IsOpen ,val[3].IsOpen , 
                        val[4].IsOpen ,val[5].IsOpen, val[6].IsOpen};
                    int[] value = { val[0].RealValue, val[1].RealValue, val[2].RealValue, val[3].RealValue, 
                        val[4].RealValue, val[5].RealValue, val[6].RealValue };
                    g_Light.Set_All_LightEx(open, value, 0);
                }

                // The form is shown before its static GUI method is called.
                frmAllLight fm = frmAllLight.Instance;

                fm.Show();

                frmAllLight.GUI();


            }
            else
            {
                if (firstOpenLight)
                {
                    firstOpenLight = false;
                    frm44LightGUI.LightValueSerialize(true);
                    // Registered only once, inside the firstOpenLight block, so
                    // LightValueSerialize(false) runs a single time when the application exits.
                    Application.ApplicationExit += (s, ev) => frm44LightGUI.LightValueSerialize(false);
                    frm44LightGUI.SetAllLamp();
                }


                frm44LightGUI fm = frm44LightGUI.Instance;
                fm.Show();


                frm44LightGUI.GUI();


            }



        }

        private void tsm字母表_Click(object sender, EventArgs e)
        {
            frmASSCII.Instance.Show();
        }

        private void tsmLock预警_Click(object sender, EventArgs e)
        {
            // Both Lock items open the same window. The static IsLockDone flag is set before Show:
            // false for the warning item, true for the lock item.
            frmLockWarning form = frmLockWarning.Instance;
            frmLockWarning.IsLockDone = false;
            form.Show();
        }

        private void tsmLock锁机_Click(object sender, EventArgs e)
        {
            frmLockWarning form = frmLockWarning.Instance;
            frmLockWarning.IsLockDone = true;
            form.Show();
        }




        /// <summary>
        /// Shared by the three command-test items, which are told apart by comparing sender. Any
        /// other sender does nothing.
        /// </summary>
        private void tsm基本命令测试_Click(object sender, EventArgs e)
        {
            if (sender == tsm电子尺基本命令测试)
            {
                frmLineSaceCmdTest.Instance.Show();
            }
            else if (sender == tsm马达基本命令测试)
            {
                frmMotorCmdTest.Instance.Show();
            }
            else if(sender == tsmZ轴激光命令)
            {
                frmZLaserCmdTest.Instance.Show();
            }
        }

        /// <summary>
        /// 操作杆开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbJoystickEnable_Click(object sender, EventArgs e)
        {
            // Sends a toggle to the motor controller; timer_Tick then sets the checkbox from the
            // device's reported state.
            g_Motor.joystick_enable();
        }

        private void tsn路光_Click(object sender, EventArgs e)
        {
            frmAllLight form = frmAllLight.Instance;
            form.Show();
        }



        /// <summary>
        /// The form is shown first and then its texts are localized. The lens-motor and
        /// probe-unlock handlers do it the other way round and open their forms modally.
        /// </summary>
        private void tsm激光补偿_Click(object sender, EventArgs e)
        {
            frmLaserCmpData form = frmLaserCmpData.Instance;
            form.Show();
            form.Language();
        }

        private void tsm新镜头马达3测试_Click(object sender, EventArgs e)
        {
            frmLensMotorTest form = frmLensMotorTest.Instance;
            form.Language();
            form.ShowDialog();
        }

        private void tsm开启探针锁_Click(object sender, EventArgs e)
        {
            frmProbeUnlock form = frmProbeUnlock.Instance;
            form.Language();
            form.ShowDialog();
        }

        #region 多语言
        
        /// <summary>
        /// Maps the clicked item to a language ID: simplified Chinese is 1, traditional Chinese is
        /// 2 and English is 0. An unmatched sender keeps the current ID. The ID is stored in the
        /// shared parameters, the texts are reapplied, and the device result text is fetched again
        /// for the type/version panel.
        /// </summary>
        private void ChooseLanguage_Click(object sender, EventArgs e)
        {
            int nx=g_ConPar.LanguageID;
            if (sender == this.zhCNToolStripMenuItem)
            {
                nx = 1;
            }
            else if (sender == this.chinaTWToolStripMenuItem)
            {
                nx = 2;

            }
            else if(sender == this.englishEnToolStripMenuItem)
            {
                nx = 0;
            }

            g_ConPar.LanguageID = nx;
            LanguageGUI();
            string TestResult;
            g_SdkGUI.FindDeviceResult(out TestResult);
            rtxTypeVer.Text = TestResult;

        }

        /// <summary>
        /// Localized fragments used by timer_Tick. LanguageGUI fills slots 0 to 10; slot 1 is not
        /// read in this file.
        /// </summary>
        string[] strLangArray = new string[100];
        public void LanguageGUI()
        {
            // Any ID other than 1 or 2 falls through default into the English case.
            int nx = g_ConPar.LanguageID;

            switch (nx)
            {
                default:
                case 0: //English
                    tsm控制器基本操作.Text = "Basic operation";
                    tsm控制器高级操作.Text = "Advanced Operation";
                    menu帮助.Text = "Help";
                    tsm语言.Text = "Language";

                    tsm机台控制.Text = "machine control";
                    tsm光源整体控制GUI.Text = "Light control";
                    tsm找原点.Text = "Find Home";
                    tsm马达脉冲估算.Text = "Motor pulse estimate";
                    tsm软件行程.Text = "Software stroke";
                    tsm探针反弹测试.Text = "Rebound test probe";
                    tsm控制器参数读写.Text = "Write controller parameters";

                    tsm命令记录.Text = "Command History";
                    tsm命令查看.Text = "Command View";
                    tsm马达动态测试.Text = "Motor dynamic test";
                    tsm激光补偿.Text = "Laser compensation";
                    tsm新镜头马达3测试.Text = "New lens motor 3 test";

                    menu参数文件说明.Text = "Parameter file specification";
                    menu关于.Text = "About";
                    tsm字母表.Text = "alphabet";

                    strLangArray[0] = "Linescale and probe real-time readings：\n";
                    strLangArray[1] = "Air temperature :";
                    strLangArray[2] = "Motor and switch status：\n";
                    strLangArray[3] = "   Busy  decel   limit  alarm\nX:";
                    strLangArray[4] = " Idle";
                    strLangArray[5] = " Busy";
                    strLangArray[6] = "   Posi";
                    strLangArray[7] = "   No";
                    strLangArray[8] = "   Nega";
                    strLangArray[9] = "     Yes";
                    strLangArray[10] = "    No";
                    // The motor panel font is size 12 for English and 16 for both Chinese
                    // variants.
                    rtxMotorState.Font = new Font("宋体", 12, FontStyle.Bold);

                    joy_dev_info_tab = new string[] { "", "Not Find Joystick", "Manual not support Joystick", "not support new Joystick", "Enabled command is invalid!", "Enabled command is invalid!" };
                    tsm开启探针锁.Text = "UnLock probe";
                    break;
                case 1: //CN
                    tsm控制器基本操作.Text = "控制器基本操作";
                    tsm控制器高级操作.Text = "控制器高级操作";
                    menu帮助.Text = "帮助";
                    tsm语言.Text = "Language";

                    tsm机台控制.Text = "机台控制";
                    tsm光源整体控制GUI.Text = "光源控制"; 
                    tsm找原点.Text = "找原点";
                    tsm马达脉冲估算.Text = "马达脉冲估算";
                    tsm软件行程.Text = "软件行程";
                    tsm探针反弹测试.Text = "探针反弹测试";
                    tsm激光补偿.Text = "激光补偿";
                    tsm控制器参数读写.Text = "控制器参数读写";

                    tsm命令记录.Text = "命令记录";
                    tsm命令查看.Text = "命令查看";
                    tsm马达动态测试.Text = "马达动态测试";
                    tsm字母表.Text = "字母表";
                    tsm新镜头马达3测试.Text = "新镜头马达3测试";
                    
                    menu参数文件说明.Text = "参数文件说明";
                    menu关于.Text = "关于";

                    strLangArray[0] = "电子尺和探针实时读数：\n";
                    strLangArray[1] = "气温 :";
                    strLangArray[2] = "马达忙闲状态和开关状态：\n";
                    strLangArray[3] = "  忙闲  限位 减速    报警\nX:";
                    strLangArray[4] = " 闲";
                    strLangArray[5] = " 忙";
                    strLangArray[6] = "   正";
                    strLangArray[7] = "   无";
                    strLangArray[8] = "   负";
                    strLangArray[9] = "     已报警";
                    strLangArray[10] = "    无报警";
                    rtxMotorState.Font = new Font("宋体", 16, FontStyle.Bold);
                    joy_dev_info_tab = new string[] { "", "找不到操作杆", "手动不支持操作杆", "不支持新操作杆", "Enabled命令无效!", "Enabled命令无效!" };
                    tsm开启探针锁.Text = "开启探针锁";

                    break;
                case 2: //TW
                    tsm控制器基本操作.Text = "控制器基本操作";
                    tsm控制器高级操作.Text = "控制器高級操作";
                    menu帮助.Text = "幫助";
                    tsm语言.Text = "Language";

                    tsm机台控制.Text = "機台控制";
                    tsm光源整体控制GUI.Text = "光源控制";
                    tsm找原点.Text = "找原點";
                    tsm马达脉冲估算.Text = "馬達脈衝估算";
                    tsm软件行程.Text = "軟件行程";
                    tsm探针反弹测试.Text = "探針反彈測試";
                    tsm控制器参数读写.Text = "控制器參數讀寫";
                    tsm激光补偿.Text = "激光補償";
                    tsm新镜头马达3测试.Text = "新鏡頭馬達3測試";

                    tsm命令记录.Text = "命令記錄";
                    tsm命令查看.Text = "命令查看";
                    tsm马达动态测试.Text = "馬達動態測試";
                  
                    menu参数文件说明.Text = "參數文件說明";
                    menu关于.Text = "關於";
                    tsm字母表.Text = "字母表";

                    strLangArray[0] = "電子尺和探針實時讀數：\n";
                    strLangArray[1] = "氣溫 :";
                    strLangArray[2] = "馬達忙閒狀態和開關狀態：\n";
                    strLangArray[3] = "  忙閒  限位  減速  報警\nX:";
                    strLangArray[4] = " 閒";
                    strLangArray[5] = " 忙";
                    strLangArray[6] = "   正";
                    strLangArray[7] = "   無";
                    strLangArray[8] = "   負";
                    strLangArray[9] = "     已報警";
                    strLangArray[10] = "    無報警";
                    rtxMotorState.Font = new Font("宋体", 16, FontStyle.Bold);

                    joy_dev_info_tab = new string[] { "", "找不到操作桿", "手動不支持操作桿", "不支持新操作桿", "Enabled命令無效!", "Enabled命令無效!" };
                    tsm开启探针锁.Text = "開啟探針鎖";
                    break;
            }
  
        }

        #endregion

        #region //关于找原点的处理

        /// <summary>
        /// Per-axis results of the first home check, stored by DlgWork.
        /// </summary>
        bool x_have_home;
        bool y_have_home;
        bool z_have_home;
        bool i_have_home;

        bool x_ref_Lib_ok;
        bool y_ref_Lib_ok;
        bool z_ref_Lib_ok;
        bool i_ref_Lib_ok;
        /// <summary>
        /// True when FindDeviceResult reported success during load.
        /// </summary>
        bool m_ready;//开机检查状态

        /// <summary>
        /// 0 means nothing is pending; HomeDone sets 2, and timer_Tick then shows HomeDoneMmsg and
        /// resets it to 0.
        /// </summary>
        public int HomeStep = 0;

        //原点完成消息
        private void HomeDoneMmsg()
        {
            // Builds the three localized messages, with English as the fallback for unknown IDs.
            string[] str = new string[100];
            switch (g_ConPar.LanguageID)
            {
                default:
                case 0:
                    str[0] = "Find ref success";
                    str[1] = "axis Find ref failed";
                    str[2] = "axis ref lib bad";
                    break;
                case 1:
                    str[0] = "成功找到尺中";
                    str[1] = "轴找尺中失败";
                    str[2] = "轴尺中库坏掉";
                    break;
                case 2:
                    str[0] = "成功找到尺中";
                    str[1] = "軸找尺中失敗";
                    str[2] = "軸尺中庫壞掉";
                    break;

            }
            // There are three outcomes. If the ref library is OK and finding succeeded, the
            // success text is shown. If the library is OK but finding failed, the failed axes are
            // listed before the find-failed text. Otherwise the failed axes are listed before the
            // library-bad text. For example, IsAxisFindOk = {true, false, true, false} gives "YI"
            // plus the message.
            if (g_RefHome.IsRefLibOk)
            {
                if (g_RefHome.IsFindRefOk)
                {
                    MessageBox.Show(this, str[0]);
                    return;
                }
                string strTmp = "";
                if (!g_RefHome.IsAxisFindOk[0])
                {
                    strTmp += "X";
                }
                if (!g_RefHome.IsAxisFindOk[1])
                {
                    strTmp += "Y";
                }
                if (!g_RefHome.IsAxisFindOk[2])
                {
                    strTmp += "Z";
                }
                if (!g_RefHome.IsAxisFindOk[3])
                {
                    strTmp += "I";
                }
                MessageBox.Show(this, strTmp + str[1]);
                return;
            }
            string strTmp2 = "";
            if (!g_RefHome.IsAxisFindOk[0])
            {
                strTmp2 += "X";
            }
            if (!g_RefHome.IsAxisFindOk[1])
            {
                strTmp2 += "Y";
            }
            if (!g_RefHome.IsAxisFindOk[2])
            {
                strTmp2 += "Z";
            }
            if (!g_RefHome.IsAxisFindOk[3])
            {
                strTmp2 += "I";
            }
            MessageBox.Show(this, strTmp2 + str[2]);

        }

        //第一次检测完成
        private void HomeDone()
        {
            // Only raises the flag, whichever thread raises the event; the message itself is shown
            // by timer_Tick on the UI thread.
            HomeStep = 2;
        }


        /// <summary>
        /// 显示原点检测结果
        /// </summary>
        private void ShoeHomeResult()
        {
            string[] str = new string[5];
            switch (g_ConPar.LanguageID)
            {
                default:
                case 0:
                    str[0] = "absolute ruler broken foot in the library, you can not find the origin, please burn foot in the library.";
                    str[1] = "manual machine, manually find the origin!";
                    break;
                case 1:
                    str[0] = "绝对尺尺中库坏掉，无法找原点,请烧录尺中库！";
                    str[1] = "手动机，请手工找原点!";
                    break;
                case 2:
                    str[0] = "絕對尺尺中庫壞掉，無法找原點，請燒錄尺中庫！";
                    str[1] = "手動機，請手工找原點！";
                    break;
            }

            // A background thread waits 100 ms and then uses Invoke, so DlgWork runs on the UI
            // thread through the message loop rather than inside Load. Invoke blocks that thread
            // until DlgWork, including any modal home dialog, returns.
            Action action2 = new Action(DlgWork);

            new Thread(
                () =>
                {
                    Thread.Sleep(100);
                    this.Invoke(action2);
                }
                ).Start();

        }

        private void DlgWork()
        {
            int ret = 0;
            bool[] bAxisHasHome = new bool[4];
            bool[] bAxisRefLibOk = new bool[4];

            // Fills the two four-element arrays, indexed X, Y, Z, I. A return of 0 ends here; any
            // other value opens the home window modally.
            ret = RefHome.Instance.StartFirstCheckHome(bAxisHasHome, bAxisRefLibOk);

            x_have_home = bAxisHasHome[0];
            y_have_home = bAxisHasHome[1];
            z_have_home = bAxisHasHome[2];
            i_have_home = bAxisHasHome[3];
            x_ref_Lib_ok = bAxisRefLibOk[0];
            y_ref_Lib_ok = bAxisRefLibOk[1];
            z_ref_Lib_ok = bAxisRefLibOk[2];
            i_ref_Lib_ok = bAxisRefLibOk[3];

            if (ret == 0)
            {
                return;
            }
            frmHome form = frmHome.Instance;
            form.ShowDialog();

        }

        #endregion
    }
}
