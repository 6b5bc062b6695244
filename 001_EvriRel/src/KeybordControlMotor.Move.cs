using DalleVia_Interface.CLR;
using System;

/// <summary>
/// The key codes MotorMiniPreTranslateMessage takes: the Windows virtual-key codes the view hands
/// on. The numeric-pad keys (without NumLock) jog X and Y, the diagonals two axes at once, and 5
/// (Clear) nothing; W and S jog Z.
/// </summary>
internal static class EKeyStatus
{
    public const int Key_a_n_u = 0x24;  // Home, pad 7: X- Y-
    public const int Key_u = 0x26;      // Up, pad 8: Y-
    public const int Key_d_n_u = 0x21;  // PageUp, pad 9: X+ Y-
    public const int Key_a = 0x25;      // Left, pad 4: X-
    public const int Key_p_u_d = 0x0C;  // Clear, pad 5
    public const int Key_p_u = 0x27;    // Right, pad 6: X+
    public const int Key_a_n_d = 0x23;  // End, pad 1: X- Y+
    public const int Key_n = 0x28;      // Down, pad 2: Y+
    public const int Key_d_p_n = 0x22;  // PageDown, pad 3: X+ Y+
    public const int Key_w = 0x57;      // W: Z-
    public const int Key_s = 0x53;      // S: Z+
}

internal partial class KeybordControlMotor
{
    /// <summary>
    /// Turns the key flags into a direction per axis (of two keys held on one axis the later
    /// pressed wins) and hands it to the motor. Jogging: an axis whose key is down moves at the
    /// selected speed of KeyMoveSpeedList (mm/s, turned into motor pulses/s), an axis whose keys
    /// are up is stopped. With IsKeyPoingGo a key press steps the axes the selected distance of
    /// KeyGoDisdList instead. A command goes out only when the axis' speed differs from the old
    /// one kept in Module1.
    /// </summary>
    private void CalcMoveDirSpeed()
    {
        ControlDevice g_Device = ControlDevice.Instance;
        IMotor g_Motor = g_Device.g_Motor;
        MachinePar g_ConPar = MachinePar.Instance;

        x_dir = CalcDir(x_p_down, x_n_down, x_p_time, x_n_time);
        y_dir = CalcDir(y_p_down, y_n_down, y_p_time, y_n_time);
        z_dir = CalcDir(z_p_down, z_n_down, z_p_time, z_n_time);

        if (IsKeyPoingGo)
        {
            go_new_time = System.DateTime.Now;
            go_time_span = go_new_time - go_old_time;
            // Only an axis whose key went down since the last step steps again.
            int x_step = (x_dir != 0 && (x_dir > 0 ? x_p_time : x_n_time) > go_old_time) ? x_dir : 0;
            int y_step = (y_dir != 0 && (y_dir > 0 ? y_p_time : y_n_time) > go_old_time) ? y_dir : 0;
            int z_step = (z_dir != 0 && (z_dir > 0 ? z_p_time : z_n_time) > go_old_time) ? z_dir : 0;
            if (x_step == 0 && y_step == 0 && z_step == 0)
            {
                return;
            }
            go_old_time = go_new_time;
            double dis = KeyGoDisdList[KeyGoDisIndex];
            double[] pos = g_Device.real_data;
            IsKeyMoving = true;
            g_Device.g_MotorLine.G01_Closed_Cycle(pos[0] + x_step * dis, pos[1] + y_step * dis, pos[2] + z_step * dis, false);
            return;
        }

        double speed = KeyMoveSpeedList[KeyMoveSpeedInex];
        ControlerPar par = g_ConPar.par;
        x_speed = (int)(speed * par.x_motor_pulse / par.x_screw_pitch + 0.5);
        y_speed = (int)(speed * par.y_motor_pulse / par.y_screw_pitch + 0.5);
        z_speed = (int)(speed * par.z_motor_pulse / par.z_screw_pitch + 0.5);
        x_dcc = g_ConPar.move_xy_dcc;
        y_dcc = g_ConPar.move_xy_dcc;
        z_dcc = (z_dir > 0) ? g_ConPar.move_z_up_dcc : g_ConPar.move_z_down_dcc;

        Module1.x_motor_move_real_old_speed = AxisGo(g_Motor, 0, x_dir, x_speed, g_ConPar.move_xy_acc, x_dcc, Module1.x_motor_move_real_old_speed);
        Module1.y_motor_move_real_old_speed = AxisGo(g_Motor, 1, y_dir, y_speed, g_ConPar.move_xy_acc, y_dcc, Module1.y_motor_move_real_old_speed);
        Module1.z_motor_move_real_old_speed = AxisGo(g_Motor, 2, z_dir, z_speed, (z_dir > 0) ? g_ConPar.move_z_up_acc : g_ConPar.move_z_down_acc, z_dcc, Module1.z_motor_move_real_old_speed);
        IsKeyMoving = x_dir != 0 || y_dir != 0 || z_dir != 0;
    }

    private static int CalcDir(bool p_down, bool n_down, DateTime p_time, DateTime n_time)
    {
        if (p_down && n_down)
        {
            return (p_time >= n_time) ? 1 : -1;
        }
        if (p_down)
        {
            return 1;
        }
        if (n_down)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Returns the signed speed now commanded on the axis (0 when stopped).
    /// </summary>
    private static int AxisGo(IMotor g_Motor, int axis, int dir, int speed, int acc, int dcc, int old_speed)
    {
        int real_speed = dir * speed;
        if (real_speed == old_speed)
        {
            return old_speed;
        }
        if (dir == 0)
        {
            g_Motor.Motor_Axis_Decel_Stop(axis, dcc);
        }
        else
        {
            g_Motor.Motor_Axis_AMove(axis, dir, speed, acc);
        }
        return real_speed;
    }
}
