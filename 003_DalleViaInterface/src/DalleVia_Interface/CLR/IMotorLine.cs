using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Linear interpolation moves. Closed-cycle targets are in line-scale units (the int form moves
    /// the I axis in 0.01 um); open-cycle moves are in motor pulses.
    /// </summary>
    public interface IMotorLine
    {
        void Machine_Go_Speed(List<MachineGoSpeedInfo> ls);
        void Machine_Go_Speed(int go_xy_speed, int go_z_speed, int go_acc, int go_dcc, int go_kp, double go_td);
        void Machine_Go_PosAccuracy_List(List<PositioningAccuracyInfo> ls);
        void Camera_Lens_Go_Speed(int go_speed, int go_acc, int go_dcc, int go_kp, double go_td);
        void G01_Open_Cycle(int speed, int i_distance);
        void G01_Open_Cycle(int speed, int x_distance, int y_distance, int z_distance);
        void G01_Closed_Cycle(int i_pos);
        void G01_Closed_Cycle(double x, double y, double z, [MarshalAs(UnmanagedType.U1)] bool IsPrecisionMode);
        int Motor_i_Check_Done();
    }
}
