using System;
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;

// 电机类: moves, stops and the checks of the switch states the board reports (STUS).
internal partial class Motor
{
	internal static readonly byte[] AXIS = new byte[] { (byte)'X', (byte)'Y', (byte)'Z', (byte)'I' };

	/// <summary>
	/// Jogs one axis (0..3 = X, Y, Z, I) until stopped: dir 1 moves positive, any other value
	/// negative. The acceleration is sent in units of 100.
	/// </summary>
	public virtual void Motor_Axis_AMove(int axis, int dir, int speed, int acc)
	{
		acc = (int)(acc / 100.0 + 0.5);
		byte[] SendCmd = new byte[11];
		SendCmd[0] = (byte)'V';
		SendCmd[1] = AXIS[axis];
		SendCmd[2] = (byte)((dir == 1) ? 'A' : 'a');
		Array.Copy(BitConverter.GetBytes(acc), 0, SendCmd, 3, 4);
		Array.Copy(BitConverter.GetBytes(speed), 0, SendCmd, 7, 4);
		Module1.SendCmd(SendCmd);
	}

	/// <summary>
	/// Jogs one axis at a constant speed, with no acceleration ramp.
	/// </summary>
	public virtual void Motor_Axis_VMove(int axis, int dir, int speed)
	{
		byte[] SendCmd = new byte[7];
		SendCmd[0] = (byte)'V';
		SendCmd[1] = AXIS[axis];
		SendCmd[2] = (byte)((dir == 1) ? 'V' : 'v');
		Array.Copy(BitConverter.GetBytes(speed), 0, SendCmd, 3, 4);
		Module1.SendCmd(SendCmd);
	}

	public virtual void Motor_All_Stop()
	{
		Module1.SendCmd(new byte[] { (byte)'V', (byte)'E' });
	}

	/// <summary>
	/// Stops every axis with the given deceleration (units of 100 on the wire); zero or less stops
	/// at once.
	/// </summary>
	public virtual void Motor_All_Decel_Stop(int dcc)
	{
		if (dcc <= 0)
		{
			Motor_All_Stop();
			return;
		}
		dcc = (int)(dcc / 100.0 + 0.5);
		byte[] SendCmd = new byte[6];
		SendCmd[0] = (byte)'V';
		SendCmd[1] = (byte)'e';
		Array.Copy(BitConverter.GetBytes(dcc), 0, SendCmd, 2, 4);
		Module1.SendCmd(SendCmd);
	}

	public virtual void Motor_Axis_Decel_Stop(int axis, int dcc)
	{
		dcc = (int)(dcc / 100.0 + 0.5);
		byte[] SendCmd = new byte[7];
		SendCmd[0] = (byte)'V';
		SendCmd[1] = AXIS[axis];
		SendCmd[2] = (byte)'e';
		Array.Copy(BitConverter.GetBytes(dcc), 0, SendCmd, 3, 4);
		Module1.SendCmd(SendCmd);
	}

	/// <summary>
	/// 1 when the axis has finished moving, 0 while it moves. X, Y and Z share the busy bit 3 of
	/// the closed-cycle byte when its bit 7 is set; otherwise each axis uses bit 6 of its byte.
	/// </summary>
	public virtual int Motor_Axis_Check_Done(int axis)
	{
		bool done = true;
		if (axis <= 2)
		{
			if ((Module1.g_motor_closed_cycle_state & 0x80) == 0x80)
			{
				if ((Module1.g_motor_closed_cycle_state & 0x08) == 0x08)
				{
					done = false;
				}
			}
			else if ((Module1.g_motor_switch_bit[axis] & 0x40) == 0x40)
			{
				done = false;
			}
		}
		else if ((Module1.g_motor_switch_bit[3] & 0x40) == 0x40)
		{
			done = false;
		}
		return done ? 1 : 0;
	}

