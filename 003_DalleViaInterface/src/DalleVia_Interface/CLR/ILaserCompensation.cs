/*
 * Declares laser-based compensation: read-write switches and numeric settings, read-only IsOver
 * and LaserValue readings, and methods to initialise and to load numbered pairs of laser and Z
 * values. Bool members marshal as one byte in both directions, as getter return values and as
 * setter parameters.
 */
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    public interface ILaserCompensation
    {


        bool IsExst
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
            [param: MarshalAs(UnmanagedType.I1)]
            set;

        }


        bool IsLaserAlwaysOpen
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
            [param: MarshalAs(UnmanagedType.I1)]
            set;

        }

        bool IsOpen
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
            [param: MarshalAs(UnmanagedType.I1)]
            set;

        }
        bool IsRaw
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
            [param: MarshalAs(UnmanagedType.I1)]
            set;

        }
        int FilterValue
        {
            get;
            set;
        }

        double OffsetValue
        {
            get;
            set;
        }
        bool IsOver
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;

        }
        double LaserValue
        {
            get;
        }
        void Init();
        void StartCmpData();
        void EndCmpData();
        /// <summary>
        /// Each call stores one point that pairs a laser reading with a Z value under index no.
        /// </summary>
        void SetCmpData(int no, double laserValue, double zValue);



        
    }
}
