/*
 * Builds and sends motion-controller command frames. Each setting method packs its arguments into
 * a byte array that starts with 'V', or with 'G',1, followed by a letter code. Integers are
 * written low byte first, and the array is passed to Module1.SendCmd. Apart from the two
 * joystick_enable overloads, these methods send nothing when Module1.g_CommunicationProtocol is
 * Usb, and several of them use shorter 3-byte or 2-byte fields for PciCanBus. MotorLine keeps
 * speed and accuracy tables filled by its list setters, and through ChangeGoSpeed and
 * ChangePosAccuracy it resends a setting only when a point selects a different table index.
 * MotorCircle holds circle values and turns IJK offsets into absolute points by adding them to X,
 * Y and Z.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DalleVia_Interface.CLR;



// 电机类
internal partial class Motor : IMotor
{
	/// <summary>
	/// 电机刹车
	/// </summary>
	/// <param name="break_open_flag">刹车标志</param>
	#region Motor_Brake
	public virtual void Motor_Brake([MarshalAs(UnmanagedType.U1)]bool break_open_flag)
	{
		// Sends the three-byte frame 'V','B',flag, where true becomes 1 and false becomes 0; on
		// the Usb protocol nothing is sent and the call just returns.
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd = new byte[3];
			SendCmd[0] = (byte)'V';
			SendCmd[1] = (byte)'B';
			SendCmd[2] = (byte)(break_open_flag ? 1 : 0);

			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region ProbeBackTimeDistanceSpeed
	/// <summary>
	/// 设置探针回退时间，距离和速度
	/// </summary>
	/// <param name="back_time">回退时间(按照X、Y和Z)</param>
	/// <param name="back_distance">回退距离</param>
	/// <param name="back_speed">回退速度</param>
	public virtual void ProbeBackTimeDistanceSpeed(double[] back_time, double back_distance, int back_speed)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			// Non-CAN protocols get a 13-byte frame with 4-byte distance and speed fields;
			// PciCanBus gets 11 bytes because those two fields keep only their low 3 bytes.
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				SendCmd = new byte[13];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'U';
				// Each back time is scaled by 100 and rounded half up, then only its low 8 bits
				// are kept: 1.25 becomes 125, while 3.0 gives 300 and goes out as 44.
				SendCmd[2] = (byte)((uint)(back_time[0] * 100 + 0.5) & 0xFFU);
				SendCmd[3] = (byte)((uint)(back_time[1] * 100 + 0.5) & 0xFFU);
				SendCmd[4] = (byte)((uint)(back_time[2] * 100 + 0.5) & 0xFFU);
				// Distance is turned into scale counts by dividing by
				// Module1.m_linescale_resolution and rounding half up, so 0.05 over a resolution
				// of 0.001 gives 50.
				int tmp = (int)(back_distance / Module1.m_linescale_resolution + 0.5);
				SendCmd[5] = (byte)tmp;
				SendCmd[6] = (byte)(tmp >> 8);
				SendCmd[7] = (byte)(tmp >> 16);
				SendCmd[8] = (byte)(tmp >> 24);
				// Speed is sent as the raw int, without scaling, low byte first.
				SendCmd[9] = (byte)back_speed;
				SendCmd[10] = (byte)(back_speed >> 8);
				SendCmd[11] = (byte)(back_speed >> 16);
				SendCmd[12] = (byte)(back_speed >> 24);
			}
			else
			{
				SendCmd = new byte[11];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'U';
				SendCmd[2] = (byte)((uint)(back_time[0] * 100 + 0.5) & 0xFFU);
				SendCmd[3] = (byte)((uint)(back_time[1] * 100 + 0.5) & 0xFFU);
				SendCmd[4] = (byte)((uint)(back_time[2] * 100 + 0.5) & 0xFFU);
				int tmp = (int)(back_distance / Module1.m_linescale_resolution + 0.5);
				SendCmd[5] = (byte)tmp;
				SendCmd[6] = (byte)(tmp >> 8);
				SendCmd[7] = (byte)(tmp >> 16);
				SendCmd[8] = (byte)back_speed;
				SendCmd[9] = (byte)(back_speed >> 8);
				SendCmd[10] = (byte)(back_speed >> 16);
			}
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region ProbeRebound
	/// <summary>
	/// 开启关闭探针回退
	/// </summary>
	/// <param name="IsRebound">开启/关闭标志</param>
	public virtual void ProbeRebound([MarshalAs(UnmanagedType.U1)]bool IsRebound)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			// Enabling reloads the three axis times, the distance and the speed from
			// MachinePar.Instance.par and sends them as a 'V','U' frame, so it also reapplies the
			// current parameter values; disabling sends the separate frame 'V','u',0.
			if (IsRebound)
			{
				//开启探针回退
				ControlerPar par = MachinePar.Instance.par;
				ProbeBackTimeDistanceSpeed(new double[3] { par.x_probe_back_time , par.y_probe_back_time , par.z_probe_back_time }, par.xyz_probe_back_distance, par.xyz_probe_back_speed);
			}
			else
			{
				//关闭探针回退
				byte[] SendCmd = new byte[3];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'u';
				SendCmd[2] = 0;
				Module1.SendCmd(SendCmd);
			}
		}
	}
	#endregion

	#region Motor_Go_Error
	/// <summary>
	/// 设置X、Y和Z轴定位精度和停止时间
	/// </summary>
	/// <param name="x_error">X轴定位精度</param>
	/// <param name="y_error">Y轴定位精度</param>
	/// <param name="z_error">Z轴定位精度</param>
	/// <param name="v_error">矢量定位精度</param>
	/// <param name="stop_time">停止时间</param>
	public virtual void Motor_Go_Error(int x_error, int y_error, int z_error, int v_error, double stop_time)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			// Stop time becomes hundredths after rounding, so 0.3 becomes 30; it is computed once
			// so both layouts share it, with 4 bytes on non-CAN protocols and only the low 2 bytes
			// on PciCanBus.
			int temp = (int)(stop_time * 100 + 0.5);
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				SendCmd = new byte[10];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'D';
				// The four accuracy values each travel as a single byte, so only their low 8 bits
				// reach the controller.
				SendCmd[2] = (byte)x_error;
				SendCmd[3] = (byte)y_error;
				SendCmd[4] = (byte)z_error;
				SendCmd[5] = (byte)v_error;
				SendCmd[6] = (byte)temp;
				SendCmd[7] = (byte)(temp >> 8);
				SendCmd[8] = (byte)(temp >> 16);
				SendCmd[9] = (byte)(temp >> 24);
			}
			else
			{
				SendCmd = new byte[8];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'D';
				SendCmd[2] = (byte)x_error;
				SendCmd[3] = (byte)y_error;
				SendCmd[4] = (byte)z_error;
				SendCmd[5] = (byte)v_error;
				SendCmd[6] = (byte)temp;
				SendCmd[7] = (byte)(temp >> 8);
			}
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region SetOverride
	/// <summary>
	/// 设置机械去工作的倍率
	/// </summary>
	/// <param name="over_ride">工作倍率</param>
	public virtual void SetOverride(int over_ride)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			// The override is clamped to 1..200 before it is stored in
			// Module1.g_machine_go_over_ride, so the stored value always matches the byte that is
			// sent.
			if (over_ride < 1)
			{
				over_ride = 1;
			}
			else if (over_ride > 200)
			{
				over_ride = 200;
			}

			Module1.g_machine_go_over_ride = over_ride;

			// The frame is 'G',1,'f',value, and after clamping the value fits one byte; for
			// example 250 is stored and sent as 200.
			byte[] SendCmd = new byte[4];
			SendCmd[0] = (byte)'G';
			SendCmd[1] = 1;
			SendCmd[2] = (byte)'f';
			SendCmd[3] = (byte)over_ride;
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region joystick_enable
	/// <summary>
	/// 操纵杆使能
	/// </summary>
	/// <param name="IsEnable">使能标志</param>
	public virtual void joystick_enable([MarshalAs(UnmanagedType.U1)]bool IsEnable)
	{
		//遥控杆状态更改接口
		bool joystickOn = MachinePar.Instance.IsJoystickOn;
		// The command goes out only when the joystick is on, joystick_type is 2 (continuous), and
		// Module1.g_joystick_enable differs from IsEnable; unlike most methods here there is no
		// Usb check.
		bool continuous = MachinePar.Instance.par.joystick_type == 2;//连续
		bool stateDiffers = Module1.g_joystick_enable != IsEnable;
		if (joystickOn && continuous && stateDiffers)
		{
			// The 'G','V','j' frame carries no value, and this method does not update
			// Module1.g_joystick_enable, so repeated calls with the same IsEnable send again while
			// that flag stays unchanged.
			byte[] SendCmd = new byte[3];
			SendCmd[0] = (byte)'G';
			SendCmd[1] = (byte)'V';
			SendCmd[2] = (byte)'j';
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region joystick_enable
	/// <summary>
	/// Sends the same frame as the other overload but skips the comparison with
	/// Module1.g_joystick_enable, so it sends whenever the joystick is on and continuous.
	/// </summary>
	public virtual void joystick_enable()
	{
		//遥控杆状态更改接口
		bool joystickOn = MachinePar.Instance.IsJoystickOn;
		bool continuous = MachinePar.Instance.par.joystick_type == 2;//连续
		if (joystickOn && continuous)
		{
			byte[] SendCmd = new byte[3];
			SendCmd[0] = (byte)'G';
			SendCmd[1] = (byte)'V';
			SendCmd[2] = (byte)'j';
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region joystick_speed
	/// <summary>
	/// 操纵杆最大和最小速度设置
	/// </summary>
	/// <param name="xy_max_speed">XY轴最大速度</param>
	/// <param name="z_max_speed">Z轴最大速度</param>
	/// <param name="xy_min_speed">XY轴最小速度</param>
	/// <param name="z_min_speed">Z轴最小速度</param>
	public virtual void joystick_speed(int xy_max_speed, int z_max_speed, int xy_min_speed, int z_min_speed)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			// The order is xy max, z max, xy min, z min, each low byte first: 4 bytes each for an
			// 18-byte frame, or 3 bytes each on PciCanBus for 14; for example 100000 (0x0186A0)
			// goes out as A0 86 01 then 00.
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				SendCmd = new byte[18];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'J';
				SendCmd[2] = (byte)xy_max_speed;
				SendCmd[3] = (byte)(xy_max_speed >> 8);
				SendCmd[4] = (byte)(xy_max_speed >> 16);
				SendCmd[5] = (byte)(xy_max_speed >> 24);
				SendCmd[6] = (byte)z_max_speed;
				SendCmd[7] = (byte)(z_max_speed >> 8);
				SendCmd[8] = (byte)(z_max_speed >> 16);
				SendCmd[9] = (byte)(z_max_speed >> 24);
				SendCmd[10] = (byte)xy_min_speed;
				SendCmd[11] = (byte)(xy_min_speed >> 8);
				SendCmd[12] = (byte)(xy_min_speed >> 16);
				SendCmd[13] = (byte)(xy_min_speed >> 24);
				SendCmd[14] = (byte)z_min_speed;
				SendCmd[15] = (byte)(z_min_speed >> 8);
				SendCmd[16] = (byte)(z_min_speed >> 16);
				SendCmd[17] = (byte)(z_min_speed >> 24);
			}
			else
			{
				SendCmd = new byte[14];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'J';
				SendCmd[2] = (byte)xy_max_speed;
				SendCmd[3] = (byte)(xy_max_speed >> 8);
				SendCmd[4] = (byte)(xy_max_speed >> 16);
				SendCmd[5] = (byte)z_max_speed;
				SendCmd[6] = (byte)(z_max_speed >> 8);
				SendCmd[7] = (byte)(z_max_speed >> 16);
				SendCmd[8] = (byte)xy_min_speed;
				SendCmd[9] = (byte)(xy_min_speed >> 8);
				SendCmd[10] = (byte)(xy_min_speed >> 16);
				SendCmd[11] = (byte)z_min_speed;
				SendCmd[12] = (byte)(z_min_speed >> 8);
				SendCmd[13] = (byte)(z_min_speed >> 16);
			}
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region joystick_acc_dcc
	/// <summary>
	/// 操纵杆加减速时间设置
	/// </summary>
	/// <param name="xy_acc">XY轴加速时间</param>
	/// <param name="z_acc">Z轴加速时间</param>
	/// <param name="xy_dcc">XY轴减速时间</param>
	/// <param name="z_dcc">Z轴减速时间</param>
	public virtual void joystick_acc_dcc(int xy_acc, int z_acc, int xy_dcc, int z_dcc)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				SendCmd = new byte[18];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'j';
				int temp_time;
				// Each time is divided by 100 and rounded half up before sending, so 1250 becomes
				// 13 and 49 becomes 0; detail finer than 100 input units is lost.
				temp_time = (int)(xy_acc / 100.0 + 0.5);
				SendCmd[2] = (byte)temp_time;
				SendCmd[3] = (byte)(temp_time >> 8);
				SendCmd[4] = (byte)(temp_time >> 16);
				SendCmd[5] = (byte)(temp_time >> 24);

				temp_time = (int)(z_acc / 100.0 + 0.5);
				SendCmd[6] = (byte)temp_time;
				SendCmd[7] = (byte)(temp_time >> 8);
				SendCmd[8] = (byte)(temp_time >> 16);
				SendCmd[9] = (byte)(temp_time >> 24);

				temp_time = (int)(xy_dcc / 100.0 + 0.5);
				SendCmd[10] = (byte)temp_time;
				SendCmd[11] = (byte)(temp_time >> 8);
				SendCmd[12] = (byte)(temp_time >> 16);
				SendCmd[13] = (byte)(temp_time >> 24);

				temp_time = (int)(z_dcc / 100.0 + 0.5);
				SendCmd[14] = (byte)temp_time;
				SendCmd[15] = (byte)(temp_time >> 8);
				SendCmd[16] = (byte)(temp_time >> 16);
				SendCmd[17] = (byte)(temp_time >> 24);
			}
			else
			{
				SendCmd = new byte[14];
				SendCmd[0] = (byte)'V';
				SendCmd[1] = (byte)'j';
				int temp_time;
				temp_time = (int)(xy_acc / 100.0 + 0.5);
				SendCmd[2] = (byte)temp_time;
				SendCmd[3] = (byte)(temp_time >> 8);
				SendCmd[4] = (byte)(temp_time >> 16);

				temp_time = (int)(z_acc / 100.0 + 0.5);
				SendCmd[5] = (byte)temp_time;
				SendCmd[6] = (byte)(temp_time >> 8);
				SendCmd[7] = (byte)(temp_time >> 16);

				temp_time = (int)(xy_dcc / 100.0 + 0.5);
				SendCmd[8] = (byte)temp_time;
				SendCmd[9] = (byte)(temp_time >> 8);
				SendCmd[10] = (byte)(temp_time >> 16);

				temp_time = (int)(z_dcc / 100.0 + 0.5);
				SendCmd[11] = (byte)temp_time;
				SendCmd[12] = (byte)(temp_time >> 8);
				SendCmd[13] = (byte)(temp_time >> 16);

			}
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region joystick_zero_dir
	/// <summary>
	/// 零漂与方向设置
	/// </summary>
	/// <param name="x_zero">X轴零漂数值</param>
	/// <param name="y_zero">Y轴零漂数值</param>
	/// <param name="z_zero">Z轴零漂数值</param>
	/// <param name="x_dir">X轴方向</param>
	/// <param name="y_dir">Y轴方向</param>
	/// <param name="z_dir">Z轴方向</param>
	public virtual void joystick_zero_dir(int x_zero, int y_zero, int z_zero, int x_dir, int y_dir, int z_dir)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			// Uses one byte per field and one layout for every non-Usb protocol, including
			// PciCanBus; only the low 8 bits of each value are sent, so a direction of -1 goes out
			// as 255.
			byte[] SendCmd = new byte[8];
			SendCmd[0] = (byte)'V';
			SendCmd[1] = (byte)'K';
			SendCmd[2] = (byte)x_zero;
			SendCmd[3] = (byte)y_zero;
			SendCmd[4] = (byte)z_zero;
			SendCmd[5] = (byte)x_dir;
			SendCmd[6] = (byte)y_dir;
			SendCmd[7] = (byte)z_dir;
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region Constructor
	internal Motor()
	{
		// Both flags start false, which is also the default for bool fields;
		// Module1.g_joystick_enable is a separate flag and is not touched here.
		iThreadDoing = false;
		m_joystick_enable = false;
	}
	#endregion

	//将线程挂起
	internal System.Threading.Timer camera_motor_tim;

	internal bool iThreadDoing;
	internal bool m_joystick_enable;
}


// 电机直线插补类
internal partial class MotorLine : IMotorLine
{
	#region Machine_Go_Speed

	/// <summary>
	/// 机械运动速度设置
	/// </summary>
	/// <param name="ls">机械运动速度参数集合</param>
	public virtual void Machine_Go_Speed(System.Collections.Generic.List<MachineGoSpeedInfo> ls)
	{
		// The entries are copied into speed_ls, so later adds or removes on the caller's list do
		// not change this table, and ChangeGoSpeed selects from it by MulLinePoint.speed_index. On
		// Usb the old table is kept. A null list makes AddRange throw after Clear has already
		// emptied the table.
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			speed_ls.Clear();
			speed_ls.AddRange(ls);
		}
	}

	/// <summary>
	/// 机械运动速度设置
	/// </summary>
	/// <param name="go_xy_speed">X、Y轴速度为xxx.xxx unit/s</param>
	/// <param name="go_z_speed">Z轴速度为xxx.xxx unit/s</param>
	/// <param name="go_acc">直线加速时间为 x.x s</param>
	/// <param name="go_dcc">直线减速时间为 x.x s</param>
	/// <param name="go_kp">当elfin 时为 1：开启平滑限制 0：关闭平滑限制；当imcs P型横滑限制为：（速度轨迹前瞻：50/150/230/300/400/500/700/800）+（负载加减速：电流设为0/1/2/3）</param>
	/// <param name="go_td">工艺代码</param>
	public virtual void Machine_Go_Speed(int go_xy_speed, int go_z_speed, int go_acc, int go_dcc, int go_kp, double go_td)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			int temp;
			// The layout is 'G',1,'F', xy speed, acc, dcc, a 2-byte kp, a 2-byte td, then z speed
			// last; speed and time fields take 4 bytes (23 in all) or 3 bytes on PciCanBus (19 in
			// all).
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				SendCmd = new byte[23];
				SendCmd[0] = (byte)'G';
				SendCmd[1] = 1;
				SendCmd[2] = (byte)'F';
				SendCmd[3] = (byte)go_xy_speed;
				SendCmd[4] = (byte)(go_xy_speed >> 8);
				SendCmd[5] = (byte)(go_xy_speed >> 16);
				SendCmd[6] = (byte)(go_xy_speed >> 24);
				// go_acc and go_dcc are divided by 100 and rounded half up, reusing the parameter,
				// so 350 becomes 4; go_td goes the other way, times 100, so 1.5 becomes 150, kept
				// to 2 bytes.
				go_acc = (int)(go_acc / 100.0 + 0.5);
				SendCmd[7] = (byte)go_acc;
				SendCmd[8] = (byte)(go_acc >> 8);
				SendCmd[9] = (byte)(go_acc >> 16);
				SendCmd[10] = (byte)(go_acc >> 24);
				go_dcc = (int)(go_dcc / 100.0 + 0.5);
				SendCmd[11] = (byte)go_dcc;
				SendCmd[12] = (byte)(go_dcc >> 8);
				SendCmd[13] = (byte)(go_dcc >> 16);
				SendCmd[14] = (byte)(go_dcc >> 24);
				SendCmd[15] = (byte)go_kp;
				SendCmd[16] = (byte)(go_kp >> 8);
				temp = (int)(go_td * 100 + 0.5);
				SendCmd[17] = (byte)temp;
				SendCmd[18] = (byte)(temp >> 8);
				SendCmd[19] = (byte)go_z_speed;
				SendCmd[20] = (byte)(go_z_speed >> 8);
				SendCmd[21] = (byte)(go_z_speed >> 16);
				SendCmd[22] = (byte)(go_z_speed >> 24);
			}
			else
			{
				SendCmd = new byte[19];
				SendCmd[0] = (byte)'G';
				SendCmd[1] = 1;
				SendCmd[2] = (byte)'F';
				SendCmd[3] = (byte)go_xy_speed;
				SendCmd[4] = (byte)(go_xy_speed >> 8);
				SendCmd[5] = (byte)(go_xy_speed >> 16);
				go_acc = (int)(go_acc / 100.0 + 0.5);
				SendCmd[6] = (byte)go_acc;
				SendCmd[7] = (byte)(go_acc >> 8);
				SendCmd[8] = (byte)(go_acc >> 16);
				go_dcc = (int)(go_dcc / 100.0 + 0.5);
				SendCmd[9] = (byte)go_dcc;
				SendCmd[10] = (byte)(go_dcc >> 8);
				SendCmd[11] = (byte)(go_dcc >> 16);
				SendCmd[12] = (byte)go_kp;
				SendCmd[13] = (byte)(go_kp >> 8);
				temp = (int)(go_td * 100 + 0.5);
				SendCmd[14] = (byte)temp;
				SendCmd[15] = (byte)(temp >> 8);
				SendCmd[16] = (byte)go_z_speed;
				SendCmd[17] = (byte)(go_z_speed >> 8);
				SendCmd[18] = (byte)(go_z_speed >> 16);
			}

			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region Machine_Go_PosAccuracy_List
	/// <summary>
	/// 机械定位精度设置
	/// </summary>
	/// <param name="ls">机械定位精度参数集合</param>
	public virtual void Machine_Go_PosAccuracy_List(System.Collections.Generic.List<PositioningAccuracyInfo> ls)
	{
		// Copies the entries the same way as the speed table; ChangePosAccuracy reads this table
		// by accuracy_index and sends the chosen entry through g_Motor.Motor_Go_Error.
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			pos_accuracy_ls.Clear();
			pos_accuracy_ls.AddRange(ls);
		}
	}
	#endregion

	#region Camera_Lens_Go_Speed
	/// <summary>
	/// 镜头运动速度设置
	/// </summary>
	/// <param name="go_speed">镜头速度xxx.xxx unit/s</param>
	/// <param name="go_acc">加速时间x.x s</param>
	/// <param name="go_dcc">减速时间x.x s</param>
	/// <param name="go_kp">当elfin 时为 1：开启平滑限制 0：关闭平滑限制；当imcs P型横滑限制为：（速度轨迹前瞻：50/150/230/300/400/500/700/800）+（负载加减速：电流设为0/1/2/3）</param>
	/// <param name="go_td">工艺代码</param>
	public virtual void Camera_Lens_Go_Speed(int go_speed, int go_acc, int go_dcc, int go_kp, double go_td)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			int temp;
			// Uses the same field encoding as Machine_Go_Speed under the letter 'I', but with a
			// single speed and no z speed: 19 bytes, or 16 on PciCanBus.
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				SendCmd = new byte[19];
				SendCmd[0] = (byte)'G';
				SendCmd[1] = 1;
				SendCmd[2] = (byte)'I';
				SendCmd[3] = (byte)go_speed;
				SendCmd[4] = (byte)(go_speed >> 8);
				SendCmd[5] = (byte)(go_speed >> 16);
				SendCmd[6] = (byte)(go_speed >> 24);

				go_acc = (int)(go_acc / 100.0 + 0.5);
				SendCmd[7] = (byte)go_acc;
				SendCmd[8] = (byte)(go_acc >> 8);
				SendCmd[9] = (byte)(go_acc >> 16);
				SendCmd[10] = (byte)(go_acc >> 24);

				go_dcc = (int)(go_dcc / 100.0 + 0.5);
				SendCmd[11] = (byte)go_dcc;
				SendCmd[12] = (byte)(go_dcc >> 8);
				SendCmd[13] = (byte)(go_dcc >> 16);
				SendCmd[14] = (byte)(go_dcc >> 24);

				SendCmd[15] = (byte)go_kp;
				SendCmd[16] = (byte)(go_kp >> 8);

				temp = (int)(go_td * 100 + 0.5);

				SendCmd[17] = (byte)temp;
				SendCmd[18] = (byte)(temp >> 8);
			}
			else
			{
				SendCmd = new byte[16];
				SendCmd[0] = (byte)'G';
				SendCmd[1] = 1;
				SendCmd[2] = (byte)'I';
				SendCmd[3] = (byte)go_speed;
				SendCmd[4] = (byte)(go_speed >> 8);
				SendCmd[5] = (byte)(go_speed >> 16);

				go_acc = (int)(go_acc / 100.0 + 0.5);
				SendCmd[6] = (byte)go_acc;
				SendCmd[7] = (byte)(go_acc >> 8);
				SendCmd[8] = (byte)(go_acc >> 16);

				go_dcc = (int)(go_dcc / 100.0 + 0.5);
				SendCmd[9] = (byte)go_dcc;
				SendCmd[10] = (byte)(go_dcc >> 8);
				SendCmd[11] = (byte)(go_dcc >> 16);

				SendCmd[12] = (byte)go_kp;
				SendCmd[13] = (byte)(go_kp >> 8);

				temp = (int)(go_td * 100 + 0.5);
				SendCmd[14] = (byte)temp;
				SendCmd[15] = (byte)(temp >> 8);
			}
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region G01_Open_Cycle
	/// <summary>
	/// 开环直线插补（暂不支持）
	/// </summary>
	/// <param name="speed">机械开环运动速度</param>
	/// <param name="i_distance">机械开环运动距离</param>
	public virtual void G01_Open_Cycle(int speed, int i_distance)
	{
		// Nothing is sent when Module1.i_motor_type is 2 or the protocol is Usb.
		if (Module1.i_motor_type != 2 && Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd;
			if (Module1.g_CommunicationProtocol != CommunicationProtocol.PciCanBus)
			{
				// Both branches allocate 18 bytes. The non-CAN layout fills bytes 0 to 10 and
				// PciCanBus fills bytes 0 to 8, with speed and distance in 4 or 3 little-endian
				// bytes; the remaining bytes stay zero.
				SendCmd = new byte[18];
				SendCmd[0] = (byte)'G';
				SendCmd[1] = 1;
				SendCmd[2] = (byte)'A';
				SendCmd[3] = (byte)speed;
				SendCmd[4] = (byte)(speed >> 8);
				SendCmd[5] = (byte)(speed >> 16);
				SendCmd[6] = (byte)(speed >> 24);
				SendCmd[7] = (byte)i_distance;
				SendCmd[8] = (byte)(i_distance >> 8);
				SendCmd[9] = (byte)(i_distance >> 16);
				SendCmd[10] = (byte)(i_distance >> 24);
			}
			else
			{
				SendCmd = new byte[18];
				SendCmd[0] = (byte)'G';
				SendCmd[1] = 1;
				SendCmd[2] = (byte)'A';
				SendCmd[3] = (byte)speed;
				SendCmd[4] = (byte)(speed >> 8);
				SendCmd[5] = (byte)(speed >> 16);
				SendCmd[6] = (byte)i_distance;
				SendCmd[7] = (byte)(i_distance >> 8);
				SendCmd[8] = (byte)(i_distance >> 16);
			}
			Module1.SendCmd(SendCmd);
		}
	}
	#endregion

	#region Constructor
	internal MotorLine()
	{
		speed_ls = new System.Collections.Generic.List<MachineGoSpeedInfo>();
		pos_ls = new System.Collections.Generic.List<MulLinePoint>();
		pos_accuracy_ls = new System.Collections.Generic.List<PositioningAccuracyInfo>();

		// A value of -1 means nothing has been sent yet; a clamped index from a non-empty table is
		// at least 0, so the first ChangeGoSpeed or ChangePosAccuracy call sends.
		current_speed_index = -1;
		current_pos_accuracy_index = -1;
	}
	#endregion

	#region Internal implementations

	internal void Motor_Go_i()
	{
		// Approaches the target in two steps: first to i_go_pos minus Module1.i_back_interval_pos
		// (10000 and 500 give 9500), then to i_go_pos itself.
		G01_Closed_Cycle(i_go_pos - Module1.i_back_interval_pos);
		Module1.Sleep(500);//延时半秒钟
		// After a fixed 500 ms pause, polls Motor_i_Check_Done every 20 ms while it returns 0;
		// there is no timeout, so the thread blocks until that call returns non-zero.
		if (0 == Motor_i_Check_Done())//没有完成，等待完成
		{
			do
			{
				Module1.Sleep(20);
			}
			while (0 == Motor_i_Check_Done());
		}
		// The final move runs only if Module1.i_go_doing is still set, so clearing that flag
		// during the wait skips the second step; only this path clears it here.
		if (Module1.i_go_doing)
		{
			Module1.Sleep(50);
			G01_Closed_Cycle(i_go_pos);
			Module1.Sleep(200);
			Module1.i_go_doing = false;
		}
	}

	/// <summary>
	/// 运动定位精度变换
	/// </summary>
	/// <param name="p"></param>
	internal void ChangePosAccuracy(MulLinePoint p)
	{
		int index = p.accuracy_index;
		// Clamps accuracy_index into the table, so with 3 entries 7 becomes 2 and -4 becomes 0.
		if (index < 0) { index = 0; }
		else if (index >= pos_accuracy_ls.Count) { index = pos_accuracy_ls.Count - 1; }

		// Sends only when the index changed. With an empty table the index ends at -1, which
		// matches the initial current_pos_accuracy_index, so nothing is read; after an earlier
		// send, an empty table makes the list access throw ArgumentOutOfRangeException.
		if (current_pos_accuracy_index != index)
		{
			current_pos_accuracy_index = index;

			PositioningAccuracyInfo pos_accuracy = pos_accuracy_ls[index];
			// Goes through g_Motor, which must be assigned before this method is called.
			g_Motor.Motor_Go_Error(pos_accuracy.x_error, pos_accuracy.y_error, pos_accuracy.z_error, pos_accuracy.v_error, pos_accuracy.stop_time);
		}
	}

	/// <summary>
	/// 机床速度变化
	/// </summary>
	/// <param name="speed"></param>
	internal MachineGoSpeedInfo ChangeGoSpeed(MulLinePoint speed)
	{
		MachineGoSpeedInfo speed_nfo;
		int index = speed.speed_index;
		// Clamps the same way as ChangePosAccuracy, but the entry is read before the change check,
		// so an empty speed_ls throws ArgumentOutOfRangeException on every call.
		if (index < 0) { index = 0; }
		else if (index >= speed_ls.Count) { index = speed_ls.Count - 1; }
		speed_nfo = speed_ls[index];
		// The speed command is resent only on an index change, but the entry is returned either
		// way so callers can use its values.
		if (current_speed_index != index)
		{
			current_speed_index = index;
			Machine_Go_Speed(speed_nfo.go_xy_speed, speed_nfo.go_z_speed, speed_nfo.go_acc, speed_nfo.go_dcc, speed_nfo.go_kp, speed_nfo.go_td);

		}
		return speed_nfo;
	}

	#endregion

	//对象
	internal IMotor g_Motor;//机床运动
	internal IMotorCircle g_MotorG02;

	//点坐标
	internal double x_go_pos;
	internal double y_go_pos;
	internal double z_go_pos;
	internal bool go_PrecisionMode;

	internal int i_go_pos; //机械i型刀补运动到的距离值,单位是 0.01 um

	//当前运行状态
	internal int current_step;

	internal int current_speed_index;
	internal int current_pos_index;
	internal int current_pos_accuracy_index;//当前xyz和矢量定位精度的索引号

	//机械运动速度测试定时器
	internal System.Threading.Timer go_pos_tim;

	//机械运动速度列表
	internal System.Collections.Generic.List<MachineGoSpeedInfo> speed_ls;
	internal System.Collections.Generic.List<MulLinePoint> pos_ls;
	internal System.Collections.Generic.List<PositioningAccuracyInfo> pos_accuracy_ls;// xyz和矢量定位精度的集合

}


// 电机圆弧插补类
internal partial class MotorCircle : IMotorCircle
{
	#region Properties
	/// <summary>
	/// Getters are public and setters internal, each backed by the matching underscore field below,
	/// which code in the assembly can also write directly.
	/// </summary>
	public virtual double OA { get { return _OA; } internal set { _OA = value; } }
	public virtual double R { get { return _R; } internal set { _R = value; } }
	public virtual double Ox { get { return _ox; } internal set { _ox = value; } }
	public virtual double Oy { get { return _oy; } internal set { _oy = value; } }
	public virtual double Oz { get { return _oz; } internal set { _oz = value; } }
	#endregion

	#region G02_IJK

	/// <summary>
	/// G02顺时针圆弧运动
	/// </summary>
	/// <param name="IsPrecisionMode">当IsPrecisionMode为true时，是65mm x 56mm X型平面两轴高精度模式</param>
	/// <param name="control_plane">控制平面，0表示XY平面，1表示YZ平面，2表示ZX平面</param>
	/// <param name="sr_nr_flag">大小圆弧控制，false小于半圆，true大于半圆，12606 型号以光学面积算</param>
	/// <param name="X">X轴位置</param>
	/// <param name="Y">Y轴位置</param>
	/// <param name="Z">Z轴位置</param>
	/// <param name="I">I轴位置</param>
	/// <param name="J">J轴位置</param>
	/// <param name="K">K轴位置</param>
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool G02_IJK([MarshalAs(UnmanagedType.U1)]bool IsPrecisionMode,
	   int control_plane, [MarshalAs(UnmanagedType.U1)]bool sr_nr_flag, double X, double Y, double Z, double I, double J, double K)
	{
		// Adds I, J and K to X, Y and Z before passing them on, so the offsets become absolute
		// coordinates (X=10 with I=-4 gives 6); control_plane and sr_nr_flag pass through
		// unchanged.
		return G02(IsPrecisionMode, control_plane, sr_nr_flag, X, Y, Z, X + I, Y + J, Z + K);
	}
	#endregion

	#region Constructor
	internal MotorCircle() { }
	#endregion

	#region Accessionaries
	internal double _OA;
	internal double _R;
	internal double _ox;
	internal double _oy;
	internal double _oz;
	#endregion
}
