using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The native functions that the decompiled native half of EvriRel calls and the decompiler did not bring: Win32, MFC,
// CRT, GDI+ and OpenGL entry points, and the module's own native functions (imports of EvriRelNative.dll, native code
// that is not in the repo). Declarations only: none of them can run under Mono.
internal unsafe partial class Module1
{
	/// <summary>
	/// The three AfxFindResourceHandle overloads bind one MFC export and differ only in how the
	/// caller holds the resource name, the second argument and the returned module handle.
	/// SetLastError on every binding here makes the marshaller save the native last-error code so
	/// Marshal.GetLastWin32Error can read it after the call. SuppressUnmanagedCodeSecurity skips
	/// the runtime's permission stack walk on each call.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxFindResourceHandle(ushort p0, int p1);

	/// <summary>
	/// Same export, with the first argument held as an int instead of a 16-bit value.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxFindResourceHandle(int p0, int p1);

	/// <summary>
	/// Same export again, with the second argument as uint and the module handle returned as an
	/// HINSTANCE__ pointer, so callers can pass it straight to LoadImageA.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HINSTANCE__* AfxFindResourceHandle(ushort p0, uint p1);

	/// <summary>
	/// Returns a pointer into MFC's own module-state data. Callers read fields through it, so the
	/// AFX_MODULE_STATE layout must match MFC's exactly.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MODULE_STATE* AfxGetModuleState();

	/// <summary>
	/// Arms MFC's creation hook so the next window created on this thread is attached to the given
	/// CWnd. Each call must be paired with AfxUnhookWindowCreate.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxHookWindowCreate(CWnd* p0);

	/// <summary>
	/// MFC message box: a text pointer, message-box type flags and a help context id, returning the
	/// id of the button pressed. The caller owns the text buffer and its terminator.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxMessageBox(sbyte* p0, uint p1, uint p2);

	/// <summary>
	/// Shuts down MFC's OLE support. The int goes through unchanged.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxOleTerm(int p0);

	/// <summary>
	/// Raises an MFC archive exception from a cause code and a second int. Like the other AfxThrow
	/// bindings, it leaves by a native exception rather than a normal return.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowArchiveException(int p0, int p1);

	/// <summary>
	/// Throws MFC's invalid-argument exception, so control does not come back normally.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowInvalidArgException();

	/// <summary>
	/// Throws MFC's out-of-memory exception, so nothing after the call runs on the normal path.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowMemoryException();

	/// <summary>
	/// Throws MFC's OLE exception, carrying the given status code.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowOleException(int p0);

	/// <summary>
	/// MFC's cleanup step for its exception frames. It takes no arguments.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxTryCleanup();

	/// <summary>
	/// Removes the hook armed by AfxHookWindowCreate. Calling it without a prior hook breaks the
	/// pairing that function requires.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxUnhookWindowCreate();

	/// <summary>
	/// Initializes the VARIANT at the pointer. The caller owns that storage.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxVariantInit(tagVARIANT* p0);

	/// <summary>
	/// Writes a string length prefix into an MFC archive, given the archive pointer, a uint length
	/// and a further int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxWriteStringLength(CArchive* p0, uint p1, int p2);

	/// <summary>
	/// Appends an item to a menu held as an int handle, using flags, an item id and an ANSI text
	/// pointer. A nonzero result means success.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AppendMenuA(int p0, uint p1, uint p2, sbyte* p3);

	/// <summary>
	/// GDI arc on a device context held as an int: a bounding box, then the start and end points on
	/// the radial lines, nine ints in all.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int Arc(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);

	/// <summary>
	/// EvriRelNative export that takes and returns nothing, so any effect stays in native state.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Auxi_Image_Call_Back();

	/// <summary>
	/// BitBlt with the destination DC as an int and the source DC as a pointer. The first four ints
	/// after it are destination x, y, width and height, and the last uint is the raster operation
	/// code.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int BitBlt(int p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

	/// <summary>
	/// Same GDI export with both DCs as HDC__ pointers and the BOOL result dropped.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

	/// <summary>
	/// No-argument EvriRelNative export with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CalcAuxiVideoScale();

	/// <summary>
	/// Another no-argument EvriRelNative export without a result. It is Cdecl, but with no
	/// arguments there is nothing for the caller to pop.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CalcVideoScale();

	/// <summary>
	/// Copies the rectangle at p1 into p0. Both pointers must address valid tagRECT storage.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CopyRect(tagRECT* p0, tagRECT* p1);

	/// <summary>
	/// Creates a bitmap from width, height, plane count, bits per pixel and an optional pixel
	/// buffer. A null p4 leaves the pixels undefined.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HBITMAP__* CreateBitmap(int p0, int p1, uint p2, uint p3, void* p4);

	/// <summary>
	/// Creates a bitmap compatible with the DC held as an int, at the given width and height, and
	/// returns its handle as void*.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateCompatibleBitmap(int p0, int p1, int p2);

	/// <summary>
	/// Creates a memory DC compatible with p0, or with the screen when p0 is null. Free it with
	/// DeleteDC, not ReleaseDC.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HDC__* CreateCompatibleDC(HDC__* p0);

	/// <summary>
	/// Creates a directory from an ANSI path, with optional security attributes at p1. A nonzero
	/// result means success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

	/// <summary>
	/// Builds a font from an ANSI LOGFONT. The handle must later be freed with DeleteObject.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateFontIndirectA(tagLOGFONTA* p0);

	/// <summary>
	/// Creates a pen from style, width and a COLORREF, returning the handle as void*.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreatePen(int p0, int p1, uint p2);

	/// <summary>
	/// Creates an empty popup menu and returns its handle as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CreatePopupMenu();

	/// <summary>
	/// Creates a solid brush from a COLORREF and returns its handle as an int.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CreateSolidBrush(uint p0);

	/// <summary>
	/// MFC validation that limits the string object at p1 to p2 characters in the edit control
	/// being exchanged.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDV_MaxChars(CDataExchange* p0, ATL.bm* p1, int p2);

	/// <summary>
	/// MFC validation that fails the exchange when *p1 lies outside p2..p3. It is effective only
	/// while saving control data into variables.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDV_MinMaxDouble(CDataExchange* p0, double* p1, double p2, double p3);

	/// <summary>
	/// Same export, with the exchange object passed by value and the value slot as an int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDV_MinMaxDouble(CDataExchange p0, int p1, double p2, double p3);

	/// <summary>
	/// Float form of the range check: *p1 must lie within p2..p3.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDV_MinMaxFloat(CDataExchange* p0, float* p1, float p2, float p3);

	/// <summary>
	/// Integer range check: p1 must lie within p2..p3.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDV_MinMaxInt(CDataExchange* p0, int p1, int p2, int p3);

	/// <summary>
	/// Unsigned range check, with the exchange object passed by value.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDV_MinMaxUInt(CDataExchange p0, int p1, uint p2, uint p3);

	/// <summary>
	/// Moves a check box state between control p1 and the int at p2. The exchange object decides
	/// the direction.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Check(CDataExchange* p0, int p1, int* p2);

	/// <summary>
	/// Same export, with the exchange object by value and the state slot as an int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Check(CDataExchange p0, int p1, int p2);

	/// <summary>
	/// Binds control id p1 to the CWnd at p2. MFC subclasses the control on the first exchange, so
	/// that CWnd must not already own a window.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Control(CDataExchange* p0, uint p1, CWnd* p2);

	/// <summary>
	/// Same binding, with the control id typed as int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);

	/// <summary>
	/// Overload passing both the exchange object and a CListCtrl by value.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Control(CDataExchange p0, int p1, CListCtrl p2);

	/// <summary>
	/// Overload with the control slot as a plain int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Control(CDataExchange p0, int p1, int p2);

	/// <summary>
	/// Overload with the exchange object by value and the control as a CWnd pointer.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Control(CDataExchange p0, int p1, CWnd* p2);

	/// <summary>
	/// Moves the selected index of the radio group that starts at control p1 to or from the int at
	/// p2. An index of -1 means no button is checked.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Radio(CDataExchange* p0, uint p1, int* p2);

	/// <summary>
	/// Same radio exchange, with the first control id as int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Radio(CDataExchange* p0, int p1, int* p2);

	/// <summary>
	/// Radio exchange with the exchange object by value and the index slot as an int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Radio(CDataExchange p0, int p1, int p2);

	/// <summary>
	/// Exchanges a control's text with the string object at p2, with the control id as uint.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, uint p1, ATL.bm* p2);

	/// <summary>
	/// Text exchanged as a double at p2, with a uint id.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, uint p1, double* p2);

	/// <summary>
	/// Text parsed to and from the int at p2.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, int p1, int* p2);

	/// <summary>
	/// Text exchanged as a float.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, int p1, float* p2);

	/// <summary>
	/// Double exchange with an int id, next to the uint-id form above.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, int p1, double* p2);

	/// <summary>
	/// Text exchanged as an unsigned int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, int p1, uint* p2);

	/// <summary>
	/// String-object exchange with an int control id.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange* p0, int p1, ATL.bm* p2);

