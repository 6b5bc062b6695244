/*
 * Declares the static state of the global Module1, which derives from EvriRel.Module1, and two
 * native imports. The state is raw native pointers plus int, bool and double values. None of the
 * fields has an initializer, so each starts at null, 0 or false until other code assigns it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The globals and native functions of EvriRel's module that its files use and the decompiler did not bring.
internal unsafe partial class Module1 : EvriRel.Module1
{
	/// <summary>
	/// An unmanaged pointer: the garbage collector neither tracks nor frees what it points at, so
	/// its owner must keep that object alive while this is set.
	/// </summary>
	internal static CEvriRelView* pView;

	internal static CMainFrame* pMainFrame;

	internal static bool g_IsHomeDoing;

	internal static int x_motor_move_real_old_speed;

	internal static int y_motor_move_real_old_speed;

	internal static int z_motor_move_real_old_speed;

	internal static CEvriRelDoc* pDoc;

	internal static int b_windows_layout;

	internal static bool g_is_auxi_video_focus;

	internal static bool g_auxi_video_enabled;

	internal static double g_down_light_scale;

	internal static CDialog_motor* Motor_Dialog;

	internal static int view_create;

	internal static int g_real_data_label_font_size;

	internal static int dmc;

	internal static int dmb;

	internal static int Auto_Focus_MaxY;

	internal static int Auto_Focus_Step;

	internal static int b_surface_all_valid;

	internal static int b_surface_flag;

	internal static int surface_compensate_js;

	internal static int eok;

	internal static int Auto_Focus_MaxY_X;

	/// <summary>
	/// SetLastError lets Marshal.GetLastWin32Error read the failure code after a zero return; hWnd
	/// and lParam are marshalled as 32-bit ints.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int PostMessageA(int hWnd, uint Msg, uint wParam, int lParam);

	/// <summary>
	/// Under ThisCall, p0 is passed as the this pointer, so ixl runs as a member call on that
	/// frame.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixl(CMainFrame* p0);
}

namespace EvriRel
{
    // The readable half names this global through its own class (Module1.nRange); the global Module1 inherits it.
    internal partial class Module1
    {
        /// <summary>
        /// Declared in EvriRel.Module1 so that the global Module1 reaches it under the same name
        /// through inheritance.
        /// </summary>
        internal static double nRange;
    }
}
