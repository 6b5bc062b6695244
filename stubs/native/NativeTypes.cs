// Stand-in (declarations only) for the MFC, Win32 and GDI+ types of the decompiled native code (001, 014).
// Opaque where the code only takes their address; it compiles against them and cannot run under Mono.
#pragma warning disable CS0169, CS0649

internal struct CEvriRelView { }

internal struct CMainFrame { }

internal struct CWnd { }

internal struct HWND__ { }

internal struct HDC__ { }

internal struct CDC { }

internal struct CButtonST { }

internal struct tagRECT { }

internal struct CDialog_Proof { }

internal struct CDialog_Property { }

internal struct LanguageSupport { }

internal struct CFileDialog { }

internal struct tagPOINT { }

internal struct HMENU__ { }

internal struct HICON__ { }

internal struct HBRUSH__ { }

internal struct CPoint { }

internal struct CPen { }

internal struct CDialog { }

internal struct CDataExchange { }

internal struct tagMSG { }

internal struct _RTL_CRITICAL_SECTION { }

internal struct CToolTipCtrl { }

internal struct CRuntimeClass { }

internal struct CObject { }

internal struct CGdiObject { }

internal struct CDialogEx { }

internal struct CClientDC { }

internal struct AFX_MSGMAP { }

internal struct _SECURITY_ATTRIBUTES { }

internal struct _IplImage { }

internal struct HRGN__ { }

internal struct HINSTANCE__ { }

internal struct CRect { }

internal struct CBrush { }

internal struct tagTRACKMOUSEEVENT { }

internal struct tagTPMPARAMS { }

internal struct tagLOGFONTW { }

internal struct tagBITMAPINFO { }

internal struct _s__ThrowInfo { }

internal struct _SHELLEXECUTEINFOW { }

internal struct HBITMAP__ { }

internal struct EsUsbDirectShow { }

internal struct CvSize { }

internal struct CStatic { }

internal struct CFont { }

internal struct CDumpContext { }

internal struct CDialogImpl { }

internal struct CButton { }

internal struct CArchive { }

internal struct _GUID { }

internal struct IUnknown { }

internal struct _EXCEPTION_POINTERS { }

internal struct dj { }

namespace ATL { internal struct af { } }

namespace ATL { internal struct ag { } }

namespace ATL { internal struct IAtlStringMgr { } }

namespace ATL { internal struct CImage { } }

internal struct CDComm { internal enum Motor { } }

internal static class Progress { internal enum State { NotStarted, Started, Completed } }
