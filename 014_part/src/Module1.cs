/*
 * Declares the native entry points that a mixed MFC program calls into: Win32, MFC, C runtime,
 * COM, GDI+ and OpenCV. It also defines static functions that act as member functions of an
 * owner-drawn button, two dialogs and a few MFC and ATL helpers. Each of these functions takes its
 * object as a raw pointer and reads fields at fixed byte offsets. The property dialog computes a
 * crop rectangle around a chosen image centre, writes it into the shared g_UsbDirectShow block and
 * posts g_WM_New_Video_Frame to g_hWnd. The rest supports module load and unload: a
 * reference-counted lock, GCHandle cookies that carry the current load-failure text, growable exit
 * lists with encoded pointers, and handlers that run exit callbacks when an application domain
 * unloads. InitializeLanguageSupport counts the domain before later load steps, and DomainUnload
 * or CleanupAfterFailedLoad take that count back.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using b;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the field's lifetime,
	/// so native code can hold pointers to them. DomainUnload sets unloadStarted to 1 with
	/// Interlocked.Exchange, so only the first unload event gets past that check.
	/// </summary>
	[FixedAddressValueType]
	internal static int unloadStarted;

	/// <summary>
	/// The four Progress.State fields and vtablesInitialized are put back to their starting values
	/// by the Reset methods near the end of the class.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State initProgressA;

	[FixedAddressValueType]
	internal static bool vtablesInitialized;

	[FixedAddressValueType]
	internal static Progress.State initProgressB;

	/// <summary>
	/// DomainUnload does nothing while this is 0; ResetUninitializerRegistered sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitializerRegistered;

	[FixedAddressValueType]
	internal static Progress.State initProgressC;

	[FixedAddressValueType]
	internal static Progress.State initProgressD;

	/// <summary>
	/// Capacity of the per-domain exit list counted in 4-byte entries, not bytes;
	/// _initatexit_app_domain starts it at 32 for a 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Begin and end of the per-domain exit list are stored encoded with EncodePointer and must go
	/// through DecodePointer before use, as _atexit_helper does.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock; GetLockHandle returns a boxed GCHandle only while this is
	/// non-null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Number of AddLockReference calls not yet matched by ReleaseLockReference.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// DecodePointer reverses EncodePointer within the same process; the exit-list pointers are
	/// always stored in encoded form and decoded only for use.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "DecodePointer", SetLastError = false)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = false)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* _encoded_null();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi, EntryPoint = "EncodePointer", SetLastError = false)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// Imports marked ThisCall receive the native object pointer as their first argument, which is
	/// passed as this; the remaining parameters follow in declared order.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void Draw3dRect(CDC* p0, tagRECT* p1, uint p2, uint p3);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HDC__* GetDC(HWND__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteDC(HDC__* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe uint SetBkColor(HDC__* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	internal static extern unsafe int GdiObjectAttach(CGdiObject* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int DcAttach(CDC* p0, HDC__* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void WndGetClientRect(CWnd* p0, tagRECT* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe void ClientDcDestroy(CClientDC* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CClientDC* ClientDcConstruct(CClientDC* p0, CWnd* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int DrawFocusRect(HDC__* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int OffsetRect(tagRECT* p0, int p1, int p2);

	/// <summary>
	/// The native function returns a one-byte bool, so the return is marshalled as U1 rather than
	/// as a 4-byte BOOL.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool StringIsEmpty(ATL.af* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void WndGetWindowText(CWnd* p0, ATL.ag* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SelectObject", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* SelectObject(HDC__* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int DcLineTo(CDC* p0, int p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CPoint* DcMoveTo(CDC* p0, CPoint* p1, int p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CPen* DcSelectPen(CDC* p0, CPen* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetSysColor(int p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CPen* PenConstruct(CPen* p0, int p1, int p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int InflateRect(tagRECT* p0, int p1, int p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FrameRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CBrush* BrushConstruct(CBrush* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int DcSetBkMode(CDC* p0, int p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe CDC* DcFromHandle(HDC__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ShellExecuteExW(_SHELLEXECUTEINFOW* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int PostMessageW(HWND__* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int TrackPopupMenuEx(HMENU__* p0, uint p1, int p2, int p3, HWND__* p4, tagTPMPARAMS* p5);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HMENU__* GetSubMenu(HMENU__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("comctl32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_TrackMouseEvent", SetLastError = true)]
	internal static extern unsafe int _TrackMouseEvent(tagTRACKMOUSEEVENT* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* GetActiveWindow();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe HWND__* WindowFromPoint(tagPOINT p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ClientToScreen(HWND__* p0, tagPOINT* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HICON__* SetCursor(HICON__* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CWnd* WndSetFocus(CWnd* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HWND__* GetParent(HWND__* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CWnd* WndFromHandle(HWND__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* GetNextDlgTabItem(HWND__* p0, HWND__* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int DcDelete(CDC* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe void WndOnSysColorChange(CWnd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe void* GetStockObject(int p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WndDefault(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int WndModifyStyle(CWnd* p0, uint p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetWindowLongW(HWND__* p0, int p1);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteObject(void* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DestroyIcon(HICON__* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int DestroyMenu(HMENU__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DestroyCursor(HICON__* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CGdiObject* DcSelectGdiObject(HDC__* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int GdiObjectDelete(CGdiObject* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.ag* StringConstruct(ATL.ag* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StringDestroy(ATL.ag* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe char* StringGetChars(ATL.af* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DcDestroy(CDC* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CDC* DcConstruct(CDC* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ToolTipDestroy(CToolTipCtrl* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CToolTipCtrl* ToolTipConstruct(CToolTipCtrl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CWnd* WndConstruct(CWnd* p0);

	/// <summary>
	/// An EntryPoint written as # followed by a number imports the function by ordinal instead of
	/// by name.
	/// </summary>
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#713", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void WndDestroy(CWnd* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeMemory(void* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ButtonDestroy(CButton* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void delete(void* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void WndPreSubclassWindow(CWnd* p0);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int EnableWindow(HWND__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#692", SetLastError = true)]
	internal static extern unsafe int WndPreTranslateMessage(CWnd* p0, tagMSG* p1);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#813", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int WndDefWindowProc(CWnd* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("oleaut32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SysFreeString", SetLastError = true)]
	internal static extern unsafe void SysFreeString(char* p0);

	[DllImport("oleaut32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "OleCreatePropertyFrame", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int OleCreatePropertyFrame(HWND__* p0, uint p1, uint p2, char* p3, uint p4, IUnknown** p5, uint p6, _GUID* p7, uint p8, uint p9, void* p10);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoTaskMemFree", SetLastError = true)]
	internal static extern unsafe void CoTaskMemFree(void* p0);

	[DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoCreateInstance", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoInitialize", SetLastError = true)]
	internal static extern unsafe int CoInitialize(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoUninitialize", SetLastError = true)]
	internal static extern void CoUninitialize();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GdiplusShutdown", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void GdiplusShutdown(uint p0);

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "EnterCriticalSection", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "LeaveCriticalSection", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#532", SetLastError = true)]
	internal static extern unsafe int DialogCreate(CDialog* p0, char* p1, CWnd* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe void WndMoveWindow(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#822", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int WndMessageBox(CWnd* p0, char* p1, char* p2, uint p3);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.ag* StringConstruct(ATL.ag* p0, ATL.IAtlStringMgr* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#598", SetLastError = true)]
	internal static extern unsafe ATL.IAtlStringMgr* StringGetManager(ATL.ag* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "#914", SetLastError = true)]
	internal static extern unsafe void StringConcatenate(ATL.af* p0, char* p1, int p2, char* p3, int p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe ATL.ag* StringAssign(ATL.ag* p0, ATL.ag* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int ParseInt(char* p0);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#1353", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ag* StringAssign(ATL.ag* p0, char* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ReleaseCapture", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReleaseCapture();

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HWND__* SetCapture(HWND__* p0);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int PtInRegion(HRGN__* p0, int p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HRGN__* CreatePolygonRgn(tagPOINT* p0, int p1, int p2);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ScreenToClient(HWND__* p0, tagPOINT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int StretchBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, int p8, int p9, uint p10);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#528", SetLastError = true)]
	internal static extern unsafe int StringGetLength(ATL.af* p0);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int Ellipse(HDC__* p0, int p1, int p2, int p3, int p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern unsafe int StretchDIBits(HDC__* p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, void* p9, tagBITMAPINFO* p10, uint p11, uint p12);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#538", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DialogExPreTranslateMessage(CDialogEx* p0, tagMSG* p1);

	[DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int KillTimer(HWND__* p0, uint p1);

	[DllImport("gdi32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HBRUSH__* CreateSolidBrush(uint p0);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#1714", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FontCreatePointFontIndirect(CFont* p0, tagLOGFONTW* p1, CDC* p2);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#1144", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DcSaveState(CDC* p0, int p1);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#554", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WndShowWindow(CWnd* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#857", SetLastError = true)]
	internal static extern unsafe void WndSetWindowText(CWnd* p0, char* p1);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#536", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DialogOnInitDialog(CDialog* p0);

	[DllImport("MFC42U.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "#660", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "#2652", SetLastError = true)]
	internal static extern unsafe CRuntimeClass* DialogExGetThisClass();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe void DialogImplDestroy(CDialogImpl* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#552", SetLastError = true)]
	internal static extern unsafe void DialogDestroy(CDialog* p0);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#893", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StaticDestroy(CStatic* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDialogEx* DialogExConstruct(CDialogEx* p0, uint p1, CWnd* p2);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#823", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void WndSetDlgItemText(CWnd* p0, int p1, char* p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int WndEnableWindow(CWnd* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#509", SetLastError = true)]
	internal static extern unsafe ATL.ag* StringInitialize(ATL.ag* p0);

	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ag* FileDialogGetPathName(CFileDialog* p0, ATL.ag* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#539", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FileDialogDoModal(CFileDialog* p0);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#546", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FileDialogDestroy(CFileDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe CFileDialog* FileDialogConstruct(CFileDialog* p0, int p1, char* p2, char* p3, uint p4, char* p5, CWnd* p6, uint p7, int p8);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#712", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int WndSetState(CWnd* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.ag* StringConstruct(ATL.ag* p0, ATL.ag* p1);

	/// <summary>
	/// CvSize is passed by value, so the struct layout must match the native one exactly.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("cxcore210.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe _IplImage* cvCreateImage(CvSize p0, int p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal static extern unsafe ATL.ag* StringConstruct(ATL.ag* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("cxcore210.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void cvCopy(void* p0, void* p1, void* p2);

	[DllImport("cxcore210.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void cvNot(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("cxcore210.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern unsafe void cvFlip(void* p0, void* p1, int p2);

	[DllImport("cxcore210.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void cvReleaseImage(_IplImage** p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as the method name.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* @new(uint p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#916", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.af* SimpleStringConstruct(ATL.af* p0, ATL.IAtlStringMgr* p1);

	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "?AfxGetStringManager@@YAPAVIAtlStringMgr@ATL@@XZ", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "_encoded_null", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SimpleStringDestroy(ATL.af* p0);

	/// <summary>
	/// U2 marshals the char as one 16-bit UTF-16 code unit.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc42u.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "#1276", SetLastError = true)]
	internal static extern unsafe int StringFind(ATL.ag* p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.ag* StringLeft(ATL.ag* p0, ATL.ag* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetPrivateProfileStringW", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "WritePrivateProfileStringW", SetLastError = true)]
	internal static extern unsafe int WritePrivateProfileStringW(char* p0, char* p1, char* p2, char* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CreateDirectoryW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);

	[DllImport("SHLWAPI.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "PathIsDirectoryW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int PathIsDirectoryW(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetModuleFileNameW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetModuleHandleW", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "LocalFree", SetLastError = true)]
	internal static extern unsafe void* LocalFree(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DeleteCriticalSection", SetLastError = true)]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_getFiberPtrId", SetLastError = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void* _getFiberPtrId();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _amsg_exit(int p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__security_init_cookie", SetLastError = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void __security_init_cookie();

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	/// <summary>
	/// Returns the class-wide message map from CButtonST_GetThisMessageMap; self is never read, so
	/// every instance shares one map.
	/// </summary>
	internal unsafe static AFX_MSGMAP* CButtonST_GetMessageMap(CButtonST* self)
	{
		return Module1.CButtonST_GetThisMessageMap();
	}

	/// <summary>
	/// Runs just before the button window is subclassed: it records the button's original type,
	/// turns the control into owner-draw and then lets MFC finish the subclassing.
	/// </summary>
	internal unsafe static void CButtonST_PreSubclassWindow(CButtonST* self)
	{
		// GetWindowLongW with -16 (GWL_STYLE) reads the window style; masking with 65535 keeps the
		// low word, where the button style bits are.
		uint style = (uint)(Module1.GetWindowLongW(*(HWND__**)((byte*)self + 32), -16) & 65535);
		// The low five bits are saved as the button type at offset 392; a style of 0x50010001
		// gives a low word of 1 and a type of 1.
		uint buttonType = style & 31u;
		*(int*)((byte*)self + 392) = (int)buttonType;
		// When the bit with value 2 is set, offset 148 becomes 1; SetCheck and OnSetCheck change
		// the check state only while this flag is set.
		if ((style & 2u) != 0u)
		{
			*(int*)((byte*)self + 148) = 1;
		}
		// Type 1 (BS_DEFPUSHBUTTON) sets offset 144 so that OnGetDlgCode reports a default push
		// button, and the saved type at offset 392 is reset to 0.
		if (buttonType == 1u)
		{
			*(int*)((byte*)self + 144) = 1;
			*(int*)((byte*)self + 392) = 0;
		}
		// Clears the low five style bits, adds 11 (BS_OWNERDRAW) and passes 32 (SWP_FRAMECHANGED).
		// This must run after the type was read above, because it overwrites those bits, and
		// before WndPreSubclassWindow.
		Module1.WndModifyStyle((CWnd*)self, 31u, 11u, 32u);
		Module1.WndPreSubclassWindow((CWnd*)self);
	}

	/// <summary>
	/// Tells the dialog manager how to treat the button: the default procedure's code, plus one
	/// push-button code.
	/// </summary>
	internal unsafe static uint CButtonST_OnGetDlgCode(CButtonST* self)
	{
		uint code = (uint)Module1.WndDefault((CWnd*)self);
		uint flag;
		// Offset 144 is set only when the original style was a default push button. In that case
		// the code is 16 (DLGC_DEFPUSHBUTTON), and otherwise it is 32 (DLGC_UNDEFPUSHBUTTON).
		if (*(int*)((byte*)self + 144) == 0)
		{
			flag = 32u;
		}
		else
		{
			flag = 16u;
		}
		// The flag is ORed into the default result rather than replacing it, so any keys the
		// default procedure asked for stay requested.
		return flag | code;
	}

	/// <summary>
	/// 515 is WM_LBUTTONDBLCLK and 513 is WM_LBUTTONDOWN, so the default procedure sees a double
	/// click as a second button press and two quick clicks act as two presses.
	/// </summary>
	internal unsafe static int CButtonST_DefWindowProc(CButtonST* self, uint message, uint wParam, int lParam)
	{
		if (message == 515u)
		{
			message = 513u;
		}
		return Module1.WndDefWindowProc((CWnd*)self, message, wParam, lParam);
	}

	/// <summary>
	/// Returns stock object 5 (NULL_BRUSH) for every control-colour request, so no background is
	/// filled behind the button; pDC and nCtlColor are ignored.
	/// </summary>
	internal unsafe static HBRUSH__* CButtonST_CtlColor(CButtonST* self, CDC* pDC, uint nCtlColor)
	{
		return (HBRUSH__*)Module1.GetStockObject(5);
	}

	/// <summary>
	/// After the base handler runs, deletes the CDC embedded at offset 356 and the GDI object at
	/// offset 372, so neither keeps the handle it held before the system colours changed.
	/// </summary>
	internal unsafe static void CButtonST_OnSysColorChange(CButtonST* self)
	{
		Module1.WndOnSysColorChange((CWnd*)self);
		Module1.DcDelete((CDC*)((byte*)self + 356));
		Module1.GdiObjectDelete((CGdiObject*)((byte*)self + 372));
	}

	/// <summary>
	/// Handles the check-setting message. wParam 1 or 2 stores 1 in the check state at offset 388,
	/// and 0 or any value above 2 stores 0. Both happen only when offset 148 is nonzero, and each
	/// is followed by a full repaint. The result is always 0.
	/// </summary>
	internal unsafe static int CButtonST_OnSetCheck(CButtonST* self, uint wParam, int lParam)
	{
		// wParam 2 is stored as 1 too, so an indeterminate request reads back through OnGetCheck
		// as plain checked.
		if (wParam > 0u && wParam <= 2u)
		{
			if (*(int*)((byte*)self + 148) != 0)
			{
				*(int*)((byte*)self + 388) = 1;
				Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
			}
		}
		else if (*(int*)((byte*)self + 148) != 0)
		{
			*(int*)((byte*)self + 388) = 0;
			Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
		}
		return 0;
	}

	/// <summary>
	/// Returns whatever OnSetCheck or SetCheck last stored at offset 388, which is 0 or 1, never 2;
	/// wParam and lParam are unused.
	/// </summary>
	internal unsafe static int CButtonST_OnGetCheck(CButtonST* self, uint wParam, int lParam)
	{
		return *(int*)((byte*)self + 388);
	}

	/// <summary>
	/// If disabled while focused, the button would leave focus on a disabled control. So after the
	/// default handling, focus moves to the next tab stop in the parent, or to the parent itself
	/// when there is none.
	/// </summary>
	internal unsafe static void CButtonST_OnEnable(CButtonST* self, int bEnable)
	{
		Module1.WndDefault((CWnd*)self);
		if (bEnable == 0)
		{
			CWnd* parent = Module1.WndFromHandle(Module1.GetParent(*(HWND__**)((byte*)self + 32)));
			HWND__* hWnd = *(HWND__**)((byte*)self + 32);
			// GetNextDlgTabItem with 0 searches forward from this button in the parent's tab
			// order; WndFromHandle wraps the handle, and null means no other tab stop was found.
			CWnd* next = Module1.WndFromHandle(Module1.GetNextDlgTabItem(*(HWND__**)((byte*)parent + 32), hWnd, 0));
			if (next != null)
			{
				Module1.WndSetFocus(next);
			}
			else
			{
				Module1.WndSetFocus(Module1.WndFromHandle(Module1.GetParent(*(HWND__**)((byte*)self + 32))));
			}
			// The int pair at offsets 120 and 124 follows one rule throughout this class: when
			// both are nonzero, 124 is cleared and the whole client area is invalidated, so the
			// button redraws without that state. OnKillFocus, OnActivate, OnCancelMode and
			// OnMouseLeave apply the same step.
			if (*(int*)((byte*)self + 120) != 0 && *(int*)((byte*)self + 124) != 0)
			{
				*(int*)((byte*)self + 124) = 0;
				Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
			}
		}
	}

	/// <summary>
	/// Runs the default focus-loss handling first, then clears the state at offset 124 under the
	/// same rule as OnEnable.
	/// </summary>
	internal unsafe static void CButtonST_OnKillFocus(CButtonST* self, CWnd* pNewWnd)
	{
		Module1.WndDefault((CWnd*)self);
		if (*(int*)((byte*)self + 120) != 0 && *(int*)((byte*)self + 124) != 0)
		{
			*(int*)((byte*)self + 124) = 0;
			Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
		}
	}

	internal unsafe static void CButtonST_OnActivate(CButtonST* self, uint nState, CWnd* pWndOther, int bMinimized)
	{
		Module1.WndDefault((CWnd*)self);
		// nState 0 is WA_INACTIVE. Activation, whether by click or otherwise, leaves the state
		// alone.
		if (nState == 0u && *(int*)((byte*)self + 120) != 0 && *(int*)((byte*)self + 124) != 0)
		{
			*(int*)((byte*)self + 124) = 0;
			Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
		}
	}

	/// <summary>
	/// Applies the same clear-and-repaint step when the system cancels a mode such as mouse
	/// capture.
	/// </summary>
	internal unsafe static void CButtonST_OnCancelMode(CButtonST* self)
	{
		Module1.WndDefault((CWnd*)self);
		if (*(int*)((byte*)self + 120) != 0 && *(int*)((byte*)self + 124) != 0)
		{
			*(int*)((byte*)self + 124) = 0;
			Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
		}
	}

	/// <summary>
	/// A cursor handle stored as an int at offset 208 overrides the default cursor; returning 1
	/// tells Windows that the cursor has already been set.
	/// </summary>
	internal unsafe static int CButtonST_OnSetCursor(CButtonST* self, CWnd* pWnd, uint nHitTest, uint message)
	{
		uint cursor = (uint)(*(int*)((byte*)self + 208));
		if (cursor != 0)
		{
			Module1.SetCursor((HICON__*)cursor);
			return 1;
		}
		// With no stored cursor, the default procedure picks the cursor and its result is returned
		// unchanged.
		return Module1.WndDefault((CWnd*)self);
	}

	/// <summary>
	/// Handles the mouse-leave notification with the same clear-and-repaint step as the focus and
	/// activation handlers, and always returns 0.
	/// </summary>
	internal unsafe static int CButtonST_OnMouseLeave(CButtonST* self, uint wParam, int lParam)
	{
		if (*(int*)((byte*)self + 120) != 0 && *(int*)((byte*)self + 124) != 0)
		{
			*(int*)((byte*)self + 124) = 0;
			Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
		}
		return 0;
	}

	/// <summary>
	/// Code-side counterpart of OnSetCheck: any nonzero nCheck stores 1 and zero stores 0, while
	/// bRepaint decides whether to invalidate. Buttons without the flag at offset 148 ignore the
	/// call, and the result is 0 in every case.
	/// </summary>
	internal unsafe static uint CButtonST_SetCheck(CButtonST* self, int nCheck, int bRepaint)
	{
		if (*(int*)((byte*)self + 148) != 0)
		{
			if (nCheck == 0)
			{
				*(int*)((byte*)self + 388) = 0;
			}
			else
			{
				*(int*)((byte*)self + 388) = 1;
			}
			if (bRepaint != 0)
			{
				Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
			}
		}
		return 0u;
	}

	/// <summary>
	/// Stores a colour in one of six int slots that start at offset 164 and end at offset 184.
	/// </summary>
	internal unsafe static uint CButtonST_SetColor(CButtonST* self, byte byColorIndex, uint crColor, int bRepaint)
	{
		// An index of 6 or more is rejected with 3 and nothing is written; because the parameter
		// is a byte, negative indexes cannot occur.
		if (byColorIndex >= 6u)
		{
			return 3u;
		}
		*(int*)((byte*)self + 164 + byColorIndex * 4) = (int)crColor;
		// The slot address is 164 plus four times the index, so index 2 lands at 172 and index 5
		// at 184. Repainting is optional, so several colours can be set before a single redraw.
		if (bRepaint != 0)
		{
			Module1.InvalidateRect(*(HWND__**)((byte*)self + 32), (tagRECT*)null, 1);
		}
		return 0u;
	}

	/// <summary>
	/// Draws a one-pixel 3D frame; Draw3dRect takes the top-left colour first. A nonzero int at
	/// offset 132 puts colour 16 (COLOR_BTNSHADOW) top-left and colour 20 (COLOR_BTNHIGHLIGHT)
	/// bottom-right for a sunken look. Otherwise the colours swap for a raised look, and the result
	/// is always 0.
	/// </summary>
	internal unsafe static uint CButtonST_OnDrawBorder(CButtonST* self, CDC* pDC, tagRECT* pRect)
	{
		if (*(int*)((byte*)self + 132) != 0)
		{
			Module1.Draw3dRect(pDC, pRect, Module1.GetSysColor(16), Module1.GetSysColor(20));
		}
		else
		{
			Module1.Draw3dRect(pDC, pRect, Module1.GetSysColor(20), Module1.GetSysColor(16));
		}
		return 0u;
	}

	/// <summary>
	/// Offset 4 of a CDC is read as its HDC; CDC_StretchBlt unwraps both of its DCs the same way.
	/// </summary>
	internal unsafe static void CDC_DrawFocusRect(CDC* self, tagRECT* lpRect)
	{
		Module1.DrawFocusRect(*(HDC__**)((byte*)self + 4), lpRect);
	}

	internal unsafe static void CRect_OffsetRect(CRect* self, int x, int y)
	{
		Module1.OffsetRect((tagRECT*)self, x, y);
	}

	/// <summary>
	/// CRect has the same memory layout as tagRECT, so a plain pointer cast converts it;
	/// CRect_OffsetRect relies on the same cast.
	/// </summary>
	internal unsafe static tagRECT* CRect_AsRect(CRect* self)
	{
		return (tagRECT*)self;
	}

	/// <summary>
	/// Serialize, AssertValid, Dump and DoDataExchange here have empty bodies and leave their
	/// arguments untouched.
	/// </summary>
	internal unsafe static void CObject_Serialize(CObject* self, CArchive* ar)
	{
		return;
	}

	internal unsafe static void CObject_AssertValid(CObject* self)
	{
		return;
	}

	internal unsafe static void CObject_Dump(CObject* self, CDumpContext* dc)
	{
		return;
	}

	internal unsafe static void CWnd_DoDataExchange(CWnd* self, CDataExchange* pDX)
	{
		return;
	}

	/// <summary>
	/// Modal state is modelled by disabling this window's own handle; CWnd_EndModalState must
	/// follow to enable it again.
	/// </summary>
	internal unsafe static void CWnd_BeginModalState(CWnd* self)
	{
		Module1.EnableWindow(*(HWND__**)((byte*)self + 32), 0);
	}

	internal unsafe static void CWnd_EndModalState(CWnd* self)
	{
		Module1.EnableWindow(*(HWND__**)((byte*)self + 32), 1);
	}

	/// <summary>
	/// Compares all 16 bytes of the two GUIDs in order and returns 0 at the first difference; it
	/// returns 1 only when every byte matches. Both pointers are dereferenced, so neither may be
	/// null.
	/// </summary>
	internal unsafe static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		byte* left = (byte*)rguid1;
		byte* right = (byte*)rguid2;
		for (int i = 0; i < 16; i++)
		{
			if (left[i] != right[i])
			{
				return 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// Gives the same 1 or 0 result as IsEqualGUID for the same pair.
	/// </summary>
	internal unsafe static int GuidEquals(_GUID* guidOne, _GUID* guidOther)
	{
		return Module1.IsEqualGUID(guidOne, guidOther);
	}

	/// <summary>
	/// Releases the bitmap held at offset 4 and returns the image to its empty state. An image
	/// whose field at offset 4 is already null is left unchanged, so a second call does nothing.
	/// </summary>
	internal unsafe static void CImage_Destroy(ATL.CImage* self)
	{
		// The handle is copied to a local first because its field is zeroed before DeleteObject
		// runs.
		void* bitmap = *(void**)((byte*)self + 4);
		// Offsets 4 through 24 are zeroed, offsets 32 and 36 are set to -1 and the bytes at 28 and
		// 29 are cleared; a zero at offset 4 is what this check treats as empty.
		if (bitmap != null)
		{
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
			*(int*)((byte*)self + 12) = 0;
			*(int*)((byte*)self + 16) = 0;
			*(int*)((byte*)self + 24) = 0;
			*(int*)((byte*)self + 20) = 0;
			*(int*)((byte*)self + 32) = -1;
			*(int*)((byte*)self + 36) = -1;
			*(byte*)((byte*)self + 29) = 0;
			*(byte*)((byte*)self + 28) = 0;
			Module1.DeleteObject(bitmap);
		}
	}

	/// <summary>
	/// Reset, Finish and Prepare of the proof dialog have empty bodies, so calling them changes
	/// nothing.
	/// </summary>
	internal unsafe static void CDialogProof_Reset(CDialog_Proof* self)
	{
		return;
	}

	internal unsafe static void CDialogProof_Finish(CDialog_Proof* self)
	{
		return;
	}

	/// <summary>
	/// Returns the runtime class that DialogExGetThisClass provides; the property dialog's
	/// GetBaseClass returns the same value.
	/// </summary>
	internal unsafe static CRuntimeClass* CDialogProof_GetBaseClass()
	{
		return Module1.DialogExGetThisClass();
	}

	internal unsafe static AFX_MSGMAP* CDialogProof_GetMessageMap(CDialog_Proof* self)
	{
		return Module1.CDialogProof_GetThisMessageMap();
	}

	/// <summary>
	/// Binds dialog control ID 1014 to the control object embedded at offset 268; DDX_Control
	/// subclasses that window on the first exchange.
	/// </summary>
	internal unsafe static void CDialogProof_DoDataExchange(CDialog_Proof* self, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 1014, (CWnd*)((byte*)self + 268));
	}

	internal unsafe static void CDialogProof_Prepare(CDialog_Proof* self)
	{
		return;
	}

	/// <summary>
	/// Runs before normal dispatch, reading offsets 4 and 8 of tagMSG as the message and its
	/// wParam. 257 is WM_KEYUP and 27 is VK_ESCAPE, so releasing Escape clears the byte at offset
	/// 212. Every message then goes to the base pre-translation, whose result is returned.
	/// </summary>
	internal unsafe static int CDialogProof_PreTranslateMessage(CDialog_Proof* self, tagMSG* pMsg)
	{
		if (*(int*)((byte*)pMsg + 4) == 257 && *(int*)((byte*)pMsg + 8) == 27)
		{
			*(byte*)((byte*)self + 212) = 0;
		}
		return Module1.DialogExPreTranslateMessage((CDialogEx*)self, pMsg);
	}

	/// <summary>
	/// A double click opens frmInputRealLenth as a modal form. ShowDialog blocks, so the default
	/// handling runs only after that form closes.
	/// </summary>
	internal unsafe static void CDialogProof_OnLButtonDblClk(CDialog_Proof* self, uint nFlags, CPoint point)
	{
		new frmInputRealLenth().ShowDialog();
		Module1.WndDefault((CWnd*)self);
	}

	/// <summary>
	/// Each right-button press flips the byte at offset 212, so a nonzero value becomes 0 and zero
	/// becomes 1. An Escape key-up in CDialogProof_PreTranslateMessage forces it back to 0.
	/// </summary>
	internal unsafe static void CDialogProof_OnRButtonDown(CDialog_Proof* self, uint nFlags, CPoint point)
	{
		int toggled = *(byte*)((byte*)self + 212) == 0 ? 1 : 0;
		*(sbyte*)((byte*)self + 212) = (sbyte)toggled;
		Module1.WndDefault((CWnd*)self);
	}

	/// <summary>
	/// Overload for numeric templates: the ID is turned into a pointer whose value is the ID in its
	/// low 16 bits, the MAKEINTRESOURCE form that the string-based import accepts. An ID above
	/// 65535 loses its high bits, so 65537 becomes 1.
	/// </summary>
	internal unsafe static int DialogCreate(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
	{
		return Module1.DialogCreate(self, (char*)(ushort)nIDTemplate, pParentWnd);
	}

	/// <summary>
	/// Wraps StretchBlt for MFC DCs by unwrapping the destination and the source DC to their HDC at
	/// offset 4.
	/// </summary>
	internal unsafe static int CDC_StretchBlt(CDC* self, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, int nSrcWidth, int nSrcHeight, uint dwRop)
	{
		HDC__* sourceDc;
		// A null source DC becomes a null HDC, which StretchBlt accepts for raster operations that
		// read no source.
		if (pSrcDC != null)
		{
			sourceDc = *(HDC__**)((byte*)pSrcDC + 4);
		}
		else
		{
			sourceDc = null;
		}
		return Module1.StretchBlt(*(HDC__**)((byte*)self + 4), x, y, nWidth, nHeight, sourceDc, xSrc, ySrc, nSrcWidth, nSrcHeight, dwRop);
	}

	internal unsafe static CRuntimeClass* CDialogProperty_GetBaseClass()
	{
		return Module1.DialogExGetThisClass();
	}

	/// <summary>
	/// Binds twelve control IDs to control objects embedded in the dialog, and the offsets are not
	/// in ID order. ID 1012 sits at 1772, between 1007 at 792 and 1008 at 2752, and ID 1002 is last
	/// at 6672. The first five objects are 116 bytes apart and the rest are 980 bytes apart.
	/// </summary>
	internal unsafe static void CDialogProperty_DoDataExchange(CDialog_Property* self, CDataExchange* pDX)
	{
		Module1.DDX_Control(pDX, 1000, (CWnd*)((byte*)self + 212));
		Module1.DDX_Control(pDX, 1003, (CWnd*)((byte*)self + 328));
		Module1.DDX_Control(pDX, 1004, (CWnd*)((byte*)self + 444));
		Module1.DDX_Control(pDX, 1005, (CWnd*)((byte*)self + 560));
		Module1.DDX_Control(pDX, 1006, (CWnd*)((byte*)self + 676));
		Module1.DDX_Control(pDX, 1007, (CWnd*)((byte*)self + 792));
		Module1.DDX_Control(pDX, 1008, (CWnd*)((byte*)self + 2752));
		Module1.DDX_Control(pDX, 1010, (CWnd*)((byte*)self + 3732));
		Module1.DDX_Control(pDX, 1009, (CWnd*)((byte*)self + 4712));
		Module1.DDX_Control(pDX, 1011, (CWnd*)((byte*)self + 5692));
		Module1.DDX_Control(pDX, 1012, (CWnd*)((byte*)self + 1772));
		Module1.DDX_Control(pDX, 1002, (CWnd*)((byte*)self + 6672));
	}

	internal unsafe static AFX_MSGMAP* CDialogProperty_GetMessageMap(CDialog_Property* self)
	{
		return Module1.CDialogProperty_GetThisMessageMap();
	}

	/// <summary>
	/// Enables or disables six of those controls to match g_IsMarkCenterEnabled: IDs 1007, 1008,
	/// 1010, 1009, 1011 and 1012. The controls for IDs 1000, 1003 to 1006 and 1002 are left as they
	/// are.
	/// </summary>
	internal unsafe static void CDialogProperty_UpdateMarkCenterControls(CDialog_Property* self)
	{
		Module1.WndEnableWindow((CWnd*)((byte*)self + 792), g_IsMarkCenterEnabled ? 1 : 0);
		Module1.WndEnableWindow((CWnd*)((byte*)self + 2752), g_IsMarkCenterEnabled ? 1 : 0);
		Module1.WndEnableWindow((CWnd*)((byte*)self + 3732), g_IsMarkCenterEnabled ? 1 : 0);
		Module1.WndEnableWindow((CWnd*)((byte*)self + 4712), g_IsMarkCenterEnabled ? 1 : 0);
		Module1.WndEnableWindow((CWnd*)((byte*)self + 5692), g_IsMarkCenterEnabled ? 1 : 0);
		Module1.WndEnableWindow((CWnd*)((byte*)self + 1772), g_IsMarkCenterEnabled ? 1 : 0);
	}

	/// <summary>
	/// Computes the crop around the chosen centre, publishes it in the g_UsbDirectShow block and
	/// then posts g_WM_New_Video_Frame to g_hWnd; self is only passed through to ComputeCut.
	/// </summary>
	internal unsafe static void CDialogProperty_ApplyCenterCut(CDialog_Property* self)
	{
		byte* usb = (byte*)g_UsbDirectShow;
		// Reads the width at offset 0, the height at 4 and the centre x and y at 92 and 96;
		// ComputeCut writes position and size into offsets 100, 104, 108 and 112.
		Module1.CDialogProperty_ComputeCut(self, *(int*)usb, *(int*)(usb + 4), *(int*)(usb + 92), *(int*)(usb + 96), (int*)(usb + 100), (int*)(usb + 104), (int*)(usb + 108), (int*)(usb + 112));
		// With both g_x_cut_dx and g_y_cut_dy zero, the second rectangle at offsets 116 to 128 is
		// a copy of the computed crop. Otherwise it is a box with half-sizes dx and dy around the
		// centre: centre (300, 200) with dx 50 and dy 40 gives x 250, y 160, width 100 and height
		// 80.
		if (g_x_cut_dx == 0 && g_y_cut_dy == 0)
		{
			*(int*)(usb + 116) = *(int*)(usb + 100);
			*(int*)(usb + 120) = *(int*)(usb + 104);
			*(int*)(usb + 124) = *(int*)(usb + 108);
			*(int*)(usb + 128) = *(int*)(usb + 112);
		}
		else
		{
			*(int*)(usb + 116) = *(int*)(usb + 92) - g_x_cut_dx;
			*(int*)(usb + 120) = *(int*)(usb + 96) - g_y_cut_dy;
			*(int*)(usb + 124) = g_x_cut_dx << 1;
			*(int*)(usb + 128) = g_y_cut_dy << 1;
		}
		// The flag is set before the post, so whatever handles the posted message already sees it;
		// the message carries wParam 1 and lParam 0.
		g_IsMarkCenterLButtonUp = true;
		Module1.PostMessageW(g_hWnd, g_WM_New_Video_Frame, 1u, 0);
	}

	/// <summary>
	/// Finds the largest crop of the frame whose centre is the given point by trimming each axis
	/// from one side only; the results go out through the four pointers.
	/// </summary>
	internal unsafe static void CDialogProperty_ComputeCut(CDialog_Property* self, int m_Image_width, int m_Image_height, int x_center, int y_center, int* x_cut_pos, int* y_cut_pos, int* x_cut_width, int* y_cut_height)
	{
		// When the byte at offset 87 of the shared block is zero, the whole frame is returned as
		// the crop.
		if (*(byte*)((byte*)g_UsbDirectShow + 87) == 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = 0;
			*x_cut_width = m_Image_width;
			*y_cut_height = m_Image_height;
			return;
		}
		int offsetX = 0;
		int offsetY = 0;
		// delta is the distance from the chosen centre to the frame's middle; a positive value
		// means the chosen point lies left of, or above, the middle.
		double deltaX = m_Image_width * 0.5 - x_center;
		double deltaY = m_Image_height * 0.5 - y_center;
		if (deltaX > 0.0)
		{
			// Rounding is half away from zero, because the cast truncates after 0.5 is added or
			// subtracted: 20.5 becomes 21 and -20.5 becomes -21.
			offsetX = (int)(deltaX + 0.5);
		}
		else if (deltaX < 0.0)
		{
			offsetX = (int)(deltaX - 0.5);
		}
		if (deltaY > 0.0)
		{
			offsetY = (int)(deltaY + 0.5);
		}
		else if (deltaY < 0.0)
		{
			offsetY = (int)(deltaY - 0.5);
		}
		// The crop shrinks by twice the offset on each axis. Width 640 with centre x 300 gives
		// delta 20, cut 40 and width 600; centre x 340 gives delta -20 and the same width of 600.
		int cutX = Math.Abs(offsetX) * 2;
		*x_cut_width = m_Image_width - cutX;
		int cutY = Math.Abs(offsetY) * 2;
		*y_cut_height = m_Image_height - cutY;
		// All nine sign cases reduce to one rule per axis. A positive or zero offset keeps the
		// position at 0 and trims the far side, while a negative one starts at the cut amount and
		// trims the near side. For centre 300 the crop spans 0 to 600, and for 340 it spans 40 to
		// 640, each centred on the chosen point.
		if (offsetX > 0 && offsetY > 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = 0;
		}
		else if (offsetX < 0 && offsetY < 0)
		{
			*x_cut_pos = cutX;
			*y_cut_pos = cutY;
		}
		else if (offsetX > 0 && offsetY < 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = cutY;
		}
		else if (offsetX < 0 && offsetY > 0)
		{
			*x_cut_pos = cutX;
			*y_cut_pos = 0;
		}
		else if (offsetX > 0 && offsetY == 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = 0;
		}
		else if (offsetX == 0 && offsetY > 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = 0;
		}
		else if (offsetX < 0 && offsetY == 0)
		{
			*x_cut_pos = cutX;
			*y_cut_pos = 0;
		}
		else if (offsetX == 0 && offsetY < 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = cutY;
		}
		else if (offsetX == 0 && offsetY == 0)
		{
			*x_cut_pos = 0;
			*y_cut_pos = 0;
		}
	}

	/// <summary>
	/// Reset and Finish of the property dialog have empty bodies.
	/// </summary>
	internal unsafe static void CDialogProperty_Reset(CDialog_Property* self)
	{
		return;
	}

	internal unsafe static void CDialogProperty_Finish(CDialog_Property* self)
	{
		return;
	}

	/// <summary>
	/// Turns on the mark-centre option globally. When the property dialog exists and its int at
	/// offset 32, read as the window handle elsewhere in this class, is nonzero, its controls are
	/// updated at once; otherwise only the flag changes. self is unused.
	/// </summary>
	internal unsafe static void EsUsbDirectShow_EnableMarkCenter(EsUsbDirectShow* self)
	{
		g_IsMarkCenterEnabled = true;
		if (g_DlgProperty != null && *(int*)((byte*)g_DlgProperty + 32) != 0)
		{
			Module1.CDialogProperty_UpdateMarkCenterControls(g_DlgProperty);
		}
	}

	/// <summary>
	/// Passes p straight to the imported delete function.
	/// </summary>
	internal unsafe static void OperatorDelete(void* p)
	{
		Module1.delete(p);
	}

	/// <summary>
	/// Forwards both arguments to CreateDirectoryW and returns its result, which is nonzero on
	/// success.
	/// </summary>
	internal unsafe static int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
	{
		return Module1.CreateDirectoryW(lpPathName, lpSecurityAttributes);
	}

	/// <summary>
	/// Adds wt to the per-module exit list through _atexit_m; the result of that call is discarded.
	/// </summary>
	internal unsafe static void RegisterExitHandler()
	{
		Module1._atexit_m(&Module1.wt);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		// uint.MaxValue in __native_dllmain_reason means no DllMain call is under way, and that
		// case returns true at once.
		int inDllMain;
		if (__native_dllmain_reason != uint.MaxValue)
		{
			inDllMain = 1;
		}
		else
		{
			inDllMain = 0;
		}
		if ((byte)inDllMain == 0)
		{
			return true;
		}
		int inVcclrit;
		// A __native_vcclrit_reason other than uint.MaxValue also returns true.
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			inVcclrit = 1;
		}
		else
		{
			inVcclrit = 0;
		}
		if ((byte)inVcclrit != 0)
		{
			return true;
		}
		int result;
		// Inside DllMain the answer is false only for reason 1 (DLL_PROCESS_ATTACH) and reason 0
		// (DLL_PROCESS_DETACH); any other reason gives true.
		if ((byte)((__native_dllmain_reason == 1u) ? 1 : 0) == 0 && (byte)((__native_dllmain_reason == 0u) ? 1 : 0) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Wraps both exceptions in a ModuleLoadExceptionHandlerException marked as nested, so a
	/// failure during cleanup does not hide the load failure that led to it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, innerException, nestedException);
	}

	/// <summary>
	/// Rebuilds a System.Guid from the native struct by reading a 4-byte field, two 2-byte fields
	/// at offsets 4 and 6, then eight single bytes from offset 8 to 15, in the machine's byte
	/// order.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToManagedGuid(_GUID* guid)
	{
		return new Guid(*(uint*)guid, *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *(byte*)((byte*)guid + 8), *(byte*)((byte*)guid + 9), *(byte*)((byte*)guid + 10), *(byte*)((byte*)guid + 11), *(byte*)((byte*)guid + 12), *(byte*)((byte*)guid + 13), *(byte*)((byte*)guid + 14), *(byte*)((byte*)guid + 15));
	}

	/// <summary>
	/// Ignores the cookie, changes no module state and returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when xe() holds and px is false, or when xf() holds, pz is false and native startup is
	/// still uninitialized. DefaultDomainExitCallback clears px and pz, so this can report true
	/// again after it has run.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int result;
		if ((Module1.xe() && !Module1.px) || (Module1.xf() && !Module1.pz && Module1.__native_startup_state == __enative_startup_state.__uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Each Reset method puts one load-tracking static back to its starting value: 0, false or
	/// Progress.State.NotStarted.
	/// </summary>
	internal static void ResetUninitializerRegistered()
	{
		Module1.uninitializerRegistered = 0;
	}

	internal static void ResetUnloadStarted()
	{
		Module1.unloadStarted = 0;
	}

	internal static void ResetVtablesInitialized()
	{
		Module1.vtablesInitialized = false;
	}

	internal static void ResetInitProgressC()
	{
		Module1.initProgressC = Progress.State.NotStarted;
	}

	internal static void ResetInitProgressB()
	{
		Module1.initProgressB = Progress.State.NotStarted;
	}

	internal static void ResetInitProgressD()
	{
		Module1.initProgressD = Progress.State.NotStarted;
	}

	internal static void ResetInitProgressA()
	{
		Module1.initProgressA = Progress.State.NotStarted;
	}

	/// <summary>
	/// Stores this step's failure text before calling xh. GetHandleMessage returns the text stored
	/// last, and that text is what InitializeLanguageSupport puts into a ModuleLoadException.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* ls)
	{
		Module1.SetHandleMessage((dj*)ls, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.xh();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void InitializeUninitializer(LanguageSupport* ls)
	{
		Module1.SetHandleMessage((dj*)ls, "The C++ module failed to load during registration for the unload events.\n");
		// Registers DomainUnload for unload events; DomainUnload still does nothing until
		// uninitializerRegistered is nonzero.
		EventHandler value = new EventHandler(Module1.DomainUnload);
		ModuleUninitializer._ModuleUninitializer.AddHandler(value);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback, then clears px and pz. When qd is set it also calls the C runtime's
	/// _cexit after the callback and puts native startup back to uninitialized. The result is
	/// always 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int DefaultDomainExitCallback(void* cookie)
	{
		Module1._exit_callback();
		Module1.px = false;
		if (Module1.qd)
		{
			Module1._cexit();
			Module1.__native_startup_state = __enative_startup_state.__uninitialized;
			Module1.qd = false;
		}
		Module1.pz = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// Interlocked.Exchange lets only the first unload event run the exit callbacks, and only
		// after the uninitializer is registered. xy runs once loadedDomainCount reaches zero.
		if (Module1.uninitializerRegistered != 0 && Interlocked.Exchange(ref Module1.unloadStarted, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref Module1.loadedDomainCount) == 0;
			Module1._app_exit_callback();
			if (lastDomain)
			{
				Module1.xy();
			}
		}
	}

	/// <summary>
	/// Takes back the domain count raised by InitializeLanguageSupport after a failed load, running
	/// the same exit steps as DomainUnload but without its run-once guard.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void CleanupAfterFailedLoad(LanguageSupport* ls, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref Module1.loadedDomainCount) == 0;
			Module1.RunAppExitCallback();
			if (lastDomain)
			{
				Module1.xy();
			}
		}
		catch (Exception nestedException)
		{
			// A cleanup failure is rethrown with the original exception attached; the bare catch
			// below covers throws that are not System.Exception and passes null as the nested
			// exception.
			Module1.ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			Module1.ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Gives the object a GCHandle cookie and returns the same pointer; LanguageSupportDestroy must
	/// be called later to free that handle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* LanguageSupportConstruct(LanguageSupport* ls)
	{
		Module1.AllocateHandle((dj*)ls);
		return ls;
	}

	[SecurityCritical]
	internal unsafe static void LanguageSupportDestroy(LanguageSupport* ls)
	{
		Module1.FreeHandle((dj*)ls);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void InitializeLanguageSupport(LanguageSupport* ls)
	{
		// counted stays false when a failure happens before the increment, so a failed
		// SetHandleMessage does not lead to taking back a count that was never raised.
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			Module1.SetHandleMessage((dj*)ls, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try inside a constrained region. A
			// thread abort therefore cannot land between it and setting counted. counted then tells the
			// catch blocks whether the count must be undone.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref Module1.loadedDomainCount);
				counted = true;
			}
			// xv runs the remaining load work; an exception from it reaches the catches below with
			// counted already true.
			Module1.xv(ls);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				Module1.CleanupAfterFailedLoad(ls, ex);
			}
			// The exception text is whatever was stored in the handle last, so it describes the
			// stage that was running when the failure happened.
			throw new ModuleLoadException(Module1.GetHandleMessage((dj*)ls), ex);
		}
		catch
		{
			if (counted)
			{
				Module1.CleanupAfterFailedLoad(ls, null);
			}
			throw new ModuleLoadException(Module1.GetHandleMessage((dj*)ls), null);
		}
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and writes it as a 32-bit int into the first four
	/// bytes of cookie; SetHandleMessage, GetHandleMessage and FreeHandle read the same four bytes.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static dj* AllocateHandle(dj* cookie)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)cookie = (int)handle;
		return cookie;
	}

	/// <summary>
	/// Frees the handle, then writes 0 back so the cookie no longer refers to it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(dj* cookie)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)cookie);
		handle.Free();
		*(int*)cookie = 0;
	}

	/// <summary>
	/// Sets the handle's target to message, replacing any earlier text, and returns cookie
	/// unchanged.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static dj* SetHandleMessage(dj* cookie, string message)
	{
		IntPtr pointer = new IntPtr(*(int*)cookie);
		GCHandle handle = (GCHandle)pointer;
		handle.Target = message;
		return cookie;
	}

	/// <summary>
	/// Returns the handle's target as a string; this is null if no message was stored since
	/// AllocateHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetHandleMessage(dj* cookie)
	{
		IntPtr pointer = new IntPtr(*(int*)cookie);
		GCHandle handle = (GCHandle)pointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns the lock handle boxed as a GCHandle, or null while lockHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		if (Module1.lockHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(Module1.lockHandle));
		}
		return null;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated()
	{
		// The lock counts as created exactly when GetLockObject returns non-null.
		int created;
		if (Module1.GetLockObject() == null)
		{
			created = 0;
		}
		else
		{
			created = 1;
		}
		return (byte)created != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void AddLockReference()
	{
		// The first reference creates a new lock object and starts the count at 0; every call then
		// adds one, and later calls reuse the existing object.
		if (!Module1.IsLockCreated())
		{
			Module1.lockHandle = null;
			Module1.SetLockObject(new object());
			Module1.lockRefCount = 0;
		}
		Module1.lockRefCount = Module1.lockRefCount + 1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterLock()
	{
		// EnterLock and ExitLock do nothing and return false when no lock exists, and
		// _atexit_helper then skips its work and returns -1. A true from EnterLock must be matched
		// by ExitLock on the same thread, because Monitor.Exit requires the owning thread.
		bool result = false;
		if (Module1.IsLockCreated())
		{
			Monitor.Enter(Module1.GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool result = false;
		if (Module1.IsLockCreated())
		{
			Monitor.Exit(Module1.GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		// Takes a reference and reports whether a lock exists afterwards; both _initatexit
		// functions call it before allocating their lists.
		Module1.AddLockReference();
		return Module1.IsLockCreated();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockReference()
	{
		// Each AddLockReference needs one matching call here. DestroyLock runs when the count reaches zero.
		Module1.lockRefCount = Module1.lockRefCount - 1;
		if (Module1.lockRefCount == 0)
		{
			Module1.DestroyLock();
		}
	}

	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		// Appends func to an exit list whose begin and end are stored encoded and whose capacity
		// is counted in 4-byte entries. It returns 0 when the entry was added, and -1 when func is
		// null, no lock exists or memory runs out.
		bool registered = false;
		if (func == null)
		{
			return -1;
		}
		if (Module1.EnterLock())
		{
			try
			{
				try
				{
					// Both stored pointers are decoded here for use and encoded again before they
					// are written back.
					delegate*<void>* begin = (delegate*<void>*)Module1.DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)Module1.DecodePointer(*__ponexitend_e);
					// usedBytes shifted right by 2 is the number of entries in use.
					int usedBytes = (int)((byte*)end - (byte*)begin);
					// The list counts as full once the entries in use reach capacity: with
					// capacity 32 and 32 entries, 31 is less than 32, so the block grows.
					if (*__pexit_list_size - 1u < (uint)(usedBytes >> 2))
					{
						try
						{
							// Growth doubles the block until it reaches 2048 bytes and then adds
							// 2048 bytes at a time. So 32 entries (128 bytes) become 64 (256
							// bytes), and 1024 entries (4096 bytes) become 1536 (6144 bytes);
							// capacity rises by the matching count, at most 512.
							uint currentBytes = *__pexit_list_size * 4u;
							uint growBytes;
							if (currentBytes < 2048u)
							{
								growBytes = currentBytes;
							}
							else
							{
								growBytes = 2048u;
							}
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + growBytes)));
							// end is rebuilt from usedBytes because ReAllocHGlobal may move the
							// block, which leaves the old pointers invalid.
							end = (delegate*<void>*)((byte*)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							uint currentCount = *__pexit_list_size;
							uint growCount;
							if (512u < currentCount)
							{
								growCount = 512u;
							}
							else
							{
								growCount = currentCount;
							}
							*__pexit_list_size = currentCount + growCount;
						}
						catch (OutOfMemoryException)
						{
							// If the large growth fails, a second attempt adds only 16 bytes, four
							// entries. If that also fails, the outer catch returns -1 with the
							// stored pointers unchanged.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr(*__pexit_list_size * 4u + 16u));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + ((byte*)end - (byte*)begin));
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4u;
						}
					}
					*end = func;
					// The new entry goes at the old end and end moves one slot; only after that
					// are both pointers encoded and stored.
					end++;
					registered = true;
					*__ponexitbegin_e = (delegate*<void>*)Module1.EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)Module1.EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
					registered = false;
				}
			}
			finally
			{
				// The lock is released in finally, so it is freed even when growth throws.
				Module1.ExitLock();
			}
			if (registered)
			{
				return 0;
			}
		}
		return -1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		// Sets up the per-module exit list as a 128-byte block of 32 entries, with begin and end
		// both at its start and both encoded, so the list starts empty. It returns 1 on success
		// and 0 when no lock could be created, leaving the list fields unchanged.
		int result = 0;
		if (Module1.InitializeLock())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			Module1.__onexitbegin_m = (delegate*<void>*)Module1.EncodePointer(block.ToPointer());
			Module1.__onexitend_m = Module1.__onexitbegin_m;
			Module1.__exit_list_size_m = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		// Same setup for the per-domain list, except that 1 is returned even when no lock exists,
		// in which case the list fields stay unchanged.
		if (Module1.InitializeLock())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(block.ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		// Returns the handle of the module that contains ThisModule; GetFunctionPointer resolves
		// its tokens against this module.
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> GetFunctionPointer(delegate*<void*> methodToken)
	{
		// The value of the argument is a metadata method token, not a real pointer. It is resolved
		// in this module, and the method's native entry point is returned.
		ModuleHandle moduleHandle = Module1.GetModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
