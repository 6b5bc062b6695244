/*
 * Four P/Invoke bindings of EvriRel.Module1, which is a separate class from the global-namespace
 * Module1 even though both bind the same delete export, so a caller must name the right class. All
 * four are Cdecl, and each DLL and export is resolved only on its first call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace EvriRel
{
    // The overloads of the readable half's names that its callers need: native functions of the module
    // (imports of EvriRelNative.dll) and the CRT's operator delete. Declarations only.
    internal unsafe partial class Module1
    {
        /// <summary>
        /// The export is looked up by the EntryPoint string, so the C# name is only a label.
        /// </summary>
        [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern void @delete(void* p0);

        [DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern void motor_auto_focus(int p0, int p1, double p2, double p3, double p4, double p5);

        /// <summary>
        /// Both structs pass by value, so their layout must match the native one field for field.
        /// </summary>
        [DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern double power2d(mypoint p0, mypoint p1);

        /// <summary>
        /// Same by-value rule as power2d, here for the 3D point struct.
        /// </summary>
        [DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern double power3d(my3dpoint p0, my3dpoint p1);
    }
}
