/*
 * Runs a probe unlock dialog. On load, a worker thread reads the machine number, model, size,
 * board index and unlock key from the line-scale device, while a 30 ms timer waits for that
 * thread, then fills the labels and enables the buttons. Pressing unlock turns the two
 * four-character password boxes into one uint and starts another thread that calls UnLockProbe. A
 * second timer flashes the status bar until that thread clears its flag. The worker threads and
 * the UI share state only through plain instance fields, which the timers poll on the UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using DalleVia_Interface.CLR;

namespace DorriRia
{
    public partial class frmProbeUnlock : Form
    {
        /// <summary>
        /// This is static, so the count survives closing and reopening the form through Instance.
        /// It is incremented on every attempt that passes input checks, successful or not, and is
        /// not reset by this class.
        /// </summary>
        public static int UnLockTims=0; //开锁次数

        #region 初始化变量及属性
        /// <summary>
        /// FormClosing reads this: while it is true, closing goes ahead and the singleton is
        /// cleared; otherwise closing is cancelled.
        /// </summary>
        bool IsCloseEnabled = true;
        /// <summary>
        /// Set on the UI thread before the unlock worker starts and cleared by the worker once
        /// UnLockProbe returns. timer开锁_Tick polls it to decide between flashing and showing the
        /// final result.
        /// </summary>
        bool IsUnLockDoing; //开锁线程是否进行中
        bool IsUnLockOk;//开锁成功
        bool IsFlashColor;//开锁时,开锁提示框颜色闪烁
        bool IsInitDoing; //初始化线程是否进行中

        /// <summary>
        /// Backing field for Instance. FormClosing sets it to null, so the next Instance access
        /// builds a fresh form.
        /// </summary>
        static frmProbeUnlock _Instance;
        /// <summary>
        /// Written by the unlock worker thread and copied into the status label on each timer开锁
        /// tick. It is empty before the first attempt.
        /// </summary>
        string strUnLockSatateMsg = "";
        /// <summary>
        /// Raw values from GetProbeUnlockCode. The model, size and board values are clamped to the
        /// lengths of the tables below before they are used as indexes.
        /// </summary>
        uint v机床编号, v机床型号, v机床尺寸, v板卡型号, v开锁密匙;

        ControlDevice g_Device;
        ILineScale g_LineScale;
        Lock g_Lock;

        //机床型号
        string[] tab机床型号 = new string[] { "C", "EV", "SP", "AT" };
        //机床尺寸
        string[] tab机床尺寸 = new string[] { "2010", "2515", "3020", "4030", "6050" };
        //板卡类型
        string[] tab板卡型号 = new string[] { "AR0", "AR1", "AR2", "AR3" };


        /// <summary>
        /// The constructor is private, so other code gets the form only through Instance.
        /// </summary>
        frmProbeUnlock()
        {
            InitializeComponent();
        }
        public static frmProbeUnlock Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmProbeUnlock();
                }
                return _Instance;
            }
        }
        #endregion
        private void frmProbeUnlock_Load(object sender, EventArgs e)
        {
            g_Lock = Lock.GetInstance("YOUR_LOCK_KEY");
            // A height of 365 puts the bottom-docked status label below the visible area, since
            // the designer places it at y 370. btn开锁_Click grows the form to 410 to show it.
            ClientSize = new Size(412, 365);
            labUnLockSatateMsg.Visible = false;
            g_Device = ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;

            // The flag is raised before the timer and thread start, so the first tick cannot see a
            // false value and read fields that are not yet filled.
            IsInitDoing = true;
            btn保存JPG.Enabled =false;
            btn开锁.Enabled = false;
            timer初始化.Enabled = true;

            Thread t=new Thread(delegate()
            {
                // This device call blocks, so it runs off the UI thread and the form stays
                // responsive.
                g_LineScale.GetProbeUnlockCode(out v机床编号, out v机床型号, out v机床尺寸, out v板卡型号, out v开锁密匙);

                // Clamps out-of-range indexes to the last table entry. For example, a size value
                // of 7 against five entries becomes 4 and shows "6050".
                if (v机床型号 >= tab机床型号.Length) v机床型号 = (uint)(tab机床型号.Length - 1);
                if (v机床尺寸 >= tab机床尺寸.Length) v机床尺寸 = (uint)(tab机床尺寸.Length - 1);
                if (v板卡型号 >= tab板卡型号.Length) v板卡型号 = (uint)(tab板卡型号.Length - 1);

                // The flag is cleared last, so when the timer sees false, all five values have
                // already been assigned.
                IsInitDoing = false;
            });
            t.Start();
        }
        private void frmProbeUnlock_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsCloseEnabled)
            {
                e.Cancel = false;
                _Instance = null;
            }
            else e.Cancel = true;
        }

        //当密码输入4位后自动跳到后4位
        private void txt开锁密码_KeyUp(object sender, KeyEventArgs e)
        {
            // Both password boxes share this handler. The text is trimmed and upper-cased only for
            // the length check and the write-back.
            string str高4位 = txt开锁密码Key高四位.Text.Trim().ToUpper();            
            string str低4位 = txt开锁密码Key低四位.Text.Trim().ToUpper();

            if (sender == txt开锁密码Key高四位)
            {
                // MaxLength caps input at 4. Once the high box is full, focus moves to the low box
                // and the high box is rewritten in upper case, so typing "ab12" becomes "AB12".
                if (str高4位.Length >= 4)
                {
                    txt开锁密码Key低四位.SelectAll();
                    txt开锁密码Key低四位.Focus();                    
                    txt开锁密码Key高四位.Text = str高4位;
                }
            }
            else if (sender == txt开锁密码Key低四位)
            {                
                if (str低4位.Length >= 4) txt开锁密码Key低四位.Text = str低4位;
            }
        }

        #region 函数定义 :button响应开锁函数:btn开锁_Click
        private void btn开锁_Click(object sender, EventArgs e)
        {
            uint key=0;
            // Invalid input returns here, before the attempt counter is incremented.
            if (!GetUnKey(out key)) return;

            UnLockTims++;
            IsUnLockDoing = true;
            ClientSize = new Size(412, 410);
            labUnLockSatateMsg.Visible = true;
            // The previous message stays visible until the worker writes the new one.
            labUnLockSatateMsg.Visible = true;
            labUnLockSatateMsg.BackColor = Color.Black;
            labUnLockSatateMsg.ForeColor = Color.Yellow;
            labUnLockSatateMsg.Text = strUnLockSatateMsg;
            #region 初始化
            // Only entries 0 to 2 are used. They are captured by the worker closure below. A
            // LanguageID other than 1 or 2 falls to English.
            String[] langStr = new String[100];
            switch (MachinePar.Instance.LanguageID)
            {
               case 0:
               default:
                  langStr[0] = "Unlocking..., please wait!"   ;
                  langStr[1] = "unlock success!"   ;
                  langStr[2] = "unlock Failed!"   ;
                  break;
               case 1:
                  langStr[0] = "正在开锁，请稍等....    "   ;
                  langStr[1] = "解锁成功!   "   ;
                  langStr[2] = "解锁失败!"   ;
                  break;
               case 2:                 
					langStr[0] = "正在開鎖，請稍等....    ";
					langStr[1] = "解锁成功!   ";
					langStr[2] = "解鎖失敗!";
                   break;
            }
            #endregion
            // The timer starts before the thread, so the status bar begins updating at once.
            timer开锁.Enabled = true;

            Thread t = new Thread(delegate()
            {
                strUnLockSatateMsg = langStr[0];
                // IsUnLockOk is written through the out parameter, before IsUnLockDoing is
                // cleared, so the timer reads the final result.
                g_LineScale.UnLockProbe(key, out IsUnLockOk);
                strUnLockSatateMsg = IsUnLockOk ? langStr[1] : langStr[2];
                IsUnLockDoing = false;
            });
            t.Start();
        }
        #endregion
        #region 函数定义 : 初始化时钟函数 :timer初始化_Tick
        private void timer初始化_Tick(object sender, EventArgs e)
        {
            // The tick polls every 30 ms and does nothing until the worker clears IsInitDoing. It
            // then disables itself, so the rest of this method runs once per fetch.
            if (IsInitDoing) return;
            timer初始化.Enabled = false;

            btn保存JPG.Enabled = true;
            btn开锁.Enabled = true;

            // GetBytes uses the machine's byte order, and on a little-endian machine b[3] is the
            // most significant byte. "X0" prints hex without padding, so single digits get a
            // leading zero. For example, 0x1A2B030C shows "1A2B" high and "030C" low.
            byte[] b = BitConverter.GetBytes(v开锁密匙);
            string str1="";
            string str2="";

            str1 = String.Format("{0,1:X0}", b[3]);
            if (str1.Length <= 1) str1 = "0" + str1;
            str2 += str1;
            str1 = String.Format("{0,1:X0}", b[2]);
            if (str1.Length <= 1) str1 = "0" + str1;
            str2 += str1;
            lab开锁密匙高4位.Text = str2;

            str2 = "";
            str1 = String.Format("{0,1:X0}", b[1]);
            if (str1.Length <= 1) str1 = "0" + str1;
            str2+=str1;
            str1 = String.Format("{0,1:X0}", b[0]);
            if (str1.Length <= 1) str1 = "0" + str1;
            str2 += str1;
            lab开锁密匙低4位.Text = str2;

            txt机床编号.Text = v机床编号.ToString();
            // These indexes were clamped by the worker, so they are within the tables.
            txt机床型号.Text = tab机床型号[v机床型号];
            txt机床尺寸.Text = tab机床尺寸[v机床尺寸];
            txt板卡类型.Text = tab板卡型号[v板卡型号];

            txt开锁密码Key高四位.SelectAll();
            txt开锁密码Key高四位.Focus();            
        }
        #endregion
        #region 函数定义 : 开锁时钟函数 :timer开锁_Tick
        private void timer开锁_Tick(object sender, EventArgs e)
        {
            labUnLockSatateMsg.Text = strUnLockSatateMsg;

            if (IsUnLockDoing)
            {
                // The flag toggles once per 30 ms tick, alternating green and black backgrounds
                // while the worker runs.
                IsFlashColor=!IsFlashColor;
                if (IsFlashColor)
                {
                    labUnLockSatateMsg.BackColor = Color.FromArgb(0, 192, 0);
                    labUnLockSatateMsg.ForeColor = Color.Yellow;
                }
                else
                {
                    labUnLockSatateMsg.BackColor = Color.Black;
                    labUnLockSatateMsg.ForeColor = Color.Yellow;
                }
            }
            else
            {
                // The worker has finished, so the timer stops and the final colour is set once.
                timer开锁.Enabled = false;

                if (IsUnLockOk)
                {
                    labUnLockSatateMsg.BackColor = Color.Green;
                    labUnLockSatateMsg.ForeColor = Color.Yellow;
                    IsCloseEnabled = true;
                }
                else
                {
                    labUnLockSatateMsg.BackColor = Color.Red;
                    labUnLockSatateMsg.ForeColor = Color.Yellow;

                    // UnLockTims counts every attempt since startup, including earlier successful
                    // ones. The lockout can therefore trigger on any failure once three attempts
                    // have been made.
                    if (UnLockTims >= 3)
                    {
                        string strValue = "";
                        switch (MachinePar.Instance.LanguageID)
                        {
                            case 0:
                            default:
                                strValue = "You have failed to unlock the probe three times in succession, contact the supplier for a new password!";
                                break;
                            case 1:
                                strValue = "您已经连续三次解锁探针失败，联络供应商索取新的开所密码！";
                                break;
                            case 2:                             
                                strValue = "您已經連續三次解鎖探針失敗，聯絡供應商索取新的開所密碼！";
                                break;
                        } 
                        MessageBox.Show(strValue);
                        // Every control on the form is disabled, and a menu item on frmSdkDebugApp
                        // is hidden.
                        foreach (Control c in this.Controls)
                        {
                            c.Enabled = false;
                        }
                        frmSdkDebugApp.Instance.tsm开启探针锁.Visible  = false;
                        return;
                    }
                    // After a failure below the limit, the same fetch as in Load is repeated.
                    // timer初始化 then refills the key labels and re-enables the buttons.
                    IsInitDoing = true;
                    btn保存JPG.Enabled = false;
                    btn开锁.Enabled = false;
                    timer初始化.Enabled = true;
                    new Thread(delegate()
                    {
                        g_LineScale.GetProbeUnlockCode(out v机床编号, out v机床型号, out v机床尺寸, out v板卡型号, out v开锁密匙);

                        if (v机床型号 >= tab机床型号.Length) v机床型号 = (uint)(tab机床型号.Length - 1);
                        if (v机床尺寸 >= tab机床尺寸.Length) v机床尺寸 = (uint)(tab机床尺寸.Length - 1);
                        if (v板卡型号 >= tab板卡型号.Length) v板卡型号 = (uint)(tab板卡型号.Length - 1);                        

                        IsInitDoing = false;
                    }).Start();
                }
            }
        }
        #endregion
        #region 函数定义 : 获取输入字符串:GetUnKey
        private bool GetUnKey(out uint key)
        {
            key = 0;

            string str高4位 = txt开锁密码Key高四位.Text.Trim();
            string str低4位 = txt开锁密码Key低四位.Text.Trim();

            #region 初始化
            String[] langStr = new String[100];
            switch (MachinePar.Instance.LanguageID)
            {
               case 0:
               default:
                  langStr[0] = "Unlock password input error"   ;
                  break;
               case 1:
                  langStr[0] = "开锁密码输入错误!"   ;
                  break;
               case 2:                
					langStr[0] = "開鎖密碼輸入錯誤";
                   break;
            }
            #endregion
            // A result of zero or less from StringsToUshort is treated as invalid. The offending
            // box is selected so the user can retype it.
            if (g_Lock.StringsToUshort(str高4位) <= 0)
            {
                MessageBox.Show(langStr[0]);
                txt开锁密码Key高四位.SelectAll();
                txt开锁密码Key高四位.Focus();
                return false;
            }

            if (g_Lock.StringsToUshort(str低4位) <= 0)
            {
                MessageBox.Show(langStr[0]);
                txt开锁密码Key低四位.SelectAll();
                txt开锁密码Key低四位.Focus();
                return false;
            }

            // The low half goes first and the high half second in the array passed to
            // StringsToUint.
            string[] arrStr={str低4位,str高4位};
            key = g_Lock.StringsToUint(arrStr);
            return true;
        }
        #endregion

        #region 函数定义 : 语言
        public void Language()
        {
            // IDs 0 to 2 each set every caption. Any other ID leaves the current texts unchanged.
            int id = MachinePar.Instance.LanguageID;
            switch (id)
            {
                case 0:
                     lab机床编号.Text = "MachineNo";
                     lab机床型号.Text = "ModelNo";
                     lab机床尺寸.Text = "SizeNo";
                     lab板卡型号.Text = "PcbNo";
                     lab开锁密匙.Text = "Unlock key";
                     lab开锁密码.Text = "Unlock password";
                     btn保存JPG.Text = "Save JPG";
                     btn开锁.Text = "Unlock";
                     // English uses the smaller 12-point font for the longer "Unlock password"
                     // caption. The Chinese cases restore 15.75.
                     lab开锁密码.Font = new System.Drawing.Font("宋体", (float)12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                     this.Text = "Unlock probe";
                     break;
                case 1:
                     lab机床编号.Text = "机床编号";
                     lab机床型号.Text = "机床型号";
                     lab机床尺寸.Text = "机床尺寸";
                     lab板卡型号.Text = "板卡型号";
                     lab开锁密匙.Text = "开锁密匙";
                     lab开锁密码.Text = "开锁密码";
                     btn保存JPG.Text = "保存JPG";
                     btn开锁.Text = "开锁";
                     lab开锁密码.Font = new System.Drawing.Font("宋体", (float)15.75, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                     this.Text = "探针解锁";
                     break;
                case 2:
                    lab机床编号.Text = "機床編號";
                     lab机床型号.Text = "機床型號";
                     lab机床尺寸.Text = "機床尺寸";
                     lab板卡型号.Text = "闆卡型號";
                     lab开锁密匙.Text = "開鎖密匙";
                     lab开锁密码.Text = "開鎖密碼";
                     btn保存JPG.Text = "保存JPG";
                     btn开锁.Text = "開鎖";
                     lab开锁密码.Font = new System.Drawing.Font("宋体", (float)15.75, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                     this.Text = "探針解鎖";
                     break;
            }
        }
        #endregion

        #region 函数定义 : 保存JPG图
        private void btn保存为JPG_Click(object sender, EventArgs e)
        {
            // h is the height from the button row down, so h2 equals the button's Y. At 412x365
            // with buttons at y 322, the area passed is 412x322, everything above the buttons.
            int h=ClientSize.Height - btn保存JPG.Location.Y ;
            int w = ClientSize.Width;
            int h2=ClientSize.Height - h;
            g_Lock.ScreemToBmp(this, 0,0, w,h2, 0,0, w,h2);

        }
        #endregion
    }

}
