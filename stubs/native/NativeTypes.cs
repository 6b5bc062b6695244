// Stand-in (declarations only) for the MFC, Win32 and GDI+ types of the decompiled native code (001, 014).
// Opaque where the code only takes their address; it compiles against them and cannot run under Mono.
#pragma warning disable CS0169, CS0649

internal struct AFX_EXCEPTION_LINK { }

internal unsafe struct AFX_MODULE_STATE
{
	internal CWinApp* m_pCurrentWinApp;
}

internal struct AFX_MSGMAP { }

namespace ATL
{
	internal struct CComVariant { }
}

namespace ATL
{
	internal struct CTime { }
}

namespace ATL
{
	internal struct IDocument { }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL
{
	internal struct nf
	{
		internal struct CAtlSafeAllocBufferNode { }
	}
}

namespace ATL
{
	internal struct bm { }
}

namespace ATL
{
	internal struct bw { }
}

namespace ATL
{
	internal struct gr { }
}

namespace ATL
{
	internal struct gs { }
}

internal struct ArcBall_t { }

internal struct Borders { }

internal struct CArchive { }

internal struct CBitmap { }

internal struct CBrush { }

internal struct CButton { }

internal struct CButtonST { }

internal struct CCeXDib { }

internal struct CColorBtn { }

internal struct CColorSetDlg { }

internal struct CComboBox { }

internal struct CControlBar { }

internal struct CCoolBar { }

internal struct CCreateContext { }

internal struct CDC
{
	/// <summary>
	/// This is a plain int in this stub, while in MFC CDC is a class derived from CObject and m_hDC
	/// is an HDC handle.
	/// </summary>
	internal int m_hDC;
}

internal struct CDJListBox { }

internal struct CDataExchange { }

internal struct CDialog { }

internal struct CDialogEx { }

internal struct CDialog_Calculator { }

internal struct CDialog_Customize_01 { }

internal struct CDialog_Customize_02 { }

internal struct CDialog_Customize_03 { }

internal struct CDialog_Option_Access
{
	internal int m_coor_radio;
	internal int m_sCode;
	internal int m_sValue;
	internal int m_sValue_2;
}

internal struct CDialog_Option_Txt
{
	internal int m_sHeadCode;
	internal int m_kuohao;
	internal int m_comma;
	internal int m_newline_old;
	internal int m_2db;
	internal int m_unit_cad;
	internal int m_outCurveFormat;
}

internal struct CDialog_Program_List
{
	internal CListCtrl m_output;
	internal int m_include;
	internal int m_exclude;
	internal int m_err;
	internal int m_ignore;
}

internal unsafe struct CDialog_Tolerance
{
	internal CWnd* m_edit;
	internal int m_in;
	internal int m_out;
}

internal struct CDialog_Video_Enhancement
{
	internal CSize m_size;
	internal CPoint m_high_point;
	internal CPoint m_low_point;
	internal int m_slider_low;
	internal int m_check_high;
	internal int m_check_low;
	internal int m_slider_high;
}

internal struct CDialog_array { }

internal struct CDialog_auto_proof { }

internal struct CDialog_auto_proof_light { }

internal struct CDialog_auto_save_file { }

internal struct CDialog_autoplay { }

internal struct CDialog_auxi_video { }

internal struct CDialog_compare_list { }

internal struct CDialog_coor { }

internal struct CDialog_count { }

internal struct CDialog_cross_set { }

internal struct CDialog_digit { }

internal struct CDialog_draw
{
	internal int m_hWnd;
}

internal struct CDialog_excelout
{
	internal int m_Row;
	internal int m_Item;
	internal int m_ExelVersion;
	internal int m_StartR;
	internal int m_EndR;
	internal int m_StartC;
	internal int m_SheetNum;
	internal int m_StartPointC;
	internal int m_CoordinateUpStartR;
	internal int m_CoordinateStartC;
	internal int m_StartPointR;
	internal int m_header;
	internal int m_DeviceName;
	internal int m_time;
	internal int m_coordinate;
	internal int m_UpXYZ;
	internal int m_Load;
	internal int m_UpCoordinate;
	internal int m_RawData;
	internal int m_CoordinateUpStartC;
	internal int m_CoordinateDwStartR;
	internal int m_UpXYZStyle;
	internal int m_MsRowLength;
	internal int m_MsRowIndex;
	internal int m_Date;
	internal int m_SheetName;
	internal int m_Bore;
	internal int m_Remark;
	internal int m_StartRdSpin;
	internal int m_EndRdSpin;
	internal int m_CoordinateUpColSpin;
	internal int m_CoordinateDwColSpin;
}

internal unsafe struct CDialog_focus
{
	internal int m_WhiteBalance;
	internal int m_AutoFocus;
	internal int m_ExpandMode;
	internal int m_OutFocus;
	internal int m_CenterImageNumber;
	internal int m_InOutCount;
	internal int AFx_Y_Max;
	internal int AFx_Y_Min;
	internal int AFx_X_Right;
	internal int AFx_X_Left;
	internal int AFx_X_Present;
	internal int AFx_Y_Present;
	internal int AFx_Y_Min_X;
	internal int* AFx_StoreX_Y;
	internal int AFx_X_Begin;
	internal int AFx_Y_Begin;
	internal int AFx_LineSlope;
	internal int m_Work_FULLDOTS;
	internal int m_Work_A;
	internal int m_Work_B;
	internal int m_BeforeRightX;
	internal int m_Work_I;
}

internal struct CDialog_focus_set { }

internal struct CDialog_fullview { }

internal struct CDialog_hide { }

internal struct CDialog_image { }

internal struct CDialog_image_merge { }

internal struct CDialog_image_property { }

internal struct CDialog_input { }

internal struct CDialog_line_rotate { }

internal struct CDialog_magnify { }

internal struct CDialog_motor { }

internal struct CDialog_motor_mini { }

internal struct CDialog_opengl
{
	internal tagRECT rt_client;
	internal double G_maxx;
	internal double G_minx;
	internal double G_maxy;
	internal double G_miny;
	internal float g_viewcenterXpos;
	internal float g_viewcenterYpos;
	internal double G_cornerX;
}

internal unsafe struct CDialog_operate_set
{
	internal CWnd* m_layer_combo;
	internal CWnd* m_object_combo;
}

internal struct CDialog_output { }

internal unsafe struct CDialog_probe
{
	internal CWnd* m_CS_combo;
	internal CWnd* m_staticDraw;
	internal CWnd* m_dyn_combo;
	internal int m_xy;
	internal int m_rotstep_dyn;
	internal int m_dynamicSpeed;
	internal int m_view_scales;
	internal int m_hglrc;
	internal uint m_pDC;
	internal System.IntPtr m_pView_hWnd;
	internal int* gllGroup;
	internal System.IntPtr m_Brush_bg;
	internal int g_probe_rotZ;
	internal int m_flip;
}

internal unsafe struct CDialog_probe_option
{
	internal CWnd* m_code_ctrl;
	internal CWnd* m_table_ctrl;
	internal int m_co_type;
	internal int m_table_style;
}

internal unsafe struct CDialog_program
{
	internal CWnd* m_list;
	internal CWnd* m_opt;
	internal CWnd* m_vioper;
	internal CWnd* m_hpgl_do;
	internal CWnd* m_write;
	internal CWnd* m_read;
	internal CWnd* m_ruler;
	internal CWnd* m_pcb;
	internal CWnd* m_teach;
	internal CWnd* m_test;
	internal CWnd* m_marking;
	internal CWnd* m_probe;
	internal CWnd* m_PTH_code;
	internal CWnd* m_sddsk_list;
	internal CWnd* m_file_list;
}

internal struct CDialog_set { }

internal struct CDialog_solution { }

internal struct CDialog_start { }

internal unsafe struct CDialog_swf
{
	internal CWnd* m_shockwave;
}

internal unsafe struct CDialog_toolbar
{
	internal CWnd* m_slid;
	internal int CToolBar_m_animation;
	internal int CToolBar_m_moving;
	internal int CToolBar_m_point;
	internal int m_ilon;
	internal int m_ilon_mono;
	internal int m_iloff_mono;
}

internal unsafe struct CDialog_tree
{
	internal CWnd* m_content;
	internal CWnd* m_tree;
	internal int m_rowCount;
	internal int m_columnCount;
}

internal unsafe struct CDialog_video
{
	internal CWnd* m_dist;
}

internal unsafe struct CDlg_tolinput
{
	internal CWnd* m_editEmin;
	internal int m_CSPOINTES;
	internal int m_editEminValue;
	internal int m_editEmaxValue;
	internal int m_proportionValue;
	internal int m_proportionValueStr;
	internal int m_proportionValue_old;
}

internal struct CDllIsolationWrapperBase
{
	internal System.IntPtr m_hOriginalInstance;
	internal int m_strOriginalDllPath;
	internal sbyte m_bLoadedDll;
}

internal struct CDockContext { }

internal struct CDocument
{
	internal ATL.bm m_strTitle;
	internal int m_bModified;
	internal struct CDocumentAdapter { }
}

internal struct CDumpContext { }

internal struct CErrorDlg { }

internal struct CEvriRelApp { }

internal unsafe class CEvriRelDoc : CObject
{
	internal mouse_operation* mouse_operations;
	internal int m_Operation;
	internal bool m_Hold;
	internal int m_JudmentMenuNo;
}

internal unsafe struct CEvriRelView
{
	internal layread* m_lay_read;
	internal MOUSE_OPERATION m_Operation;
	internal int m_record11;
	internal ushort m_ulay_read;
	internal int m_test_adjust;
	internal int m_viewmode;
	internal int m_step;
	internal int m_suppress_zoom;
	internal int m_high_x;
	internal int m_high_y;
	internal int m_low_x;
	internal int m_low_y;
	internal int m_operate_mode;
	internal int* MenuCommandTable;
	internal int m_JudmentMenuNo;
	internal int m_FilmPrintDataLength;
}

internal struct CExtItem { }

internal struct CFont { }

internal struct CFrameWnd { }

internal struct CGdiObject { }

internal struct CGridCell { }

internal struct CGridCellBase { }

internal struct CGridCtrl { }

internal struct CImgDesc { }

internal struct CInPlaceEdit { }

internal struct CIniFile { }

internal struct CInputBox { }

internal struct CLabel { }

internal struct CListBox { }

internal struct CListBoxCH { }

internal struct CListCtrl
{
	internal int m_hWnd;
}

internal struct CMFCToolTipInfo
{
	internal int m_bBalloon;
	internal int m_bBoldLabel;
	internal int m_bDrawDescription;
	internal int m_bRoundedCorners;
	internal int m_bDrawIcon;
	internal int m_bDrawSeparator;
	internal int m_bVisualTheme;
	internal int m_nMaxDescrWidth;
	internal int m_clrFill;
	internal int m_clrFillGradient;
	internal int m_nGradientAngle;
	internal int m_clrText;
	internal int m_clrBorder;
}

internal struct CMainFrame
{
	internal int m_hWnd;
	internal int m_toolTip;
	internal int m_ctrlToolTip;
}

internal unsafe struct CMenu
{
	internal int m_hMenu;
	/// <summary>
	/// The conversion from a CMenu pointer has no body here, and MFC's CMenu has no such
	/// conversion.
	/// </summary>
	public static extern implicit operator CMenu(CMenu* p0);
}

internal struct CMenuItem { }

internal struct CMiniDockFrameWnd { }

internal struct CMyInputBox { }

internal class CObject { }

internal struct COleDispatchDriver { }

internal struct COleVariant { }

internal struct CPPToolTip { }

internal struct CPen { }

internal struct CPoint
{
	internal int x;
	internal int y;
}

internal struct CProbe_autoprogram { }

internal struct CPtrArray { }

internal struct CPtrList { }

internal struct CRect { }

internal unsafe struct CRuntimeClass
{
	public static extern implicit operator CRuntimeClass*(CRuntimeClass p0);
}

internal struct CSCBDockContext { }

internal struct CSCBMiniDockFrameWnd { }

internal struct CScrollBar { }

internal struct CShockwaveFlash { }

internal struct CShowMsgDlg { }

internal struct CSize
{
	internal int cx;
	internal int cy;
}

internal struct CSizingControlBar { }

internal struct CSliderCtrl { }

internal struct CSpinButtonCtrl { }

internal struct CSurfaceDlg { }

internal struct CTChart { }

internal struct CTabCtrl { }

internal struct CTitleTip { }

/// <summary>
/// This derives from CToolBarCtrl in this stub, unlike MFC, where CToolBar derives from CControlBar
/// and reaches its control through GetToolBarCtrl.
/// </summary>
internal class CToolBar : CToolBarCtrl { }

internal class CToolBarCtrl
{
	internal int m_hWnd;
}

internal struct CUIntArray { }

internal struct CUndoDlg { }

internal struct CUndoList { }

internal struct CView { }

internal struct CWinApp
{
	internal int m_nWinAppFlags;
}

internal struct CWinAppEx { }

internal struct CWnd
{
	internal System.IntPtr m_hWnd;
}

internal struct CWndMenuXP { }

internal struct Documents { }

namespace EsCircleComparison
{
	internal class CircleComparison { }
}

internal struct Font_Excel { }

internal enum GRAPH_SHAPE_TYPE
{
}

namespace Gdiplus
{
	internal struct Brush { }
}

namespace Gdiplus
{
	internal struct Color { }
}

namespace Gdiplus
{
	/// <summary>
	/// This has no members here, unlike GDI+, whose DashStyle runs from DashStyleSolid through
	/// DashStyleCustom.
	/// </summary>
	internal enum DashStyle
	{
	}
}

namespace Gdiplus
{
	/// <summary>
	/// FillModeAlternate is 0, as in GDI+, but FillModeWinding, which GDI+ also defines, is not
	/// declared.
	/// </summary>
	internal enum FillMode
	{
		FillModeAlternate,
	}
}

namespace Gdiplus
{
	internal struct GpPen { }
}

namespace Gdiplus
{
	internal struct Graphics { }
}

namespace Gdiplus
{
	/// <summary>
	/// This is empty here, while GDI+ LineCap defines LineCapFlat, LineCapRound and further caps.
	/// </summary>
	internal enum LineCap
	{
	}
}

namespace Gdiplus
{
	internal struct Pen { }
}

namespace Gdiplus
{
	internal struct Point { }
}

namespace Gdiplus
{
	internal struct RectF { }
}

namespace Gdiplus
{
	internal enum Status
	{
		/// <summary>
		/// Ok is 0, as in GDI+, but no other value is declared; GDI+ Status goes on with
		/// GenericError, InvalidParameter, OutOfMemory and more.
		/// </summary>
		Ok,
	}
}

namespace Gdiplus
{
	internal enum Unit
	{
		/// <summary>
		/// UnitWorld is 0, as in GDI+, but the other GDI+ units, such as UnitPixel and
		/// UnitMillimeter, are not declared.
		/// </summary>
		UnitWorld,
	}
}

internal struct HBITMAP__ { }

internal struct HBRUSH__ { }

internal struct HDC__ { }

internal struct HICON__ { }

internal struct HINSTANCE__ { }

internal struct HMENU__ { }

internal struct HWND__ { }

internal struct IAxes { }

internal struct IAxis { }

internal struct IDispatch { }

internal struct ISeries { }

internal struct InlineShape { }

internal struct InlineShapes { }

internal enum MOUSE_OPERATION
{
	MOUSE_OPER_ZOOMAREA,
	MOUSE_OPER_ZOOMIN,
	MOUSE_OPER_ZOOMOUT,
	MOUSE_OPER_MOVEORIGIN,
	MOUSE_OPER_ROTATEVIEW,
	MOUSE_OPER_RECV_STATISTIC_AREA,
}

internal struct Matrix3f_t { }

internal struct Matrix4f_t { }

internal struct Range { }

internal struct Selection { }

internal struct Shape { }

internal struct Shapes { }

internal struct Tuple2f_t { }

internal struct Tuple3f_t { }

internal struct Tuple4f_t { }

internal struct Workbooks { }

internal struct Worksheets { }

internal struct _Application_Excel { }

internal struct _Application_Word { }

internal struct _Connection { }

internal struct _Font { }

internal struct _GV_ITEM { }

internal struct _Recordset { }

internal struct _SECURITY_ATTRIBUTES { }

internal struct _Workbook { }

internal struct _Worksheet { }

internal struct _bstr_t
{
	internal struct Data_t { }
}

internal struct _com_error { }

internal struct _iobuf { }

internal struct _variant_t { }

internal struct autostep { }

internal struct bo { }

internal struct bp
{
	internal int m_handle;
}

internal struct bq { }

internal struct br { }

internal struct bsipic { }

internal struct bu { }

internal struct ca { }

internal struct cb { }

internal struct cc
{
	internal struct CAssoc { }
}

internal struct cd
{
	internal struct CAssoc { }
}

internal struct cg { }

internal struct dz { }

internal struct ea { }

internal struct eb { }

internal struct ha { }

internal struct hb { }

internal struct hc { }

internal unsafe struct headpoint
{
	internal ATL.bm* m_ecp;
}

internal struct hi { }

internal struct hj { }

internal struct it
{
	internal int m_handle;
}

internal struct iw
{
	internal int m_handle;
}

internal struct jt { }

internal struct kv { }

internal struct layread
{
	internal ushort m_id;
	internal int m_mode;
	internal int m_xini;
	internal int m_yini;
}

internal struct lc { }

internal struct mouse_operation
{
	internal int MenuCommandTable;
}

internal struct my { }

internal struct my3dpoint { }

internal struct my3dpointlink { }

internal struct mypoint { }

internal struct mz { }

internal struct ns { }

internal struct pointlink { }

internal struct select_state { }

namespace std
{
	internal struct _Bool_struct { }
}

namespace std
{
	internal struct codecvt_base { }
}

namespace std
{
	internal struct locale
	{
		internal struct facet { }
	}
}

namespace std
{
	internal struct ly { }
}

namespace std
{
	internal struct ma
	{
		internal enum _Initfl
		{
			_Openfl,
		}
	}
}

namespace std
{
	internal struct mb { }
}

namespace std
{
	internal struct mc { }
}

namespace std
{
	internal struct mi { }
}

internal struct tagCREATESTRUCTA { }

internal struct tagDRAWITEMSTRUCT { }

internal struct tagENUMLOGFONTA { }

internal struct tagGV_DISPINFO { }

internal struct tagLOGBRUSH { }

internal struct tagLOGFONTA { }

internal struct tagMEASUREITEMSTRUCT
{
	internal int CtlType;
}

/// <summary>
/// Only message is declared; the Win32 MSG also carries hwnd, wParam, lParam, time and pt.
/// </summary>
internal struct tagMSG
{
	internal uint message;
}

internal struct tagNEWTEXTMETRICA { }

internal struct tagNMHDR { }

internal struct tagPOINT { }

internal struct tagPPTOOLTIP_INFO { }

internal struct tagPPTOOLTIP_NAME_RES { }

internal struct tagRECT
{
	/// <summary>
	/// The fields run top, left, right, bottom here, whereas the Win32 RECT declares them as left,
	/// top, right, bottom.
	/// </summary>
	internal int top;
	internal int left;
	internal int right;
	internal int bottom;
}

internal struct tagRGBQUAD { }

internal struct tagTCITEMA { }

internal struct tagTEXTMETRICA { }

internal struct tagVARIANT { }

internal struct tagVECTOR { }

/// <summary>
/// Only the position and size fields are declared, with cx and cy first; the Win32 WINDOWPOS starts
/// with hwnd and hwndInsertAfter, orders x, y, cx, cy, and ends with flags.
/// </summary>
internal struct tagWINDOWPOS
{
	internal int cx;
	internal int cy;
	internal int y;
	internal int x;
}

internal struct tm { }

internal unsafe struct tolerance
{
	internal ATL.bm* m_name;
	internal ATL.bm* m_text;
	internal int m_one;
	internal int m_two;
	internal int m_no_left;
	internal int m_no_right;
	internal int m_no_height;
	internal int m_flag;
}

internal struct CDialog_Proof { }

internal struct CDialog_Property { }

internal struct LanguageSupport { }

internal struct CFileDialog { }

internal struct _RTL_CRITICAL_SECTION { }

internal struct CToolTipCtrl { }

internal struct CClientDC { }

internal struct _IplImage { }

internal struct HRGN__ { }

internal struct tagTRACKMOUSEEVENT { }

internal struct tagTPMPARAMS { }

internal struct tagLOGFONTW { }

internal struct tagBITMAPINFO { }

internal struct _s__ThrowInfo { }

internal struct _SHELLEXECUTEINFOW { }

internal struct EsUsbDirectShow { }

internal struct CvSize { }

internal struct CStatic { }

internal struct CDialogImpl { }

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
