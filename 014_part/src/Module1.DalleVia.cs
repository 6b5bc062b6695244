using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using DalleVia_Interface.CLR;

/// <summary>
/// The module statics that the managed classes of this assembly (003) use: the selected link and
/// its send, the state the board reports back, and the native entry points of the CH365 card, the
/// PMS motor (CDComm) and the ATL helpers.
/// </summary>
internal partial class Module1
{
	// Link in use; ControlDevice.Open sets it from the settings file.
	internal static CommunicationProtocol g_CommunicationProtocol = CommunicationProtocol.Ethernet;

	// Line scales: counts-to-units scale, reference flags (bit 0..3 = X, Y, Z, I) and lens init state.
	internal static double m_linescale_resolution = 0.0001;
	internal static uint g_RefFlag;
	internal static uint g_RefLibFlag;
	internal static int g_LensInitOk;

	// Camera (I axis) motor.
	internal static int i_motor_type;
	internal static int i_back_interval_pos;
	internal static bool i_go_doing;
	internal static double i_limt_p;
	internal static double i_limt_n;
	internal static int i_move_speed;
	internal static int i_interval_pos;

	// Laser compensation.
	internal static bool g_IsLaserOpen;
	internal static bool g_IsLaserCmpExst;
	internal static bool g_IsLaserCmpRaw;
	internal static bool g_IsLaserAlwaysOpen;
	internal static bool g_LaserCmpOver;
	internal static double g_LaserCmpData;

	// Joystick state and the work override, as the board reports them.
	internal static bool g_joystick_enable;
	internal static bool g_joystick_stop;
	internal static bool g_joystick_server_off;
	internal static int g_joystick_key_code;
	internal static int g_machine_go_over_ride = 100;

	// Time lock and probe lock, as the board reports them.
	internal static bool g_IsLockEnabled;
	internal static uint g_total_time_lock;
	internal static uint g_unlock_key;
	internal static bool g_is_probe_locck_exist;
	internal static bool g_is_probe_lock_open;

	// Switch byte per axis (X, Y, Z, I) and the closed-cycle state byte of the last STUS frame.
	internal static int[] g_motor_switch_bit = new int[4];
	internal static int g_motor_closed_cycle_state;
	// Bytes after the 'DATA' tag of the last data reply; cleared before every command.
	internal static byte[] g_data_buf = new byte[160];
	// Commands recorded between OpenCmdView and CloseCmdView; null while not recording.
	internal static List<string> g_cmd_view;

	/// <summary>
	/// Sends one command through the selected link. Every command is recorded while the command
	/// view is open.
	/// </summary>
	internal static void SendCmd(byte[] buf)
	{
		List<string> view = Module1.g_cmd_view;
		if (view != null)
		{
			lock (view)
			{
				view.Add(BitConverter.ToString(buf));
			}
		}
		switch (Module1.g_CommunicationProtocol)
		{
			case CommunicationProtocol.Ethernet:
				Array.Clear(Module1.g_data_buf, 0, Module1.g_data_buf.Length);
				Commumication.UdpSocketBus.Instance.SendCmd(buf);
				break;
			case CommunicationProtocol.PciCanBus:
				PciCanBus.Instance.SendCmd(buf);
				break;
			case CommunicationProtocol.Usb:
				MyUsbHid.Instance.SendCmd(buf);
				break;
		}
	}

	/// <summary>
	/// Sends a query and waits up to wait_ms for a data reply whose first match_len bytes are the
	/// query's own. Returns false when none came.
	/// </summary>
	internal static bool SendQuery(byte[] buf, int match_len, int wait_ms)
	{
		Module1.SendCmd(buf);
		for (int t = 0; t <= wait_ms; t += 5)
		{
			bool same = true;
			for (int i = 0; i < match_len && same; i++)
			{
				same = Module1.g_data_buf[i] == buf[i];
			}
			if (same)
			{
				return true;
			}
			Module1.Sleep(5);
		}
		return false;
	}

