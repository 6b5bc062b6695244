using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The globals and native functions of EvriRel's module that its files use and the decompiler did not bring.
internal unsafe partial class Module1
{
	internal static CEvriRelView* pView;

	internal static CMainFrame* pMainFrame;

	internal static bool g_IsHomeDoing;

	internal static int x_motor_move_real_old_speed;

	internal static int y_motor_move_real_old_speed;

	internal static int z_motor_move_real_old_speed;

	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int PostMessageA(int hWnd, uint Msg, uint wParam, int lParam);

	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixl(CMainFrame* p0);
}