	/// <summary>
	/// 1 on the positive limit (bit 1), -1 on the negative limit (bit 5), 0 on none.
	/// </summary>
	public virtual int Motor_Axis_Check_Limit(int axis)
	{
		int bits = Module1.g_motor_switch_bit[axis];
		if ((bits & 0x02) == 0x02)
		{
			return 1;
		}
		if ((bits & 0x20) == 0x20)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// 1 on the positive deceleration switch (bit 0), -1 on the negative one (bit 4), 0 on none.
	/// </summary>
	public virtual int Motor_Axis_Check_Decl_Switch(int axis)
	{
		int bits = Module1.g_motor_switch_bit[axis];
		if ((bits & 0x01) == 0x01)
		{
			return 1;
		}
		if ((bits & 0x10) == 0x10)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// The board reports no alarm state on this link, so this is always 0.
	/// </summary>
	public virtual int Motor_Axis_Check_Alarm(int axis)
	{
		return 0;
	}

	/// <summary>
	/// 1 when every axis that has a motor has finished moving, otherwise 0.
	/// </summary>
	public virtual int Motor_All_Check_Done()
	{
		ControlerPar par = MachinePar.Instance.par;
		bool x_done = !par.x_MotorExist || Motor_Axis_Check_Done(0) == 1;
		bool y_done = !par.y_MotorExist || Motor_Axis_Check_Done(1) == 1;
		bool z_done = !par.z_MotorExist || Motor_Axis_Check_Done(2) == 1;
		bool i_done = !par.i_MotorExist || Motor_Axis_Check_Done(3) == 1;
		return (x_done && y_done && z_done && i_done) ? 1 : 0;
	}

	/// <summary>
	/// Camera motor timer (every 50 ms): runs a pending lens go (LensMotor.Go) as the two-stage
	/// move of MotorLine.Motor_Go_i, one at a time.
	/// </summary>
	internal void RunCameraMotorTime(object state)
	{
		if (iThreadDoing || !Module1.i_go_doing)
		{
			return;
		}
		iThreadDoing = true;
		try
		{
			((MotorLine)ControlDevice.Instance.g_MotorLine).Motor_Go_i();
		}
		finally
		{
			iThreadDoing = false;
		}
	}
}

// 电机直线插补类
internal partial class MotorLine
{
	/// <summary>
	/// Open-cycle move of X, Y and Z by the given pulses.
	/// </summary>
	public virtual void G01_Open_Cycle(int speed, int x_distance, int y_distance, int z_distance)
	{
		if (Module1.g_CommunicationProtocol != CommunicationProtocol.Usb)
		{
			byte[] SendCmd = new byte[19];
			SendCmd[0] = (byte)'G';
			SendCmd[1] = 1;
			SendCmd[2] = (byte)'a';
			Array.Copy(BitConverter.GetBytes(speed), 0, SendCmd, 3, 4);
			Array.Copy(BitConverter.GetBytes(x_distance), 0, SendCmd, 7, 4);
			Array.Copy(BitConverter.GetBytes(y_distance), 0, SendCmd, 11, 4);
			Array.Copy(BitConverter.GetBytes(z_distance), 0, SendCmd, 15, 4);
			Module1.SendCmd(SendCmd);
		}
	}

	/// <summary>
	/// Closed-cycle move of the I axis to i_pos (raw counts).
	/// </summary>
	public virtual void G01_Closed_Cycle(int i_pos)
	{
		byte[] SendCmd = new byte[7];
		SendCmd[0] = (byte)'G';
		SendCmd[1] = (byte)'e';
		SendCmd[2] = (byte)'P';
		Array.Copy(BitConverter.GetBytes(i_pos), 0, SendCmd, 3, 4);
		Module1.SendCmd(SendCmd);
	}

	/// <summary>
	/// Closed-cycle line move of X, Y and Z to the target, in line-scale units rounded half away
	/// from zero to counts. The mode byte is 0 for precision mode, 1 otherwise.
	/// </summary>
	public virtual void G01_Closed_Cycle(double x, double y, double z, [MarshalAs(UnmanagedType.U1)] bool IsPrecisionMode)
	{
		x_go_pos = x;
		y_go_pos = y;
		z_go_pos = z;
		go_PrecisionMode = IsPrecisionMode;
		byte[] SendCmd = new byte[16];
		SendCmd[0] = (byte)'G';
		SendCmd[1] = 1;
		SendCmd[2] = (byte)'P';
		Array.Copy(BitConverter.GetBytes(ToCounts(x)), 0, SendCmd, 3, 4);
		Array.Copy(BitConverter.GetBytes(ToCounts(y)), 0, SendCmd, 7, 4);
		Array.Copy(BitConverter.GetBytes(ToCounts(z)), 0, SendCmd, 11, 4);
		SendCmd[15] = (byte)(IsPrecisionMode ? 0 : 1);
		Module1.SendCmd(SendCmd);
	}

	internal static int ToCounts(double v)
	{
		double t = v / Module1.m_linescale_resolution;
		return (int)(t > 0 ? t + 0.5 : t - 0.5);
	}

	/// <summary>
	/// 1 when the I axis has finished moving, otherwise 0.
	/// </summary>
	public virtual int Motor_i_Check_Done()
	{
		return ((Module1.g_motor_switch_bit[3] & 0x40) == 0x40) ? 0 : 1;
	}
}

// 电机圆弧插补类
internal partial class MotorCircle
{
	/// <summary>
	/// Clockwise arc from the current position through (X1, Y1, Z1) to (X2, Y2, Z2) in the control
	/// plane (0 XY, 1 YZ, 2 ZX). Works out the centre, radius and swept angle (degrees) first and
	/// returns false, sending nothing, when the three points lie on one line.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool G02([MarshalAs(UnmanagedType.U1)] bool IsPrecisionMode, int control_plane, [MarshalAs(UnmanagedType.U1)] bool sr_nr_flag,
		double X1, double Y1, double Z1, double X2, double Y2, double Z2)
	{
		double[] p0 = ControlDevice.Instance.real_data;
		double[] s = new double[] { p0[0], p0[1], p0[2] };
		double[] m = new double[] { X1, Y1, Z1 };
		double[] e = new double[] { X2, Y2, Z2 };
		// The two coordinates of the plane: XY, YZ or ZX.
		int a = control_plane == 1 ? 1 : (control_plane == 2 ? 2 : 0);
		int b = control_plane == 1 ? 2 : (control_plane == 2 ? 0 : 1);
		double ax = m[a] - s[a], ay = m[b] - s[b];
		double bx = e[a] - s[a], by = e[b] - s[b];
		double d = 2 * (ax * by - ay * bx);
		if (Math.Abs(d) < 1e-12)
		{
			return false;
		}
		double ux = (by * (ax * ax + ay * ay) - ay * (bx * bx + by * by)) / d;
		double uy = (ax * (bx * bx + by * by) - bx * (ax * ax + ay * ay)) / d;
		double[] o = new double[] { s[0], s[1], s[2] };
		o[a] = s[a] + ux;
		o[b] = s[b] + uy;
		R = Math.Sqrt(ux * ux + uy * uy);
		Ox = o[0];
		Oy = o[1];
		Oz = o[2];
		// Clockwise sweep from the start to the end point around the centre.
		double a0 = Math.Atan2(s[b] - o[b], s[a] - o[a]);
		double a1 = Math.Atan2(e[b] - o[b], e[a] - o[a]);
		double sweep = a0 - a1;
		if (sweep <= 0)
		{
			sweep += 2 * Math.PI;
		}
		OA = sweep * 180.0 / Math.PI;

		byte[] SendCmd = new byte[30];
		SendCmd[0] = (byte)'G';
		SendCmd[1] = 2;
		SendCmd[2] = (byte)'C';
		SendCmd[3] = (byte)control_plane;
		SendCmd[4] = (byte)(sr_nr_flag ? 1 : 0);
		SendCmd[5] = (byte)(IsPrecisionMode ? 0 : 1);
		for (int i = 0; i < 3; i++)
		{
			Array.Copy(BitConverter.GetBytes(MotorLine.ToCounts(m[i])), 0, SendCmd, 6 + 4 * i, 4);
			Array.Copy(BitConverter.GetBytes(MotorLine.ToCounts(e[i])), 0, SendCmd, 18 + 4 * i, 4);
		}
		Module1.SendCmd(SendCmd);
		return true;
	}
}