	/// <summary>
	/// Frames the board sends on the Ethernet link: STUS switch states, CNTR positions, DATA
	/// replies, PROB probe trigger, LASR laser reading, JOYS joystick state and KT time lock state.
	/// </summary>
	internal static void OnSocketBusRecv(byte[] buf)
	{
		int n = buf.Length;
		ControlDevice dev = ControlDevice.Instance;
		if (n >= 9 && buf[0] == (byte)'S' && buf[1] == (byte)'T' && buf[2] == (byte)'U' && buf[3] == (byte)'S')
		{
			Module1.g_motor_switch_bit[0] = buf[4];
			Module1.g_motor_switch_bit[1] = buf[5];
			Module1.g_motor_switch_bit[2] = buf[6];
			Module1.g_motor_switch_bit[3] = buf[7];
			Module1.g_motor_closed_cycle_state = buf[8];
		}
		else if (n >= 20 && buf[0] == (byte)'C' && buf[1] == (byte)'N' && buf[2] == (byte)'T' && buf[3] == (byte)'R')
		{
			Module1.ReadPositions(buf, dev.my_real_data);
		}
		else if (n >= 6 && buf[0] == (byte)'D' && buf[1] == (byte)'A' && buf[2] == (byte)'T' && buf[3] == (byte)'A')
		{
			Array.Copy(buf, 4, Module1.g_data_buf, 0, Math.Min(n - 4, Module1.g_data_buf.Length));
		}
		else if (n >= 20 && buf[0] == (byte)'P' && buf[1] == (byte)'R' && buf[2] == (byte)'O' && buf[3] == (byte)'B')
		{
			// Probe trigger: the latched position, in the same counts as CNTR.
			Module1.ReadPositions(buf, dev.my_probe_data);
			dev.OnProbeTrigger();
		}
		else if (n >= 9 && buf[0] == (byte)'L' && buf[1] == (byte)'A' && buf[2] == (byte)'S' && buf[3] == (byte)'R')
		{
			// Laser reading: the value in line-scale counts, then whether it is over the laser's range.
			Module1.g_LaserCmpData = BitConverter.ToInt32(buf, 4) * Module1.m_linescale_resolution;
			Module1.g_LaserCmpOver = buf[8] != 0;
		}
		else if (n >= 8 && buf[0] == (byte)'J' && buf[1] == (byte)'O' && buf[2] == (byte)'Y' && buf[3] == (byte)'S')
		{
			// Joystick: key code, override, flags (bit 0 enable, bit 1 stop, bit 2 server off,
			// bit 3 handwheel key).
			Module1.g_joystick_key_code = buf[4];
			Module1.g_machine_go_over_ride = buf[5];
			Module1.g_joystick_enable = (buf[6] & 0x01) != 0;
			Module1.g_joystick_stop = (buf[6] & 0x02) != 0;
			Module1.g_joystick_server_off = (buf[6] & 0x04) != 0;
			if ((buf[6] & 0x08) != 0)
			{
				dev.OnJoystickHandwheelKey();
			}
			else
			{
				dev.OnJoystickKey();
			}
		}
		else if (n >= 12 && buf[0] == (byte)'K' && buf[1] == (byte)'T')
		{
			// Time lock: lock put, total lock time, unlock key, state (1 locked, 2 warning).
			Module1.g_IsLockEnabled = buf[2] != 0;
			Module1.g_total_time_lock = BitConverter.ToUInt32(buf, 3);
			Module1.g_unlock_key = BitConverter.ToUInt32(buf, 7);
			if (Module1.g_IsLockEnabled)
			{
				if (buf[11] == 1)
				{
					dev.OnLockDone();
				}
				else if (buf[11] == 2 && MachinePar.Instance.IsEarlyLockPrompt)
				{
					dev.OnLockWarningDone();
				}
			}
		}
	}

	/// <summary>
	/// X, Y and Z in scale counts (turned into units) and the lens in steps, from byte 4 of a frame.
	/// </summary>
	private static void ReadPositions(byte[] buf, double[] data)
	{
		for (int i = 0; i < 3; i++)
		{
			data[i] = BitConverter.ToInt32(buf, 4 + 4 * i) * Module1.m_linescale_resolution;
		}
		data[3] = BitConverter.ToInt32(buf, 16);
	}

	// CH365 PCI card (PCI CAN link): the vendor's wrapper library.
	internal static IntPtr g_CH365Warp;

	[DllImport("CH365Warp.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern IntPtr CreateCH365Warp();

	[DllImport("CH365Warp.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int CH365WarpOpen(IntPtr warp, int card_no);

	[DllImport("CH365Warp.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int CH365WarpWrite(IntPtr warp, byte[] buf, int len);

	[DllImport("CH365Warp.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int CH365WarpRead(IntPtr warp, byte[] buf, int len);

	// ATL helpers of ATL.bh.
	[SuppressUnmanagedCodeSecurity]
	[DllImport("atls.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void yg(ATL.bh* p0, ATL.bh* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("atls.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void yi(ATL.bh* p0);

	// PMS motor (CDComm): position, idle state, stop and go of one axis.
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CDComm.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "yn", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CDCommIsIdle(CDComm* p0, CDComm.Motor p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CDComm.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "yo", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe double CDCommGetPosition(CDComm* p0, CDComm.Motor p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CDComm.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "yp", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CDCommStop(CDComm* p0, CDComm.Motor p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CDComm.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "yq", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CDCommGo(CDComm* p0, CDComm.Motor p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CDComm.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "yj", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CDComm* CDCommOpen(int port);

	// USB link: the HID devices present, looked up through SetupAPI, opened as files and named by
	// their product string.
	[DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe void HidD_GetHidGuid(Guid* p0);

	[DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe byte HidD_GetProductString(void* p0, char* p1, uint p2);

	[DllImport("setupapi.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe void* SetupDiGetClassDevsW(Guid* p0, char* p1, void* p2, uint p3);

	[DllImport("setupapi.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int SetupDiEnumDeviceInterfaces(void* p0, void* p1, Guid* p2, uint p3, byte* p4);

	[DllImport("setupapi.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int SetupDiGetDeviceInterfaceDetailW(void* p0, byte* p1, byte* p2, uint p3, uint* p4, void* p5);

	[DllImport("setupapi.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int SetupDiDestroyDeviceInfoList(void* p0);

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int CloseHandle(void* p0);
}
