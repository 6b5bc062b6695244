/*
 * Declares plain parameter and data-holder classes for a motion controller, plus the managed side
 * of a device API. ControlDevice and MachinePar are lazily created single instances. ControlDevice
 * exposes subsystem interfaces and status values, reading most status straight from shared globals
 * in Module1, and keeps handler lists that its internal On* methods call in turn. LineScale turns
 * each request into a short byte buffer and passes it to Module1.SendCmd, sending some requests
 * only on certain protocols. LensMotor turns the global lens-init code into a message in the
 * language chosen by MachinePar.Instance.LanguageID.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DalleVia_Interface;
using DalleVia_Interface.CLR;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Version and type record for one piece of connected hardware; ControlDevice keeps four of
    /// these, for the control box, the controller, the joystick and the light.
    /// </summary>
    public class ControllerTypeVerInfo
    {
        public bool IsReay;
        public int CardNo;
        public char CommunicationType;
        public double CommunicationVer;
        public char ControllerType;
        public double ControllerVer;
        /// <summary>
        /// Starting values mark the record as not filled in yet: IsReay false, both type characters
        /// '0' and both versions 0.
        /// </summary>
        public ControllerTypeVerInfo()
        {
            IsReay = false;
            // -1 lies outside any valid card index, so a record that was never filled in can be
            // told apart from card 0.
            CardNo = -1;
            this.CommunicationType = '0';
            this.CommunicationVer = 0;
            this.ControllerType = '0';
            this.ControllerVer = 0;
        }
    }
    /// <summary>
    /// One point of a multi-segment path, holding the target coordinates together with per-point
    /// motion settings; speed_index and accuracy_index pick an entry from a level table instead of
    /// holding raw values.
    /// </summary>
    public class MulLinePoint
    {
        public int go_type;
        public double x;
        public double y;
        public double z;
        public int control_plane;
        public string Name;
        public double OA;
        public int speed_index;//速度级别编号
        public int accuracy_index;//精度级别编号
        public bool IsPrecisionMode;
    }
    /// <summary>
    /// Groups the speed, acceleration, deceleration and gain settings for one kind of move, so they
    /// can be passed around as a set.
    /// </summary>
    public class MachineGoSpeedInfo
    {
        public int go_xy_speed;
        public int go_z_speed;
        public int go_acc;
        public int go_dcc;
        public int go_kp;
        public double go_td;
    }
    /// <summary>
    /// Position tolerances per axis, together with a stop time, for deciding that a move has
    /// settled.
    /// </summary>
    public class PositioningAccuracyInfo
    {
        public int x_error;
        public int y_error;
        public int z_error;
        public int v_error;
        public double stop_time;
    }
    /// <summary>
    /// Positive and negative soft-limit coordinates for each of the four axes, with flags that
    /// switch the limits on and pick the mid-position behaviour.
    /// </summary>
    public class LimtPos
    {
        /*POS Limt*/
        public double x_p_pos;
        public double y_p_pos;
        public double z_p_pos;
        public double i_p_pos;
        /*NAG Limt*/
        public double x_n_pos;
        public double y_n_pos;
        public double z_n_pos;
        public double i_n_pos;
        public bool IsLimtEable;
        public bool IsGoMidPos;
    }
    /// <summary>
    /// Controller-level hardware settings, mostly one field per axis in x, y, z, i order, covering
    /// reference directions, scale and encoder setup, probe back-off, joystick tuning, motor
    /// presence and enable, screw pitch and pulses, and move tolerances. MachinePar owns one
    /// instance through its par field.
    /// </summary>
    public class ControlerPar
    {
        public bool IsEnable;
        public int light_type;
        public bool IsAdditionalLight;//是否支持副光源
        public int m_worktable_model;
        public int m_camera_motor_type;//相机电机类型
        public bool x_abs_flag;
        public bool y_abs_flag;
        public bool z_abs_flag;
        public bool i_abs_flag;
        public int x_ref_dir;
        public int y_ref_dir;
        public int z_ref_dir;
        public int i_ref_dir;
        public bool x_read_dir;
        public bool y_read_dir;
        public bool z_read_dir;
        public bool i_read_dir;
        /// <summary>
        /// The resolution is kept both as an index and as a value in the next field; nothing here
        /// keeps the two in step, so code that changes one must update the other.
        /// </summary>
        public int xyz_linescale_resolution_index;
        public int i_encoder_resolution_index;
        public double xyz_linescale_resolution;
        public bool x_LineScaleExit;
        public bool y_LineScaleExit;
        public bool z_LineScaleExit;
        public bool i_LineScaleExit;
        public bool IsProbeExist;
        public double x_probe_back_time;
        public double y_probe_back_time;
        public double z_probe_back_time;
        public double xyz_probe_back_distance;
        public int xyz_probe_back_speed;
        public double probe_mask_time;
        public int joystick_type;
        public int com_joystick;
        public bool is_high_baud_rate;
        public int joystick_xy_fast_speed;
        public int joystick_z_fast_speed;
        public int joystick_xy_slow_speed;
        public int joystick_z_slow_speed;

        public int joystick_xy_acc;
        public int joystick_z_acc;
        public int joystick_xy_dcc;
        public int joystick_z_dcc;

        public int joystick_x_offset;
        public int joystick_y_offset;
        public int joystick_z_offset;

        public int joystick_x_dir;
        public int joystick_y_dir;
        public int joystick_z_dir;

        public bool x_MotorEnabled;
        public bool y_MotorEnabled;
        public bool z_MotorEnabled;
        public bool i_MotorEnabled;

        public bool x_MotorExist;
        public bool y_MotorExist;
        public bool z_MotorExist;
        public bool i_MotorExist;

        public bool x_MotorDeclSwiitch;
        public bool y_MotorDeclSwiitch;
        public bool z_MotorDeclSwiitch;
        public bool i_MotorDeclSwiitch;

        public double x_screw_pitch;
        public double y_screw_pitch;
        public double z_screw_pitch;
        public double i_screw_pitch;
        public double x_motor_pulse;
        public double y_motor_pulse;
        public double z_motor_pulse;
        public double i_motor_pulse;

        public int xy_go_speed;
        public int xyz_go_acc;
        public int xyz_go_dcc;

        public int i_go_speed;
        public int i_go_acc;
        public int i_go_dcc;

        public int x_go_error;
        public int y_go_error;
        public int z_go_error;
        public double go_stop_time;
        public int v_go_error;
        public int z_go_speed;

        public int xyz_go_kp;
        public int i_go_kp;

        public double xyz_go_td;
        public double i_go_td;

        public bool IsSpeedMode;
        public bool IsSevro;

    }
    public partial class ControlDevice : DalleVia_Interface.CLR.IControlDevice
    {
        /// <summary>
        /// Created on first read and then reused, so every caller shares the same subsystem
        /// references and handler lists.
        /// </summary>
        public static DalleVia_Interface.CLR.ControlDevice Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ControlDevice();
                }
                return _Instance;
            }
        }
        internal static ControlDevice _Instance = null;
        /// <summary>
        /// Each event's add and remove accessors store handlers in one of these lists, and the
        /// matching On* method calls them. List semantics apply: adding a handler twice makes it
        /// run twice, and a remove takes out only the first match.
        /// </summary>
        internal List<Action> ls_FindDone;
        internal List<Action> ls_ProbeTrigger;
        internal List<Action> ls_JoystickKey;
        internal List<Action> ls_JoystickHandwheelKey;
        internal List<Action> ls_OnLockDone;
        internal List<Action> ls_OnLockWarningDone;
        /// <summary>
        /// These subsystem getters return whatever object is held in the matching m_ field; they
        /// create nothing, so they return null until that field has been set.
        /// </summary>
        public virtual DalleVia_Interface.CLR.ILineScale g_LineScale
        {
            get { return m_LineScale; }
        }
        public virtual DalleVia_Interface.CLR.IMotor g_Motor
        {
            get { return m_Motor; }
        }
        public virtual DalleVia_Interface.CLR.IMotorLine g_MotorLine
        {
            get { return m_MotorG01; }

        }
        public virtual DalleVia_Interface.CLR.IMotorCircle g_MotorCircle
        {
            get { return m_MotorG02; }
        }
        public virtual DalleVia_Interface.CLR.ILamp g_Lamp
        {
            get { return m_Lamp; }
        }
        public virtual DalleVia_Interface.CLR.ICmpLib g_CmpLib
        {
            get { return m_CmpLib; }
        }
        public virtual DalleVia_Interface.CLR.ISfcCompensation g_SfcCompensation
        {
            get { return m_SfcCompensation; }
        }
        public virtual DalleVia_Interface.CLR.ILensMotor g_LensMotor
        {
            get { return m_LensMotor; }
        }

        /// <summary>
        /// This property and the joystick and lock properties below read the Module1 globals on
        /// every access rather than keeping a copy, so each read shows the current shared value.
        /// </summary>
        public virtual CommunicationProtocol Protocol
        {
            get { return Module1.g_CommunicationProtocol; }
        }
        /// <summary>
        /// Hands out the held array itself, not a copy, so callers see later changes to it and
        /// changes they make reach every other reader.
        /// </summary>
        public virtual double[] real_data
        {
            get { return my_real_data; }
        }
        public virtual double[] probe_data
        {
            get { return my_probe_data; }
        }

        public virtual bool joystick_enable
        {
            get { return Module1.g_joystick_enable; }
        }
        public virtual bool joystick_stop
        {
            get { return Module1.g_joystick_stop; }
        }
        public virtual bool joystick_server_off
        {
            get { return Module1.g_joystick_server_off; }
        }
        public virtual int joystick_key_code
        {
            get { return Module1.g_joystick_key_code; }
        }

        public virtual int machine_go_over_ride
        {
            get { return Module1.g_machine_go_over_ride; }
        }


        internal DalleVia_Interface.CLR.ILineScale m_LineScale;
        internal DalleVia_Interface.CLR.IMotor m_Motor;
        internal DalleVia_Interface.CLR.IMotorLine m_MotorG01;
        internal DalleVia_Interface.CLR.IMotorCircle m_MotorG02;
        internal DalleVia_Interface.CLR.ILamp m_Lamp;
        internal DalleVia_Interface.CLR.ICmpLib m_CmpLib;
        internal DalleVia_Interface.CLR.ISfcCompensation m_SfcCompensation;
        internal DalleVia_Interface.CLR.ILaserCompensation m_LaserCompensation;
        internal DalleVia_Interface.CLR.ILensMotor m_LensMotor;
        /// <summary>
        /// Four separate version records: the control box, the controller (exposed as
        /// ControlTypeVerInfo), the joystick and the light. The control-box record has no public
        /// getter in this class.
        /// </summary>
        internal ControllerTypeVerInfo m_ControlBoxTypeVerInfo;
        internal ControllerTypeVerInfo m_TypeVerInfo;
        internal ControllerTypeVerInfo m_JoystickTypeVerInfo;
        internal ControllerTypeVerInfo m_RainbowLightTypeVerInfo;
        internal double[] my_real_data;
        internal double[] my_probe_data;
        internal string g_Path;
        public virtual DalleVia_Interface.CLR.ControllerTypeVerInfo ControlTypeVerInfo
        {
            get { return m_TypeVerInfo; }
        }
        public virtual DalleVia_Interface.CLR.ControllerTypeVerInfo JoystickTypeVerInfo
        {
            get { return m_JoystickTypeVerInfo; }
        }
        public virtual DalleVia_Interface.CLR.ControllerTypeVerInfo RainbowLightTypeVerInfo
        {
            get { return m_RainbowLightTypeVerInfo; }
        }
        public virtual DalleVia_Interface.CLR.ILaserCompensation g_LaserCompensation
        {
            get { return m_LaserCompensation; }
        }
        /// <summary>
        /// 返回机台是否已经找回原点，若没有找回则需重启系统
        /// </summary>
        public virtual uint RefFlag
        { get { return Module1.g_RefFlag; } }
        /// <summary>
        /// Ref决定结果
        /// </summary>
        public virtual uint RefLibFlag
        { get { return Module1.g_RefLibFlag; } }
        /// <summary>
        /// Lock state comes from the globals: whether the lock is enabled, the total lock time and
        /// the unlock key.
        /// </summary>
        public virtual bool IsPutLock
        { get { return Module1.g_IsLockEnabled; } }
        public virtual uint TotalTimeLock
        { get { return Module1.g_total_time_lock; } }
        public virtual uint UnLockKey
        { get { return Module1.g_unlock_key; } }
        /// <summary>
        /// Adding a handler stores it in a list instead of a multicast delegate; it runs when
        /// OnFindDone is called.
        /// </summary>
        public virtual event Action FindDone
        {
            add { ls_FindDone.Add(value); }
            remove { ls_FindDone.Remove(value); }
        }
        public virtual event Action ProbeTrigger
        {
            add { ls_ProbeTrigger.Add(value); }
            remove { ls_ProbeTrigger.Remove(value); }
        }
        public virtual event Action JoystickKey
        {
            add { ls_JoystickKey.Add(value); }
            remove { ls_JoystickKey.Remove(value); }
        }
        public virtual event Action JoystickHandwheelKey
        {
            add { ls_JoystickHandwheelKey.Add(value); }
            remove { ls_JoystickHandwheelKey.Remove(value); }
        }
        public virtual event Action LockDone
        {
            add { ls_OnLockDone.Add(value); }
            remove { ls_OnLockDone.Remove(value); }
        }
        public virtual event Action LockWarningDone
        {
            add { ls_OnLockWarningDone.Add(value); }
            remove { ls_OnLockWarningDone.Remove(value); }
        }
        /// <summary>
        /// Calls the handlers one after another, in the order they were added, on the calling
        /// thread. A handler that adds or removes a handler of this event during the loop changes
        /// the list being enumerated, and the foreach then throws. The other On* methods below
        /// follow the same pattern.
        /// </summary>
        internal void OnFindDone()
        {
            foreach (Action action in ls_FindDone)
            {
                action();
            }
        }
        internal void OnProbeTrigger()
        {
            foreach (Action action in ls_ProbeTrigger)
            {
                action();
            }
        }
        internal void OnJoystickKey()
        {
            foreach (Action action in ls_JoystickKey)
            {
                action();
            }
        }
        internal void OnJoystickHandwheelKey()
        {
            foreach (Action action in ls_JoystickHandwheelKey)
            {
                action();
            }
        }
        internal void OnLockDone()
        {
            foreach (Action action in ls_OnLockDone)
            {
                action();
            }
        }
        internal void OnLockWarningDone()
        {
            foreach (Action action in ls_OnLockWarningDone)
            {
                action();
            }
        }
    }
    public partial class MachinePar
    {
        /// <summary>
        /// Stays null until the first Instance read creates the object.
        /// </summary>
        private static MachinePar _Instance = null;
        /// <summary>
        /// The constructor is private, so Instance is the only way to get the object. It creates
        /// par and limt_pos so those two are never null; every other field keeps its language
        /// default (zero, false or null) until it is assigned.
        /// </summary>
        private MachinePar()
        {
            par = new ControlerPar();
            limt_pos = new LimtPos();
        }
        public static MachinePar Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new MachinePar();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// The same ControlerPar and LimtPos objects for the life of the instance, unless a caller
        /// replaces these public fields.
        /// </summary>
        public ControlerPar par;
        public LimtPos limt_pos;
        /*板载IP，端口*/
        public string SocketBusIP;
        public int SocketBusPort;
        /*PC IP，端口，超时时间*/
        public string PcIP;
        public int PcPort;
        public double waite_time;
        /*标准系统参数，type_note*/
        public int LanguageID;
        /// <summary>
        /// LanguageID, the field above, picks the message language in LensMotor.IsLensInitOk: 1 and
        /// 2 select the two Chinese variants, and any other value selects English.
        /// </summary>
        public bool IsStartRef;
        /*机台速度参数*/
        public int home_xy_speed;
        public int home_xy_acc;
        public int home_xy_dcc;
        public double home_xy_distance;
        public int home_z_speed;
        public int home_z_acc;
        public int home_z_dcc;
        public double home_z_distance;

        public int home_i_speed;
        public int home_i_acc;
        public int home_i_dcc;
        /*Encoder找原点其他参数*/
        public double home_i_time;
        public double home_i_back_distance;

        public int move_xy_speed;
        public int move_xy_acc;
        public int move_xy_dcc;
        public int move_z_up_speed;
        public int move_z_up_acc;
        public int move_z_up_dcc;
        public int move_z_down_speed;
        public int move_z_down_acc;
        public int move_z_down_dcc;

        public int move_i_speed;
        public int move_i_acc;
        public int move_i_dcc;

        /// <summary>
        /// Speed scale factors, kept apart from the absolute speed, acceleration and deceleration
        /// values above them.
        /// </summary>
        public int move_xy_speed_scale;
        public int move_z_speed_scale;
        public int move_xyz_speed_scale;
        public int move_xy_start_speed;
        public int move_z_start_speed;

        //附加光源 , 串口0 光源板没有用到
        public int uart_light_port;
        public bool IsRevUpDir;
        //附加光源光源板， 8->4通道转换
        public bool is_uart_8_to_4;

        /*图像对位参数*/
        public int motor_image_xy_speed;
        public int motor_image_z_speed;
        public int motor_image_acc;
        public int motor_image_dcc;
        public int motor_image_kp;
        public double motor_image_td;
        /*探针速度参数*/
        public int motor_probe_xy_speed;
        public int motor_probe_z_speed;
        public int motor_probe_acc;
        public int motor_probe_dcc;
        public int motor_probe_kp;

        public double motor_probe_td;
        public int motor_probe_close_speed;
        public double probe_close_dist;
        public int motor_focus_high_speed;

        public int motor_focus_low_speed;
        /*定位精度抓拍活动样本用精度参数*/
        public int motor_accuracyX;
        public int motor_accuracyY;
        public int motor_accuracyZ;
        public int motor_accuracyV;
        public double motor_accuracy_stop_time;
        /*自动抓拍运动精度参数*/
        public int motor_accuracy_autoX;
        public int motor_accuracy_autoY;
        public int motor_accuracy_autoZ;
        public int motor_accuracy_autoV;
        public double motor_accuracy_auto_stop_time;
        /*控制器摇杆操作速度*/
        public int Rs232_ControlBox_Max_Speed;
        public int Rs232_ControlBox_Min_Speed;
        public double Rs232_ControlBox_Scale_Speed;

        /*Early lock prompt*/
        public bool IsEarlyLockPrompt;
        public int pms_motor_port;

        /*是否启用摇杆按键*/
        public bool IsJoystickOn;
    }
}
internal partial class LineScale : DalleVia_Interface.CLR.ILineScale
{
    /// <summary>
    /// Builds a three-byte command whose last byte is 1 to enable the probe and 0 to disable it.
    /// </summary>
    public virtual void EnabledProbe([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool IsEnabled)
    {
        byte[] buf = new byte[3];
        buf[0] = 0x43;
        buf[1] = 0x0E;
        buf[2] = (byte)(IsEnabled ? 1 : 0);
        // This command is sent only on the Ethernet protocol. On any other protocol the call does
        // nothing and returns without notice.
        if (Module1.g_CommunicationProtocol == CommunicationProtocol.Ethernet)
        {
            Module1.SendCmd(buf);
        }
    }
    /// <summary>
    /// Like the zero and find commands below, this sends a fixed two-byte command with the shared
    /// leading byte and its own second byte. Nothing here waits for or checks a reply.
    /// </summary>
    public  virtual void start_probe()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0xA3;
        Module1.SendCmd(buf);
    }
    /// <summary>
    /// Each zero_* method differs only in its second byte, one per axis or axis group.
    /// </summary>
    public virtual void zero_x_axis()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x01;
        Module1.SendCmd(buf);
    }
    public virtual void zero_y_axis()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x02;
        Module1.SendCmd(buf);
    }
    public virtual void zero_z_axis()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x03;
        Module1.SendCmd(buf);
    }
    public virtual void zero_i_axis()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x04;
        Module1.SendCmd(buf);
    }
    public virtual void zero_xyz_axis()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x05;
        Module1.SendCmd(buf);
    }
    /// <summary>
    /// Covers all four axes in one command, so there is no need for separate x, y, z and i calls.
    /// </summary>
    public virtual void zero_xyzi_axis()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x06;
        Module1.SendCmd(buf);
    }
    /// <summary>
    /// Each find_*_ref method only sends the request; nothing here waits for the reference search
    /// to finish or reports its result.
    /// </summary>
    public virtual void find_x_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x07;
        Module1.SendCmd(buf);
    }
    public virtual void find_y_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x08;
        Module1.SendCmd(buf);
    }
    public virtual void find_z_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x09;
        Module1.SendCmd(buf);
    }
    public virtual void find_i_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0x0A;
        Module1.SendCmd(buf);
    }
    /// <summary>
    /// Grouped reference searches use second bytes from a separate range, not the ones that follow
    /// the single-axis commands.
    /// </summary>
    public virtual void find_xy_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0xA0;
        Module1.SendCmd(buf);
    }
    public virtual void find_xyz_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0xA1;
        Module1.SendCmd(buf);
    }
    public virtual void find_xyzi_ref()
    {
        byte[] buf = new byte[2];
        buf[0] = 0x43;
        buf[1] = 0xA2;
        Module1.SendCmd(buf);
    }
    /// <summary>
    /// Sends only when the protocol is PciCanBus. On every other protocol the call does nothing and
    /// gives no notice.
    /// </summary>
    public virtual void abandon_ref()
    {
        if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
        {
            byte[] buf = new byte[2];
            buf[0] = 0x43;
            buf[1] = 0x0F;
            Module1.SendCmd(buf);
        }
    }
    /// <summary>
    /// Packs four direction codes into a single byte, two bits per axis: x uses bits 0-1, y bits
    /// 2-3, z bits 4-5 and i bits 6-7. Code 2 sets the upper bit of the pair and code 3 sets both
    /// bits; any other value, including 0, 1 or a negative number, leaves the pair clear.
    /// </summary>
    public virtual void ref_dir(int x_ref_dir, int y_ref_dir, int z_ref_dir, int i_ref_dir)
    {
        if (x_ref_dir == 2)//反向
            x_ref_dir = 0x2;
        else if (x_ref_dir == 3)//刷相机原点
            x_ref_dir = 0x3;
        else
            x_ref_dir = 0;

        // For y, code 2 gives 0x8 and code 3 gives 0xC, the same pattern as x moved up two bits.
        if (y_ref_dir == 2)
            y_ref_dir = 0x8; //反向
        else if (y_ref_dir == 3)
            y_ref_dir = 0xC;
        else
            y_ref_dir = 0;

        // For z, the pair moves up four bits: code 2 gives 0x20 and code 3 gives 0x30.
        if (z_ref_dir == 2)
            z_ref_dir = 0x20; //反向
        else if (z_ref_dir == 3)
            z_ref_dir = 0x30;
        else
            z_ref_dir = 0;

        // For i, the pair takes the top two bits: code 2 gives 0x80 and code 3 gives 0xC0.
        if (i_ref_dir == 2)
            i_ref_dir = 0x80; //反向
        else if (i_ref_dir == 3)
            i_ref_dir = 0xC0;
        else
            i_ref_dir = 0;

        byte[] buf = new byte[3];
        buf[0] = 0x43;
        buf[1] = 0xA4;
        // The pairs never overlap, so OR combines them without loss. Example: x=2, y=3, z=1, i=2
        // gives 0x02 | 0x0C | 0x00 | 0x80 = 0x8E.
        buf[2] = (byte)((byte)x_ref_dir | (byte)y_ref_dir | (byte)z_ref_dir | (byte)i_ref_dir);
        Module1.SendCmd(buf);
    }
    //设置坐标绝对值
    public virtual void SetLineScaleType([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool x_IsAbs, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool y_IsAbs, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool z_IsAbs, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool i_IsAbs)
    {
        // Builds a four-bit mask in which bit 0 is x, bit 1 y, bit 2 z and bit 3 i. Example: only
        // x and z absolute gives 0b0101 = 5, and no absolute axis gives 0.
        int t = 0;
        // A plain assignment works here because t is still 0; the later axes must OR their bits in
        // so earlier ones are kept.
        if (x_IsAbs) t = 0b0000_0001;
        if (y_IsAbs) t = t | 0b0000_0010;
        if (z_IsAbs) t = t | 0b0000_0100;
        if (i_IsAbs) t = t | 0b0000_1000;
        byte[] buf = new byte[3];
        buf[0] = 0x43;
        buf[1] = 0x0B;
        buf[2] = (byte)t;
        Module1.SendCmd(buf);
    }

    /// <summary>
    /// Copies two global flags and sends no command, so the result is only as current as the last
    /// time those globals were updated.
    /// </summary>
    public virtual void GetLockProbeState(out bool locck_exist, out bool lock_open)
    {
        locck_exist = Module1.g_is_probe_locck_exist;
        lock_open = Module1.g_is_probe_lock_open;
    }
    internal LineScale()
    {
    }
}
internal partial class LensMotor : DalleVia_Interface.CLR.ILensMotor
{
    /// <summary>
    /// The fields behind the properties below. The setters store any value without range checks,
    /// and nothing in this class reads these fields.
    /// </summary>
    bool __IsLenAutoStep;
    int __RefPos;
    int __LensRange;
    int __PosOverTanvel;
    int __RefOverTanvel;
    public virtual bool IsLenAutoStep
    {
        get { return __IsLenAutoStep; }
        set { __IsLenAutoStep = value; }
    }
    public virtual int RefPos
    {
        get { return __RefPos; }
        set { __RefPos = value; }
    }
    public virtual int LensRange
    {
        get { return __LensRange; }
        set { __LensRange = value; }
    }
    public virtual int PosOverTanvel
    {
        get { return __PosOverTanvel; }
        set { __PosOverTanvel = value; }
    }
    public virtual int RefOverTanvel
    {
        get { return __RefOverTanvel; }
        set { __RefOverTanvel = value; }
    }

