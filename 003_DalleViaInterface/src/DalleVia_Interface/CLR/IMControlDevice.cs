/*
 * Declares the main controller contract: opening and closing the link, live readings, joystick and
 * lock state, version info, parameter access and events. It also exposes the sub-device objects
 * through which motors, lights, line scales and compensation are reached. Bool getters marshal as
 * one byte. CommunicationProtocol names the link kinds, and some of its aliases share values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalleVia_Interface.CLR
{
    public enum CommunicationProtocol
    {
        //USB通讯
        Usb = 2,
        PciCanBus = 1,
        Ethernet = 0,
        Unknown = -1,
        // The names the SDK windows (004) use.
        PCI_ETHERNET = Ethernet,
        PCI_CAN = PciCanBus,
        USB_HID = Usb,
        // The serial name PulseCompute (004) sends its parameters under: the board's link.
        RS232 = Ethernet
    }


    public interface IControlDevice
    {
        void Open();
        void Close();
        /// <summary>
        /// UnlockKey reports its outcome through op_result rather than through a return value.
        /// </summary>
        void UnlockKey(int op, UInt32 time, UInt32 key, out bool op_result);

        CommunicationProtocol Protocol { get; }

        double[] real_data { get; }
        double[] probe_data { get; }

        bool joystick_enable
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
        }
        bool joystick_stop
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
        }

        bool joystick_server_off
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
        }

        int joystick_key_code
        {
            get;
        }

        int machine_go_over_ride
        {
            get;
        }

        ControllerTypeVerInfo ControlTypeVerInfo
        {
            get;
        }
        ControllerTypeVerInfo JoystickTypeVerInfo
        {
            get;
        }
        ControllerTypeVerInfo RainbowLightTypeVerInfo
        {
            get;
        }
        string SdkDeveloperInfo
        {
            get;
        }

        uint RefFlag
        {
            get;
        }

//ref flag for laser scale 2.0
        uint RefLibFlag
        {
            get;
        }



        bool IsPutLock
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
        }
        uint TotalTimeLock
        {
            get;
        }
        uint UnLockKey
        {
            get;
        }

        void OpenCmdView();

        List<String> CloseCmdView();

        void AccessParameters([MarshalAs(UnmanagedType.I1)] bool IsRead, String IniFilename, ControlerPar par);
        void AccessParameters([MarshalAs(UnmanagedType.I1)] bool IsRead, ControlerPar par);
		event Action FindDone;
		event Action ProbeTrigger;
		event Action JoystickKey;
        event Action JoystickHandwheelKey;
        event Action LockDone;
        event Action LockWarningDone;  

        /// <summary>
        /// Each g_ property exposes one sub-device interface of the same controller; frmHide casts
        /// several of them back to their concrete classes.
        /// </summary>
        ILineScale g_LineScale{get;}
        IMotor g_Motor{get;}
        IMotorLine g_MotorLine{get;}
        IMotorCircle g_MotorCircle { get; } 
        ILamp g_Lamp{get;}
        ICmpLib g_CmpLib{get;}
        ISfcCompensation g_SfcCompensation{get;}
        ILaserCompensation g_LaserCompensation{get;}
        ILensMotor g_LensMotor { get;}


        

    }




}
