/*
 * Drives a motion and lighting controller over UDP through one shared instance. Open loads the
 * saved light settings, hooks the transport's receive and FindDone callbacks, then opens the link.
 * The FindDone handler reads the controller's identity, marks the link ready, reads the machine
 * parameters back, homes any unhomed axes and restores the lights. Commands other than the Init
 * sequence go through SendCmd, which drops them until IsReady is true and clears the reply buffer
 * first, so polling methods can wait for a fresh reply. OnRecv sorts incoming frames by a
 * four-letter tag into switch status, live axis counts or reply data, which the Check methods then
 * read.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace BribeTix
{
    /// <summary>
    /// Holds the last received controller state in public fields that callers poll, and is reached
    /// only through Instance.
    /// </summary>
    public class SocketBus
    {
        #region 外部访问属性
        /// <summary>
        /// Set only in the FindDone handler. It is true when the reply carries a nonzero controller
        /// type and a version above zero. While it is false, SendCmd and the controller overload of
        /// AccessParameters do nothing.
        /// </summary>
        public bool IsReady = false;                        //下位机是否与PC建立通讯
        /// <summary>
        /// Bytes 5 and 6 of the FindDone reply, read as an unsigned 16-bit number and divided by
        /// ten, so a raw 23 becomes 2.3.
        /// </summary>
        public double ControllerVer = 0.0;
        #endregion

        #region 事件定义
        public event Action ProbeTrigger;			        // Probe 触发事件
        /// <summary>
        /// Raised at the end of the FindDone handler whether or not the controller turned out
        /// ready, so handlers should check IsReady.
        /// </summary>
        public event Action InitDone;			            // 初始化完成事件
        public event Action Joystick;			            // 操纵杆事件
        public event Action HomeDone;                       // 原点搜索完成事件
        #endregion

        #region 内部访问变量
        /// <summary>
        /// Byte 17 of the FindDone reply, taken only when the reply has at least 18 bytes. When
        /// nonzero, the camera-motor homed bit is cleared so the lens gets homed again.
        /// </summary>
        internal int LensInitOk = 0;                        // 镜头是否初始化完成
        #endregion

        #region 外部访问变量
        /// <summary>
        /// Written by CNTR frames. Entries 0 to 2 are the X, Y and Z counts times
        /// m_linescale_resolution; entry 3 is the fourth count, unscaled.
        /// </summary>
        public double[] real_data = new double[4];          // 由本模块刷新的定时更新的数据，即时数据
        public double[] probe_data = new double[4];          // Probe 数据
        /// <summary>
        /// Replaced by byte 10 of the FindDone reply and by CheckRef. Open tests bits 0 to 2 to
        /// decide on homing and bit 3 to decide on lens homing.
        /// </summary>
        public int RefFlag = 0;                             // 各轴回零标志，从低位到高位，分别是X,Y,Z,NonContactCamera,1:回零完成。
        /// <summary>
        /// Replaced by byte 11 of the FindDone reply and by byte 5 of a CheckRef reply.
        /// </summary>
        public int RefLibFlag = 0;                          // 光栅尺标志，从低位到高位，分别是X,Y,Z,NonContactCamera,1:光栅回零完成。
        /// <summary>
        /// Byte 4 of the FindDone reply, cast to a character.
        /// </summary>
        public char ControllerType = '0';                   // 控制器类型
        #endregion                                          

        #region 变量定义
        /// <summary>
        /// Converts between counts and position in both directions: OnRecv multiplies incoming
        /// counts by it and GoPos divides targets by it. Either AccessParameters overload replaces
        /// it from a six-entry table, so positions change scale once the parameters are read.
        /// </summary>
        internal double m_linescale_resolution = 0.00001;   // 光栅尺分辨率

        /// <summary>
        /// Receives the payload of DATA frames with the four tag bytes removed, so a frame DATApara
        /// puts 'para' at index 0. The array is never reassigned, so loops holding a reference see
        /// each new copy. SendCmd zeroes it before each command so that an old reply is not
        /// mistaken for a new one.
        /// </summary>
        private byte[] DataBuf = new byte[160];
        /// <summary>
        /// One STUS status byte per axis, in the order X, Y, Z, lens. CheckMotorDecl reads bits
        /// 0x01 and 0x10, CheckMotorLimit reads 0x02 and 0x20, and the done checks treat 0x40 as
        /// busy.
        /// </summary>
        private int[] Motor_Switch_Bit = new int[4];
        /// <summary>
        /// Byte 8 of STUS frames. When its bit 0x80 is set, the done checks take its bit 0x08 as
        /// one busy flag for X, Y and Z together instead of using the per-axis bytes.
        /// </summary>
        private int Motor_Closed_Cycle_State = 0;

        /// <summary>
        /// Filled from the controller or from an INI file by AccessParameters. The FindDone handler
        /// and the Check methods read its exist and line-scale flags.
        /// </summary>
        public ControlerPar par = new ControlerPar();
        public JoysticCodeState joy = new JoysticCodeState();
        /// <summary>
        /// Twelve lens positions, rebuilt from LensRange each time parameters are read from the
        /// controller.
        /// </summary>
        public int[] camera_pos_list = new int[12];
        #endregion

        #region 外部设置项
        /// <summary>
        /// The seven light fields are loaded from Setting.ini in Open, replayed to the controller
        /// by SetLightAll() once ready, and written back in Close. The individual SetLight methods
        /// do not change them.
        /// </summary>
        public bool IsUpLightOpen = false;                  // UP LIGHT 是否打开
        public bool IsDownLightOpen = false;                // DOWN LIGHT 是否打开
        public bool IsCoxLightOpen = false;                 // 同轴光 是否打开
        public bool IsLaserLightOpen = false;               // 激光光 是否打开
        public int  UpLightValue = 0;                       // UP LIGHT 亮度
        public int DownLightValue = 0;                      // DOWN LIGHT 亮度
        public int CoxLightValue = 0;                       // 同轴光 亮度
        #endregion

        #region 对外接口定义
        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private SocketBus()                                 // 类初始化函数
        {
        }
        private static SocketBus _Instance = null;
        /// <summary>
        /// Created on the first read and the same object returned afterwards. The transport it
        /// talks to is likewise taken from UdpSocketBus.Instance in Open.
        /// </summary>
        public static SocketBus Instance                    // 程序全局唯一实例获取函数
        {
            get
            {
                if (_Instance == null)
                    _Instance = new SocketBus();
                return _Instance;
            }
        }
        /// <summary>
        /// Light settings are read first because the FindDone handler sends them. Both handlers are
        /// attached before the transport is opened, so frames raised as soon as it opens reach
        /// OnRecv and the FindDone handler.
        /// </summary>
        public void Open(SocketBusPar SocketPar)            // 模块打开函数
        {
            this.SocketPar = SocketPar;

            AccessParametersSetting(true);

            g_UdpSocketBus = UdpSocketBus.Instance;
            g_UdpSocketBus.DataReceived += new RecvEventHandler(OnRecv);
            // Runs when the transport reports FindDone. VerBuf layout as read here: byte 4 is the
            // controller type, bytes 5 and 6 the version, byte 10 the homed flags, byte 11 the
            // scale flags, and byte 17 the lens state when present.
            g_UdpSocketBus.FindDone += new Action(
                () =>
                {
                    byte[] verBuf = g_UdpSocketBus.VerBuf;
                    int g_i_recved_num = verBuf.Length;

                    //0 信息格式 CTRL 1 Controller type,2 3 Version
                    ControllerType = (char)verBuf[4];
                    ControllerVer = BitConverter.ToUInt16(verBuf, 5) / 10.0;

                    // A type of zero or a version of zero leaves the link not ready, which skips
                    // all of the setup below.
                    IsReady = (verBuf[4] > 0) && (ControllerVer > 0);
                    RefFlag = verBuf[10];
                    RefLibFlag = verBuf[11];
                    if (g_i_recved_num >= 18)
                    {
                        LensInitOk = verBuf[17];
                        // Masking with 7 keeps the X, Y and Z bits and clears bit 3. For example,
                        // 0x0F becomes 0x07, and LensRef is then sent further down.
                        if (LensInitOk >= 1)
                        {
                            RefFlag &= 7;
                        }
                    }

                    // par here still holds whatever it had before this handler ran, since the
                    // controller parameters are only read further down.
                    if (par.i_MotorExist)
                    {
                        int cameraType = par.m_camera_motor_type;

                        // For camera motor type 3, the scale flags always lose bit 3, while the
                        // motor-homed bit 3 is cleared only when the lens reported a nonzero
                        // state.
                        if (cameraType == 3)
                        {
                            if (LensInitOk != 0)
                            {
                                RefFlag &= 7;
                            }

                            RefLibFlag &= 7;
                        }
                    }

                    if (IsReady)
                    {
                        // Init stops motion, switches the lights off and starts status upload
                        // before the parameters are read. AccessParameters blocks while polling
                        // for its reply, so this handler can take seconds.
                        Init();
                        AccessParameters(true, par);

                        // If any one of X, Y or Z is not homed, home commands are sent for all
                        // three.
                        if (((RefFlag & 0x01) != 0x01)		// X轴没有回零 
							|| ((RefFlag & 0x02) != 0x02)	// Y轴没有回零 
							|| ((RefFlag & 0x04) != 0x04)	// Z轴没有回零 
							)
                        {
                            Home();
                        }

                        if ((RefFlag & 0x08) != 0x08)		// Camera motor 没回零
						{
                            LensRef();
                        }

                        // Restores the saved light state after Init switched every light off.
                        SetLightAll();

                    }
                    if (InitDone != null)
                        InitDone();
                }
            );

            // The first endpoint is the PC side from PcIP and PcPort, the second the controller.
            // IPAddress.Parse throws on a malformed address string.
            g_UdpSocketBus.Open(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(SocketPar.PcIP), SocketPar.PcPort),
                           new System.Net.IPEndPoint(System.Net.IPAddress.Parse(SocketPar.SocketBusIP), SocketPar.SocketBusPort), SocketPar.waite_time);
        }
        /// <summary>
        /// Saves the light fields first. Then, if the link was ready, it sends the Init sequence so
        /// the controller is left stopped with lights off before the transport closes.
        /// </summary>
        public void Close()                                 // 模块关闭函数
        {
            AccessParametersSetting(false);
 
            //先关归初始态
            if (IsReady)
                Init();

            g_UdpSocketBus.Close();
        }

        /// <summary>
        /// Sends straight to the transport rather than through SendCmd, so it works before IsReady
        /// and does not clear DataBuf. VE matches StopAll with no deceleration. The LX command has
        /// the coaxial-light layout with value zero, and the LWC command has SetLightAll's first
        /// layout with all zeros, so motion stops and the lights go off. VS then starts status
        /// upload.
        /// </summary>
        private void Init()                                 // 初始化命令
        {
            byte[] bytes = null;

            bytes = new byte[] { (byte)'V', (byte)'E' };
            g_UdpSocketBus.SendCmd(bytes);

            bytes = new byte[] { (byte)'L', (byte)'X', 0, 0 };
            g_UdpSocketBus.SendCmd(bytes);

            bytes = new byte[] { (byte)'L', (byte)'W', (byte)'C', 0, 0, 0, 0, 0, 0 };
            g_UdpSocketBus.SendCmd(bytes);

            //开始上传状态
            bytes = new byte[] { (byte)'V', (byte)'S' };
            g_UdpSocketBus.SendCmd(bytes);
        }
        /// <summary>
        /// Called by the transport for each received frame. The tag in bytes 0 to 3 picks the frame
        /// kind, and a frame shorter than that kind's minimum length, or with an unknown tag, is
        /// ignored without error.
        /// </summary>
        private void OnRecv(byte[] buf) 
        {
            int g_i_recved_num = buf.Length;
            // A STUS frame needs 9 bytes: four per-axis switch bytes, then the closed-loop state
            // byte.
            if ((g_i_recved_num >= 9) &&
                (buf[0] == (byte)'S') && (buf[1] == (byte)'T') && (buf[2] == (byte)'U') && (buf[3] == (byte)'S'))
            {
                Motor_Switch_Bit[0] = buf[4] & 0xFF;
                Motor_Switch_Bit[1] = buf[5] & 0xFF;
                Motor_Switch_Bit[2] = buf[6] & 0xFF;  
                Motor_Switch_Bit[3] = buf[7] & 0xFF;
                Motor_Closed_Cycle_State = buf[8] & 0xFF;
            }
            else if ((g_i_recved_num >= 20) &&
                (buf[0] == (byte)'C') && (buf[1] == (byte)'N') && (buf[2] == (byte)'T') && (buf[3] == (byte)'R'))
            {
                // Counts are signed 32-bit values in host byte order. At resolution 0.00001, a
                // count of 123456 becomes 1.23456 and a count of -200 becomes -0.002.
                Int32 xm = BitConverter.ToInt32(buf, 4);
                real_data[0] = xm * m_linescale_resolution;
                Int32 ym = BitConverter.ToInt32(buf, 8);
                real_data[1] = ym * m_linescale_resolution;
                Int32 zm = BitConverter.ToInt32(buf, 12);
                real_data[2] = zm * m_linescale_resolution;
                // The fourth count is stored as received, without the resolution factor.
                real_data[3] = BitConverter.ToInt32(buf, 16);
            }
            else if ((g_i_recved_num >= 6) &&
                (buf[0] == (byte)'D') && (buf[1] == (byte)'A') && (buf[2] == (byte)'T') && (buf[3] == (byte)'A'))
            {
                // Copies everything after the tag, cut to 160 bytes. Bytes past the copied length
                // keep whatever SendCmd's clear or an earlier frame left there.
                Array.Copy(buf, 4, DataBuf, 0, Math.Min(g_i_recved_num - 4, DataBuf.Length));
            }
        }
        /// <summary>
        /// Gate for every command except the Init sequence: while IsReady is false, the command is
        /// dropped silently. Clearing DataBuf before sending is what lets CheckRef and
        /// AccessParameters tell a fresh reply from an old one.
        /// </summary>
        private void SendCmd(byte[] buf)                    // 发送命令给下位机
        {
            if (IsReady)
            {
                Array.Clear(DataBuf, 0, 160);
                g_UdpSocketBus.SendCmd(buf);
            }
        }

        /// <summary>
        /// Three separate commands, one per axis code 0x07, 0x08 and 0x09, each dropped if the link
        /// is not ready. Completion is not waited for here.
        /// </summary>
        public void Home()                                  // 回零
        {
            byte[] buf = null;

            buf = new byte[] { (byte)'C', 0x07 };   // X
            SendCmd(buf);
            buf = new byte[] { (byte)'C', 0x08 };   // Y
            SendCmd(buf);
            buf = new byte[] { (byte)'C', 0x09 };   // Z
            SendCmd(buf);
        }
        /// <summary>
        /// Precision mode is on by default.
        /// </summary>
        public void GoPos(double x_end, double y_end, double z_end)
        {
            GoPos(x_end, y_end, z_end, true);

        }
        /// <summary>
        /// Builds a 16-byte G 0x01 P command. Three signed 32-bit target counts sit at offsets 3, 7
        /// and 11, and a mode byte at offset 15 holds 0 for precision and 1 otherwise.
        /// </summary>
        public void GoPos(double x_end, double y_end, double z_end, bool IsPrecisionMode)  // 移动到指定位置
        {
            byte[] buf = new byte[16];
            double t = 0;
            int s = 0;
            byte[] bs = null;

            buf[0] = (byte)'G';
            buf[1] = (byte)0x01;
            buf[2] = (byte)'P';
            // Each target is divided by the resolution and rounded half away from zero. At
            // 0.00001, 1.234567 gives 123456.7, plus 0.5 is 123457.2, truncated to 123457.
            // Likewise -0.000014 gives -1.4, minus 0.5 is -1.9, truncated to -1.
            t = x_end / m_linescale_resolution;
            if (t > 0)
                t = (t + 0.5);
            else if (x_end < 0)
                t = (t - 0.5);
            else
                t = 0;
            // The cast needs the count to fit in a signed 32-bit int. At resolution 0.00001, that
            // limits targets to about plus or minus 21474.8.
            s = (int)t;
            bs = BitConverter.GetBytes(s);
            Array.Copy(bs, 0, buf, 3, 4);

            t = y_end / m_linescale_resolution;
            if (t > 0)
                t = (t + 0.5);
            else if (y_end < 0)
                t = (t - 0.5);
            else
                t = 0;
            s = (int)t;
            bs = BitConverter.GetBytes(s);
            Array.Copy(bs, 0, buf, 7, 4);

            t = z_end / m_linescale_resolution;
            if (t > 0)
                t = (t + 0.5);
            else if (z_end < 0)
                t = (t - 0.5);
            else
                t = 0;
            s = (int)t;
            bs = BitConverter.GetBytes(s);
            Array.Copy(bs, 0, buf, 11, 4);

            s = IsPrecisionMode?0:1;
            buf[15] = (byte)s;

            SendCmd(buf);
        }
        /// <summary>
        /// Jog command: V, the axis letter, a direction byte, then acceleration and speed as 32-bit
        /// ints at offsets 3 and 7. axis indexes the string XYZI, so only 0 to 3 are valid and
        /// other values throw. A dir of 1 sends uppercase A; any other value sends lowercase a.
        /// </summary>
        public void AMove(int axis, int dir, int speed, int acc)
        {
            // Acceleration is sent in units of 100, rounded: 800000 becomes 8000, 149 becomes 1
            // and 150 becomes 2.
            acc = (int)(acc / 100.0 + 0.5);
            Byte[] bs = null;
            Byte[] buf = new Byte[11];
            buf[0] = (Byte)'V';
            buf[1] = (Byte)"XYZI"[axis];
            buf[2] = (Byte)((dir == 1) ? 'A' : 'a');

            bs = BitConverter.GetBytes(acc);
            Array.Copy(bs, 0, buf, 3, 4);

            bs = BitConverter.GetBytes(speed);
            Array.Copy(bs, 0, buf, 7, 4);

            SendCmd(buf);
        }
        /// <summary>
        /// Sends code 0x0E with a zero argument first, then the lens home command G e R. Both pass
        /// through SendCmd.
        /// </summary>
        public void LensRef()                               // 镜头回零
        {
            byte[] buf = new byte[3];
            buf[0] = (byte)'C';
            buf[1] = (byte)0x0E;
            buf[2] = (byte)0x00;
            SendCmd(buf);

            buf[0] = (byte)'G';
            buf[1] = (byte)'e';
            buf[2] = (byte)'R';
            SendCmd(buf);
        }
        /// <summary>
        /// pos is sent as a raw 32-bit count, not scaled by m_linescale_resolution.
        /// </summary>
        public void LensGo(int pos)                         // 镜头移动到指定位置
        {
            byte[] buf = new byte[3 + 4];
            buf[0] = (byte)'G';
            buf[1] = (byte)'e';
            buf[2] = (byte)'P';

            Array.Copy(BitConverter.GetBytes(pos), 0, buf, 3, 4);
            SendCmd(buf);
        }
        /// <summary>
        /// Same packet as AMove for the lens axis I, with a fixed speed of 2000 and a fixed
        /// acceleration of 20000, which is sent as 200 after the divide by 100 and rounding.
        /// </summary>
        public void LensMove(int dir)
        {
            Int32 acc = 20000;
            Int32 speed = 2000;
            Byte[] buf = new Byte[11];

            buf[0] = (Byte)'V';
            buf[1] = (Byte)'I';

            buf[2] = dir == 1 ? (Byte)'A' : (Byte)'a';
            acc = (int)(acc / 100.0 + 0.5);
            Array.Copy(BitConverter.GetBytes(acc), 0, buf, 3, 4);
            Array.Copy(BitConverter.GetBytes(speed), 0, buf, 7, 4);

            SendCmd(buf);
        }
        /// <summary>
        /// A dcc of zero or less sends the two-byte VE command, the same as Init's first step.
        /// Otherwise it sends Ve with dcc in units of 100, rounded, so 500000 becomes 5000. A
        /// positive dcc below 50 rounds to 0 and is still sent as Ve with zero.
        /// </summary>
        public void StopAll(int dcc)                        // 所有轴以指定的减速度停止
        {
            byte[] buf = null;
            if (dcc <= 0)
            {
                buf = new byte[2] { (byte)'V', (byte)'E' };
            }
            else
            {
                byte[] bs = null;
                dcc = (int)(dcc / 100.0 + 0.5);
                buf = new byte[6];
                buf[0] = (byte)'V';
                buf[1] = (byte)'e';
                bs = BitConverter.GetBytes(dcc);
                Array.Copy(bs, 0, buf, 2, 4);
            }
            SendCmd(buf);
        }
        /// <summary>
        /// Asks the controller for its homing flags and reports, per axis X, Y, Z and lens, whether
        /// that axis is homed or has no line scale according to par.
        /// </summary>
        public bool[] CheckRef()                            // 设备回零情况回读
        {
            // These presets become the result when no reply arrives within the wait. 8 leaves only
            // bit 3 set, so X, Y and Z read as not homed unless their scale is absent, and the
            // lens reads as homed.
            RefFlag = 8;
            RefLibFlag = 0;
            byte[] buf = new byte[] { (byte)'G', 0xC8, (byte)'X', (byte)'F' };
            SendCmd(buf);
            // Polls for about 50 ms in ten 5 ms steps and does not stop at the first match. A
            // matching reply puts byte 4 into RefFlag and byte 5 into RefLibFlag.
            for (int idx = 0; idx < 10; idx++)
            {
                System.Threading.Thread.Sleep(5);
                if ((DataBuf[0] == (byte)'G') && (DataBuf[1] == 0xC8) &&
                    (DataBuf[2] == (byte)'X') && (DataBuf[3] == (byte)'F'))
                {
                    RefFlag = DataBuf[4];
                    RefLibFlag = DataBuf[5];
                }
            }
            bool[] result = new bool[4] { true, true, true, true };
            int ref_flag = RefFlag;
            // Example: RefFlag 0x05 with all scales present gives true, false, true, false.
            result[0] = (((ref_flag & 0x01) == 0x01) || (!par.x_LineScaleExit));
            result[1] = (((ref_flag & 0x02) == 0x02) || (!par.y_LineScaleExit));
            result[2] = (((ref_flag & 0x04) == 0x04) || (!par.z_LineScaleExit));
            result[3] = (((ref_flag & 0x08) == 0x08) || (!par.i_LineScaleExit));
            return result;
        }
        /// <summary>
        /// Returns 1 when bit 0x02 is set, otherwise -1 when bit 0x20 is set, otherwise 0, so 1
        /// wins if both are set. Values come from the last STUS frame, and axis must be 0 to 3.
        /// </summary>
        public int CheckMotorLimit(int axis)                // 电机限位检查
        {
            int ret = 0;
            if ((Motor_Switch_Bit[axis] & 0x02) == 0x02)
            {
                ret = 1;
            }
            else if ((Motor_Switch_Bit[axis] & 0x20) == 0x20)
            {
                ret = -1;
            }
            return ret;
        }
        /// <summary>
        /// Same pattern as CheckMotorLimit on bits 0x01 and 0x10: 1 first, then -1, then 0.
        /// </summary>
        public int CheckMotorDecl(int axis)                 // 电机原点检查检查
        {
            int ret = 0;
            if ((Motor_Switch_Bit[axis] & 0x01) == 0x01)
            {
                ret = 1;
            }
            else if ((Motor_Switch_Bit[axis] & 0x10) == 0x10)
            {
                ret = -1;
            }
            return ret;
        }
        /// <summary>
        /// True when no existing motor reports busy. For X, Y and Z, the source depends on bit 0x80
        /// of Motor_Closed_Cycle_State. When it is set, bit 0x08 of that byte marks all three busy
        /// at once; when it is clear, bit 0x40 of each axis byte is used. The lens always uses bit
        /// 0x40 of its own byte.
        /// </summary>
        public bool CheckAllMotorDone()                     // 所有的电机都完成移动检查
        {
            bool x_done = true;
            bool y_done = true;
            bool z_done = true;
            bool i_done = true;
            // For example, a state of 0x88 makes X, Y and Z not done regardless of their axis
            // bytes, while 0x80 makes them done.
            if ((Motor_Closed_Cycle_State & 0x80) == 0x80)
            {
                if ((Motor_Closed_Cycle_State & 0x08) == 0x08)
                {
                    x_done = y_done = z_done = false;
                }
            }
            else
            {
                x_done = !((Motor_Switch_Bit[0] & 0x40) == 0x40);
                y_done = !((Motor_Switch_Bit[1] & 0x40) == 0x40);
                z_done = !((Motor_Switch_Bit[2] & 0x40) == 0x40);
            }
            i_done = !((Motor_Switch_Bit[3] & 0x40) == 0x40);
            // Axes whose motor is absent in par count as done, so a busy bit on them cannot turn
            // the result false.
            if (!par.x_MotorExist)
                x_done = true;
            if (!par.y_MotorExist)
                y_done = true;
            if (!par.z_MotorExist)
                z_done = true;
            if (!par.i_MotorExist)
                i_done = true;
            if (x_done && y_done && z_done && i_done)
                return true;
            return false;
        }
        /// <summary>
        /// Axes up to 2 follow the same rule as CheckAllMotorDone, and any larger axis number reads
        /// the lens byte. Unlike CheckAllMotorDone, it does not consult the motor-exist flags.
        /// </summary>
        public bool CheckMotorDone(int axis)                // 指定的电机是否完成移动检查
        {
            bool done = true;
            if (axis <= 2)
            {
                if ((Motor_Closed_Cycle_State & 0x80) == 0x80)
                {
                    if ((Motor_Closed_Cycle_State & 0x08) == 0x08)
                    {
                        done = false;
                    }
                }
                else
                {
                    if ((Motor_Switch_Bit[axis] & 0x40) == 0x40)
                        done = false;
                }
            }
            else
            {
                if ((Motor_Switch_Bit[3] & 0x40) == 0x40)
                    done = false;
            }

            return done;
        }
        public bool CheckMotorAlarm(int axis)               // 电机是否报警
        {
            return false;
        }
        /// <summary>
        /// Clamps light to 0 through 1023, sets bit 15 when on, and sends the low byte then the
        /// high byte. Light 500 switched on becomes 0x81F4, sent as F4 then 81. The selector byte
        /// after the two header bytes picks the light, and UpLightValue and IsUpLightOpen are not
        /// updated.
        /// </summary>
        public void SetLightUp(bool flag, int light)        // 设置 UP LIGHT 开关与亮度
        {
            if (light < 0)
                light = 0;
            else if (light > 1023)
                light = 1023;
            light |= flag ? 0x8000 : 0;
            byte[] buf = new byte[5];
            buf[0] = 0x4C;
            buf[1] = 0x57;
            buf[2] = (byte)';';
            buf[3] = (byte)(light >> 0);
            buf[4] = (byte)(light >> 8);
            SendCmd(buf);
        }
        /// <summary>
        /// Same encoding as SetLightUp, with a different selector byte.
        /// </summary>
        public void SetLightDown(bool flag, int light)      // 设置 DOWN LIGHT 开关与亮度
        {
            if (light < 0)
                light = 0;
            else if (light > 1023)
                light = 1023;
            light |= flag ? 0x8000 : 0;
            byte[] buf = new byte[5];
            buf[0] = 0x4C;
            buf[1] = 0x57;
            buf[2] = (byte)'B';
            buf[3] = (byte)(light >> 0);
            buf[4] = (byte)(light >> 8);
            SendCmd(buf);
        }
        /// <summary>
        /// Uses a different second header byte and no selector, so the value sits at offsets 2 and
        /// 3 and the fifth byte of the buffer is sent as zero. Clamping and the on bit work as in
        /// SetLightUp.
        /// </summary>
        public void SetLightCoaxial(bool flag, int light)   // 设置 同轴光 开关与亮度
        {
            if (light < 0)
                light = 0;
            if (light > 1023)
                light = 1023;
            light |= flag ? 0x8000 : 0;
            byte[] buf = new byte[5];
            buf[0] = 0x4C;
            buf[1] = 0x58;
            buf[2] = (byte)(light >> 0);
            buf[3] = (byte)(light >> 8);
            SendCmd(buf);
        }
        /// <summary>
        /// Carries only the on bit, 0x8000 or 0, in the same layout as SetLightUp, with its own
        /// selector byte.
        /// </summary>
        public void SetLightLaser(bool flag)                // 设置 激光光 开关与亮度
        {
            int light = flag ? 0x8000 : 0;
            byte[] buf = new byte[5];
            buf[0] = 0x4C;
            buf[1] = 0x57;
            buf[2] = (byte)',';
            buf[3] = (byte)(light >> 0);
            buf[4] = (byte)(light >> 8);
            SendCmd(buf);
        }
        /// <summary>
        /// Sends two commands. The first carries the up, down and laser values, each encoded as in
        /// SetLightUp; the second carries the coaxial value in the SetLightCoaxial layout.
        /// </summary>
        public void SetLightAll(bool up_flag, int up_light, bool down_flag, int down_light, bool coaxial_flag, int coaxial_light, bool laser)
        {
            if (up_light < 0)
                up_light = 0;
            else if (up_light > 1023)
                up_light = 1023;
            up_light |= up_flag ? 0x8000 : 0;
            if (down_light < 0)
                down_light = 0;
            else if (down_light > 1023)
                down_light = 1023;
            down_light |= down_flag ? 0x8000 : 0;
            if (coaxial_light < 0)
                coaxial_light = 0;
            if (coaxial_light > 1023)
                coaxial_light = 1023;
            coaxial_light |= coaxial_flag ? 0x8000 : 0;
            // The laser has no brightness, only the on bit.
            int laser_light = laser ? 0x8000 : 0;
            byte[] buf = new byte[9];
            buf[0] = 0x4C;
            buf[1] = 0x57;
            buf[2] = (byte)'C';
            buf[3] = (byte)(up_light >> 0);
            buf[4] = (byte)(up_light >> 8);
            buf[5] = (byte)(down_light >> 0);
            buf[6] = (byte)(down_light >> 8);
            buf[7] = (byte)(laser_light >> 0);
            buf[8] = (byte)(laser_light >> 8);
            SendCmd(buf);

            // The call blocks for 50 ms between the two commands.
            System.Threading.Thread.Sleep(50);

            buf = new byte[5];
            buf[0] = 0x4C;
            buf[1] = 0x58;
            buf[2] = (byte)(coaxial_light >> 0);
            buf[3] = (byte)(coaxial_light >> 8);      
            SendCmd(buf);
        }
        /// <summary>
        /// Replays the saved light fields. The FindDone handler calls it after Init has turned
        /// every light off.
        /// </summary>
        public void SetLightAll()
        {
            SetLightAll(IsUpLightOpen, UpLightValue, IsDownLightOpen, DownLightValue, IsCoxLightOpen, CoxLightValue, IsLaserLightOpen);
        }
        #endregion

        #region 内部变量及函数

        //UDP网络相关
        internal SocketBusPar SocketPar = null;             // 模块初始化配置参数
        /// <summary>
        /// Assigned in Open, so Close and any command need Open to have run first.
        /// </summary>
        private UdpSocketBus g_UdpSocketBus;
        
        /// <summary>
        /// Reads or writes the seven light fields in the Light section of Machine\Setting.ini under
        /// the application start folder. Open calls it with true and Close with false.
        /// </summary>
        internal void AccessParametersSetting(bool IsRead)  // 参数存取函数
        {
            string filename = System.Windows.Forms.Application.StartupPath + @"\Machine\Setting.ini";

            IniFile file = new IniFile(filename);
            if (IsRead)
            {
                // Missing keys give off and brightness 0. The out parameters write straight into
                // the public fields.
                file.ReadBool("Light", "IsUpLightOpen", false, out IsUpLightOpen);
                file.ReadBool("Light", "IsDownLightOpen", false, out IsDownLightOpen);
                file.ReadBool("Light", "IsCoxLightOpen", false, out IsCoxLightOpen);
                file.ReadBool("Light", "IsLaserLightOpen", false, out IsLaserLightOpen);

                file.ReadInt("Light", "UpLightValue", 0, out UpLightValue);
                file.ReadInt("Light", "DownLightValue", 0, out DownLightValue);
                file.ReadInt("Light", "CoxLightValue", 0, out CoxLightValue);

                // Clamps to the same 0 to 1023 range that the light commands apply.
                if (UpLightValue < 0) UpLightValue = 0;
                if (DownLightValue < 0) DownLightValue = 0;
                if (CoxLightValue < 0) CoxLightValue = 0;
                if (UpLightValue > 1023) UpLightValue = 1023;
                if (DownLightValue > 1023) DownLightValue = 1023;
                if (CoxLightValue > 1023) CoxLightValue = 1023;
            }
            else
            {
                file.WriteBool("Light", "IsUpLightOpen", IsUpLightOpen);
                file.WriteBool("Light", "IsDownLightOpen", IsDownLightOpen);
                file.WriteBool("Light", "IsCoxLightOpen", IsCoxLightOpen);
                file.WriteBool("Light", "IsLaserLightOpen", IsLaserLightOpen);

                file.WriteInt("Light", "UpLightValue", UpLightValue);
                file.WriteInt("Light", "DownLightValue", DownLightValue);
                file.WriteInt("Light", "CoxLightValue", CoxLightValue);
            }
        }
        /// <summary>
        /// Loads par from an INI file or saves it to one, and in both directions resets the derived
        /// reference directions and m_linescale_resolution. Section names carry a trailing space,
        /// except for the IsServo and IsSpeedMode keys. The read and write branches use identical
        /// strings, so any rename must change both.
        /// </summary>
        internal void AccessParameters(bool IsRead, string IniFilename, ControlerPar par)
        {
            IniFile file = new IniFile(IniFilename);
            int intvar = 0;
            double doublevar = 0;
            // Resolution table indexed by xyz_linescale_resolution_index. The same six values
            // appear in the controller overload.
            double[] resolutionvalue = new double[6] { 0.00001, 0.00005, 0.0001, 0.0005, 0.001, 0.005 };
            if (IsRead)
            {
                // Each flag is stored as 1 or 0, and any value other than 1 reads as false.
                file.ReadInt("LineScale ", "x_LineScaleExit", 1, out intvar);
                par.x_LineScaleExit = (intvar == 1);
                file.ReadInt("LineScale ", "y_LineScaleExit", 1, out intvar);
                par.y_LineScaleExit = (intvar == 1);
                file.ReadInt("LineScale ", "z_LineScaleExit", 1, out intvar);
                par.z_LineScaleExit = (intvar == 1);
                file.ReadInt("LineScale ", "i_LineScaleExit", 1, out intvar);
                par.i_LineScaleExit = (intvar == 1);

                file.ReadInt("LineScale ", "x_is_abs", 1, out intvar);
                par.x_abs_flag = (intvar == 1);
                file.ReadInt("LineScale ", "y_is_abs", 1, out intvar);
                par.y_abs_flag = (intvar == 1);
                file.ReadInt("LineScale ", "z_is_abs", 1, out intvar);
                par.z_abs_flag = (intvar == 1);
                file.ReadInt("LineScale ", "i_is_abs", 0, out intvar);
                par.i_abs_flag = (intvar == 1);

                file.ReadInt("LineScale ", "x_read_dir_reverse", 0, out intvar);
                par.x_read_dir = (intvar == 1);
                file.ReadInt("LineScale ", "y_read_dir_reverse", 0, out intvar);
                par.y_read_dir = (intvar == 1);
                file.ReadInt("LineScale ", "z_read_dir_reverse", 0, out intvar);
                par.z_read_dir = (intvar == 1);
                file.ReadInt("LineScale ", "i_read_dir_reverse", 0, out intvar);
                par.i_read_dir = (intvar == 1);
                // The default index of 2 selects 0.0001.
                file.ReadInt("LineScale ", "xyz_resolution_index", 2, out intvar);
                par.xyz_linescale_resolution_index = intvar;

                // Reference directions are not stored in the file but derived: 1 for an absolute
                // scale, otherwise 2 for X and Y and 3 for Z. The lens is always 1.
                par.x_ref_dir = (par.x_abs_flag ? 1 : 2);
                par.y_ref_dir = (par.y_abs_flag ? 1 : 2);
                par.z_ref_dir = (par.z_abs_flag ? 1 : 3);
                par.i_ref_dir = 1;

                // Clamps the index to 0 through 5 before the table lookup, so a file value of 9
                // uses 0.005 and -1 uses 0.00001.
                if (par.xyz_linescale_resolution_index <= 0)
                    par.xyz_linescale_resolution_index = 0;
                if (par.xyz_linescale_resolution_index >= 5)
                    par.xyz_linescale_resolution_index = 5;
                m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                file.ReadInt("MotorExist ", "x_motor_exist", 1, out intvar);
                par.x_MotorExist = (intvar == 1);
                file.ReadInt("MotorExist ", "y_motor_exist", 1, out intvar);
                par.y_MotorExist = (intvar == 1);
                file.ReadInt("MotorExist ", "z_motor_exist", 1, out intvar);
                par.z_MotorExist = (intvar == 1);
                file.ReadInt("MotorExist ", "i_motor_exist", 1, out intvar);
                par.i_MotorExist = (intvar == 1);

                file.ReadInt("MotorEnable ", "x_motor_enable", 1, out intvar);
                par.x_MotorEnabled = (intvar == 1);
                file.ReadInt("MotorEnable ", "y_motor_enable", 1, out intvar);
                par.y_MotorEnabled = (intvar == 1);
                file.ReadInt("MotorEnable ", "z_motor_enable", 1, out intvar);
                par.z_MotorEnabled = (intvar == 1);
                file.ReadInt("MotorEnable ", "i_motor_enable", 1, out intvar);
                par.i_MotorEnabled = (intvar == 1);

                file.ReadInt("MotorDeclStitch ", "x_motor_decl_sw_enabled", 1, out intvar);
                par.x_MotorDeclSwiitch = (intvar == 1);
                file.ReadInt("MotorDeclStitch ", "y_motor_decl_sw_enabled", 1, out intvar);
                par.y_MotorDeclSwiitch = (intvar == 1);
                file.ReadInt("MotorDeclStitch ", "z_motor_decl_sw_enabled", 1, out intvar);
                par.z_MotorDeclSwiitch = (intvar == 1);
                file.ReadInt("MotorDeclStitch ", "i_motor_decl_sw_enabled", 1, out intvar);
                par.i_MotorDeclSwiitch = (intvar == 1);

                file.ReadInt("MotorControlMode", "IsServo", 1, out intvar);
                par.IsSevro = (intvar == 1);
                file.ReadInt("MotorControlMode", "IsSpeedMode", 0, out intvar);
                par.IsSpeedMode = (intvar == 1);

                file.ReadDouble("MotorControlMode ", "x_screw_pitch", 10.0, out doublevar);
                par.x_screw_pitch = doublevar;
                file.ReadDouble("MotorControlMode ", "y_screw_pitch", 10.0, out doublevar);
                par.y_screw_pitch = doublevar;
                file.ReadDouble("MotorControlMode ", "z_screw_pitch", 10.0, out doublevar);
                par.z_screw_pitch = doublevar;
                file.ReadDouble("MotorControlMode ", "i_screw_pitch", 1.0, out doublevar);
                par.i_screw_pitch = doublevar;

                file.ReadDouble("MotorControlMode ", "x_motor_pulse", 10000.0, out doublevar);
                par.x_motor_pulse = doublevar;
                file.ReadDouble("MotorControlMode ", "y_motor_pulse", 10000.0, out doublevar);
                par.y_motor_pulse = doublevar;
                file.ReadDouble("MotorControlMode ", "z_motor_pulse", 18330.0, out doublevar);
                par.z_motor_pulse = doublevar;

                file.ReadDouble("MotorControlMode ", "i_motor_pulse", 8.56, out doublevar);
                par.i_motor_pulse = doublevar;

                file.ReadInt("MachineGoSpeed ", "go_xy_speed", 500000, out intvar);
                par.xy_go_speed = intvar;
                file.ReadInt("MachineGoSpeed ", "go_acc", 800000, out intvar);
                par.xyz_go_acc = intvar;
                file.ReadInt("MachineGoSpeed ", "go_dcc", 500000, out intvar);
                par.xyz_go_dcc = intvar;

                file.ReadInt("CameraLensGoSpeed ", "go_speed", 10000, out intvar);
                par.i_go_speed = intvar;
                file.ReadInt("CameraLensGoSpeed ", "go_acc", 50000, out intvar);
                par.i_go_acc = intvar;
                file.ReadInt("CameraLensGoSpeed ", "go_dcc", 50000, out intvar);
                par.i_go_dcc = intvar;

                file.ReadInt("GoAccuracy ", "x_error", 0, out intvar);
                par.x_go_error = intvar;
                file.ReadInt("GoAccuracy ", "y_error", 0, out intvar);
                par.y_go_error = intvar;
                file.ReadInt("GoAccuracy ", "z_error", 0, out intvar);
                par.z_go_error = intvar;
                // t_error is a real number that lands in go_stop_time, with a default of 0.1.
                file.ReadDouble("GoAccuracy ", "t_error", 0.1, out doublevar);
                par.go_stop_time = doublevar;
            }
            else
            {
                //设置文件恢复默认
                try
                {
                    // Clears read-only and hidden so the delete can succeed, then deletes the file
                    // so that only the keys written below remain. Any failure here is ignored and
                    // writing goes ahead.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(IniFilename);
                    System.IO.File.SetAttributes(IniFilename, fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden);
                    System.IO.File.Delete(IniFilename);
                }
                catch
                {

                }

                file.WriteInt("LineScale ", "x_LineScaleExit", par.x_LineScaleExit ? 1 : 0);
                file.WriteInt("LineScale ", "y_LineScaleExit", par.y_LineScaleExit ? 1 : 0);
                file.WriteInt("LineScale ", "z_LineScaleExit", par.z_LineScaleExit ? 1 : 0);
                file.WriteInt("LineScale ", "i_LineScaleExit", par.i_LineScaleExit ? 1 : 0);

                file.WriteInt("LineScale ", "x_is_abs", par.x_abs_flag ? 1 : 0);
                file.WriteInt("LineScale ", "y_is_abs", par.y_abs_flag ? 1 : 0);
                file.WriteInt("LineScale ", "z_is_abs", par.z_abs_flag ? 1 : 0);
                file.WriteInt("LineScale ", "i_is_abs", par.i_abs_flag ? 1 : 0);

                file.WriteInt("LineScale ", "x_read_dir_reverse", par.x_read_dir ? 1 : 0);
                file.WriteInt("LineScale ", "y_read_dir_reverse", par.y_read_dir ? 1 : 0);
                file.WriteInt("LineScale ", "z_read_dir_reverse", par.z_read_dir ? 1 : 0);
                file.WriteInt("LineScale ", "i_read_dir_reverse", par.i_read_dir ? 1 : 0);
                
                file.WriteInt("LineScale ", "xyz_resolution_index", par.xyz_linescale_resolution_index);

                // Derived values are recomputed the same way as on read.
                par.x_ref_dir = (par.x_abs_flag ? 1 : 2);
                par.y_ref_dir = (par.y_abs_flag ? 1 : 2);
                par.z_ref_dir = (par.z_abs_flag ? 1 : 3);

                par.i_ref_dir = 1;

                if (par.xyz_linescale_resolution_index <= 0)
                    par.xyz_linescale_resolution_index = 0;
                if (par.xyz_linescale_resolution_index >= 5)
                    par.xyz_linescale_resolution_index = 5;
                m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                file.WriteInt("MotorExist ", "x_motor_exist", par.x_MotorExist ? 1 : 0);
                file.WriteInt("MotorExist ", "y_motor_exist", par.y_MotorExist ? 1 : 0);
                file.WriteInt("MotorExist ", "z_motor_exist", par.z_MotorExist ? 1 : 0);
                file.WriteInt("MotorExist ", "i_motor_exist", par.i_MotorExist ? 1 : 0);

                file.WriteInt("MotorEnable ", "x_motor_enable", par.x_MotorEnabled ? 1 : 0);
                file.WriteInt("MotorEnable ", "y_motor_enable", par.y_MotorEnabled ? 1 : 0);
                file.WriteInt("MotorEnable ", "z_motor_enable", par.z_MotorEnabled ? 1 : 0);
                file.WriteInt("MotorEnable ", "i_motor_enable", par.i_MotorEnabled ? 1 : 0);

                file.WriteInt("MotorDeclStitch ", "x_motor_decl_sw_enabled", par.x_MotorDeclSwiitch ? 1 : 0);
                file.WriteInt("MotorDeclStitch ", "y_motor_decl_sw_enabled", par.y_MotorDeclSwiitch ? 1 : 0);
                file.WriteInt("MotorDeclStitch ", "z_motor_decl_sw_enabled", par.z_MotorDeclSwiitch ? 1 : 0);
                file.WriteInt("MotorDeclStitch ", "i_motor_decl_sw_enabled", par.i_MotorDeclSwiitch ? 1 : 0);

                file.WriteInt("MotorControlMode", "IsServo", par.IsSevro ? 1 : 0);
                file.WriteInt("MotorControlMode", "IsSpeedMode", par.IsSpeedMode ? 1 : 0);

                file.WriteDouble("MotorControlMode ", "x_screw_pitch", par.x_screw_pitch);
                file.WriteDouble("MotorControlMode ", "y_screw_pitch", par.y_screw_pitch);
                file.WriteDouble("MotorControlMode ", "z_screw_pitch", par.z_screw_pitch);
                file.WriteDouble("MotorControlMode ", "i_screw_pitch", par.i_screw_pitch);

                file.WriteDouble("MotorControlMode ", "x_motor_pulse", par.x_motor_pulse);
                file.WriteDouble("MotorControlMode ", "y_motor_pulse", par.y_motor_pulse);
                file.WriteDouble("MotorControlMode ", "z_motor_pulse", par.z_motor_pulse);
                file.WriteDouble("MotorControlMode ", "i_motor_pulse", par.i_motor_pulse);

                file.WriteInt("MachineGoSpeed ", "go_xy_speed", par.xy_go_speed);
                file.WriteInt("MachineGoSpeed ", "go_acc", par.xyz_go_acc);
                file.WriteInt("MachineGoSpeed ", "go_dcc", par.xyz_go_dcc);

                file.WriteInt("CameraLensGoSpeed ", "go_speed", par.i_go_speed);
                file.WriteInt("CameraLensGoSpeed ", "go_acc", par.i_go_acc);
                file.WriteInt("CameraLensGoSpeed ", "go_dcc", par.i_go_dcc);

                file.WriteInt("GoAccuracy ", "x_error", par.x_go_error);
                file.WriteInt("GoAccuracy ", "y_error", par.y_go_error);
                file.WriteInt("GoAccuracy ", "z_error", par.z_go_error);
                file.WriteDouble("GoAccuracy ", "t_error", par.go_stop_time);
            }
        }
        /// <summary>
        /// Exchanges par with the controller over the link, and does nothing unless IsReady. Both
        /// directions share one byte map. A four-letter tag sits at 0, resolution indexes at 9 and
        /// 10, and axis bit masks at 11 to 13 and 18 to 20, with bit 0 for X through bit 3 for the
        /// lens. Reference directions sit at 14 to 17, floats start at 23 and 32-bit ints at 55.
        /// </summary>
        internal void AccessParameters(bool IsRead, ControlerPar par)
        {
            if (!IsReady)
                return;

            double[] resolutionvalue = new double[6] { 0.00001, 0.00005, 0.0001, 0.0005, 0.001, 0.005 };
             
            int intvar = 0;
            float floatvar = 0;
            {
                bool isACK = true;
                Byte[] buf = null;
                if (IsRead)
                {
                    Byte[] data = DataBuf;
                    // Makes up to three requests, each waiting up to 200 times 50 ms, about 10 s,
                    // for DataBuf to start with 'para'. With no reply, the call blocks about 30 s
                    // and leaves the parameter fields of par unchanged.
                    for (int i = 0; i < 3; ++i)
                    {
                        buf = new Byte[4];
                        buf[0] = (byte)'p';
                        buf[1] = (byte)'a';
                        buf[2] = (byte)'r';
                        buf[3] = (byte)'a';
                        SendCmd(buf);
                        isACK = false;
                        for (int idx = 0; idx < 200; idx++)
                        {
                            System.Threading.Thread.Sleep(50);
                            if ((data[0] == (byte)'p') && (data[1] == (byte)'a') &&
                             (data[2] == (byte)'r') && (data[3] == (byte)'a'))
                            {
                                isACK = true;
                                break;
                            }
                        }
                        if (isACK)
                            break;
                    }

                    intvar = 0;
                    if (isACK)
                    {

                        // data[9] is byte 13 of the DATA frame, since OnRecv drops the four tag
                        // bytes.
                        par.xyz_linescale_resolution_index = data[9];
                        par.i_encoder_resolution_index = data[10];
                        // Only the upper end needs clamping because a byte cannot be negative, so
                        // 7 becomes 5.
                        if (par.xyz_linescale_resolution_index >= resolutionvalue.Length)
                            par.xyz_linescale_resolution_index = resolutionvalue.Length - 1;
                        m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                        intvar = data[11];
                        par.x_LineScaleExit = ((intvar & 0x01) == 0x01);
                        par.y_LineScaleExit = ((intvar & 0x02) == 0x02);
                        par.z_LineScaleExit = ((intvar & 0x04) == 0x04);
                        par.i_LineScaleExit = ((intvar & 0x08) == 0x08);

                        intvar = data[12];
                        par.x_abs_flag = ((intvar & 0x01) == 0x01);
                        par.y_abs_flag = ((intvar & 0x02) == 0x02);
                        par.z_abs_flag = ((intvar & 0x04) == 0x04);
                        par.i_abs_flag = ((intvar & 0x08) == 0x08);

                        intvar = data[13];
                        par.x_read_dir = ((intvar & 0x01) == 0x01);
                        par.y_read_dir = ((intvar & 0x02) == 0x02);
                        par.z_read_dir = ((intvar & 0x04) == 0x04);
                        par.i_read_dir = ((intvar & 0x08) == 0x08);

                        // Reference directions are taken raw here, not derived from the absolute
                        // flags as in the INI overload.
                        par.x_ref_dir = data[14];
                        par.y_ref_dir = data[15];
                        par.z_ref_dir = data[16];
                        par.i_ref_dir = data[17];

                        intvar = data[18];
                        par.x_MotorExist = ((intvar & 0x01) == 0x01);
                        par.y_MotorExist = ((intvar & 0x02) == 0x02);
                        par.z_MotorExist = ((intvar & 0x04) == 0x04);
                        par.i_MotorExist = ((intvar & 0x08) == 0x08);

                        intvar = data[19];
                        par.x_MotorEnabled = ((intvar & 0x01) == 0x01);
                        par.y_MotorEnabled = ((intvar & 0x02) == 0x02);
                        par.z_MotorEnabled = ((intvar & 0x04) == 0x04);
                        par.i_MotorEnabled = ((intvar & 0x08) == 0x08);

                        intvar = data[20];
                        par.x_MotorDeclSwiitch = ((intvar & 0x01) == 0x01);
                        par.y_MotorDeclSwiitch = ((intvar & 0x02) == 0x02);
                        par.z_MotorDeclSwiitch = ((intvar & 0x04) == 0x04);
                        par.i_MotorDeclSwiitch = ((intvar & 0x08) == 0x08);

                        par.IsSevro = (data[21] == 0x01);
                        par.IsSpeedMode = (data[22] == 0x01);

                        // Pitches and pulse counts are 4-byte floats in host byte order, widened
                        // to double.
                        floatvar = BitConverter.ToSingle(data, 23);
                        par.x_screw_pitch = floatvar;
                        floatvar = BitConverter.ToSingle(data, 27);
                        par.y_screw_pitch = floatvar;
                        floatvar = BitConverter.ToSingle(data, 31);
                        par.z_screw_pitch = floatvar;
                        floatvar = BitConverter.ToSingle(data, 35);
                        par.i_screw_pitch = floatvar;

                        floatvar = BitConverter.ToSingle(data, 39);
                        par.x_motor_pulse = floatvar;
                        floatvar = BitConverter.ToSingle(data, 43);
                        par.y_motor_pulse = floatvar;
                        floatvar = BitConverter.ToSingle(data, 47);
                        par.z_motor_pulse = floatvar;
                        floatvar = BitConverter.ToSingle(data, 51);
                        par.i_motor_pulse = floatvar;
                        
                        // Acceleration and deceleration arrive in units of 100 and are scaled up,
                        // so 8000 becomes 800000. Bytes 59 to 62, 71 to 74, 87 to 90 and 94 are
                        // not read.
                        par.xy_go_speed = BitConverter.ToInt32(data, 55);
                        par.xyz_go_acc = BitConverter.ToInt32(data, 63) * 100;
                        par.xyz_go_dcc = BitConverter.ToInt32(data, 67) * 100;
                        par.i_go_speed = BitConverter.ToInt32(data, 75);
                        par.i_go_acc = BitConverter.ToInt32(data, 79) * 100;
                        par.i_go_dcc = BitConverter.ToInt32(data, 83) * 100;

                        par.x_go_error = data[91];
                        par.y_go_error = data[92];
                        par.z_go_error = data[93];
                        // Stop time arrives in hundredths, so 10 becomes 0.1.
                        par.go_stop_time = BitConverter.ToInt32(data, 95) / 100.0;
                    }

                    //读取镜头参数
                    buf = new byte[3];
                    // The lens query runs even when the parameter request got no reply.
                    buf[0] = (byte)'G';
                    buf[1] = (byte)'e';
                    buf[2] = (byte)'s';
                    SendCmd(buf);
                    data = DataBuf;
                    // Waits about 50 ms. Without a matching reply, LensRange keeps its previous
                    // value and the list below is built from that.
                    for (int idx = 0; idx < 10; idx++)
                    {
                        System.Threading.Thread.Sleep(5);
                        if ((data[0] == (byte)'G') && (data[1] == (byte)'e') && (data[2] == (byte)'s'))
                        {
                            par.LensRange = BitConverter.ToInt32(DataBuf, 8);
                            break;
                        }
                    }

                    // Splits LensRange into 11 steps rounded down to a multiple of 10 and fills
                    // all 12 slots starting from 0. A range of 50000 gives 50000 / 11 = 4545.45,
                    // then 454 after dividing by 10 and truncating, so steps of 4540 and a last
                    // slot of 49940.
                    int pos_n = 11;
                    double len = par.LensRange;

                    int delta = (int)(len / pos_n / 10) * 10;
                    int pos = 0;
                    for (int i = 0; i <= pos_n; ++i, pos += delta)
                    {
                        camera_pos_list[i] = pos;
                    }
                }
                else
                {
                    // Builds a 150-byte PARA packet at the same offsets the read branch decodes,
                    // leaving the unread gaps zero. No reply is awaited.
                    Byte[] data = new Byte[150];
                    data[0] = (byte)'P';
                    data[1] = (byte)'A';
                    data[2] = (byte)'R';
                    data[3] = (byte)'A';
                    // Byte casts keep only the low 8 bits, so these values must stay within 0 to
                    // 255.
                    data[9] = (byte)par.xyz_linescale_resolution_index;
                    data[10] = (byte)par.i_encoder_resolution_index;
                    // Unlike the read paths, this lookup is not clamped, so an index outside 0 to
                    // 5 throws before anything is sent.
                    m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                    intvar = 0;
                    intvar |= par.x_LineScaleExit ? 0x01 : 0;
                    intvar |= par.y_LineScaleExit ? 0x02 : 0;
                    intvar |= par.z_LineScaleExit ? 0x04 : 0;
                    intvar |= par.i_LineScaleExit ? 0x08 : 0;
                    data[11] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_abs_flag ? 0x01 : 0;
                    intvar |= par.y_abs_flag ? 0x02 : 0;
                    intvar |= par.z_abs_flag ? 0x04 : 0;
                    intvar |= par.i_abs_flag ? 0x08 : 0;
                    data[12] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_read_dir ? 0x01 : 0;
                    intvar |= par.y_read_dir ? 0x02 : 0;
                    intvar |= par.z_read_dir ? 0x04 : 0;
                    intvar |= par.i_read_dir ? 0x08 : 0;
                    data[13] = (byte)intvar;

                    data[14] = (byte)par.x_ref_dir;
                    data[15] = (byte)par.y_ref_dir;
                    data[16] = (byte)par.z_ref_dir;
                    data[17] = (byte)par.i_ref_dir;

                    intvar = 0;
                    intvar |= par.x_MotorExist ? 0x01 : 0;
                    intvar |= par.y_MotorExist ? 0x02 : 0;
                    intvar |= par.z_MotorExist ? 0x04 : 0;
                    intvar |= par.i_MotorExist ? 0x08 : 0;
                    data[18] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_MotorEnabled ? 0x01 : 0;
                    intvar |= par.y_MotorEnabled ? 0x02 : 0;
                    intvar |= par.z_MotorEnabled ? 0x04 : 0;
                    intvar |= par.i_MotorEnabled ? 0x08 : 0;
                    data[19] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_MotorDeclSwiitch ? 0x01 : 0;
                    intvar |= par.y_MotorDeclSwiitch ? 0x02 : 0;
                    intvar |= par.z_MotorDeclSwiitch ? 0x04 : 0;
                    intvar |= par.i_MotorDeclSwiitch ? 0x08 : 0;
                    data[20] = (byte)intvar;

                    data[21] = (byte)(par.IsSevro ? 1 : 0);
                    data[22] = (byte)(par.IsSpeedMode ? 1 : 0);

                    floatvar = (float)(par.x_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[23] = buf[0];
                    data[24] = buf[1];
                    data[25] = buf[2];
                    data[26] = buf[3];

                    floatvar = (float)(par.y_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[27] = buf[0];
                    data[28] = buf[1];
                    data[29] = buf[2];
                    data[30] = buf[3];

                    floatvar = (float)(par.z_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[31] = buf[0];
                    data[32] = buf[1];
                    data[33] = buf[2];
                    data[34] = buf[3];

                    floatvar = (float)(par.i_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[35] = buf[0];
                    data[36] = buf[1];
                    data[37] = buf[2];
                    data[38] = buf[3];

                    floatvar = (float)(par.x_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[39] = buf[0];
                    data[40] = buf[1];
                    data[41] = buf[2];
                    data[42] = buf[3];

                    floatvar = (float)(par.y_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[43] = buf[0];
                    data[44] = buf[1];
                    data[45] = buf[2];
                    data[46] = buf[3];

                    floatvar = (float)(par.z_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[47] = buf[0];
                    data[48] = buf[1];
                    data[49] = buf[2];
                    data[50] = buf[3];

                    floatvar = (float)(par.i_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[51] = buf[0];
                    data[52] = buf[1];
                    data[53] = buf[2];
                    data[54] = buf[3];

                    intvar = (par.xy_go_speed);
                    buf = BitConverter.GetBytes(intvar);
                    data[55] = buf[0];
                    data[56] = buf[1];
                    data[57] = buf[2];
                    data[58] = buf[3];

                    // Divided by 100 and rounded to match the read branch's scaling, so 800000
                    // becomes 8000.
                    intvar = (int)(par.xyz_go_acc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[63] = buf[0];
                    data[64] = buf[1];
                    data[65] = buf[2];
                    data[66] = buf[3];
                    intvar = (int)(par.xyz_go_dcc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[67] = buf[0];
                    data[68] = buf[1];
                    data[69] = buf[2];
                    data[70] = buf[3];

                    intvar = (par.i_go_speed);
                    buf = BitConverter.GetBytes(intvar);
                    data[75] = buf[0];
                    data[76] = buf[1];
                    data[77] = buf[2];
                    data[78] = buf[3];

                    intvar = (int)(par.i_go_acc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[79] = buf[0];
                    data[80] = buf[1];
                    data[81] = buf[2];
                    data[82] = buf[3];
                    intvar = (int)(par.i_go_dcc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[83] = buf[0];
                    data[84] = buf[1];
                    data[85] = buf[2];
                    data[86] = buf[3];
                    // Errors above 255 wrap; for example, 300 is sent as 44.
                    data[91] = (byte)par.x_go_error;
                    data[92] = (byte)par.y_go_error;
                    data[93] = (byte)par.z_go_error;

                    // Converted to hundredths with rounding: 0.1 gives 10.5, truncated to 10.
                    intvar = (int)(par.go_stop_time * 100 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[95] = buf[0];
                    data[96] = buf[1];
                    data[97] = buf[2];
                    data[98] = buf[3];

                    // SendCmd also clears DataBuf, so a later read waits for a fresh reply.
                    SendCmd(data);
                }
            }
        }
        #endregion
    }
}