    /// <summary>
    /// Returns the raw global lens-init code and builds a message for it. The message is a header,
    /// plus a cause chosen by code minus one, followed by a hint. Codes 1 to 5 add a cause; any
    /// other code leaves just the generic header and hint.
    /// </summary>
    public virtual int IsLensInitOk(out string strCause)
    {
        string head, body;

        // Example: LanguageID 0 with code 5 gives case 4 of the English branch, so the
        // hardware-missing cause is appended and the hint is replaced with the installation check.
        switch (MachinePar.Instance.LanguageID)
        {
            case 1:
                {//繁体
                    head = "鏡頭初始化錯誤:";
                    body = "請手動找鏡頭原點 !";
                    ;
                    // Subtracting one makes code 1 the first case, so a code of 0 matches no case
                    // here.
                    switch (Module1.g_LensInitOk - 1)
                    {
                        case 0:
                            {
                                head = head + "找不到Ref!";
                                break;
                            }
                        case 1:
                            {
                                head = head + "關機位置  < 0!";
                                break;
                            }
                        case 2:
                            {
                                head = head + "關機位置  > 行程! ";
                                break;
                            }
                        case 3:
                            {
                                head = head + "自動初始化沒啟用 !";
                                break;
                            }
                        case 4:
                            {
                                head = head + "鏡頭硬件沒有安裝!";
                                // Only the hardware-missing case replaces the hint; the other
                                // causes keep the default advice to find the lens reference by
                                // hand.
                                body = "請檢查鏡頭釋是否安裝完好!";
                                break;
                            }
                    }
                    break;
                }
            case 2:
                {//简体
                    head = "镜头初始化错误:";
                    body = "请手动找镜头原点!";
                    switch (Module1.g_LensInitOk - 1)
                    {
                        case 0:
                            {
                                head = head + "找不到REF!";
                                break;
                            }
                        case 1:
                            {
                                head = head + "关机位置 < 0!";
                                break;
                            }
                        case 2:
                            {
                                head = head + "关机位置 > 行程! ";
                                break;
                            }
                        case 3:
                            {
                                head = head + "自动初始化没启用!";
                                break;
                            }
                        case 4:
                            {
                                head = head + "镜头硬件没有安装!";
                                body = "请检查镜头释是否安装完好!";
                                break;
                            }
                    }
                    break;
                }
            // Any LanguageID other than 1 or 2, including 0 and unexpected values, falls through
            // to English, so head and body are always assigned before the strings are joined.
            default://英文
                {
                    head = "Lens motor initialization error :";
                    body = "Please manually find the ref of the lens !";
                    switch (Module1.g_LensInitOk - 1)
                    {
                        case 0:
                            {
                                head = head + "Ref is not found !";
                                break;
                            }
                        case 1:
                            {
                                head = head + "Shutdown position  < 0!";
                                break;
                            }
                        case 2:
                            {
                                head = head + "Shutdown position  > Travel range! ";
                                break;
                            }
                        case 3:
                            {
                                head = head + "Automatic initialization not enabled !";
                                break;
                            }
                        case 4:
                            {
                                head = head + "The lens hardware is not installed!";
                                body = "Please check whether the lens is ready for installation!";
                                break;
                            }
                    }
                    break;
                }
        }
        // Header and hint are joined directly, with no separator. strCause is filled even when no
        // cause matched, so only the returned code tells the cases apart.
        strCause = head + body;
        return Module1.g_LensInitOk;
    }
    /// <summary>
    /// Stays null until the first Instance read creates it; the constructor is private, so this is
    /// the only instance.
    /// </summary>
    private static LensMotor _Instance = null;
    internal static LensMotor Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new LensMotor();
            }
            return _Instance;
        }
    }
    private LensMotor()
    {
    }
}
