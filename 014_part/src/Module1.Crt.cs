/*
 * Holds module-wide static state for native start-up and shutdown. This covers the start-up state
 * and reason markers, an exit list kept as a count plus begin and end pointers, and a lock object
 * held through a GCHandle stored as a raw pointer. _atexit_m hands pinned addresses of the
 * exit-list fields to _atexit_helper. SetLockObject, GetLockObject and DestroyLock share
 * lockHandle: set allocates the handle, get reads its target and destroy frees it. The rest are
 * camera-property globals and extern native declarations without managed bodies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// The module's own native parts that its managed code names: the CRT start-up state, the exit
/// list, the module lock, the MFC message maps and the camera-property globals. Native functions
/// are declarations only (stubs/native); they cannot run under Mono.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Both reason markers start at uint.MaxValue rather than 0.
	/// </summary>
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	/// <summary>
	/// Starts as __uninitialized, the enum's zero value.
	/// </summary>
	internal static __enative_startup_state __native_startup_state;
	internal static bool px;
	internal static bool pz;
	internal static bool qd;
	internal static int loadedDomainCount;
	internal static uint __exit_list_size_m;
	/// <summary>
	/// The exit list's bounds; _atexit_helper receives their addresses so it can move them as it
	/// appends.
	/// </summary>
	internal static unsafe delegate*<void>* __onexitbegin_m;
	internal static unsafe delegate*<void>* __onexitend_m;

	// Camera property dialog (native globals).
	internal static bool g_IsMarkCenterEnabled;
	internal static bool g_IsMarkCenterLButtonUp;
	internal static int g_x_cut_dx;
	internal static int g_y_cut_dy;
	internal static uint g_WM_New_Video_Frame;
	internal static unsafe HWND__* g_hWnd;
	internal static unsafe EsUsbDirectShow* g_UsbDirectShow;
	internal static unsafe CDialog_Property* g_DlgProperty;

	/// <summary>
	/// Appends func to the module's exit list.
	/// </summary>
	internal unsafe static int _atexit_m(delegate*<void> func)
	{
		// Static fields are movable, so their addresses are taken inside fixed; the helper's
		// return value is passed straight through.
		fixed (uint* size = &Module1.__exit_list_size_m)
		fixed (delegate*<void>** end = &Module1.__onexitend_m)
		fixed (delegate*<void>** begin = &Module1.__onexitbegin_m)
		{
			return Module1._atexit_helper(func, size, end, begin);
		}
	}

	/// <summary>
	/// The module lock: the object behind lockHandle.
	/// </summary>
	internal unsafe static void SetLockObject(object value)
	{
		// A normal GCHandle keeps the object alive until DestroyLock frees it.
		Module1.lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal unsafe static object GetLockObject()
	{
		// With no lock set, this returns null.
		if (Module1.lockHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(Module1.lockHandle)).Target;
	}

	internal unsafe static void DestroyLock()
	{
		if (Module1.lockHandle != null)
		{
			// Frees the handle, then clears the pointer so a second DestroyLock does nothing.
			GCHandle.FromIntPtr(new IntPtr(Module1.lockHandle)).Free();
			Module1.lockHandle = null;
		}
	}

	/// <summary>
	/// Unmanaged extern: the body is native code.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe AFX_MSGMAP* CButtonST_GetThisMessageMap();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe AFX_MSGMAP* CDialogProof_GetThisMessageMap();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe AFX_MSGMAP* CDialogProperty_GetThisMessageMap();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void wt();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern bool xe();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern bool xf();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void xh();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void xv(LanguageSupport* ls);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void xy();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _app_exit_callback();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _exit_callback();
}

/// <summary>
/// Values 0, 1 and 2 in declaration order.
/// </summary>
internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

/// <summary>
/// Names this module (GetModuleHandle).
/// </summary>
internal static class ThisModule
{
}
