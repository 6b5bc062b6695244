using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Clockwise arc moves through the current position, a middle point and an end point. The
    /// centre, radius and angle of the last arc are kept in Ox, Oy, Oz, R and OA.
    /// </summary>
    public interface IMotorCircle
    {
        double OA { get; }
        double R { get; }
        double Ox { get; }
        double Oy { get; }
        double Oz { get; }
        [return: MarshalAs(UnmanagedType.U1)]
        bool G02([MarshalAs(UnmanagedType.U1)] bool IsPrecisionMode, int control_plane, [MarshalAs(UnmanagedType.U1)] bool sr_nr_flag,
            double X1, double Y1, double Z1, double X2, double Y2, double Z2);
        [return: MarshalAs(UnmanagedType.U1)]
        bool G02_IJK([MarshalAs(UnmanagedType.U1)] bool IsPrecisionMode, int control_plane, [MarshalAs(UnmanagedType.U1)] bool sr_nr_flag,
            double X, double Y, double Z, double I, double J, double K);
    }
}
