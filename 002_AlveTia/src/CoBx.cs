/*
 * Reads six-byte frames from a serial control box, checks them, and turns each one into a key
 * code, a probe flag and a speed scaled to 0–255 that other code reads from the shared singleton.
 * Open loads the port number and the raw speed limits from Machine\ComBox.INI, opens the port, and
 * raises OnInitEvent on a new thread. Close writes the limits back and closes the port. Frames are
 * handled in the DataReceived handler, which SerialPort raises on a worker thread, so the public
 * fields are written there and read from other threads. While Repairing is set, each frame widens
 * the raw limits.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using BribeTix;

namespace AlveTia
{
    public class CoBx
    {
        //事件定义
        public event Action OnKeyEvent;
        public event Action OnInitEvent;
        /// <summary>
        /// Set to true after the first frame that passes the checks, not when the port opens.
        /// </summary>
        public bool IsReady = false;
        /// <summary>
        /// buf takes each raw read. DataBuf keeps a copy of the last six bytes read, even when that
        /// frame later fails the checks.
        /// </summary>
        internal byte[] buf = new byte[6];
        internal byte[] DataBuf = new byte[6];
        public int speed = 0;
        /// <summary>
        /// Holds 1 to 6 for the recognised key bytes and 0 for any other value.
        /// </summary>
        public int key_code = 0;
        public bool probe_flag = false;
        public bool Repairing = false;

        //串口
        SerialPort serialPort;
        private int port;
        //单件
        private static CoBx _Instance;
        public static CoBx Instance
        {
            get { if (_Instance == null) _Instance = new CoBx(); return _Instance; }
        }
        /// <summary>
        /// Private, so Instance is the only way to get the object.
        /// </summary>
        private CoBx()
        {
        }
        public void Open()
        {
            //先创建机器文件夹
            try
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Machine");
            }
            catch { }
            //读取控制盒配置文件
            string INIFile = Application.StartupPath + "\\Machine\\ComBox.INI";
            IniFile iniFile = new IniFile(INIFile);
            // If the keys are missing, the port falls back to COM1 and the raw speed range to
            // 20–200.
            iniFile.ReadInt("ComBox", "COM", 1, out port);
            iniFile.ReadInt("ComBox", "MaxSpeed", 200, out MaxSpeed);
            iniFile.ReadInt("ComBox", "MinSpeed", 20, out MinSpeed);
            // Maps the raw range onto 0–255. With limits of 20 and 200 the factor is 255/180,
            // about 1.417.
            ScaleSpeed = (double)255 / (MaxSpeed - MinSpeed);
            //打开串口
            serialPort = new SerialPort();
            // DataReceived is raised once at least six bytes are buffered, which is the length of
            // one frame.
            serialPort.ReceivedBytesThreshold = 6;
            serialPort.DataReceived += serialPort_DataReceived;
            // Errors from naming or opening the port are swallowed, so an absent port raises no
            // exception and IsReady stays false.
            try
            {
                serialPort.PortName = "COM" + port;
                serialPort.Close();
            }
            catch
            {
            }
            try
            {
                serialPort.Open();
            }
            catch
            {
            }
            //启动初始化线程
            ThreadStart task = new ThreadStart(() =>
            {
                if (OnInitEvent != null)
                    OnInitEvent();
            });
            Thread task_Init = new Thread(task);
            task_Init.Start();
        }

        public void Close()
        {
            //保存控制盒配置文件
            string INIFile = Application.StartupPath + "\\Machine\\ComBox.INI";
            IniFile iniFile = new IniFile(INIFile);
            // The limits written back include any widening done while Repairing was set.
            iniFile.WriteInt("ComBox", "COM", port);
            iniFile.WriteInt("ComBox", "MaxSpeed", MaxSpeed);
            iniFile.WriteInt("ComBox", "MinSpeed", MinSpeed);

            //关闭串口
            ThreadStart task = new ThreadStart(() =>
            {
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
            });
            // The port is closed on a separate thread and the caller waits only 100 ms, so Close
            // can return before the port has actually closed.
            Thread task_CloseCom = new Thread(task);
            task_CloseCom.Start();

            Thread.Sleep(100);
        }

        #region
        public Form GUI//gui窗体
        {
            get
            {
                return frmMain.Instance;
            }
        }

        public int MaxSpeed, MinSpeed;
        private double ScaleSpeed;
        private int m_speed;
        #endregion

        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Array.Clear(buf, 0, 6);
                serialPort.Read(buf, 0, 6);
            }
            catch
            {
                return;
            }
            // The copy is made before validation, so the display shows every frame exactly as it
            // arrived.
            Array.Copy(buf, DataBuf, 6);

            // A frame is 0xFE, raw speed, key byte, probe byte, the XOR of bytes 1–3, then 0xFF.
            // For example, FE 6E 01 00 6F FF passes, because 0x6E^0x01^0x00 is 0x6F.
            byte chk = (byte)(buf[1] ^ buf[2] ^ buf[3]);
            if (!((buf[0] == 0xfe) && (buf[5] == 0xff) && (buf[4] == chk)))
            {
                return;
            }
            m_speed = buf[1];
            probe_flag = buf[3] == 0x1;//探头标志

            // Only these exact byte values match, so a key byte with several bits set, other than
            // 0x12, gives 0.
            switch (buf[2])
            {
                case 0x01://探头下降
                    key_code = 1;
                    break;
                case 0x02://探头上升
                    key_code = 2;
                    break;
                case 0x04://移动向前
                    key_code = 3;
                    break;
                case 0x08://移动向后
                    key_code = 4;
                    break;
                case 0x10://聚焦环
                    key_code = 5;
                    break;
                case 0x12://停止
                    key_code = 6;
                    break;
                default:
                    key_code = 0;
                    break;
            }

            // While Repairing is set, the raw limits only grow outward to take in each received
            // raw speed, and the scale is recomputed.
            if (Repairing)
            {
                if (m_speed > MaxSpeed)
                    MaxSpeed = m_speed;
                if (m_speed < MinSpeed)
                    MinSpeed = m_speed;
                ScaleSpeed = (double)255 / (MaxSpeed - MinSpeed);
            }
            // With limits of 20 and 200, a raw value of 110 gives 90×1.4167+0.5, which is 128. Raw
            // values outside the limits are clamped to 0 or 255.
            speed = (int)((m_speed - MinSpeed) * ScaleSpeed + 0.5);
            if (speed < 0)
                speed = 0;
            if (speed > 255)
                speed = 255;
            //push
            if (OnKeyEvent != null)
                OnKeyEvent();
            // IsReady is set only after the OnKeyEvent handlers have returned.
            IsReady = true;
        }
    }
}
