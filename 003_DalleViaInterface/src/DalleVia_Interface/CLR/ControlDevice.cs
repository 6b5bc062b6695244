using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace DalleVia_Interface.CLR
{
    public partial class ControlDevice
    {
        /// <summary>
        /// Creates the sub-objects, the handler lists and the data arrays. Nothing is sent here.
        /// </summary>
        internal ControlDevice()
        {
            ls_FindDone = new List<Action>();
            ls_ProbeTrigger = new List<Action>();
            ls_JoystickKey = new List<Action>();
            ls_JoystickHandwheelKey = new List<Action>();
            ls_OnLockDone = new List<Action>();
            ls_OnLockWarningDone = new List<Action>();

            m_LineScale = new LineScale();
            m_Motor = new Motor();
            m_MotorG01 = new MotorLine();
            m_MotorG02 = new MotorCircle();
            m_Lamp = new Lamp();
            m_CmpLib = CmpLib.Instance;
            m_SfcCompensation = CSfcCompensation.Instance;
            m_LaserCompensation = CLaserCompensation.Instance;
            m_LensMotor = LensMotor.Instance;

            m_ControlBoxTypeVerInfo = new ControllerTypeVerInfo();
            m_TypeVerInfo = new ControllerTypeVerInfo();
            m_JoystickTypeVerInfo = new ControllerTypeVerInfo();
            m_RainbowLightTypeVerInfo = new ControllerTypeVerInfo();
            my_real_data = new double[4];
            my_probe_data = new double[4];
            g_Path = Path.GetDirectoryName(typeof(ControlDevice).Assembly.Location);
        }

        internal bool m_IsLinkHooked;

        /// <summary>
        /// Reads the communication and machine settings and opens the selected link. Returns at
        /// once; FindDone is raised once the board was searched for, found or not.
        /// </summary>
        public virtual void Open()
        {
            MachinePar mp = MachinePar.Instance;
            mp.AccessSetting(Path.Combine(g_Path, "DalleVia_Interface.ini"));
            mp.AccessMachineSetting(Path.Combine(g_Path, "Machine", "Machine.ini"));
            Module1.g_CommunicationProtocol = mp.Protocol;
            m_TypeVerInfo.IsReay = false;
            frmHide hide = frmHide.Instance;
            hide.init_step = 0;

            switch (Module1.g_CommunicationProtocol)
            {
                case CommunicationProtocol.Ethernet:
                    Commumication.UdpSocketBus bus = Commumication.UdpSocketBus.Instance;
                    if (!m_IsLinkHooked)
                    {
                        m_IsLinkHooked = true;
                        bus.DataReceived += new Commumication.RecvEventHandler(Module1.OnSocketBusRecv);
                        bus.FindDone += new Action(this.OnSocketBusFindDone);
                    }
                    bus.Open(new IPEndPoint(IPAddress.Parse(mp.PcIP), mp.PcPort),
                             new IPEndPoint(IPAddress.Parse(mp.SocketBusIP), mp.SocketBusPort),
                             new IPEndPoint(IPAddress.Parse(mp.PairIP), mp.SocketBusPort),
                             mp.waite_time);
                    break;
                case CommunicationProtocol.PciCanBus:
                    PciCanBus.Instance.Open();
                    break;
                case CommunicationProtocol.Usb:
                    MyUsbHid.Instance.Open();
                    break;
            }
        }

        /// <summary>
        /// Reads type, version, reference flags and lens state from the board's VERS reply, then,
        /// when it is ready, starts the status upload and reads its parameters.
        /// </summary>
        internal void OnSocketBusFindDone()
        {
            byte[] ver = Commumication.UdpSocketBus.Instance.VerBuf;
            m_TypeVerInfo.CardNo = 0;
            m_TypeVerInfo.CommunicationType = 'E';
            m_TypeVerInfo.ControllerType = (char)ver[4];
            m_TypeVerInfo.ControllerVer = BitConverter.ToUInt16(ver, 5) / 10.0;
            m_TypeVerInfo.CommunicationVer = m_TypeVerInfo.ControllerVer;
            m_TypeVerInfo.IsReay = (ver[4] > 0) && (m_TypeVerInfo.ControllerVer > 0);
            if (m_TypeVerInfo.IsReay)
            {
                Module1.g_RefFlag = ver[10];
                Module1.g_RefLibFlag = ver[11];
                if (ver.Length >= 18)
                {
                    Module1.g_LensInitOk = ver[17];
                }
                // Stop, lights off, then start the status upload (STUS/CNTR).
                Module1.SendCmd(new byte[] { (byte)'V', (byte)'E' });
                Module1.SendCmd(new byte[] { (byte)'V', (byte)'S' });
                AccessParameters(true, MachinePar.Instance.par);
                // The probe lock state (K P), which GetLockProbeState reports.
                uint no;
                m_LineScale.GetProbeUnlockCode(out no, out no, out no, out no, out no);
                // The time lock runs in units of 10 minutes (the lock warning counts 144 a day):
                // every 10 minutes K T takes one off, and the board answers with the lock state.
                SocketBus bus = SocketBus.Instance;
                if (bus.SubTotalTimeLockTimer == null)
                {
                    bus.SubTotalTimeLockTimer = new System.Threading.Timer(o => Module1.SendCmd(bus.SubTotalTimeLockBuf), null, 0, 600000);
                }
            }
            frmHide.Instance.init_step = 1;
        }

        public virtual void Close()
        {
            switch (Module1.g_CommunicationProtocol)
            {
                case CommunicationProtocol.Ethernet:
                    Commumication.UdpSocketBus.Instance.Close();
                    break;
            }
            SocketBus bus = SocketBus.Instance;
            if (bus.SubTotalTimeLockTimer != null)
            {
                bus.SubTotalTimeLockTimer.Dispose();
                bus.SubTotalTimeLockTimer = null;
            }
            m_TypeVerInfo.IsReay = false;
        }

        /// <summary>
        /// Sends an unlock key for the time lock; op_result tells whether the board took it.
        /// </summary>
        public virtual void UnlockKey(int op, uint time, uint key, out bool op_result)
        {
            byte[] buf = new byte[11];
            buf[0] = (byte)'K';
            buf[1] = (byte)'U';
            buf[2] = (byte)op;
            Array.Copy(BitConverter.GetBytes(time), 0, buf, 3, 4);
            Array.Copy(BitConverter.GetBytes(key), 0, buf, 7, 4);
            op_result = Module1.SendQuery(buf, 2, 500) && Module1.g_data_buf[2] == 1;
        }

        public virtual string SdkDeveloperInfo
        {
            get
            {
                return string.Format("DalleVia_Interface {0}, controller {1} {2,1:F1}",
                    typeof(ControlDevice).Assembly.GetName().Version, m_TypeVerInfo.ControllerType, m_TypeVerInfo.ControllerVer);
            }
        }

        /// <summary>
        /// Starts recording every command sent, until CloseCmdView.
        /// </summary>
        public virtual void OpenCmdView()
        {
            Module1.g_cmd_view = new List<string>();
        }

        public virtual List<string> CloseCmdView()
        {
            List<string> ls = Module1.g_cmd_view;
            Module1.g_cmd_view = null;
            if (ls == null)
            {
                ls = new List<string>();
            }
            return ls;
        }
    }
}
