/*
 * Declares per-axis compensation settings as paired setters and getters. Each Set method takes an
 * axis index and a value, and its Get partner returns a bool with the value in an out parameter.
 * The I1 attributes marshal those bools as single bytes for native callers. The Clear methods take
 * only an axis, and UpdateRefFlag takes no arguments at all.
 */
using System;
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    public interface ICmpLib
    {
        string strMsg
        {
            get;
        }
        void SetNo(int axis, UInt32 no);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetNo(int axis, out UInt32 nono);

        void SetCmpLength(int axis, double length);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetCmpLength(int axis, out double length);

        void SetNoLinePitch(int axis, double pitch);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetNoLinePitch(int axis, out double pitch);

        void SetNoLineStep(int axis, int step);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetNoLineStep(int axis, out int step);

        void SetNoLineBackSpace(int axis, double BackSpace);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetNoLineBackSpace(int axis, out double BackSpace);
        
        /// <summary>
        /// Line compensation points are keyed by axis and index no, while ClearNoLineCmpPoint takes
        /// only the axis, with no index.
        /// </summary>
        void SetNoLineCmpPoint(int axis, int no, double CmpPoint);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetNoLineCmpPoint(int axis, int no, out double CmpPoint);
        void ClearNoLineCmpPoint(int axis);

        void SetRefStep(int axis, int step);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetRefStep(int axis, out int step);
        /// <summary>
        /// Reference points are keyed by axis, index no and direction dir together, so the getter
        /// must be given all three to read back a value.
        /// </summary>
        void SetRefPoint(int axis, int no, int dir, double RefPoint);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetRefPoint(int axis, int no, int dir, out double RefPoint);
        void ClearRefPoint(int axis);
        [return: MarshalAs(UnmanagedType.I1)]
        bool UpdateRefFlag();

        void SetAbsZero(int axis, double AbsLength);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetAbsZero(int axis, out  double AbsLength);

        void SetErrorSwitch(int axis, int no, int state);
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetErrorSwitch(int axis, int no, out int state);
    }

    
}
