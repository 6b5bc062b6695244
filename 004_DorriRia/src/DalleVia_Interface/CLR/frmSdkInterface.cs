/*
 * Wraps the motion-control device objects behind one shared SdkGUI instance. Open, Lock and
 * FindDeviceResult copy references from ControlDevice.Instance and MachinePar.Instance into
 * fields. Later calls such as motor_stop_all read those fields, so one of those three has to run
 * first. Lock also hooks the device's lock events to a warning dialog, and LockStartMsg reports
 * the remaining lock time. FindDeviceResult builds a controller and joystick version report,
 * choosing its text by LanguageID and by communication protocol. The Show methods hand out
 * singleton forms and show them only on request.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using DorriRia;
using System.Text;
using System.Management;

#endregion
namespace DalleVia_Interface.CLR {
  /// <summary>
  /// Pairs an on/off flag with an integer value; SdkGUI keeps an array of these plus one extra
  /// instance as private fields.
  /// </summary>
  public class LampValue {
    public bool IsOpen;
    public int RealValue;
  }
  /// <summary>
  /// SDK GUI
  /// </summary>
  public class SdkGUI {
    /// <summary>
    /// Returns the same fixed HID device path string on every read.
    /// </summary>
    public static string USB_HID_NAME {
      get {
        return @"\\?\hid#vid_0483&pid_5750#7&2f5b1ead&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
      }
    }

    internal Point Location = new Point(100, 100);
    private LampValue[] LightVal;
    private LampValue AdditionalVal = new LampValue();

    /// <summary>
    /// These cached device references stay unset until Open, Lock or FindDeviceResult runs.
    /// FindDeviceResult leaves g_ProofResolver, g_CommunicationProtocol and g_ConTypeVerInfo as
    /// they were.
    /// </summary>
    ControlDevice g_Device;
    ILineScale g_LineScale;
    IMotor g_Motor;
    IMotorLine g_MotorG01;
    MachinePar g_ConPar;
    ILamp g_Light;
    AutoProofResolver g_ProofResolver;

    #region Singleton
    /// <summary>
    /// Created on the first Instance read. The private constructor means every caller shares one
    /// object, including its cached fields and its UnlockFailEvent subscribers.
    /// </summary>
    private static SdkGUI _Instance = null;
      private SdkGUI() { }
      public static SdkGUI Instance {
        get {
          if (_Instance == null) {
            _Instance = new SdkGUI();
          }
          return _Instance;
        }
      }
    #endregion
    private double UpLightValueScale;
    private double DownLightValueScale;
    private double AdditionalValueScale;
    private bool IsHaveAdditional = false;
    /// <summary>
    /// Raised by OnUnlockFail; Lock(true) adds a handler that closes the frmSdkDebugApp form.
    /// </summary>
    public Action UnlockFailEvent;

    /// <summary>
    /// Set by motor_stop_all_speed on each motor_stop_all call: true selects the decelerating stop
    /// and false the immediate stop.
    /// </summary>
    private bool is_decl_stop = false;
    CommunicationProtocol g_CommunicationProtocol;
    ControllerTypeVerInfo g_ConTypeVerInfo;
    
    #region 打开命令
    /// <summary>
    /// 打开命令 不加锁的 
    /// </summary>
    public void Open() {
      // Copies the current device references for later calls; unlike Lock, it attaches no event
      // handlers.
      g_Device = ControlDevice.Instance;
      g_LineScale = g_Device.g_LineScale;
      g_Motor = g_Device.g_Motor;
      g_MotorG01 = g_Device.g_MotorLine;
      g_ConPar = MachinePar.Instance;
      g_Light = g_Device.g_Lamp;
      g_ProofResolver = AutoProofResolver.Instance;
      g_CommunicationProtocol = g_Device.Protocol;
      g_ConTypeVerInfo = g_Device.ControlTypeVerInfo;
    }
    /// <summary>
    /// 加锁
    /// </summary>
    /// <param name="IsUnlockFailEvent">是否解锁失败直接关闭系统</param>
    public void Lock(bool IsUnlockFailEvent = false) {
      g_Device = ControlDevice.Instance;
      g_LineScale = g_Device.g_LineScale;
      g_Motor = g_Device.g_Motor;
      g_MotorG01 = g_Device.g_MotorLine;
      g_ConPar = MachinePar.Instance;
      g_Light = g_Device.g_Lamp;
      g_ProofResolver = AutoProofResolver.Instance;
      g_CommunicationProtocol = g_Device.Protocol;
      g_ConTypeVerInfo = g_Device.ControlTypeVerInfo;

      // Both lock events open the same warning form as a modal dialog. The static IsLockDone flag
      // is set to true for LockDone and to false for LockWarningDone before ShowDialog. Handlers
      // are added with +=, so every further call to Lock adds another pair.
      g_Device.LockDone += () => {
        frmLockWarning f = frmLockWarning.Instance;
        frmLockWarning.IsLockDone = true;
        f.ShowDialog();
      };
      g_Device.LockWarningDone += () => {
        frmLockWarning f = frmLockWarning.Instance;
        frmLockWarning.IsLockDone = false;
        f.ShowDialog();
      };

      // Only when requested is a handler added that closes frmSdkDebugApp when OnUnlockFail fires.
      if (IsUnlockFailEvent) {
        UnlockFailEvent += () => {
          frmSdkDebugApp.Instance.Close();
        };
      }
    }

    public void LockStartMsg() {
      g_Device = ControlDevice.Instance;
      g_ConPar = MachinePar.Instance;

      uint TimeFromLockTimeToStart = g_Device.TotalTimeLock;

      // Example: a TotalTimeLock of 1200 gives 6000, and integer division gives temp1 = 6000 / 720
      // = 8 with 240 left over. The division 240 / 60 = 4 is done in uint before the conversion to
      // double, so temp2 is always a whole number.
      uint timeBeforeMachineStartHour = TimeFromLockTimeToStart * 5;
      uint temp1 = timeBeforeMachineStartHour / (24 * 30);
      double temp2 = (timeBeforeMachineStartHour - temp1 * (24 * 30)) / 60;

      // Shows nothing unless the device reports that a lock is set; the values above are computed
      // either way.
      if (!g_Device.IsPutLock) {
        return;
      }

      // A message is built only when temp1 is 8 or more. With temp1 = 8 and temp2 = 4, the English
      // text reads " 8.0Weekdays ( 4 Working hours )".
      if (temp1 > 7) {
        string e_temp = "";
        string msg1 = "";
        string msg2 = "";

        // LanguageID 1 and 2 pick the two Chinese texts; 0 and any other value fall through to
        // English.
        switch (g_ConPar.LanguageID) {
          case 0:
          default:
            e_temp = @" {0,1:F1}Weekdays ( {1,1:F0} Working hours )";
            msg1 = string.Format(e_temp, temp1, temp2);
            msg2 = "The software has been authorized to operate.\n";
            msg2 += "Authorize the use of time left: " + msg1;
            break;
          case 1:
            e_temp = @" {0,1:F1}工作日 ( {1,1:F0} 工作小时 )";
            msg1 = string.Format(e_temp, temp1, temp2);
            msg2 = "本软件已经进行过授权操作。\n";
            msg2 = msg2 + "授权使用时间还剩: " + msg1;
            break;
          case 2:
            e_temp = @" {0,1:F1}工作日 ( {1,1:F0} 工作小時)";
            msg1 = string.Format(e_temp, temp1, temp2);
            msg2 = "本軟件已經進行過授權操作.\n";
            msg2 = msg2 + "授權使用時間還剩: " + msg1;
            break;
        }
        // Even once built, the text is shown only when IsEarlyLockPrompt is set.
        if (g_ConPar.IsEarlyLockPrompt) {
          MessageBox.Show(msg2);
        }
      }
    }

    #region ---\ join \--- 172行     2011.06.04 2011.7.29 second
    /// <summary>
    /// Invokes UnlockFailEvent only when it has subscribers; with none it does nothing.
    /// </summary>
    internal void OnUnlockFail() {
      if (UnlockFailEvent != null) {
        UnlockFailEvent();
      }
    }
    #endregion ---/End\---
    /// <summary>
    /// 释放资源
    /// </summary>
    public void Close() {
    }
    #endregion
    #region 搜索设备结果
    /// <summary>
    /// 搜索设备结果
    /// </summary>
    /// <param name="strMsg">信息</param>
    /// <returns>是否成功</returns>
    public bool FindDeviceResult(out string strMsg) {
      // Refreshes the references that the private overload reads. It leaves
      // g_CommunicationProtocol and g_ConTypeVerInfo untouched, so motor_stop_all still depends on
      // Open or Lock.
      g_Device = ControlDevice.Instance;
      g_LineScale = g_Device.g_LineScale;
      g_Motor = g_Device.g_Motor;
      g_MotorG01 = g_Device.g_MotorLine;
      g_ConPar = MachinePar.Instance;
      g_Light = g_Device.g_Lamp;
    

      strMsg = "";
      bool IsFound = false;
      StringBuilder sb = new StringBuilder();

      ControllerTypeVerInfo ConTypeVerInfo = g_Device.ControlTypeVerInfo;
      ControllerTypeVerInfo JoystickVerInfo = g_Device.JoystickTypeVerInfo;

      // The overload starts from false and appends its report to sb. strMsg is empty when nothing
      // was appended, for example when the protocol matches none of the three handled cases.
      IsFound = FindDeviceResult(IsFound, sb, ConTypeVerInfo, JoystickVerInfo);

      strMsg = sb.ToString();
      return IsFound;
    }

    /// <summary>
    /// The language blocks (1, 2 and the default English) repeat the same per-protocol logic with
    /// different text only, so a rule change has to be made in all three. Versions print with one
    /// decimal through {1,1:F1}.
    /// </summary>
    private bool FindDeviceResult(bool IsFound, StringBuilder sb, ControllerTypeVerInfo ConTypeVerInfo, ControllerTypeVerInfo JoystickVerInfo) {

      int LanguageID = g_ConPar.LanguageID;
      var Protocol = g_Device.Protocol;
      switch (LanguageID) {
        case 1:
          switch (Protocol) {
            case CommunicationProtocol.PCI_ETHERNET:
              // A ready network controller counts as found even when its parameters are disabled.
              // In that case the report and a warning line are also shown in a message box.
              if (ConTypeVerInfo.IsReay) {
                sb.Append("网络控制器版本信息：");

                sb.AppendFormat("\n\n控制器：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                sb.AppendFormat("\n\n操作杆：{0}    {1,1:F1} ", JoystickVerInfo.ControllerType,
                                JoystickVerInfo.ControllerVer);


                if (g_ConPar.par.IsEnable) {
                  IsFound = true;
                } else {

                  IsFound = true;
                  sb.Append("\n网络控制器参数无效,请重新设置控制器参数!");
                  MessageBox.Show(sb.ToString());

                }
              } else {
                IsFound = false;
                sb.Append("找不到网络运动控制器");
              }
              break;
            case CommunicationProtocol.PCI_CAN:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("PCI CAN BUS 控制器版本信息：");

                sb.AppendFormat("\n\nPCI通信卡：{0}    {1,1:F1} ",
                                ConTypeVerInfo.CommunicationType, ConTypeVerInfo.CommunicationVer);
                sb.AppendFormat("\n\nCAN-BUS控制器：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                sb.AppendFormat("\n\n操作杆：{0}    {1,1:F1} ", JoystickVerInfo.ControllerType,
                                JoystickVerInfo.ControllerVer);

                IsFound = true;
              } else {
                // When the CAN controller is not ready, the communication card letter decides the
                // result. 'G' or 'V' counts as found and adds no text, and 'v' also needs
                // ControllerType 'H', 'g' or 'v'. Any other letter fails with the card-not-found
                // text.
                char CommunicationCardType = ConTypeVerInfo.CommunicationType;
                if (CommunicationCardType == 'G' || CommunicationCardType == 'V') {
                  IsFound = true;
                } else if (CommunicationCardType == 'v') {
                  char ControllerType = ConTypeVerInfo.ControllerType;
                  if (ControllerType == 'H' || ControllerType == 'g' || ControllerType == 'v') {
                    IsFound = true;
                  } else {
                    IsFound = false;
                    sb.Append("找不到CAN BUS控制器");
                  }
                } else {
                  IsFound = false;
                  sb.Append("找不到PCI通信卡或控制卡");
                }
              }
              break;
            // The USB report lists only the controller line, with no joystick entry.
            case CommunicationProtocol.USB_HID:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("USB 控制器版本信息：");

                sb.AppendFormat("\n\n控制器：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                IsFound = true;
              } else {
                sb.Append("找不到 USB 控制器");
                IsFound = false;
              }
              break;
          }
          break;

        case 2:
          switch (Protocol) {
            case CommunicationProtocol.PCI_ETHERNET:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("網絡控制器版本信息:");
                sb.AppendFormat("\n\n\u63a7\u5236\u5668\uff1a{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                sb.AppendFormat("\n\n\u64cd\u4f5c\u687f\uff1a{0}    {1,1:F1} ", JoystickVerInfo.ControllerType,
                                JoystickVerInfo.ControllerVer);


                if (g_ConPar.par.IsEnable) {

                  IsFound = true;
                } else {

                  IsFound = true;
                  sb.Append("\n網絡控制器參數無效，請重新設置控制器參數!");
                  MessageBox.Show(sb.ToString());

                }
              } else {
                IsFound = false;
                sb.Append("找不到網絡運動控制器");
              }
              break;
            case CommunicationProtocol.PCI_CAN:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("PCI CAN總線控制器版本信息：");

                sb.AppendFormat("\n\nPCI通信卡：{0}    {1,1:F1} ",
                                ConTypeVerInfo.CommunicationType, ConTypeVerInfo.CommunicationVer);
                sb.AppendFormat("\n\nCAN-BUS控制器：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                sb.AppendFormat("\n\n\u64cd\u4f5c\u687f\uff1a{0}    {1,1:F1} ",
                                JoystickVerInfo.ControllerType, JoystickVerInfo.ControllerVer);


                IsFound = true;
              } else {
                char CommunicationCardType = ConTypeVerInfo.CommunicationType;
                if (CommunicationCardType == 'G' || CommunicationCardType == 'V') {
                  IsFound = true;
                } else if (CommunicationCardType == 'v') {
                  char ControllerType = ConTypeVerInfo.ControllerType;
                  if (ControllerType == 'H' || ControllerType == 'g' || ControllerType == 'v') {
                    IsFound = true;
                  } else {
                    IsFound = false;
                    sb.Append("找不到CAN總線控制器");
                  }
                } else {
                  IsFound = false;
                  sb.Append("找不到PCI通信卡或控制卡");
                }
              }
              break;
            case CommunicationProtocol.USB_HID:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("USB控制器版本信息：");

                sb.AppendFormat("\n\n\u63a7\u5236\u5668\uff1a{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                IsFound = true;
              } else {
                sb.Append("找不到USB控制器");
                IsFound = false;
              }
              break;
          }
          break;


        // Covers LanguageID 0 and any value not listed above.
        default:
          switch (Protocol) {
            case CommunicationProtocol.PCI_ETHERNET:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("Network Controller version：");

                sb.AppendFormat("\n\nController：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                sb.AppendFormat("\n\nJoystick：{0}    {1,1:F1} ", JoystickVerInfo.ControllerType,
                                JoystickVerInfo.ControllerVer);


                if (g_ConPar.par.IsEnable) {
                  IsFound = true;
                } else {
                  IsFound = true;
                  sb.Append("\nNetwork controller parameter is invalid, please re-set the controller parameters!");
                  MessageBox.Show(sb.ToString());
                }
              } else {
                IsFound = false;
                sb.Append("No network motion controller");
              }
              break;
            case CommunicationProtocol.PCI_CAN:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("PCI CAN BUS controller version information：");

                sb.AppendFormat("\n\nPCI Communication Card：{0}    {1,1:F1} ",
                                ConTypeVerInfo.CommunicationType, ConTypeVerInfo.CommunicationVer);
                sb.AppendFormat("\n\nCAN-BUS controller：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                sb.AppendFormat("\n\nJoystick：{0}    {1,1:F1} ", JoystickVerInfo.ControllerType,
                                JoystickVerInfo.ControllerVer);

                IsFound = true;
              } else {
                char CommunicationCardType = ConTypeVerInfo.CommunicationType;
                if (CommunicationCardType == 'G' || CommunicationCardType == 'V') {
                  IsFound = true;
                } else if (CommunicationCardType == 'v') {
                  char ControllerType = ConTypeVerInfo.ControllerType;
                  if (ControllerType == 'H' || ControllerType == 'g' || ControllerType == 'v') {
                    IsFound = true;
                  } else {
                    IsFound = false;
                    sb.Append("Can not find CAN BUS Controller");
                  }
                } else {
                  IsFound = false;
                  sb.Append("Can not find PCI communication card or control card");
                }
              }
              break;
            case CommunicationProtocol.USB_HID:
              if (ConTypeVerInfo.IsReay) {
                sb.Append("USB controller version information：");

                sb.AppendFormat("\n\nController：{0}    {1,1:F1} ",
                                ConTypeVerInfo.ControllerType, ConTypeVerInfo.ControllerVer);
                IsFound = true;
              } else {
                sb.Append("Can not find USB Controller");
                IsFound = false;
              }
              break;
          }
          break;
      }
      // A protocol outside the handled cases leaves IsFound as it was passed in.
      return IsFound;
    }
    #endregion

    #region Form

    #region MachineControl
    /// <summary>
    /// 显示功能窗体 MachineControl
    /// </summary>
    /// <param name="IsShow"></param>
    /// <returns></returns>
    public Form ShowMachineControlGUI(bool IsShow=false) {      
      // Returns the form's singleton. With IsShow false, the default, the form is returned unshown
      // and the caller decides how to display it.
      Form fRst = frmMachineControl.Instance;
      if (IsShow) {
        fRst.Show();
        fRst.Focus();
      }
      return fRst;
    }
    #endregion

    #region MainForm
    /// <summary>
    /// 显示主窗体
    /// </summary>
    /// <returns></returns>
    public Form ShowMainGUI(bool IsShow = false) {

      Form fRst = frmSdkDebugApp.Instance;
      if (IsShow) {
        fRst.Show();
        fRst.Focus();
      }
      return fRst;
    }
    #endregion

    #region 控制部件
    /// <summary>
    /// 显示控制部件
    /// </summary>
    /// <returns></returns>
    public Form ShowControlCompGUI(bool IsShow = false) {
      Form fRst = frmControlComp.Instance;
      if (IsShow) {
        fRst.Show();
        fRst.Focus();
      }
      return fRst;
    }
    #endregion
    /// <summary>
    /// 显示镜头电机
    /// </summary>
    public void ShowLensMotorGUI() {
      // Always shows the form first and then calls Language on it.
      frmLensMotorTest fLensMotor = frmLensMotorTest.Instance;
      fLensMotor.Show();
      fLensMotor.Language();
    }
    #endregion

    #region ---\ join \---233行    2011.06.04
    /// <summary>
    /// Raises RefHome's home_stop flag, picks the stop style, then sends the chosen all-axis stop
    /// twice, 50 ms apart. dcc reaches only the decelerating stop. This blocks the calling thread
    /// and needs g_Motor set by Open, Lock or FindDeviceResult.
    /// </summary>
    public void motor_stop_all(int dcc) {
      RefHome.Instance.home_stop = true;
      motor_stop_all_speed();
      if (is_decl_stop) {
        g_Motor.Motor_All_Decel_Stop(dcc);
        Thread.Sleep(50);
        g_Motor.Motor_All_Decel_Stop(dcc);
      } else {
        g_Motor.Motor_All_Stop();
        Thread.Sleep(50);
        g_Motor.Motor_All_Stop();
      }
    }
    private void motor_stop_all_speed() {
      // Example: a PCI_CAN controller 'G' at version 5.0 fails the 5.1 test, so the immediate
      // Motor_All_Stop is used, while 'g' at version 10 decelerates. PCI_ETHERNET and unlisted
      // protocols always decelerate, and USB_HID never does.
      switch (g_CommunicationProtocol) {
        case CommunicationProtocol.PCI_ETHERNET:
        default:
          is_decl_stop = true;
          break;
        case CommunicationProtocol.PCI_CAN:
          if (((g_ConTypeVerInfo.ControllerType == 'g') || (g_ConTypeVerInfo.ControllerType == 'v'))
              && g_ConTypeVerInfo.ControllerVer >= 10) {
            is_decl_stop = true;
          } else if (((g_ConTypeVerInfo.ControllerType == 'G') && (g_ConTypeVerInfo.ControllerVer >= 5.1))) {
            is_decl_stop = true;
          } else {
            is_decl_stop = false;
          }
          break;
        case CommunicationProtocol.USB_HID:
          is_decl_stop = false;
          break;
      }
    }
    #endregion ---/233行\---
  }
}
