/*
 * Declares motor control for callers: brake, probe back-off and rebound, error stop limits, speed
 * override, joystick setup, and per-axis or all-axis moves, stops and state checks.
 */
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Axis motors: axis 0..3 is X, Y, Z, I. The checks read the last switch states the board sent
    /// and return 1, 0 or -1.
    /// </summary>
    public interface IMotor
    {
        void Motor_Brake([MarshalAs(UnmanagedType.U1)] bool break_open_flag);
        void ProbeBackTimeDistanceSpeed(double[] back_time, double back_distance, int back_speed);
        void ProbeRebound([MarshalAs(UnmanagedType.U1)] bool IsRebound);
        void Motor_Go_Error(int x_error, int y_error, int z_error, int v_error, double stop_time);
        void SetOverride(int over_ride);
        void joystick_enable([MarshalAs(UnmanagedType.U1)] bool IsEnable);
        void joystick_enable();
        void joystick_speed(int xy_max_speed, int z_max_speed, int xy_min_speed, int z_min_speed);
        void joystick_acc_dcc(int xy_acc, int z_acc, int xy_dcc, int z_dcc);
        void joystick_zero_dir(int x_zero, int y_zero, int z_zero, int x_dir, int y_dir, int z_dir);

        /// <summary>
        /// LensMotor.Move calls this with axis 3, its jog direction (1 up, any other value down),
        /// the module's lens move speed and MachinePar's move_i_acc.
        /// </summary>
        void Motor_Axis_AMove(int axis, int dir, int speed, int acc);
        void Motor_Axis_VMove(int axis, int dir, int speed);
        /// <summary>
        /// Unlike the Decel stops below, this stop takes no deceleration value.
        /// </summary>
        void Motor_All_Stop();
        void Motor_All_Decel_Stop(int dcc);
        void Motor_Axis_Decel_Stop(int axis, int dcc);
        int Motor_Axis_Check_Done(int axis);
        int Motor_Axis_Check_Limit(int axis);
        int Motor_Axis_Check_Decl_Switch(int axis);
        int Motor_Axis_Check_Alarm(int axis);
        /// <summary>
        /// The single-axis checks take an axis argument; this one takes none.
        /// </summary>
        int Motor_All_Check_Done();
    }
}