	/// <summary>
	/// Overload with the exchange object by value and the value slot as an int.
	/// </summary>
	[DllImport("mfc100u.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DDX_Text(CDataExchange p0, int p1, int p2);

	/// <summary>
	/// Deletes a DC made by CreateCompatibleDC. A DC obtained from GetDC goes back through
	/// ReleaseDC instead.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteDC(HDC__* p0);

	/// <summary>
	/// Removes item p1 from menu p0. Flag p2 says whether p1 is a command id or a position, and any
	/// submenu at that item is destroyed with it.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DeleteMenu(HMENU__* p0, uint p1, uint p2);

	/// <summary>
	/// Frees a GDI object held as IntPtr. The object should not be selected into a DC at the time.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteObject(IntPtr p0);

	/// <summary>
	/// Same GDI export, taking the handle as uint.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteObject(uint p0);

	/// <summary>
	/// Same export taking the handle as int. The three DeleteObject overloads differ only in how
	/// the caller holds the handle.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteObject(int p0);

	/// <summary>
	/// A nonzero p1 lets window p0 accept files dropped from the shell, and zero stops it.
	/// </summary>
	[DllImport("SHELL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DragAcceptFiles(IntPtr p0, int p1);

	/// <summary>
	/// Draws the focus rectangle with XOR, so drawing the same rectangle again erases it.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DrawFocusRect(HDC__* p0, tagRECT* p1);

	/// <summary>
	/// Redraws the menu bar of the window held as an int. It is needed after the window's menu
	/// changes.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DrawMenuBar(int p0);

	/// <summary>
	/// Ellipse fitted to the bounding box, on the DC given as the first int.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int Ellipse(int p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Enables window p0 when p1 is nonzero and disables it when p1 is zero.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EnableWindow(HWND__* p0, int p1);

	/// <summary>
	/// Extended pen built from style, width and a LOGBRUSH, with an optional custom style array p4
	/// of p3 entries.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* ExtCreatePen(uint p0, uint p1, tagLOGBRUSH* p2, uint p3, uint* p4);

	/// <summary>
	/// Fills the rectangle with the brush, covering left and top but not the right and bottom
	/// edges. For example, (0,0,10,10) paints pixels 0 to 9.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FillRect(int p0, tagRECT* p1, HBRUSH__* p2);

	/// <summary>
	/// No-argument EvriRelNative export with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FloatAndSizeAuxiVideoControlBar();

	/// <summary>
	/// Draws a one-unit border inside the rectangle with the given brush.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FrameRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	/// <summary>
	/// GDI+ flat API: creates a pen of ARGB color p0, width p1 in unit p2 and writes the new pen
	/// pointer into *p3. The return is a status code, 0 meaning Ok. The pen must later go to
	/// GdipDeletePen.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GdipCreatePen1(uint p0, float p1, Gdiplus.Unit p2, Gdiplus.GpPen** p3);

	/// <summary>
	/// Frees a GDI+ Graphics object whose pointer is held as an int.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GdipDeleteGraphics(int p0);

	/// <summary>
	/// Frees a pen made by GdipCreatePen1, held here as an int.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GdipDeletePen(int p0);

	/// <summary>
	/// Arc in float coordinates: graphics, pen, bounding box, then start and sweep angles in
	/// degrees.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawArc(int p0, int p1, float p2, float p3, float p4, float p5, float p6, float p7);

	/// <summary>
	/// Integer-box form of GdipDrawArc. The two angles stay float.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawArcI(int p0, int p1, int p2, int p3, int p4, int p5, float p6, float p7);

	/// <summary>
	/// Cardinal spline through the p3 points at p2.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawCurveI(int p0, int p1, Gdiplus.Point* p2, int p3);

	/// <summary>
	/// Ellipse fitted to a float box.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawEllipse(int p0, int p1, float p2, float p3, float p4, float p5);

	/// <summary>
	/// Ellipse fitted to an integer box.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawEllipseI(int p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// Line between two integer points.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawLineI(int p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// Rectangle outline from integer x, y, width and height.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipDrawRectangleI(int p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// Fills the polygon of p3 points at p2 using brush p1 and fill mode p4.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipFillPolygonI(int p0, int p1, Gdiplus.Point* p2, int p3, Gdiplus.FillMode p4);

	/// <summary>
	/// Releases memory that GDI+ allocated.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GdipFree(void* p0);

	/// <summary>
	/// Sets a pen's ARGB color.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipSetPenColor(int p0, uint p1);

	/// <summary>
	/// Sets a custom dash pattern of p2 floats, with lengths measured in pen widths.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipSetPenDashArray(int p0, float* p1, int p2);

	/// <summary>
	/// Chooses one of GDI+'s preset dash styles for the pen.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipSetPenDashStyle(int p0, Gdiplus.DashStyle p1);

	/// <summary>
	/// Sets the cap drawn at the end of lines drawn with this pen.
	/// </summary>
	[DllImport("gdiplus.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Gdiplus.Status GdipSetPenEndCap(int p0, Gdiplus.LineCap p1);

	/// <summary>
	/// Copies up to p1 bytes of bitmap p0's pixels into p2 and returns the byte count copied.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetBitmapBits(int p0, int p1, void* p2);

	/// <summary>
	/// Writes window p0's client area to *p1. Left and top are always 0, so right and bottom are
	/// the width and height.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GetClientRect(int p0, tagRECT* p1);

	/// <summary>
	/// Returns the DC of window p0's client area, which must be released with ReleaseDC on the same
	/// window.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HDC__* GetDC(int p0);

	/// <summary>
	/// Reads device capability p1 of the DC held as an int, such as pixels per logical inch.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetDeviceCaps(int p0, int p1);

	/// <summary>
	/// Reads the state of virtual key p0. The high-order bit marks the key as down and the low bit
	/// its toggle state. Because the SHORT result is sign-extended into this int, a negative value
	/// means down: 0xFF80 arrives as -128.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetKeyState(int p0);

	/// <summary>
	/// Blocks until a message for window p1 within filter p2..p3 arrives. It returns 0 on WM_QUIT
	/// and -1 on error, so a loop that tests only for nonzero keeps running on errors.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3);

	/// <summary>
	/// Module handle for the name whose address is passed as an int. Passing 0 gives the calling
	/// process's own image.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IntPtr GetModuleHandleA(int p0);

	/// <summary>
	/// Next tab-stop control after p1 in dialog p0, or the previous one when p2 is nonzero.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetNextDlgTabItem(HWND__* p0, HWND__* p1, int p2);

	/// <summary>
	/// Parent or owner of window p0, returned as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetParent(HWND__* p0);

	/// <summary>
	/// Same lookup with the window held as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetParent(int p0);

	/// <summary>
	/// COLORREF of pixel (p1, p2) on the DC held as an int. Points outside the clip region give
	/// CLR_INVALID.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetPixel(int p0, int p1, int p2);

	/// <summary>
	/// Same pixel read, with the DC as a pointer.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetPixel(HDC__* p0, int p1, int p2);

	/// <summary>
	/// Reads key p1 of section p0 from INI file p5 into buffer p3 of p4 chars, falling back to
	/// default p2. It returns the chars copied, not counting the terminator, and truncates when the
	/// buffer is too small.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);

	/// <summary>
	/// Returns a predefined GDI object, which needs no DeleteObject.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HBRUSH__* GetStockObject(int p0);

	/// <summary>
	/// Submenu opened by item position p1 of menu p0, or 0 when that item opens none.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetSubMenu(int p0, int p1);

	/// <summary>
	/// System color p0 as a COLORREF in an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetSysColor(int p0);

	/// <summary>
	/// Window menu of p0. A nonzero p1 resets that menu to the default instead of returning it.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetSystemMenu(HWND__* p0, int p1);

	/// <summary>
	/// System metric p0, such as the screen width in pixels.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetSystemMetrics(int p0);

	/// <summary>
	/// Fills *p1 with metrics of the font currently selected into the DC held as an int.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetTextMetricsA(int p0, tagTEXTMETRICA* p1);

	/// <summary>
	/// EvriRelNative export with no arguments that returns an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetWinVersion();

	/// <summary>
	/// Window that stands in relation p1 (next, owner, first child and so on) to p0.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetWindow(HWND__* p0, int p1);

	/// <summary>
	/// Reads the window long at offset p1, such as its style bits.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetWindowLongA(HWND__* p0, int p1);

	/// <summary>
	/// Window rectangle of the handle p0 in screen coordinates.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GetWindowRect(int p0, tagRECT* p1);

	/// <summary>
	/// Grows the rectangle by p1 on left and right and by p2 on top and bottom, and negative values
	/// shrink it. For example, (10,10,20,20) with 2 and 3 becomes (8,7,22,23).
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InflateRect(tagRECT* p0, int p1, int p2);

	/// <summary>
	/// Atomically decrements *p0 and returns the new value, typed here as uint.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint InterlockedDecrement(int* p0);

	/// <summary>
	/// Atomically increments *p0 and returns the new value.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int InterlockedIncrement(int* p0);

	/// <summary>
	/// Overload of the same export that takes an int by value instead of its address.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InterlockedIncrement(int p0);

	/// <summary>
	/// Marks rectangle p1 of window p0 for repaint. A null p1 means the whole client area, and a
	/// nonzero p2 also erases the background.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InvalidateRect(HWND__* p0, void* p1, int p2);

	/// <summary>
	/// Same invalidation, with the window held as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InvalidateRect(int p0, void* p1, int p2);

	/// <summary>
	/// Nonzero only when p0 and every parent of it carry the visible style.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsWindowVisible(HWND__* p0);

	/// <summary>
	/// Stops timer id p1 on window p0. No further WM_TIMER messages arrive for it.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void KillTimer(int p0, uint p1);

	/// <summary>
	/// Loads bitmap resource id p1 from module p0.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* LoadBitmapW(int p0, ushort p1);

	/// <summary>
	/// Loads a cursor by ANSI name or id pointer from module p0. A null module selects the system
	/// cursors.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int LoadCursorA(void* p0, sbyte* p1);

	/// <summary>
	/// Same ANSI export, with module and id both as ints.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int LoadCursorA(int p0, int p1);

	/// <summary>
	/// Wide-character cursor load with int module and id.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int LoadCursorW(int p0, int p1);

	/// <summary>
	/// Wide-character cursor load with a 16-bit id, returning the handle as an HICON__ pointer.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HICON__* LoadCursorW(int p0, ushort p1);

	/// <summary>
	/// EvriRelNative export taking one int, with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LoadDownLight(int p0);

	/// <summary>
	/// Loads icon id p1 from module p0.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HICON__* LoadIconW(int p0, ushort p1);

	/// <summary>
	/// Loads image id p1 of type p2 from module p0, at size p3 by p4, using load flags p5.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* LoadImageA(HINSTANCE__* p0, ushort p1, uint p2, int p3, int p4, int p5);

	/// <summary>
	/// Loads the DLL whose name address is passed as an int. It returns the module handle, or zero
	/// on failure.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IntPtr LoadLibraryA(int p0);

	/// <summary>
	/// Loads menu resource id p1 from module p0 and returns the handle as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int LoadMenuW(int p0, ushort p1);

	/// <summary>
	/// Changes item p1 of menu p0: flags p2, new id or submenu p3, ANSI text p4.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ModifyMenuA(int p0, uint p1, uint p2, uint p3, sbyte* p4);

	/// <summary>
	/// Moves the rectangle in place by p1 horizontally and p2 vertically.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OffsetRect(tagRECT* p0, int p1, int p2);

	/// <summary>
	/// EvriRelNative export given a dialog pointer and a combo box pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OnInitCameraPos(CDialog* p0, CComboBox* p1);

	/// <summary>
	/// Pie wedge in the bounding box, cut between the two radial points.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int Pie(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);

	/// <summary>
	/// Closed polygon through p2 points, outlined with the current pen and filled with the current
	/// brush.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int Polygon(int p0, tagPOINT* p1, int p2);

	/// <summary>
	/// Posts message p1 with wParam p2 and lParam p3 to window p0 and returns without waiting for
	/// it to be handled.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PostMessageA(HWND__* p0, int p1, int p2, int p3);

	/// <summary>
	/// Rectangle outlined with the DC's current pen and filled with its current brush.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int Rectangle(int p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Redraws window p0 using update rect p1 or region p2, as the RDW flags in p3 direct.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RedrawWindow(int p0, int p1, int p2, uint p3);

	/// <summary>
	/// Ends mouse capture taken with SetCapture.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseCapture();

	/// <summary>
	/// Releases DC p1 obtained from GetDC on window p0. It returns 1 when released.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReleaseDC(IntPtr p0, IntPtr p1);

	/// <summary>
	/// Same release, with both handles as ints.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReleaseDC(int p0, int p1);

	/// <summary>
	/// Same release, with the DC as uint.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReleaseDC(int p0, uint p1);

	/// <summary>
	/// EvriRelNative export taking and returning nothing.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPC_Dialog_SetFocus();

	/// <summary>
	/// EvriRelNative export returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SPC_Dialog_Visible();

	/// <summary>
	/// EvriRelNative export taking an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPC_Open_Dialog(int p0);

	/// <summary>
	/// Same export name as the int form, taking a raw pointer instead.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPC_Open_Dialog(void* p0);

	/// <summary>
	/// EvriRelNative export taking a pointer to a Windows message struct.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPC_PreTranslateMessage(tagMSG* p0);

	/// <summary>
	/// No-argument EvriRelNative export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPC_Refresh_Grid();

	/// <summary>
	/// EvriRelNative export taking one int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SPC_Set_Language(int p0);

	/// <summary>
	/// Converts the screen point at p1, in place, into client coordinates of the window held as an
	/// int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ScreenToClient(int p0, tagPOINT* p1);

	/// <summary>
	/// Selects bitmap p1 into DC p0 and returns the bitmap it replaced. That old bitmap must be
	/// selected back before the DC is deleted.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HBITMAP__* SelectObject(HDC__* p0, HBITMAP__* p1);

	/// <summary>
	/// Sends message p1 to window p0 and waits for its window procedure's result. The nine
	/// overloads bind this one export and differ only in how the handle, wParam and lParam are
	/// typed.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Send with the window held as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(int p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Send with the message and wParam as ints.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(HWND__* p0, int p1, int p2, int p3);

	/// <summary>
	/// Send with an int message and a uint wParam.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(HWND__* p0, int p1, uint p2, int p3);

	/// <summary>
	/// Send whose lParam points to a tab-control item struct.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(int p0, uint p1, uint p2, tagTCITEMA* p3);

	/// <summary>
	/// Send whose wParam is a window handle.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(int p0, uint p1, HWND__* p2, int p3);

	/// <summary>
	/// Send with a 16-bit lParam and a short result.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern short SendMessageA(int p0, uint p1, uint p2, ushort p3);

	/// <summary>
	/// Send whose lParam is an ANSI string pointer.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(int p0, uint p1, uint p2, sbyte* p3);

	/// <summary>
	/// Send with the window held as uint.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SendMessageA(uint p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Sets the DC's background color and returns the previous one.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SetBkColor(HDC__* p0, uint p1);

	/// <summary>
	/// Same export with the color as an int and the old color dropped.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetBkColor(HDC__* p0, int p1);

	/// <summary>
	/// Routes all mouse input to window p0 and returns the window that held capture before.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetCapture(IntPtr p0);

	/// <summary>
	/// Sets the cursor from an HICON__ pointer. A null pointer hides it.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetCursor(HICON__* p0);

	/// <summary>
	/// Same export with the cursor held as uint.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetCursor(uint p0);

	/// <summary>
	/// Same export with the cursor held as an int.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetCursor(int p0);

	/// <summary>
	/// Sets pixel (p1, p2) to COLORREF p3, dropping the color actually used.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetPixel(HDC__* p0, int p1, int p2, uint p3);

	/// <summary>
	/// Sets a pixel without reporting the color actually chosen. It returns nonzero on success.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SetPixelV(int p0, int p1, int p2, uint p3);

	/// <summary>
	/// Fills *p0 with left p1, top p2, right p3 and bottom p4.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetRect(tagRECT* p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Sets the DC's text color and returns the previous one.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SetTextColor(HDC__* p0, uint p1);

	/// <summary>
	/// Starts or resets timer id p1 on the window held as an int, with period p2 in ms. A zero p3
	/// delivers WM_TIMER messages instead of calling back.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetTimer(int p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Same export with the callback as a raw pointer.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetTimer(int p0, uint p1, uint p2, void* p3);

	/// <summary>
	/// Blocks the calling thread for p0 milliseconds. Passing 0 only gives up the rest of the time
	/// slice.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// No-argument EvriRelNative export with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SwitchAuxiVideoControlBar();

	/// <summary>
	/// Frees a BSTR whose pointer is held as uint.
	/// </summary>
	[DllImport("OLEAUT32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SysFreeString(uint p0);

	/// <summary>
	/// Queries or sets system parameter p0. Its buffer pointer is typed as a CSizingControlBar.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SystemParametersInfoA(int p0, int p1, CSizingControlBar* p2, int p3);

	/// <summary>
	/// Sends WM_PAINT directly to window p0, but only when its update region is not empty.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void UpdateWindow(IntPtr p0);

	/// <summary>
	/// Releases what the VARIANT holds and leaves it empty.
	/// </summary>
	[DllImport("OLEAUT32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void VariantClear(tagVARIANT* p0);

	/// <summary>
	/// Sets the VARIANT to VT_EMPTY without freeing anything, so it belongs only on fresh storage.
	/// </summary>
	[DllImport("OLEAUT32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void VariantInit(tagVARIANT* p0);

	/// <summary>
	/// EvriRelNative export taking an int, with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _com_issue_error(int p0);

	/// <summary>
	/// Converts the 64-bit time at p0 to local broken-down time. The returned pointer addresses a
	/// runtime buffer that later calls overwrite.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern tm* _localtime64(long* p0);

	/// <summary>
	/// Locks the runtime file stream held as uint. Each lock must be paired with _unlock_file.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _lock_file(uint p0);

	/// <summary>
	/// Returns seconds since 1970 UTC and also stores them at p0 when p0 is not null.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern long _time64(long* p0);

	/// <summary>
	/// Same export, taking void* and returning uint.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint _time64(void* p0);

	/// <summary>
	/// Unlocks the stream locked by _lock_file.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _unlock_file(uint p0);

	/// <summary>
	/// EvriRelNative export taking a device context, a short, two ints, a headpoint pointer, a
	/// double pointer and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void draw_graph(CDC* p0, short p1, int p2, int p3, headpoint* p4, double* p5, int p6);

	/// <summary>
	/// Closes the runtime stream and returns 0 on success.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fclose(_iobuf* p0);

	/// <summary>
	/// Frees memory obtained from malloc. A null pointer is allowed and does nothing.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void free(void* p0);

	/// <summary>
	/// EvriRelNative export given a dialog pointer and a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void g_SetDialogStrings(CDialog* p0, uint p1);

	/// <summary>
	/// Same export name, with a CDlg_tolinput passed by value instead of a pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void g_SetDialogStrings(CDlg_tolinput p0, uint p1);

	/// <summary>
	/// ThisCall: p0 goes as the native object pointer and the two tuple pointers as ordinary
	/// arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gkh(ArcBall_t* p0, Tuple2f_t* p1, Tuple3f_t* p2);

	/// <summary>
	/// ThisCall on a view object, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gkm(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view object, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gkp(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a my3dpointlink and returning a my3dpointlink pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern my3dpointlink* gkr(my3dpointlink* p0);

	/// <summary>
	/// ThisCall on p0, with a second my3dpointlink pointer as the argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gkw(my3dpointlink* p0, my3dpointlink* p1);

	/// <summary>
	/// Starts a primitive of mode p0. Vertices follow until glEnd, and most state calls are not
	/// allowed in between. Every gl call needs a context made current on the calling thread with
	/// wglMakeCurrent.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glBegin(uint p0);

	/// <summary>
	/// Replays display list p0.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glCallList(uint p0);

	/// <summary>
	/// Deletes p1 consecutive display lists starting at p0.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glDeleteLists(uint p0, int p1);

	/// <summary>
	/// Closes the primitive opened by glBegin.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glEnd();

	/// <summary>
	/// Replaces the matrix chosen by glMatrixMode with identity.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glLoadIdentity();

	/// <summary>
	/// Chooses which matrix stack later matrix calls change.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glMatrixMode(uint p0);

	/// <summary>
	/// Multiplies the current matrix by a parallel projection of left, right, bottom, top, near and
	/// far.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glOrtho(double p0, double p1, double p2, double p3, double p4, double p5);

	/// <summary>
	/// Sets the rasterized point diameter in pixels.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glPointSize(float p0);

	/// <summary>
	/// Multiplies the current matrix by a translation.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glTranslatef(float p0, float p1, float p2);

	/// <summary>
	/// Emits one vertex. It is meaningful only between glBegin and glEnd.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glVertex3f(float p0, float p1, float p2);

	/// <summary>
	/// ThisCall on a view with an int argument, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int gle(CEvriRelView* p0, int p1);

	/// <summary>
	/// ThisCall on a CDialog_program object, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gln(CDialog_program* p0);

	/// <summary>
	/// ThisCall on a CDialog_program object, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glp(CDialog_program* p0);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glq(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a CDialog_program object, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void glu(CDialog_program* p0);

	/// <summary>
	/// The label ArraySetSize binds export gmg here, while the ca and cb overloads below bind knz
	/// and koc. The pointer type passed therefore decides which native function runs.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gmg", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArraySetSize(cg* p0, int p1, int p2);

	/// <summary>
	/// Export gqk: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gqk", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ColorBtnGetThisMessageMap();

	/// <summary>
	/// Export gqx: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gqx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ColorSetDlgGetThisMessageMap();

	/// <summary>
	/// Export gsf: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gsf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* DigitDialogGetThisMessageMap();

	/// <summary>
	/// Export gsq: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gsq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* HideDialogGetThisMessageMap();

	/// <summary>
	/// Export gtn: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gtn", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* InputDialogGetThisMessageMap();

	/// <summary>
	/// Export gug: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gug", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* OutputDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_output object, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void guj(CDialog_output* p0);

	/// <summary>
	/// Export gup: ThisCall on a CListCtrl with seven further arguments, among them an ANSI text
	/// pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gup", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ListCtrlInsertItem(CListCtrl* p0, uint p1, int p2, sbyte* p3, uint p4, uint p5, int p6, int p7);

	/// <summary>
	/// Export gve: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gve", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* SetDialogGetThisMessageMap();

	/// <summary>
	/// Export gvt: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gvt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* SolutionDialogGetThisMessageMap();

	/// <summary>
	/// Export gwy: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gwy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ErrorDlgGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CErrorDlg. It and the five exports after it share this one-pointer shape.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxb(CErrorDlg* p0);

	/// <summary>
	/// ThisCall on a CErrorDlg, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxc(CErrorDlg* p0);

	/// <summary>
	/// ThisCall on a CErrorDlg, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxd(CErrorDlg* p0);

	/// <summary>
	/// ThisCall on a CErrorDlg, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxn(CErrorDlg* p0);

	/// <summary>
	/// ThisCall on a CErrorDlg, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxo(CErrorDlg* p0);

	/// <summary>
	/// ThisCall on a CErrorDlg, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxp(CErrorDlg* p0);

	/// <summary>
	/// Cdecl export taking a uint and an int, with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gxy(uint p0, int p1);

	/// <summary>
	/// Export gye: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gye", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* UndoListGetThisMessageMap();

	/// <summary>
	/// Export gyr: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gyr", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ArrayDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_array object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gyu(CDialog_array* p0);

	/// <summary>
	/// Export gzf: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "gzf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* AutoplayDialogGetThisMessageMap();

	/// <summary>
	/// Export hac: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hac", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* AutoProofDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_auto_proof object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hbf(CDialog_auto_proof* p0);

	/// <summary>
	/// Export hbw: ThisCall on a CWnd with five ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hbw", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndMoveWindow(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// Export hci: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hci", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* AutoSaveFileDialogGetThisMessageMap();

	/// <summary>
	/// Export hdb: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hdb", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* AuxiVideoDialogGetThisMessageMap();

	/// <summary>
	/// Export hdq: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hdq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* CalculatorDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_Calculator object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hdw(CDialog_Calculator* p0);

	/// <summary>
	/// Export hez: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hez", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* CompareListDialogGetThisMessageMap();

	/// <summary>
	/// Export hgj: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hgj", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* CountDialogGetThisMessageMap();

	/// <summary>
	/// Export hhq: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hhq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* CrossSetDialogGetThisMessageMap();

	/// <summary>
	/// Export hif: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hif", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* Customize01DialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_Customize_01 object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hih(CDialog_Customize_01* p0);

	/// <summary>
	/// ThisCall on a CDialog_Customize_01 object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hii(CDialog_Customize_01* p0);

	/// <summary>
	/// Export hjf: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hjf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* Customize02DialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_Customize_02 object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hjn(CDialog_Customize_02* p0);

	/// <summary>
	/// ThisCall on a CDialog_Customize_02 object, with an int argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hjx(CDialog_Customize_02* p0, int p1);

	/// <summary>
	/// Export hlc: ThisCall on a CArchive with an int pointer, returning a CArchive pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hlc", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CArchive* ArchiveReadInt32(CArchive* p0, int* p1);

	/// <summary>
	/// Export hln: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hln", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* Customize03DialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_Customize_03 object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hlp(CDialog_Customize_03* p0);

	/// <summary>
	/// Export hlz: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hlz", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* DrawDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_draw object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hmc(CDialog_draw* p0);

	/// <summary>
	/// Export hni: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hni", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ExcelOutDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_excelout object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hnk(CDialog_excelout* p0);

	/// <summary>
	/// Export hot: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hot", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* FocusDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_focus object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hoz(CDialog_focus* p0);

	/// <summary>
	/// ThisCall on an hb pointer with an IDispatch pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int hpx(hb* p0, IDispatch* p1);

	/// <summary>
	/// ThisCall on an hc pointer with an IDispatch pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int hpy(hc* p0, IDispatch* p1);

	/// <summary>
	/// Export hqs: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hqs", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* FullViewDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_fullview object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hrd(CDialog_fullview* p0);

	/// <summary>
	/// Export hrm: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hrm", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ImageMergeDialogGetThisMessageMap();

	/// <summary>
	/// Cdecl export taking an int and two double pointers, with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hrn(int p0, double* p1, double* p2);

	/// <summary>
	/// Same shape as hrn: an int and two double pointers.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hro(int p0, double* p1, double* p2);

	/// <summary>
	/// Export hsf: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hsf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ImagePropertyDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_image_property object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hsi(CDialog_image_property* p0);

	/// <summary>
	/// Export hsu: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hsu", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* MagnifyDialogGetThisMessageMap();

	/// <summary>
	/// Export htf: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "htf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* MotorDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_motor object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void htk(CDialog_motor* p0);

	/// <summary>
	/// Export hun: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hun", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* MotorMiniDialogGetThisMessageMap();

	/// <summary>
	/// Export hvs: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hvs", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* OpenGLDialogGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDialog_opengl with a uint argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hwf(CDialog_opengl* p0, uint p1);

	/// <summary>
	/// Cdecl export taking a CDialog_opengl by value rather than through a pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hwt(CDialog_opengl p0);

	/// <summary>
	/// ThisCall on a CDialog_opengl object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hwu(CDialog_opengl* p0);

	/// <summary>
	/// Export hyj. Unlike the pointer forms, it is declared to return the AFX_MSGMAP itself.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hyj", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_Option_Txt_GetThisMessageMap();

	/// <summary>
	/// Cdecl export taking a CDialog_Option_Txt by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hyy(CDialog_Option_Txt p0);

	/// <summary>
	/// Export hze, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "hze", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_probe_GetThisMessageMap();

	/// <summary>
	/// Cdecl export taking a CDialog_probe by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void hzj(CDialog_probe p0);

	/// <summary>
	/// Export iac, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "iac", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_probe_option_GetThisMessageMap();

	/// <summary>
	/// Cdecl export taking a CDialog_probe_option by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iaf(CDialog_probe_option p0);

	/// <summary>
	/// Export iav, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "iav", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_program_GetThisMessageMap();

	/// <summary>
	/// Export ibr, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ibr", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_Program_List_GetThisMessageMap();

	/// <summary>
	/// Export icn, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "icn", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_Tolerance_GetThisMessageMap();

	/// <summary>
	/// Cdecl export taking a CDialog_Tolerance by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ict(CDialog_Tolerance p0);

	/// <summary>
	/// Export ide, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ide", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_toolbar_GetThisMessageMap();

	/// <summary>
	/// Export idx, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "idx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_tree_GetThisMessageMap();

	/// <summary>
	/// Cdecl export taking a CDialog_tree by value and three ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iee(CDialog_tree p0, int p1, int p2, int p3);

	/// <summary>
	/// Cdecl export taking a CDialog_tree by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ieg(CDialog_tree p0);

	/// <summary>
	/// Cdecl export taking a CDialog_tree by value and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iel(CDialog_tree p0, int p1);

	/// <summary>
	/// No-argument Cdecl export returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ieu();

	/// <summary>
	/// Export ifb, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ifb", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_video_GetThisMessageMap();

	/// <summary>
	/// Export ign, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ign", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDialog_Video_Enhancement_GetThisMessageMap();

	/// <summary>
	/// Export ihf, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ihf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CDlg_tolinput_GetThisMessageMap();

	/// <summary>
	/// Export ihz, declared to return an AFX_MSGMAP by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ihz", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP CEvriRelApp_GetThisMessageMap();

	/// <summary>
	/// Cdecl export that takes a CEvriRelDoc by value and returns one.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CEvriRelDoc ijo(CEvriRelDoc p0);

	/// <summary>
	/// Export ile: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ile", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* GetViewThisMessageMap();

	/// <summary>
	/// ThisCall on a view with two double pointers and three doubles. It is one of three ilf
	/// overloads that bind the same export name with different shapes.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ilf(CEvriRelView* p0, double* p1, double* p2, double p3, double p4, double p5);

	/// <summary>
	/// ThisCall on a view with only the two double pointers.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ilf(CEvriRelView* p0, double* p1, double* p2);

	/// <summary>
	/// Cdecl form of ilf, with an int in place of the view pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ilf(int p0, double* p1, double* p2);

	/// <summary>
	/// ThisCall on a view with two double pointers.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ilk(CEvriRelView* p0, double* p1, double* p2);

	/// <summary>
	/// ThisCall on a view with two double pointers.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ilm(CEvriRelView* p0, double* p1, double* p2);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ils(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view, returning a view pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CEvriRelView* ilw(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ioi(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ipe(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ipz(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view with a 16-bit argument, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int iqm(CEvriRelView* p0, ushort p1);

	/// <summary>
	/// ThisCall on a view with a uint and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iqu(CEvriRelView* p0, uint p1, int p2);

	/// <summary>
	/// ThisCall on a view with two my3dpoint structs by value and two ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iqw(CEvriRelView* p0, my3dpoint p1, my3dpoint p2, int p3, int p4);

	/// <summary>
	/// ThisCall on a view with an int and a 16-bit value. The second irm overload takes an int
	/// there instead.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void irm(CEvriRelView* p0, int p1, ushort p2);

	/// <summary>
	/// Same export, with the last argument as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void irm(CEvriRelView* p0, int p1, int p2);

	/// <summary>
	/// ThisCall on a view with an int and a 16-bit value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void irn(CEvriRelView* p0, int p1, ushort p2);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ism(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void itc(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view with a 16-bit argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void itf(CEvriRelView* p0, ushort p1);

	/// <summary>
	/// Export iuk: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "iuk", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ListBoxCHGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CListBoxCH object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iuu(CListBoxCH* p0);

	/// <summary>
	/// ThisCall on a CListBoxCH with a 16-bit value and two ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void iux(CListBoxCH* p0, ushort p1, int p2, int p3);

	/// <summary>
	/// ThisCall on a CListBoxCH object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ivj(CListBoxCH* p0);

	/// <summary>
	/// Export iww: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "iww", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* MainFrameGetThisMessageMap();

	/// <summary>
	/// Export iwx: ThisCall that receives the CMainFrame storage pointer and returns a CMainFrame
	/// pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "iwx", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CMainFrame* MainFrameConstruct(CMainFrame* p0);

	/// <summary>
	/// ThisCall on a CMainFrame object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixi(CMainFrame* p0);

	/// <summary>
	/// ThisCall on a CMainFrame with a uint and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixq(CMainFrame* p0, uint p1, int p2);

	/// <summary>
	/// ThisCall on a CMainFrame with a uint and an int, the same shape as ixq.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixr(CMainFrame* p0, uint p1, int p2);

	/// <summary>
	/// ThisCall on a CMainFrame with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixw(CMainFrame* p0, int p1);

	/// <summary>
	/// ThisCall on a CMainFrame object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ixx(CMainFrame* p0);

	/// <summary>
	/// Cdecl export with two double pointers and an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int iyh(double* p0, double* p1, int p2);

	/// <summary>
	/// Export jah: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jah", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* MyInputBoxGetThisMessageMap();

	/// <summary>
	/// ThisCall on a view object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void jbb(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on an std.ma pointer. The bool result marshals by default as a 4-byte BOOL, any
	/// nonzero value reading as true.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool jcd(std.ma* p0);

	/// <summary>
	/// ThisCall on an std.locale pointer, returning an std.mc pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.mc* jch(std.locale* p0);

	/// <summary>
	/// Export jfe: ThisCall on an ATL.CComVariant with an ANSI string pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jfe", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ComVariantAssign(ATL.CComVariant* p0, sbyte* p1);

	/// <summary>
	/// Export jhy: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jhy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* CoolBarGetThisMessageMap();

	/// <summary>
	/// Export jjm: no arguments, returning a CRuntimeClass pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jjm", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass* SizingBarGetThisClass();

	/// <summary>
	/// Export jjs: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jjs", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* SizingBarGetThisMessageMap();

	/// <summary>
	/// Export jjt: ThisCall on a CSizingControlBar with a string pointer, a parent CWnd and two
	/// uints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jjt", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SizingBarCreate(CSizingControlBar* p0, sbyte* p1, CWnd* p2, uint p3, uint p4);

	/// <summary>
	/// Same export jjt, declared with a CSize by value and two more arguments. The marshaller
	/// passes whichever argument list the chosen overload declares.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jjt", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SizingBarCreate(CSizingControlBar* p0, sbyte* p1, CWnd* p2, CSize p3, int p4, uint p5, uint p6);

	/// <summary>
	/// Export jlr: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jlr", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* SizingBarMiniFrameGetThisMessageMap();

	/// <summary>
	/// Export jlu: ThisCall on a CSCBMiniDockFrameWnd, returning a CSizingControlBar pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jlu", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CSizingControlBar* SizingBarMiniFrameGetSizingControlBar(CSCBMiniDockFrameWnd* p0);

	/// <summary>
	/// Export jnz: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jnz", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* SurfaceDlgGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CSurfaceDlg with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void joi(CSurfaceDlg* p0, int p1);

	/// <summary>
	/// ThisCall on a CSurfaceDlg object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void jol(CSurfaceDlg* p0);

	/// <summary>
	/// Export joy: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "joy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ButtonSTGetThisMessageMap();

	/// <summary>
	/// Export jpy: ThisCall on a CButtonST with two icon handles, returning a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jpy", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ButtonSTSetIcon(CButtonST* p0, HICON__* p1, HICON__* p2);

	/// <summary>
	/// Export jpz: ThisCall on a CButtonST with two bitmap handles, each followed by a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jpz", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ButtonSTSetBitmaps(CButtonST* p0, HBITMAP__* p1, uint p2, HBITMAP__* p3, uint p4);

	/// <summary>
	/// Export jqm: ThisCall on a CCeXDib, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jqm", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CeXDibGetBits(CCeXDib* p0);

	/// <summary>
	/// Export jqz: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "jqz", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* DJListBoxGetThisMessageMap();

	/// <summary>
	/// ThisCall on a CDJListBox, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int jri(CDJListBox* p0);

	/// <summary>
	/// ThisCall on a CGridCtrl object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kaa(CGridCtrl* p0);

	/// <summary>
	/// ThisCall on a CGridCtrl with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kat(CGridCtrl* p0, int p1);

	/// <summary>
	/// ThisCall on a CGridCtrl with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kbs(CGridCtrl* p0, int p1);

	/// <summary>
	/// Export kfz: ThisCall on a CInPlaceEdit object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kfz", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InPlaceEditEndEdit(CInPlaceEdit* p0);

	/// <summary>
	/// Export kge: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* InputBoxGetThisMessageMap();

	/// <summary>
	/// Export kgw: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kgw", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* LabelGetThisMessageMap();

	/// <summary>
	/// Export khv: ThisCall on a CWnd with a menu handle, an int and a bool. The bool marshals by
	/// default as a 4-byte BOOL.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "khv", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void MenuXPSetXPLookNFeel(CWnd* p0, HMENU__* p1, int p2, bool p3);

	/// <summary>
	/// Same export khv, with the menu handle as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "khv", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void MenuXPSetXPLookNFeel(CWnd* p0, int p1, int p2, bool p3);

	/// <summary>
	/// Export khw: ThisCall on a CWnd, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "khw", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MenuXPGetXPLookNFeel(CWnd* p0);

	/// <summary>
	/// ThisCall on a CWnd object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void khx(CWnd* p0);

	/// <summary>
	/// Export khy: Cdecl with a menu handle, returning a bool read from a 4-byte BOOL.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "khy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool MenuXPIsOwnerDrawn(HMENU__* p0);

	/// <summary>
	/// Same export khy, with the menu handle as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "khy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool MenuXPIsOwnerDrawn(int p0);

	/// <summary>
	/// Export kia: Cdecl with a draw-item struct pointer and a window handle, returning a bool.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kia", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool MenuXPOnDrawItem(tagDRAWITEMSTRUCT* p0, HWND__* p1);

	/// <summary>
	/// Same export kia, with the window handle as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kia", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool MenuXPOnDrawItem(tagDRAWITEMSTRUCT* p0, int p1);

	/// <summary>
	/// Export kib: Cdecl with a menu handle and two uints, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MenuXPOnMenuChar(HMENU__* p0, uint p1, uint p2);

	/// <summary>
	/// Same export kib, with the menu handle as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MenuXPOnMenuChar(int p0, uint p1, uint p2);

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kid();

	/// <summary>
	/// ThisCall on a CWndMenuXP object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kih(CWndMenuXP* p0);

	/// <summary>
	/// ThisCall on a cc pointer with an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int kjq(cc* p0, int p1);

	/// <summary>
	/// ThisCall on a cd pointer with a menu handle, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int kjt(cd* p0, HMENU__* p1);

	/// <summary>
	/// Export klq: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "klq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* PPToolTipGetThisMessageMap();

	/// <summary>
	/// Cdecl export taking two tooltip-info pointers.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kly(tagPPTOOLTIP_INFO* p0, tagPPTOOLTIP_INFO* p1);

	/// <summary>
	/// Export kmd as ThisCall, with the CPPToolTip as the object and a message pointer. The two
	/// overloads after it bind the same export as Cdecl.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kmd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PPToolTipRelayEvent(CPPToolTip* p0, tagMSG* p1);

	/// <summary>
	/// Same export kmd, Cdecl, with an int and a tagMSG by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kmd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PPToolTipRelayEvent(int p0, tagMSG p1);

	/// <summary>
	/// Same export kmd, Cdecl, with an int pointer and a message pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kmd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PPToolTipRelayEvent(int* p0, tagMSG* p1);

	/// <summary>
	/// ThisCall on a CPPToolTip with a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kmf(CPPToolTip* p0, uint p1);

	/// <summary>
	/// Export knz, reached through the ca overload of ArraySetSize.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "knz", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArraySetSize(ca* p0, int p1, int p2);

	/// <summary>
	/// Export koc, reached through the cb overload of ArraySetSize.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "koc", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArraySetSize(cb* p0, int p1, int p2);

	/// <summary>
	/// Export koq: no arguments, returning an AFX_MSGMAP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "koq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MSGMAP* ShowMsgDlgGetThisMessageMap();

	/// <summary>
	/// ThisCall on a view with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kqc(CEvriRelView* p0, int p1);

	/// <summary>
	/// ThisCall on a view object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kqy(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kqz(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on a view object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void krn(CEvriRelView* p0);

	/// <summary>
	/// ThisCall on an std.locale.facet pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kxb(std.locale.facet* p0);

	/// <summary>
	/// Export kxk: ThisCall with one ATL.bm as the object and another as the argument. All three
	/// StringAssign overloads bind this export.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxk", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StringAssign(ATL.bm* p0, ATL.bm* p1);

	/// <summary>
	/// Same export kxk, with an ANSI pointer as the argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxk", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StringAssign(ATL.bm* p0, sbyte* p1);

	/// <summary>
	/// Same export kxk as Cdecl, with an int first.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxk", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StringAssign(int p0, ATL.bm* p1);

	/// <summary>
	/// Cdecl export taking an int. Its other two overloads take a pointer or a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kxl(int p0);

	/// <summary>
	/// Same export kxl, with a raw pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kxl(void* p0);

	/// <summary>
	/// Same export kxl, with a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kxl(uint p0);

	/// <summary>
	/// Export kxm: ThisCall on a CWnd with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxm", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndEnableWindow(CWnd* p0, int p1);

	/// <summary>
	/// Same export kxm as Cdecl, with the CWnd held as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxm", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndEnableWindow(int p0, int p1);

	/// <summary>
	/// Export kxr: ThisCall on a CDialog object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DialogOnCancel(CDialog* p0);

	/// <summary>
	/// ThisCall on a CWnd with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kxs(CWnd* p0, int p1);

	/// <summary>
	/// Export kxt: ThisCall on a CWnd. The view and int overloads bind the same export.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxt", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndSetFocus(CWnd* p0);

	/// <summary>
	/// Same export kxt, with a view pointer as the object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxt", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndSetFocus(CEvriRelView* p0);

	/// <summary>
	/// Same export kxt as Cdecl, with the object held as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kxt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndSetFocus(int p0);

	/// <summary>
	/// Export kyi: ThisCall on a CDC with four ints and a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyi", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DcFillSolidRect(CDC* p0, int p1, int p2, int p3, int p4, uint p5);

	/// <summary>
	/// Export kyj: ThisCall on a CWnd with an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyj", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndShowWindow(CWnd* p0, int p1);

	/// <summary>
	/// Export kyk: ThisCall on an ATL.bm with an ANSI pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyk", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int StringCompare(ATL.bm* p0, sbyte* p1);

	/// <summary>
	/// Same export kyk, with an int argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyk", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int StringCompare(ATL.bm* p0, int p1);

	/// <summary>
	/// Export kyl: ThisCall on a CWnd with two ANSI pointers and a uint, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyl", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndMessageBox(CWnd* p0, sbyte* p1, sbyte* p2, uint p3);

	/// <summary>
	/// Export kyn: ThisCall on an ATL.bm, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyn", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StringConstruct(ATL.bm* p0);

	/// <summary>
	/// Export kys: ThisCall on an ATL.bm, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kys", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StringDestroy(ATL.bm* p0);

	/// <summary>
	/// Export kyt: ThisCall on an ATL.bw, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyt", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int StringGetChars(ATL.bw* p0);

	/// <summary>
	/// Export kyu: ThisCall on an ATL.bw, returning a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyu", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint StringGetLength(ATL.bw* p0);

	/// <summary>
	/// Export kyx: ThisCall on a CWnd with an int, returning an int. The three overloads below bind
	/// it as Cdecl with dialog objects by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyx", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int UpdateData(CWnd* p0, int p1);

	/// <summary>
	/// Same export kyx, with a CDialog_Option_Txt by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void UpdateData(CDialog_Option_Txt p0, int p1);

	/// <summary>
	/// Same export kyx, with a CDialog_probe by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void UpdateData(CDialog_probe p0, int p1);

	/// <summary>
	/// Same export kyx, with a CDialog_Tolerance by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kyx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void UpdateData(CDialog_Tolerance p0, int p1);

	/// <summary>
	/// No-argument Cdecl export returning a CRuntimeClass pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass* kyy();

	/// <summary>
	/// ThisCall on a CWnd object. The second kyz overload binds the same name as Cdecl.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kyz(CWnd* p0);

	/// <summary>
	/// Cdecl form of kyz, taking a CShockwaveFlash by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kyz(CShockwaveFlash p0);

	/// <summary>
	/// Export kzc: ThisCall on an ATL.bw with an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzc", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int StringGetAt(ATL.bw* p0, int p1);

	/// <summary>
	/// Export kzh: ThisCall on a CGdiObject with a raw pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GdiObjectAttach(CGdiObject* p0, void* p1);

	/// <summary>
	/// Same export kzh as Cdecl, with a CBitmap by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzh", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GdiObjectAttach(CBitmap p0, void* p1);

	/// <summary>
	/// Export kzi: ThisCall on a CGdiObject object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzi", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GdiObjectDelete(CGdiObject* p0);

	/// <summary>
	/// Export kzl: Cdecl with a DC handle, returning a CDC pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzl", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CDC* DcFromHandle(HDC__* p0);

	/// <summary>
	/// Export kzp: ThisCall on a CWnd with a create-struct pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzp", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndPreCreateWindow(CWnd* p0, tagCREATESTRUCTA* p1);

	/// <summary>
	/// Export kzq: ThisCall on a CWnd, returning an int. The two overloads below bind it as Cdecl
	/// with dialogs by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndDefault(CWnd* p0);

	/// <summary>
	/// Same export kzq, with a CDialog_probe by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndDefault(CDialog_probe p0);

	/// <summary>
	/// Same export kzq, with a CDialog_video by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzq", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndDefault(CDialog_video p0);

	/// <summary>
	/// Export kzt: ThisCall on a CDialog. The two overloads below bind it as Cdecl with dialogs by
	/// value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzt", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DialogOnInitDialog(CDialog* p0);

	/// <summary>
	/// Same export kzt, with a CDialog_video by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DialogOnInitDialog(CDialog_video p0);

	/// <summary>
	/// Same export kzt, with a CDlg_tolinput by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DialogOnInitDialog(CDlg_tolinput p0);

	/// <summary>
	/// Export kzx: ThisCall on a CDialog object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "kzx", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DialogOnOK(CDialog* p0);

	/// <summary>
	/// No-argument Cdecl export declared to return a CRuntimeClass by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass lab();

	/// <summary>
	/// ThisCall on a CWnd with two uints and a scroll-bar pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lad(CWnd* p0, uint p1, uint p2, CScrollBar* p3);

	/// <summary>
	/// Export lag: ThisCall on a CWnd with an int, returning a CWnd pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lag", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CWnd* GetDlgItem(CWnd* p0, int p1);

	/// <summary>
	/// Same export lag as Cdecl, with a CDialog_Option_Txt by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lag", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CWnd* GetDlgItem(CDialog_Option_Txt p0, int p1);

	/// <summary>
	/// Same export lag as Cdecl, with a CDialog_probe by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lag", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CWnd* GetDlgItem(CDialog_probe p0, int p1);

	/// <summary>
	/// Cdecl export taking a CDialog_swf by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lai(CDialog_swf p0);

	/// <summary>
	/// Same name lai, taking a CDialog_toolbar by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lai(CDialog_toolbar p0);

	/// <summary>
	/// Export laj: Cdecl with an int, returning a CWnd pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "laj", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CWnd* WndFromHandle(int p0);

	/// <summary>
	/// Export lam: Cdecl with two ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lam", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndSetWindowText(int p0, int p1);

	/// <summary>
	/// Same export lam as ThisCall, with a CWnd object and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lam", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndSetWindowText(CWnd* p0, int p1);

	/// <summary>
	/// Export lap: Cdecl with an int and a raw pointer, returning a CBitmap pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lap", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CBitmap* DcSelectGdiObject(int p0, void* p1);

	/// <summary>
	/// Export laq: ThisCall on a CDC with an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "laq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DcAttach(CDC* p0, int p1);

	/// <summary>
	/// Same export laq, with a DC handle pointer as the argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "laq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DcAttach(CDC* p0, HDC__* p1);

	/// <summary>
	/// ThisCall on a CWnd object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lat(CWnd* p0);

	/// <summary>
	/// Cdecl form of lat, taking a CDialog_toolbar by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lat(CDialog_toolbar p0);

	/// <summary>
	/// Export lax: Cdecl with an int, returning a CFont pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lax", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CFont* FontFromHandle(int p0);

	/// <summary>
	/// Export lbd: ThisCall on a CWnd with a message pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndPreTranslateMessage(CWnd* p0, tagMSG* p1);

	/// <summary>
	/// Export lbg: ThisCall on a CWnd with an int, a uint and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbg", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndSetDlgItemInt(CWnd* p0, int p1, uint p2, int p3);

	/// <summary>
	/// Export lbh: ThisCall on a CDialog with a message pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DialogPreTranslateMessage(CDialog* p0, tagMSG* p1);

	/// <summary>
	/// Export lbi: ThisCall on a CFrameWnd with a CControlBar pointer and two ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbi", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FrameWndShowControlBar(CFrameWnd* p0, CControlBar* p1, int p2, int p3);

	/// <summary>
	/// Same export lbi as Cdecl, with the frame held as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbi", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FrameWndShowControlBar(int p0, CControlBar* p1, int p2, int p3);

	/// <summary>
	/// ThisCall on a CDialogEx object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lbj(CDialogEx* p0);

	/// <summary>
	/// Export lbm: ThisCall on a CDialogEx with a message pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbm", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DialogExPreTranslateMessage(CDialogEx* p0, tagMSG* p1);

	/// <summary>
	/// Same export lbm as Cdecl, with a CDialog_program and a tagMSG both by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbm", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DialogExPreTranslateMessage(CDialog_program p0, tagMSG p1);

	/// <summary>
	/// Same export lbm as Cdecl, with a CDialog_tree and a tagMSG both by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbm", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DialogExPreTranslateMessage(CDialog_tree p0, tagMSG p1);

	/// <summary>
	/// ThisCall on a CWnd with two uints and a scroll-bar pointer, the same shape as lad.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lbp(CWnd* p0, uint p1, uint p2, CScrollBar* p3);

	/// <summary>
	/// Export lbq: ThisCall on a CArchive with a pointer and a uint. The eight overloads from here
	/// on differ only in the pointer type of p1, so callers pass typed buffers without casting.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, void* p1, uint p2);

	/// <summary>
	/// Same export lbq, with a CImgDesc pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, CImgDesc* p1, uint p2);

	/// <summary>
	/// Same export lbq, with a pointer to a CWndMenuXP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, CWndMenuXP** p1, uint p2);

	/// <summary>
	/// Same export lbq, with a pointer to a window handle.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, HWND__** p1, uint p2);

	/// <summary>
	/// Same export lbq, with a pointer to a menu handle.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, HMENU__** p1, uint p2);

	/// <summary>
	/// Same export lbq, with an int pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, int* p1, uint p2);

	/// <summary>
	/// Same export lbq, with a tooltip-info pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, tagPPTOOLTIP_INFO* p1, uint p2);

	/// <summary>
	/// Same export lbq, with a tooltip name-resource pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWrite(CArchive* p0, tagPPTOOLTIP_NAME_RES* p1, uint p2);

	/// <summary>
	/// Export lbr: ThisCall on a CArchive with a pointer and a uint, returning a uint. Like lbq,
	/// its eight overloads differ only in the pointer type.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, void* p1, uint p2);

	/// <summary>
	/// Same export lbr, with a CImgDesc pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, CImgDesc* p1, uint p2);

	/// <summary>
	/// Same export lbr, with a pointer to a CWndMenuXP pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, CWndMenuXP** p1, uint p2);

	/// <summary>
	/// Same export lbr, with a pointer to a window handle.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, HWND__** p1, uint p2);

	/// <summary>
	/// Same export lbr, with a pointer to a menu handle.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, HMENU__** p1, uint p2);

	/// <summary>
	/// Same export lbr, with an int pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, int* p1, uint p2);

	/// <summary>
	/// Same export lbr, with a tooltip-info pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, tagPPTOOLTIP_INFO* p1, uint p2);

	/// <summary>
	/// Same export lbr, with a tooltip name-resource pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbr", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveRead(CArchive* p0, tagPPTOOLTIP_NAME_RES* p1, uint p2);

	/// <summary>
	/// Export lbs: ThisCall on a COleVariant with an ATL.bm pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbs", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OleVariantAssign(COleVariant* p0, ATL.bm* p1);

	/// <summary>
	/// Export lbt: Cdecl with an ANSI pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lbt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ConvertStringToBSTR(sbyte* p0);

	/// <summary>
	/// Export lcb: ThisCall on a COleDispatchDriver object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lcb", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OleDispatchDriverDestroy(COleDispatchDriver* p0);

	/// <summary>
	/// Export lcc: ThisCall on a COleDispatchDriver, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lcc", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OleDispatchDriverConstruct(COleDispatchDriver* p0);

	/// <summary>
	/// Same export lcc, declared with an IDispatch pointer and an int as well.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lcc", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OleDispatchDriverConstruct(COleDispatchDriver* p0, IDispatch* p1, int p2);

	/// <summary>
	/// Export lcf: ThisCall on a CMenu with an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lcf", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MenuAttach(CMenu* p0, int p1);

	/// <summary>
	/// Same export lcf as Cdecl, with a CMenu by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lcf", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MenuAttach(CMenu p0, int p1);

	/// <summary>
	/// Export lch: ThisCall on a CWnd with message, wParam and lParam, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lch", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndWindowProc(CWnd* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// ThisCall on a CWnd with five ints, the same shape as the hbw export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lci(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

	/// <summary>
	/// Export lcs: Cdecl with an int, returning a CMenu pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lcs", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CMenu* MenuFromHandle(int p0);

	/// <summary>
	/// Cdecl export taking an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lcu(int p0);

	/// <summary>
	/// Cdecl export taking an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lcv(int p0);

	/// <summary>
	/// Export ldb: ThisCall on a CToolBar with an int and a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldb", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ToolBarSetButtonStyle(CToolBar* p0, int p1, uint p2);

	/// <summary>
	/// Same export ldb, with the last argument as an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldb", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ToolBarSetButtonStyle(CToolBar* p0, int p1, int p2);

	/// <summary>
	/// Export ldc: ThisCall on a CToolBar with an int, returning a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldc", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ToolBarGetButtonStyle(CToolBar* p0, int p1);

	/// <summary>
	/// Export ldd: ThisCall on a CWnd object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndOnDestroy(CWnd* p0);

	/// <summary>
	/// Export lde: ThisCall on a CWnd with an int and a draw-item struct pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lde", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndOnDrawItem(CWnd* p0, int p1, tagDRAWITEMSTRUCT* p2);

	/// <summary>
	/// Export ldh: ThisCall on a CWnd, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndDestroyWindow(CWnd* p0);

	/// <summary>
	/// Same export ldh as Cdecl, with a CDialog_probe by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldh", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndDestroyWindow(CDialog_probe p0);

	/// <summary>
	/// Cdecl export taking an int and returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ldi(int p0);

	/// <summary>
	/// Export ldz: Cdecl with an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldz", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndGetDlgCtrlID(int p0);

	/// <summary>
	/// Same export ldz as ThisCall on a CWnd.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "ldz", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndGetDlgCtrlID(CWnd* p0);

	/// <summary>
	/// Export lee: Cdecl with a CEvriRelApp by value, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lee", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WinAppExitInstance(CEvriRelApp p0);

	/// <summary>
	/// Cdecl export taking a CEvriRelApp by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lfd(CEvriRelApp p0);

	/// <summary>
	/// Export lfi: Cdecl with a CEvriRelDoc by value and an ANSI pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lfi", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DocumentOnOpenDocument(CEvriRelDoc p0, sbyte* p1);

	/// <summary>
	/// Export lfm: no arguments, declared to return a CRuntimeClass by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lfm", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass DocumentGetThisClass();

	/// <summary>
	/// Export lfp: ThisCall on a CView with a create-struct pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lfp", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ViewPreCreateWindow(CView* p0, tagCREATESTRUCTA* p1);

	/// <summary>
	/// ThisCall on a CDC object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lfu(CDC* p0);

	/// <summary>
	/// No-argument Cdecl export returning a CRuntimeClass pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass* lfw();

	/// <summary>
	/// Export lgl: ThisCall on a CArchive, returning a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lgl", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ArchiveReadCount(CArchive* p0);

	/// <summary>
	/// Export lgm: ThisCall on a CArchive with a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lgm", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ArchiveWriteCount(CArchive* p0, uint p1);

	/// <summary>
	/// ThisCall on a CPtrList object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lgs(CPtrList* p0);

	/// <summary>
	/// ThisCall on a CFrameWnd with a CMenu pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lgu(CFrameWnd* p0, CMenu* p1);

	/// <summary>
	/// Export lgv: ThisCall on a CFrameWnd with a uint and two ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lgv", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FrameWndOnSize(CFrameWnd* p0, uint p1, int p2, int p3);

	/// <summary>
	/// Export lgz: ThisCall on a CFrameWnd with a message pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lgz", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FrameWndPreTranslateMessage(CFrameWnd* p0, tagMSG* p1);

	/// <summary>
	/// Export lha: ThisCall on a CFrameWnd with two uints, a parent CWnd and a create-context
	/// pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lha", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FrameWndLoadFrame(CFrameWnd* p0, uint p1, uint p2, CWnd* p3, CCreateContext* p4);

	/// <summary>
	/// Export lhd: ThisCall on a CFrameWnd with a create-struct pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lhd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FrameWndPreCreateWindow(CFrameWnd* p0, tagCREATESTRUCTA* p1);

	/// <summary>
	/// Export lht: ThisCall on a CFrameWnd with two uints and a CMenu pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lht", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FrameWndOnMenuChar(CFrameWnd* p0, uint p1, uint p2, CMenu* p3);

	/// <summary>
	/// Export lhu: ThisCall on a CFrameWnd with a CMenu pointer, a uint and an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lhu", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FrameWndOnInitMenuPopup(CFrameWnd* p0, CMenu* p1, uint p2, int p3);

	/// <summary>
	/// No-argument Cdecl export returning a CRuntimeClass pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass* lhv();

	/// <summary>
	/// ThisCall on an std.mb pointer, returning a pointer-sized integer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern nint lik(std.mb* p0);

	/// <summary>
	/// ThisCall on an std.mb pointer, returning a pointer-sized integer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern nint lil(std.mb* p0);

	/// <summary>
	/// ThisCall on an std.mb pointer, with no further arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lin(std.mb* p0);

	/// <summary>
	/// ThisCall on an std.mb with three ANSI pointers.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void liv(std.mb* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	/// <summary>
	/// ThisCall on an std.mb. The second liw overload adds six more pointer arguments under the
	/// same name.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void liw(std.mb* p0);

	/// <summary>
	/// Same name liw, with pointer-to-pointer and int pointer arguments.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void liw(std.mb* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	/// <summary>
	/// ThisCall on an std.codecvt_base, returning a bool read from a 4-byte BOOL by default.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool liy(std.codecvt_base* p0);

	/// <summary>
	/// ThisCall on an std.mb, returning a raw pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* ljl(std.mb* p0);

	/// <summary>
	/// Export lkg: ThisCall on one COleDispatchDriver with another as the argument.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lkg", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void OleDispatchDriverAssign(COleDispatchDriver* p0, COleDispatchDriver* p1);

	/// <summary>
	/// Export lkh: ThisCall on a CDC with a rectangle pointer and two ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lkh", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Draw3dRect(CDC* p0, tagRECT* p1, int p2, int p3);

	/// <summary>
	/// Export lkj: ThisCall on a CWnd with three ints.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lkj", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ModifyStyle(CWnd* p0, int p1, int p2, int p3);

	/// <summary>
	/// Export lkl: ThisCall on a CFrameWnd with a CWnd pointer and two uints, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lkl", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FrameWndOnSetCursor(CFrameWnd* p0, CWnd* p1, uint p2, uint p3);

	/// <summary>
	/// Export lkm: ThisCall on a CMiniDockFrameWnd with a uint and a CPoint by value.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lkm", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void MiniDockFrameOnNcLButtonDown(CMiniDockFrameWnd* p0, uint p1, CPoint p2);

	/// <summary>
	/// Export lle: ThisCall on a CWnd with a uint and an ANSI pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lle", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndOnSettingChange(CWnd* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Export llj: ThisCall on a CControlBar with a window-position struct pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "llj", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ControlBarOnWindowPosChanging(CControlBar* p0, tagWINDOWPOS* p1);

	/// <summary>
	/// ThisCall on a CPtrArray object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lll(CPtrArray* p0);

	/// <summary>
	/// Export lln: no arguments, returning a CRuntimeClass pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lln", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass* MiniDockFrameGetThisClass();

	/// <summary>
	/// Export llo: ThisCall on a CWnd, returning a CFrameWnd pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "llo", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CFrameWnd* WndGetParentFrame(CWnd* p0);

	/// <summary>
	/// Export llp: ThisCall on a CObject with an int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "llp", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsKindOf(CObject* p0, int p1);

	/// <summary>
	/// Same export llp, with a CRuntimeClass pointer in place of the int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "llp", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsKindOf(CObject* p0, CRuntimeClass* p1);

	/// <summary>
	/// Export llq: ThisCall on a CControlBar with a create-struct pointer, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "llq", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ControlBarOnCreate(CControlBar* p0, tagCREATESTRUCTA* p1);

	/// <summary>
	/// ThisCall on a CDockContext object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lls(CDockContext* p0);

	/// <summary>
	/// No-argument Cdecl export returning a CRuntimeClass pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CRuntimeClass* llw();

	/// <summary>
	/// Export llx: ThisCall on a CWnd, returning a uint.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "llx", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint WndGetStyle(CWnd* p0);

	/// <summary>
	/// ThisCall on a CWnd object.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void lmb(CWnd* p0);

	/// <summary>
	/// Export lmd: ThisCall on a CWnd object.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lmd", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WndPreSubclassWindow(CWnd* p0);

	/// <summary>
	/// Export lme: ThisCall on a CWnd with message, wParam and lParam, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", EntryPoint = "lme", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WndDefWindowProc(CWnd* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Allocates p0 bytes from the runtime heap and returns null on failure. Such memory goes back
	/// through free from the same runtime.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* malloc(uint p0);

	/// <summary>
	/// Copies p3 bytes from p2 into p0, whose capacity is p1. When p3 exceeds p1 it returns an
	/// error code instead of writing past p0.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	/// <summary>
	/// No-argument EvriRelNative export with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void motor_stop_all();

	/// <summary>
	/// Cdecl export that takes three mypoint structs by value and returns one.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern mypoint point_to_line(mypoint p0, mypoint p1, mypoint p2);

	/// <summary>
	/// Cdecl export that takes three my3dpoint structs by value and returns one.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern my3dpoint probe_point_to_line(my3dpoint p0, my3dpoint p1, my3dpoint p2);

	/// <summary>
	/// Next value from the runtime generator seeded by srand.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double rand();

	/// <summary>
	/// No-argument EvriRelNative export with no result.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void save_all_status();

	/// <summary>
	/// Sets stream p0's buffering: buffer p1, or null for one the runtime allocates, mode p2 and
	/// size p3. It must come before any I/O on the stream.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

	/// <summary>
	/// Seeds the runtime generator, and the same seed repeats the same rand sequence.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void srand(uint p0);

	/// <summary>
	/// Pushes byte p0 back onto stream p1 so the next read returns it.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ungetc(byte p0, _iobuf* p1);

	/// <summary>
	/// Deletes a GL rendering context. If it is current on the calling thread, it is made not
	/// current first.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wglDeleteContext(IntPtr p0);

	/// <summary>
	/// Same export with the context held as an int.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wglDeleteContext(int p0);

	/// <summary>
	/// Makes context p1 current on the calling thread for DC p0. A null p1 releases the thread's
	/// current context.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wglMakeCurrent(IntPtr p0, IntPtr p1);

	/// <summary>
	/// Same export with both handles as ints.
	/// </summary>
	[DllImport("OPENGL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wglMakeCurrent(int p0, int p1);

	/// <summary>
	/// Cdecl export taking a mypoint pointer, an int, a mypoint pointer, a double pointer and an
	/// int, returning an int.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int zn_mul_point_circle(mypoint* p0, int p1, mypoint* p2, double* p3, int p4);

	/// <summary>
	/// Cdecl export taking one raw pointer.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void gmi(void* p0);

	/// <summary>
	/// No-argument Cdecl export with no result. It opens a run of six such exports.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void itt();

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kho();

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void khq();

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void khs();

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void khu();

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void kif();

	/// <summary>
	/// No-argument Cdecl export.
	/// </summary>
	[DllImport("EvriRelNative.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void jnp();

	/// <summary>
	/// The first argument is a C# function pointer of type delegate*&lt;void*, void&gt;, so an
	/// address crosses the boundary rather than a delegate object, and no delegate has to be kept
	/// alive. The second argument is a raw object pointer.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ___CxxCallUnwindDelDtor(delegate*<void*, void> p0, void* p1);

	/// <summary>
	/// Takes a C# function pointer to a no-argument method. As with the delegate* parameter above,
	/// only an address crosses, and the int result goes back to the caller.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _atexit_m(delegate*<void> p0);

	/// <summary>
	/// The @ prefix lets the keyword new serve as the method name. The export is the EntryPoint
	/// string, and the two overloads differ only in whether the size is typed uint or int.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* @new(uint p0);

	/// <summary>
	/// Same export, with the size typed as int.
	/// </summary>
	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* @new(int p0);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void delete(void* p0);
}
