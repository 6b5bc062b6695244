/*
 * Declares lens motor control: reference, absolute Go, directional Move, a readiness check and
 * parameter access. IsLensInitOk returns an int code and passes a text cause through its out
 * parameter.
 */
using System;
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    public interface ILensMotor
    {
        bool IsLenAutoStep
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get;
            [param: MarshalAs(UnmanagedType.I1)]
            set;
        }


        int RefPos
        {
            get;
            set;
        }
        int LensRange
        {
            get;
            set;
        }

        int PosOverTanvel
        {
            get;
            set;
        }
        int RefOverTanvel
        {
            get;
            set;
        }

        void Ref();
        void Go(int pos);
        void Move(int dir);
        int IsLensInitOk(out String strCause);
        void AccessParPcb([MarshalAs(UnmanagedType.I1)] bool IsRead);
    }
}
