/*
 * Shows a license-lock dialog that explains the lock state in one of three languages, displays an
 * unlock key taken from the device, and accepts a four-part unlock password. On load it picks
 * texts and window height from LanguageID and the static IsLockDone flag, reads an optional info
 * text file, and splits the device's UnLockKey into the two key labels. Clicking unlock validates
 * the four fields and asks the Lock object for an operation code. It then runs the device unlock
 * on a background thread, which reports progress only through shared fields. A 500 ms timer copies
 * that status onto the form, flashes it while the work runs, and re-enables closing after a
 * success. The form is a lazily created single instance that is discarded whenever a close is
 * allowed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using DalleVia_Interface.CLR;
namespace DorriRia
{
    public partial class frmLockWarning : Form
    {
        /// <summary>
        /// Static result of the most recent unlock attempt. Each new instance's constructor resets
        /// it to false, the background thread sets it, and timer_Tick reads it to choose the final
        /// green or red status.
        /// </summary>
        internal static bool IsUnLockOk = false;
        /// <summary>
        /// Static flag read in Load to pick the exhausted-license text, the shorter window and the
        /// disabled close. The rejected-password path of the unlock thread also sets it to true. It
        /// starts true, so a form shown without any other change to it opens in the locked state.
        /// </summary>
        internal static bool IsLockDone = true;

        /// <summary>
        /// Lock helper obtained in Load. It converts between string pairs and numbers, computes the
        /// operation code for the unlock and handles the JPG button, so Load must run before any
        /// button handler uses it.
        /// </summary>
        Lock g_Lock;

        /// <summary>
        /// True from the moment an unlock starts until its background thread finishes. While it is
        /// set, both buttons return at once and the timer keeps flashing the status label.
        /// </summary>
        bool IsUnLockDoing = false;

        /// <summary>
        /// Copied from MachinePar in Load. Value 1 selects simplified Chinese texts, 2 selects
        /// traditional Chinese, and any other value falls to the English default.
        /// </summary>
        internal  int LanguageID;

        /// <summary>
        /// Device singleton supplying TotalTimeLock and UnLockKey, and receiving the UnlockKey call
        /// made from the background thread.
        /// </summary>
        DalleVia_Interface.CLR.ControlDevice g_Device;
        SdkGUI g_SdkGUI;

        /// <summary>
        /// Fills every visible text for the current language before the form is shown. The three
        /// cases repeat the same steps and differ only in strings, a few font sizes and the format
        /// of the remaining-time text.
        /// </summary>
        private void frmLockWarning_Load( object sender, EventArgs e )
        {
            g_Lock = Lock.GetInstance( "00000000-0000-0000-0000-000000000000" );
            LanguageID = MachinePar.Instance.LanguageID;
            g_Device = ControlDevice.Instance;
            g_SdkGUI = SdkGUI.Instance;
            string str = "";
            switch( LanguageID )
            {
                default:
                    // Fonts are rebuilt here at run time, so these sizes replace the designer's.
                    // For example, rtxButton gets 13 points in English against 21.75 in both
                    // Chinese cases.
                    labTitle.Font = new Font( "黑体", 36, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxMsg.Font = new Font( "宋体", 18, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxInfo.Font = new Font( "宋体", 18, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep1.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep2.Font = new Font( "宋体", 15.0F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep3.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labKeyCode.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn保存为JPG.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn开锁.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labUnLockSatateMsg.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxButton.Font = new Font( "黑体", 13, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn跳过.Font = new Font( "黑体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );

                    btn保存为JPG.Text = "Save as JPG";
                    btn跳过.Text = "Skip";
                    btn开锁.Text = "Unlock";
                   
                    if( IsLockDone )
                    {
                        // At height 658 the client area ends above y 659, where the designer
                        // places rtxButton and the skip button, so an exhausted license shows no
                        // skip option. The taller 735 in the other branch brings them into view.
                        this.ClientSize = new System.Drawing.Size( 1023, 658 );
                        str += "respected user：\n";
                        str += "\t Very sorry to inform you that the license of the software have been exhausted, and stop using,";
                        str += "I beg you and the Software authorized person designated contact to discuss matters relating to the Software License。";
                    }
                    else
                    {
                        // TotalTimeLock is scaled by 5, then split into whole units of 720 plus a
                        // remainder counted in units of 60. For TotalTimeLock 300, dd5 is 1500,
                        // giving 2 and (1500 mod 720 = 60) / 60 = 1. The arithmetic is unsigned
                        // 32-bit and wraps in the default unchecked context once the product
                        // passes UInt32.MaxValue.
                        UInt32 totaltime = g_Device.TotalTimeLock;
                        UInt32 dd5 = totaltime * 5;
                        UInt32 hour_5_d = dd5 / 720;
                        UInt32 hour_5_h = ( dd5 % 720 ) / 60;
                        // {0,1:D0} pads to at least one character and prints the integer without
                        // leading zeros, so 2 and 1 appear as Surplus:2Weekdays 1Working hours.
                        string hourstr = String.Format( "Surplus:{0,1:D0}Weekdays {1,1:D0}Working hours", hour_5_d, hour_5_h );
                        this.ClientSize = new System.Drawing.Size( 1023, 735 );
                        str += "respected user：\n";
                        str += "\t Very sorry to inform you that the software license will be" + hourstr + "Failure, and stop using，";
                        str += "I beg you and the Software authorized person designated contact to discuss matters relating to the Software License.";
                    }
                    labTitle.Text = "Tips";
                    rtxMsg.Text = str;
                    labKeyCode.Text = "Unlock password";
                    // The info text comes from security\EsLockInfo.txt under the WinDir
                    // environment variable and is read as UTF-16. Any exception from the read is
                    // swallowed, leaving lineTxts null.
                    string fileDir = System.Environment.GetEnvironmentVariable( "WinDir" ) + "\\security\\EsLockInfo.txt";
                    string[] lineTxts = null;
                    try
                    {
                        lineTxts = System.IO.File.ReadAllLines( fileDir, System.Text.Encoding.Unicode );
                    }
                    catch
                    {
                    }
                    str = "";
                    // Each line is re-joined with \n. An absent or empty file leaves rtxInfo
                    // blank, and a two-line file ends with a trailing newline.
                    if( lineTxts != null && lineTxts.Length >= 1 )
                    {
                        foreach( string ss in lineTxts )
                        {
                            str += ss + "\n";
                        }
                    }

                    rtxInfo.Text = str;
                    labStep1.Text = "Authorized as follows: ";
                    labStep2.Text = "1)If you could provide this key to unlock the authorized person";
                    str = "2) Authorized people to provide you with the unlock password. If you continue to use this software license, enter";
                    labStep3.Text = str;
                    str = "Because this software license procedures for any inconvenience caused you, please forgive me. If you temporarily do not deal with matters relating to authorize continued use of this software, press the “Skip”button.";
                    rtxButton.Text = str;


                    break;
                // Simplified Chinese branch, with the same steps as the default but rtxMsg at 21
                // points and rtxButton at 21.75.
                case 1:
                    labTitle.Font = new Font( "黑体", 36, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxMsg.Font = new Font( "宋体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxInfo.Font = new Font( "宋体", 18, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep1.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep2.Font = new Font( "宋体", 15.0F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep3.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labKeyCode.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn保存为JPG.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn开锁.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labUnLockSatateMsg.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxButton.Font = new Font( "黑体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn跳过.Font = new Font( "黑体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );

                    btn保存为JPG.Text = "保存为JPG";
                    btn跳过.Text = "跳过";
                    btn开锁.Text = "开锁";

                    if( IsLockDone )
                    {
                        this.ClientSize = new System.Drawing.Size( 1023, 658 );
                        str += "尊敬的用户：\n";
                        str += "\t 很抱歉的通知阁下，本软件的使用授权已经用尽，并停止使用，";
                        str += "烦请阁下与本软件的指定授权人联络，商讨本软件的使用授权事宜。";
                    }
                    else
                    {
                        UInt32 totaltime = g_Device.TotalTimeLock;
                        UInt32 dd5 = totaltime * 5;
                        UInt32 hour_5_d = dd5 / 720;
                        UInt32 hour_5_h = ( dd5 % 720 ) / 60;
                        string hourstr = String.Format( "剩余:{0,1:D0}工作日 {1,1:D0}工作小时", hour_5_d, hour_5_h );
                        this.ClientSize = new System.Drawing.Size( 1023, 735 );
                        str += "尊敬的用户：\n";
                        str += "\t 很抱歉的通知阁下，本软件的使用授权将在" + hourstr + "失效,并停止使用，";
                        str += "烦请阁下与本软件的指定授权人联络，商讨本软件的使用授权事宜。";
                    }
                   labTitle.Text = "温馨提示"; 
                    rtxMsg.Text = str;
                    labKeyCode.Text = "开锁密码";
                    string fileDir1 = System.Environment.GetEnvironmentVariable( "WinDir" ) + "\\security\\EsLockInfo.txt";
                    string[] lineTxts1 = null;
                    try
                    {
                        lineTxts1 = System.IO.File.ReadAllLines( fileDir1, System.Text.Encoding.Unicode );
                    }
                    catch
                    {
                    }
                    str = "";
                    if( lineTxts1 != null && lineTxts1.Length >= 1 )
                    {
                        foreach( string ss in lineTxts1 )
                        {
                            str += ss + "\n";
                        }
                    }

                    rtxInfo.Text = str;
                    labStep1.Text = "授权步骤如下: ";
                    labStep2.Text = "1) 请阁下向授权人提供此开锁密匙";
                    str = "2) 授权人会向阁下提供开锁密码。如果继续本软件的使用授权，请输入";
                    labStep3.Text = str;
                    str = "因本软件的授权手续而引起阁下的任何不便，敬请谅解。如果阁下暂时不处理有关授权事宜，继续使用本软件，请按“跳过”按钮。";
                    rtxButton.Text = str;
                    break;
                // Traditional Chinese branch, identical in structure to case 1.
                case 2:
                    labTitle.Font = new Font( "黑体", 36, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxMsg.Font = new Font( "宋体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxInfo.Font = new Font( "宋体", 18, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep1.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep2.Font = new Font( "宋体", 15.0F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labStep3.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labKeyCode.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn保存为JPG.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn开锁.Font = new Font( "黑体", 21, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    labUnLockSatateMsg.Font = new Font( "宋体", 15, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    rtxButton.Font = new Font( "黑体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );
                    btn跳过.Font = new Font( "黑体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ( ( System.Byte )( 134 ) ) );

                    btn保存为JPG.Text = "保存為JPG";
                    btn跳过.Text = "跳過";
                    btn开锁.Text = "開鎖";

                    if( IsLockDone )
                    {
                        this.ClientSize = new System.Drawing.Size( 1023, 658 );
                        str += "尊敬的用戶：\n";
                        str += "\t 很抱歉的通知閣下，本軟件的使用授權已經用盡，並停止使用，";
                        str += "煩請閣下與本軟件的指定授權人聯絡，商討本軟件的使用授權事宜。";
                    }
                    else
                    {
                        UInt32 totaltime = g_Device.TotalTimeLock;
                        UInt32 dd5 = totaltime * 5;
                        UInt32 hour_5_d = dd5 / 720;
                        UInt32 hour_5_h = ( dd5 % 720 ) / 60;
                        string hourstr = String.Format( "剩餘:{0,1:D0}工作日 {1,1:D0}工作小時", hour_5_d, hour_5_h );
                        this.ClientSize = new System.Drawing.Size( 1023, 735 );
                        str += "尊敬的用户：\n";
                        str += "\t 很抱歉的通知閣下，本軟件的使用授權將在" + hourstr + "失效,並停止使用，";
                        str += "煩請閣下與本軟件的指定授權人聯絡，商討本軟件的使用授權事宜。";
                    }
                    labTitle.Text = "溫馨提示";
                    rtxMsg.Text = str;
                    labKeyCode.Text = "開鎖密碼";
                    string fileDir2 = System.Environment.GetEnvironmentVariable( "WinDir" ) + "\\security\\EsLockInfo.txt";
                    string[] lineTxts2 = null;
                    try
                    {
                        lineTxts2 = System.IO.File.ReadAllLines( fileDir2, System.Text.Encoding.Unicode );
                    }
                    catch
                    {
                    }
                    str = "";
                    if( lineTxts2 != null && lineTxts2.Length >= 1 )
                    {
                        foreach( string ss in lineTxts2 )
                        {
                            str += ss + "\n";
                        }
                    }

                    rtxInfo.Text = str;
                    labStep1.Text = "授權步驟如下: ";
                    labStep2.Text = "1) 請閣下向授權人提供此開鎖密匙";
                    str = "2) 授權人會向閣下提供開鎖密碼。如果繼續本軟件的使用授權，請輸入";
                    labStep3.Text = str;
                    str = "因本軟件的授權手續而引起閣下的任何不便，敬請諒解。如果閣下暫時不處理有關授權事宜，繼續使用本軟件，請按“跳過”按鈕。";
                    rtxButton.Text = str;
                    break;
            }
            // UintToStrings splits the device key into two strings. Element 1 goes to the high
            // label and element 0 to the low label, the same low-then-high order btn开始锁_Click
            // rebuilds when it reads the labels back.
            string[] lockKey = g_Lock.UintToStrings( g_Device.UnLockKey );
            lab开锁密匙高4位.Text = lockKey[ 1 ];
            lab开锁密匙低4位.Text = lockKey[ 0 ];
            // The status label stays hidden until an unlock starts.
            labUnLockSatateMsg.Visible = false;
            // With the license exhausted, the form cannot be closed, even by the skip button,
            // until timer_Tick re-enables closing after a successful unlock.
            if( IsLockDone )
            {
                IsCloseEnabled = false;
            }


        }          
        /// <summary>
        /// Status text written by the background unlock thread and copied to the label on each
        /// timer tick. It is never cleared, so a second attempt first shows the previous attempt's
        /// last message until the worker replaces it.
        /// </summary>
        string strUnLockSatateMsg="";

        /// <summary>
        /// Ignored while an unlock runs. Otherwise Close passes through frmLockWarning_FormClosing,
        /// which cancels it while IsCloseEnabled is false.
        /// </summary>
        private void btn跳过_Click( object sender, EventArgs e )
        {
            if( IsUnLockDoing )
            {
                return;
            }
            this.Close( );
        }     

        /// <summary>
        /// Checks the four password fields and derives the operation code, then hands the device
        /// call to a background thread and leaves progress reporting to timer_Tick.
        /// </summary>
        private void btn开始锁_Click( object sender, EventArgs e )
        {
            if( IsUnLockDoing )
            {
                return;
            }
            UInt32 key = 0, time = 0;
            bool op_result = false;
            string k高 = txt开锁密码Key高四位.Text.Trim( );
            string k低 = txt开锁密码Key低四位.Text.Trim( );
            string t高 = txt开锁密码time高四位.Text.Trim( );
            string t低 = txt开锁密码time低四位.Text.Trim( );
            // Pairs are built low part first, matching the index order UintToStrings produced in
            // Load. The lock key is read back from the labels, not from the device.
            string[] sK = new string[ ] {  k低,k高 };
            string[] sT = new string[ ] { t低, t高 };
            string[] lockKey = new string[] { lab开锁密匙低4位.Text.Trim( ), lab开锁密匙高4位.Text.Trim( ) };
            string[] langStr = new string[ 100 ];

            switch( LanguageID )
            {
                default:
                    langStr[0] = "Unlock password input error";
                    break;
                //Chinese
                case 1:
                    langStr[0] = "开锁密码输入错误!";
                    break;
                case 2:
                    langStr[0] = "開鎖密碼輸入錯誤";
                    break;
	        }

            // Fields are checked in display order. The first whose StringsToUshort value is not
            // positive shows the error, is selected and focused, and ends the handler before any
            // state changes.
            if( g_Lock.StringsToUshort( k高 ) <= 0 )
            {
                MessageBox.Show( langStr[ 0 ] );
                txt开锁密码Key高四位.SelectAll( );
                txt开锁密码Key高四位.Focus( );
                return;
            }
            if( g_Lock.StringsToUshort( k低 ) <= 0 )
            {
                MessageBox.Show( langStr[ 0 ] );
                txt开锁密码Key低四位.SelectAll( );
                txt开锁密码Key低四位.Focus( );
                return;
            }
            if( g_Lock.StringsToUshort( t高 ) <= 0 )
            {
                MessageBox.Show( langStr[ 0 ] );
                txt开锁密码time高四位.SelectAll( );
                txt开锁密码time高四位.Focus( );
                return;
            }
            if( g_Lock.StringsToUshort( t低 ) <= 0 )
            {
                MessageBox.Show( langStr[ 0 ] );
                txt开锁密码time低四位.SelectAll( );
                txt开锁密码time低四位.Focus( );
                return;
            }
            // key and time combine the low and high parts into single numbers for the device call.
            // op, from OpenLockMachine on the entered key and the displayed key, decides below
            // whether the device is called at all.
            key = g_Lock.StringsToUint( sK );
            time = g_Lock.StringsToUint( sT );
            int op = g_Lock.OpenLockMachine( sK, lockKey );
            // Set on the UI thread before the worker starts, so the first timer tick already sees
            // an unlock in progress and begins flashing.
            IsUnLockDoing = true;
            labUnLockSatateMsg.Visible = true;

            labUnLockSatateMsg.BackColor = Color.Black;
            labUnLockSatateMsg.ForeColor = Color.Yellow;
            labUnLockSatateMsg.Text = strUnLockSatateMsg;

            // A fresh array holds the three status messages. The worker lambda captures it
            // together with op, time and key.
            langStr = new string[100];
	        switch(LanguageID)	
            {
                default:
                    langStr[0] = "Unlocking..., please wait!";
                    langStr[1] = "unlock success!";
                    langStr[2] = "Failed to unlock the software about to quit!";
                    break;
                   
                case 1:
                    langStr[0] =  "正在开锁，请稍等....    ";
                    langStr[1] = "解锁成功!   ";
                    langStr[2] = "解锁失败!软件即将退出";
                    break;
                case 2:
                    langStr[0] = "正在開鎖，請稍等....    ";
                    langStr[1] = "解锁成功!   ";
                    langStr[2] = "解鎖失敗!軟件即將退出!";
                    break;
	        }

            // The timer starts before the thread, so each status change the worker makes shows up
            // within one 500 ms interval.
            timer.Enabled = true;
            var setupThread = new System.Threading.Thread( ( ) =>
            {
                // An op of 2 or more goes to the device. Anything lower is treated as a rejected
                // password without a device call.
                if( op >= 2 )
                {
                    strUnLockSatateMsg = langStr[ 0 ];
                    // UnlockKey runs on this worker thread and reports through op_result. On
                    // success the success text stays for about a second, and IsUnLockOk is set
                    // before IsUnLockDoing is cleared, so the timer sees the outcome when it stops
                    // flashing.
                    g_Device.UnlockKey( op, time, key, out op_result );
                    System.Threading.Thread.Sleep( 200 );
                    if( op_result )
                    {
                        strUnLockSatateMsg = langStr[ 1 ];
                        System.Threading.Thread.Sleep( 1000 );
                        IsUnLockOk = true;

                    }
                    else
                    {  
                        IsUnLockOk = false;
                        // On failure the waiting text stays for 120 seconds and the failure text
                        // for another 60. Only after those three minutes does the timer stop
                        // flashing and turn the label red, and both buttons stay inactive the
                        // whole time.
                        System.Threading.Thread.Sleep( 120 * 1000 );
                        strUnLockSatateMsg = langStr[ 2 ];
                        System.Threading.Thread.Sleep( 60 * 1000 );
                    }
                }
                else
                {
                    // A rejected password also sets the static locked flag, so a later load of the
                    // form shows the exhausted-license text. It then follows the same three-minute
                    // timing as a failed device call.
                    IsLockDone = true;
                    strUnLockSatateMsg = langStr[0];
                    IsUnLockOk = false;
                    System.Threading.Thread.Sleep( 120 * 1000 );
                    strUnLockSatateMsg = langStr[2];
                    System.Threading.Thread.Sleep( 60 * 1000 );
                }
                // Clearing this flag is the only signal timer_Tick uses to stop flashing and show
                // the result, and it re-enables both buttons.
                IsUnLockDoing = false;
            } );
            setupThread.Start( );
        }
        /// <summary>
        /// Cleared in Load when the license is exhausted and set again only by timer_Tick after a
        /// successful unlock. FormClosing cancels every close while it is false.
        /// </summary>
        internal bool IsCloseEnabled = true;

        /// <summary>
        /// Alternates on each timer tick during an unlock, so the label's background swaps between
        /// green and black every 500 ms, one full cycle per second.
        /// </summary>
        bool IsFlashColor = false;

        /// <summary>
        /// Runs on the UI thread and is the only place the status label's text and colours follow
        /// the worker. It disables itself on the first tick that finds no unlock running.
        /// </summary>
        private void timer_Tick( object sender, EventArgs e )
        {
            labUnLockSatateMsg.Text = strUnLockSatateMsg;
            if( IsUnLockDoing )
            {
                IsFlashColor = !IsFlashColor;
                if( IsFlashColor )
                {
                    labUnLockSatateMsg.BackColor = Color.FromArgb( 0, 192, 0 );
                    labUnLockSatateMsg.ForeColor = Color.Yellow;
                }
                else
                {
                    labUnLockSatateMsg.BackColor = Color.Black;
                    labUnLockSatateMsg.ForeColor = Color.Yellow;
                }
                return;
            }
            // Reached once the worker has cleared IsUnLockDoing. Success turns the label green and
            // allows the form to close, while failure turns it red and leaves closing as it was.
            timer.Enabled = false;
            if( IsUnLockOk )
            {
                labUnLockSatateMsg.BackColor = Color.Green;
                labUnLockSatateMsg.ForeColor = Color.Yellow;
                IsCloseEnabled = true;
            }
            else
            {
                labUnLockSatateMsg.BackColor = Color.Red;
                labUnLockSatateMsg.ForeColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Shared KeyUp handler for all four boxes. Once the sending box holds four or more trimmed
        /// characters, which with the designer's MaxLength of 4 happens on the fourth key, focus
        /// moves to the next box or, after the last, to the unlock button. The box's text is then
        /// replaced by its trimmed upper-case form, so ab12 becomes AB12.
        /// </summary>
        private void txt开锁密码_KeyUp( object sender, KeyEventArgs e )
        {
            string s1 = txt开锁密码Key高四位.Text.Trim( ).ToUpper( );
            string s2 = txt开锁密码Key低四位.Text.Trim( ).ToUpper( );
            string s3 = txt开锁密码time高四位.Text.Trim( ).ToUpper( );
            string s4 = txt开锁密码time低四位.Text.Trim( ).ToUpper( );
            if( sender == txt开锁密码Key高四位 )
            {
                if( s1.Length >= 4 )
                {
                    
                    txt开锁密码Key低四位.SelectAll( );
                    txt开锁密码Key低四位.Focus( );
                  txt开锁密码Key高四位.Text = s1;
                }
            }
            else if( sender == txt开锁密码Key低四位 )
            {
                if( s2.Length >= 4 )
                {
                    txt开锁密码time高四位.SelectAll( );
                    txt开锁密码time高四位.Focus( );
                 
                    txt开锁密码Key低四位.Text = s2;
                }
            }
            else if( sender == txt开锁密码time高四位 )
            {
                if( s3.Length >= 4 )
                {
                    txt开锁密码time低四位.SelectAll( );
                    txt开锁密码time低四位.Focus( );

                    txt开锁密码time高四位.Text = s3;
                }
            }
            else if( sender == txt开锁密码time低四位 )
            {
                if( s4.Length >= 4 )
                {
                    btn开锁.Focus( );

                    txt开锁密码time低四位.Text = s4;
                }
            }
        }

        /// <summary>
        /// Holds the single live form. Instance sets it, and FormClosing clears it when a close is
        /// allowed, so the next Instance call builds a new form with fresh controls.
        /// </summary>
        internal static frmLockWarning _Instance=null;
        /// <summary>
        /// Private so that instances come only from Instance. Each construction resets the static
        /// IsUnLockOk to false.
        /// </summary>
        private frmLockWarning( )
        {
            InitializeComponent( );
            IsUnLockOk = false;
        }
        /// <summary>
        /// Creates the form lazily on first access and returns the same object until a permitted
        /// close clears _Instance.
        /// </summary>
        public static frmLockWarning Instance
        {
            get
            {
                if( _Instance == null )
                {
                    _Instance = new frmLockWarning( );
                }
                return _Instance;
            }
        }


 

        /// <summary>
        /// Allows the close and drops the singleton only when IsCloseEnabled is true. Otherwise the
        /// close is cancelled, which blocks the window's close box and the skip button alike.
        /// </summary>
        private void frmLockWarning_FormClosing( object sender, FormClosingEventArgs e )
        {
            if( IsCloseEnabled )
            {
                e.Cancel = false;
                _Instance = null;
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Passes this form and eight fixed coordinates to the Lock helper's ScreemToBmp, which
        /// does all of the image work.
        /// </summary>
        private void btn保存为JPG_Click( object sender, EventArgs e )
        {
            g_Lock.ScreemToBmp( this, 0, 0, 252, 53, 380, 450, 252, 53 );
        }
    }
}
