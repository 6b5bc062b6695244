/*
 * Thin wrappers read native handles out of MFC-style objects at fixed byte offsets and pass them
 * to Win32 GDI, user32 and GDI+ flat API calls. In these objects the window handle sits at +32 and
 * the device-context handle at +4; a GDI+ object keeps its native pointer at +0 and its last error
 * status at +4. Dialog data-exchange routines bind control IDs to fields at fixed offsets and
 * range-check them. Handlers update state shared through the globals pView, pDoc and pMainFrame.
 * CoorDialogOnOK changes the document's position and angle, may append a linked record to the
 * view, and then triggers the view refresh calls.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Forwards to the longer draw_graph overload, passing 0 as the extra trailing argument.
    /// </summary>
    internal static unsafe void draw_graph(CDC* pDC, short draw_flag, int start_id, int end_id, headpoint* mainDATA, double* para_dbl)
    {
        draw_graph(pDC, draw_flag, start_id, end_id, mainDATA, para_dbl, 0);
    }

    /// <summary>
    /// Writes left, top, right and bottom at offsets 0, 4, 8 and 12, which is the RECT layout, and
    /// returns self so the call can be chained.
    /// </summary>
    internal static unsafe CRect* RectConstruct(CRect* self, int l, int t, int r, int b) { *(int*)self = l; *(int*)((nint)self + 4) = t; *(int*)((nint)self + 8) = r; *(int*)((nint)self + 12) = b; return self; }
    /// <summary>
    /// Pairs the window's HWND (+32) with the DC's HDC (+4) and returns what ReleaseDC returns.
    /// </summary>
    internal static unsafe int WndReleaseDC(CWnd* self, CDC* pDC) { return ReleaseDC(*(int*)((nint)self + 32), *(int*)((nint)pDC + 4)); }
    /// <summary>
    /// Height is bottom minus top, so top 10 and bottom 50 give 40; an inverted rect gives a
    /// negative value.
    /// </summary>
    internal static unsafe int RectHeight(CRect* self) { return *(int*)((nint)self + 12) - *(int*)((nint)self + 4); }
    /// <summary>
    /// Width is right minus left, read from offsets 8 and 0.
    /// </summary>
    internal static unsafe int RectWidth(CRect* self) { return *(int*)((nint)self + 8) - *(int*)self; }
    internal static unsafe void WndGetClientRect(CWnd* self, tagRECT* lpRect) { GetClientRect(*(int*)((nint)self + 32), lpRect); }
    internal static unsafe void WndScreenToClient(CWnd* self, tagPOINT* lpPoint) { ScreenToClient(*(int*)((nint)self + 32), lpPoint); }
    /// <summary>
    /// Passes the bounding box and the two radial end points unchanged to GDI Arc on the HDC stored
    /// at +4.
    /// </summary>
    internal static unsafe int DcArc(CDC* self, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4) { return Arc(*(int*)((nint)self + 4), x1, y1, x2, y2, x3, y3, x4, y4); }
    internal static unsafe int DcPie(CDC* self, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4) { return Pie(*(int*)((nint)self + 4), x1, y1, x2, y2, x3, y3, x4, y4); }
    /// <summary>
    /// GDI+ wrappers in this file share one pattern: call the flat API, and on failure copy the
    /// status into the caller's object at +4. A success does not clear an earlier stored error.
    /// Here the brush's native pointer is read from +4 and the polygon is filled with the alternate
    /// rule.
    /// </summary>
    internal static unsafe Gdiplus.Status GraphicsFillPolygon(Gdiplus.Graphics* self, Gdiplus.Brush* brush, Gdiplus.Point* points, int count) { Gdiplus.Status result; Gdiplus.Status status = GdipFillPolygonI(*(int*)self, *(int*)((nint)brush + 4), points, count, Gdiplus.FillMode.FillModeAlternate); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    internal static unsafe void GdiplusBaseDelete(void* in_pVoid) { GdipFree(in_pVoid); }
    /// <summary>
    /// Creates the GDI brush and attaches the handle to the CGdiObject wrapper; the result is
    /// whatever the attach reports.
    /// </summary>
    internal static unsafe int BrushCreateSolidBrush(CBrush* self, uint crColor) { return GdiObjectAttach((CGdiObject*)self, (void*)CreateSolidBrush(crColor)); }
    /// <summary>
    /// Unlike the brush, the pen's native pointer is read from offset 0.
    /// </summary>
    internal static unsafe Gdiplus.Status GraphicsDrawRectangle(Gdiplus.Graphics* self, Gdiplus.Pen* pen, int x, int y, int width, int height) { Gdiplus.Status result; Gdiplus.Status status = GdipDrawRectangleI(*(int*)self, *(int*)pen, x, y, width, height); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// Extended pen creation; the optional style array and its count are passed straight to
    /// ExtCreatePen.
    /// </summary>
    internal static unsafe int PenCreatePen(CPen* self, int nPenStyle, int nWidth, tagLOGBRUSH* pLogBrush, int nStyleCount, uint* lpStyle) { return GdiObjectAttach((CGdiObject*)self, (void*)ExtCreatePen((uint)nPenStyle, (uint)nWidth, pLogBrush, (uint)nStyleCount, lpStyle)); }
    /// <summary>
    /// A failure status is stored on the pen object (+4), not on a Graphics.
    /// </summary>
    internal static unsafe Gdiplus.Status PenSetEndCap(Gdiplus.Pen* self, Gdiplus.LineCap endCap) { Gdiplus.Status result; Gdiplus.Status status = GdipSetPenEndCap(*(int*)self, endCap); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    internal static unsafe Gdiplus.Status GraphicsDrawEllipse(Gdiplus.Graphics* self, Gdiplus.Pen* pen, int x, int y, int width, int height) { Gdiplus.Status result; Gdiplus.Status status = GdipDrawEllipseI(*(int*)self, *(int*)pen, x, y, width, height); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// Packs the channels as 0xAARRGGBB; for example a=0xFF, r=0x12, g=0x34, b=0x56 gives
    /// 0xFF123456.
    /// </summary>
    internal static unsafe Gdiplus.Color* ColorConstruct(Gdiplus.Color* color, byte a, byte r, byte g, byte b) { *(int*)color = (int)((((a << 8) | r) << 8 | g) << 8 | b); return color; }
    internal static unsafe int DcEllipse(CDC* self, int x1, int y1, int x2, int y2) { return Ellipse(*(int*)((nint)self + 4), x1, y1, x2, y2); }
    /// <summary>
    /// Sets a predefined dash style; a failure is recorded at the pen's +4.
    /// </summary>
    internal static unsafe Gdiplus.Status PenSetDashStyle(Gdiplus.Pen* self, Gdiplus.DashStyle dashStyle) { Gdiplus.Status result; Gdiplus.Status status = GdipSetPenDashStyle(*(int*)self, dashStyle); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// count is the number of floats in dashArray, which GDI+ reads as alternating dash and gap
    /// lengths.
    /// </summary>
    internal static unsafe Gdiplus.Status PenSetDashPattern(Gdiplus.Pen* self, float* dashArray, int count) { Gdiplus.Status result; Gdiplus.Status status = GdipSetPenDashArray(*(int*)self, dashArray, count); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// Unpacks the RectF as x, y, width, height from offsets 0, 4, 8 and 12 before calling the
    /// float version of DrawArc.
    /// </summary>
    internal static unsafe Gdiplus.Status GraphicsDrawArc(Gdiplus.Graphics* self, Gdiplus.Pen* pen, Gdiplus.RectF* rect, float startAngle, float sweepAngle) { Gdiplus.Status result; float height; float width; float top; float left; left = *(float*)rect; top = *(float*)((nint)rect + 4); width = *(float*)((nint)rect + 8); height = *(float*)((nint)rect + 12); Gdiplus.Status status = GdipDrawArc(*(int*)self, *(int*)pen, left, top, width, height, startAngle, sweepAngle); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// Float overload; it unpacks the RectF the same way as the float GraphicsDrawArc.
    /// </summary>
    internal static unsafe Gdiplus.Status GraphicsDrawEllipse(Gdiplus.Graphics* self, Gdiplus.Pen* pen, Gdiplus.RectF* rect) { Gdiplus.Status result; float height; float width; float top; float left; left = *(float*)rect; top = *(float*)((nint)rect + 4); width = *(float*)((nint)rect + 8); height = *(float*)((nint)rect + 12); Gdiplus.Status status = GdipDrawEllipse(*(int*)self, *(int*)pen, left, top, width, height); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// Zeroes all four floats, giving an empty rectangle at the origin.
    /// </summary>
    internal static unsafe Gdiplus.RectF* RectFConstruct(Gdiplus.RectF* self) { *(float*)((nint)self + 12) = 0f; *(float*)((nint)self + 8) = 0f; *(float*)((nint)self + 4) = 0f; *(float*)self = 0f; return self; }
    internal static unsafe Gdiplus.Status GraphicsDrawArc(Gdiplus.Graphics* self, Gdiplus.Pen* pen, int x, int y, int width, int height, float startAngle, float sweepAngle) { Gdiplus.Status result; Gdiplus.Status status = GdipDrawArcI(*(int*)self, *(int*)pen, x, y, width, height, startAngle, sweepAngle); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    internal static unsafe Gdiplus.Status GraphicsDrawCurve(Gdiplus.Graphics* self, Gdiplus.Pen* pen, Gdiplus.Point* points, int count) { Gdiplus.Status result; Gdiplus.Status status = GdipDrawCurveI(*(int*)self, *(int*)pen, points, count); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    internal static unsafe Gdiplus.Point* GdiplusPointConstruct(Gdiplus.Point* self) { *(int*)((nint)self + 4) = 0; *(int*)self = 0; return self; }
    /// <summary>
    /// Reinterprets the CRect as a tagRECT; this works because both keep the same four ints in the
    /// same order.
    /// </summary>
    internal static unsafe tagRECT* gpd(CRect* self) { return (tagRECT*)self; }
    internal static unsafe void RectSetRect(CRect* self, int x1, int y1, int x2, int y2) { SetRect((tagRECT*)self, x1, y1, x2, y2); }
    internal static unsafe Gdiplus.Status GraphicsDrawLine(Gdiplus.Graphics* self, Gdiplus.Pen* pen, int x1, int y1, int x2, int y2) { Gdiplus.Status result; Gdiplus.Status status = GdipDrawLineI(*(int*)self, *(int*)pen, x1, y1, x2, y2); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// The Color's packed ARGB int is passed as-is to GdipSetPenColor.
    /// </summary>
    internal static unsafe Gdiplus.Status PenSetColor(Gdiplus.Pen* self, Gdiplus.Color* color) { Gdiplus.Status result; uint argb = (uint)(*(int*)color); Gdiplus.Status status = GdipSetPenColor(*(int*)self, argb); if (status != Gdiplus.Status.Ok) { *(int*)((nint)self + 4) = (int)status; result = status; } else result = Gdiplus.Status.Ok; return result; }
    /// <summary>
    /// A COLORREF keeps red in the low byte, then green, then blue. The -256 mask puts 0xFF above
    /// red, and the later shifts push the excess ones out, leaving opaque alpha. Example:
    /// 0x00563412 (r=0x12, g=0x34, b=0x56) becomes 0xFF123456.
    /// </summary>
    internal static unsafe void ColorSetFromCOLORREF(Gdiplus.Color* self, uint rgb) { *(int*)self = (((((byte)rgb | -256) << 8) | (byte)((ushort)rgb >>> 8)) << 8) | (byte)(rgb >> 16); }
    internal static unsafe CRect* RectConstruct(CRect* self) { *(int*)self = 0; *(int*)((nint)self + 4) = 0; *(int*)((nint)self + 8) = 0; *(int*)((nint)self + 12) = 0; return self; }
    internal static unsafe CSize* SizeConstruct(CSize* self) { *(int*)self = 0; *(int*)((nint)self + 4) = 0; return self; }
    internal static unsafe void GdiplusPenDestroy(Gdiplus.Pen* self) { GdipDeletePen(*(int*)self); }
    internal static unsafe Gdiplus.Color* ColorConstruct(Gdiplus.Color* self, uint argb) { *(int*)self = (int)argb; return self; }
    /// <summary>
    /// The native slot is zeroed first so that a failed GdipCreatePen1 leaves a null pointer. The
    /// creation status lands at +4, and the width is in world units.
    /// </summary>
    internal static unsafe Gdiplus.Pen* GdiplusPenConstruct(Gdiplus.Pen* self, Gdiplus.Color* color, float width) { *(int*)self = 0; uint argb = (uint)(*(int*)color); *(int*)((nint)self + 4) = (int)GdipCreatePen1(argb, width, Gdiplus.Unit.UnitWorld, (Gdiplus.GpPen**)self); return self; }
    internal static unsafe int DcSetPixelV(CDC* self, int x, int y, uint crColor) { return SetPixelV(*(int*)((nint)self + 4), x, y, crColor); }
    /// <summary>
    /// A null CDC gives a null HDC instead of dereferencing.
    /// </summary>
    internal static unsafe HDC__* DcGetSafeHdc(CDC* self) { int handle; if (self == null) handle = 0; else handle = *(int*)((nint)self + 4); return (HDC__*)handle; }
    /// <summary>
    /// A null source DC becomes a null HDC, for raster operations that do not read a source.
    /// </summary>
    internal static unsafe int DcBitBlt(CDC* self, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop) { HDC__* sourceHdc; if (pSrcDC == null) sourceHdc = null; else sourceHdc = (HDC__*)(*(int*)((nint)pSrcDC + 4)); return BitBlt(*(int*)((nint)self + 4), x, y, nWidth, nHeight, sourceHdc, xSrc, ySrc, dwRop); }
    /// <summary>
    /// The default colour is 0xFF000000, opaque black.
    /// </summary>
    internal static unsafe Gdiplus.Color* ColorConstruct(Gdiplus.Color* self) { *(int*)self = -16777216; return self; }
    internal static unsafe void GraphicsDestroy(Gdiplus.Graphics* self) { GdipDeleteGraphics(*(int*)self); }
    internal static unsafe CPoint* PointConstruct(CPoint* self) { *(int*)self = 0; *(int*)((nint)self + 4) = 0; return self; }
    internal static unsafe int DcRectangle(CDC* self, int x1, int y1, int x2, int y2) { return Rectangle(*(int*)((nint)self + 4), x1, y1, x2, y2); }
    /// <summary>
    /// A null wrapper yields a null handle.
    /// </summary>
    internal static unsafe void* GdiObjectGetSafeHandle(CGdiObject* self) { int handle; if (self == null) handle = 0; else handle = *(int*)((nint)self + 4); return (void*)handle; }
    internal static unsafe int PenCreatePen(CPen* self, int nPenStyle, int nWidth, uint crColor) { return GdiObjectAttach((CGdiObject*)self, (void*)CreatePen(nPenStyle, nWidth, crColor)); }
    /// <summary>
    /// Ignores self and returns the class's static message map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ColorBtnGetMessageMap(CColorBtn* self) { return ColorBtnGetThisMessageMap(); }
    /// <summary>
    /// Stores the window pointer in the button's field at +124.
    /// </summary>
    internal static unsafe void gqo(CColorBtn* self, CWnd* pWnd) { *(int*)((nint)self + 124) = (int)pWnd; }
    /// <summary>
    /// PostMessageA queues the message and returns without waiting for it to be handled.
    /// </summary>
    internal static unsafe int WndPostMessage(CWnd* self, uint message, uint wParam, int lParam) { return PostMessageA(*(int*)((nint)self + 32), message, wParam, lParam); }
    internal static unsafe void WndGetWindowRect(CWnd* self, tagRECT* lpRect) { GetWindowRect(*(int*)((nint)self + 32), lpRect); }
    /// <summary>
    /// Expands the RECT into the four coordinates that Rectangle takes.
    /// </summary>
    internal static unsafe int DcRectangle(CDC* self, tagRECT* lpRect) { return Rectangle(*(int*)((nint)self + 4), *(int*)lpRect, *(int*)((nint)lpRect + 4), *(int*)((nint)lpRect + 8), *(int*)((nint)lpRect + 12)); }
    internal static unsafe void ColorSetDlgOnCancel(CColorSetDlg* self) { DialogOnCancel((CDialog*)self); }
    /// <summary>
    /// Each DDV_MinMaxInt directly follows its DDX_Text. When saving, a value outside 0..255 fails
    /// the exchange and UpdateData returns 0. The fields are +396 (ID 32813), +400 (ID 32812) and
    /// +404 (ID 32815), which ColorSetDlgSetColor fills with blue, green and red.
    /// </summary>
    internal static unsafe void ColorSetDlgDoDataExchange(CColorSetDlg* self, CDataExchange* pDX) { CColorSetDlg* redField; CColorSetDlg* greenField; CColorSetDlg* blueField = (CColorSetDlg*)((nint)self + 396); DDX_Text(pDX, 32813, (int*)((nint)self + 396)); DDV_MinMaxInt(pDX, *(int*)blueField, 0, 255); greenField = (CColorSetDlg*)((nint)self + 400); DDX_Text(pDX, 32812, (int*)((nint)self + 400)); DDV_MinMaxInt(pDX, *(int*)greenField, 0, 255); redField = (CColorSetDlg*)((nint)self + 404); DDX_Text(pDX, 32815, (int*)((nint)self + 404)); DDV_MinMaxInt(pDX, *(int*)redField, 0, 255); }
    internal static unsafe AFX_MSGMAP* ColorSetDlgGetMessageMap(CColorSetDlg* self) { return ColorSetDlgGetThisMessageMap(); }
    /// <summary>
    /// Returning 1 lets the dialog manager set focus to the first control.
    /// </summary>
    internal static unsafe int ColorSetDlgOnInitDialog(CColorSetDlg* self) { DialogOnInitDialog((CDialog*)self); return 1; }
    /// <summary>
    /// Stores -1 in the dialog field at +172.
    /// </summary>
    internal static unsafe void gra(CColorSetDlg* self) { *(int*)((nint)self + 172) = -1; }
    /// <summary>
    /// After default handling, posts WM_COMMAND (273) with IDCANCEL (2), so the dialog cancels
    /// itself once the current message finishes.
    /// </summary>
    internal static unsafe void ColorSetDlgOnKillFocus(CColorSetDlg* self, CWnd* pNewWnd) { WndDefault((CWnd*)self); PostMessageA(*(int*)((nint)self + 32), 273u, 2u, 0); }
    /// <summary>
    /// Splits the COLORREF into red (+404), green (+400) and blue (+396); for example 0x00FF8040
    /// gives 64, 128 and 255. It then scans the int table at +232, whose length is at +152, and
    /// stores the first matching index at +168. With no match, +168 keeps its old value.
    /// </summary>
    internal static unsafe void ColorSetDlgSetColor(CColorSetDlg* self, uint color) { *(int*)((nint)self + 404) = (byte)color; *(int*)((nint)self + 400) = (byte)((ushort)color >>> 8); *(int*)((nint)self + 396) = (byte)(color >> 16); int index = 0; CColorSetDlg* entry = (CColorSetDlg*)((nint)self + 232); while (index < *(int*)((nint)self + 152)) { if ((int)color == *(int*)entry) { *(int*)((nint)self + 168) = index; break; } ++index; entry = (CColorSetDlg*)((nint)entry + 4); } }
    internal static unsafe int ColorSetDlgPreCreateWindow(CColorSetDlg* self, tagCREATESTRUCTA* cs) { return WndPreCreateWindow((CWnd*)self, cs); }
    internal static unsafe int FontCreateFontIndirect(CFont* self, tagLOGFONTA* lpLogFont) { return GdiObjectAttach((CGdiObject*)self, (void*)CreateFontIndirectA(lpLogFont)); }
    /// <summary>
    /// Deflates by inflating with negated amounts; x=2 turns left 0 and right 100 into 2 and 98.
    /// </summary>
    internal static unsafe void RectDeflateRect(CRect* self, int x, int y) { InflateRect((tagRECT*)self, -x, -y); }
    /// <summary>
    /// The template ID is narrowed to 16 bits before it reaches the resource-based overload.
    /// </summary>
    internal static unsafe int DialogCreate(CDialog* self, uint nIDTemplate, CWnd* pParentWnd) { return DialogCreate(self, (ushort)nIDTemplate, pParentWnd); }
    internal static unsafe CRuntimeClass* CoorDialogGetBaseClass() { return lab(); }
    /// <summary>
    /// Binds an x offset (+184, float), a y offset (+188, float) and an angle (+192, double, in
    /// degrees). x and y are limited to ±10000 and the angle to ±360.
    /// </summary>
    internal static unsafe void CoorDialogDoDataExchange(CDialog_coor* self, CDataExchange* pDX) { CDialog_coor* angleField; CDialog_coor* yField; CDialog_coor* xField = (CDialog_coor*)((nint)self + 184); DDX_Text(pDX, 1098, (float*)((nint)self + 184)); DDV_MinMaxFloat(pDX, (float*)xField, -10000f, 10000f); yField = (CDialog_coor*)((nint)self + 188); DDX_Text(pDX, 1099, (float*)((nint)self + 188)); DDV_MinMaxFloat(pDX, (float*)yField, -10000f, 10000f); angleField = (CDialog_coor*)((nint)self + 192); DDX_Text(pDX, 1101, (double*)((nint)self + 192)); DDV_MinMaxDouble(pDX, (double*)angleField, -360.0, 360.0); }
    internal static unsafe void CoorDialogOnOK(CDialog_coor* self)
    {
        // If validation fails, UpdateData returns 0; the document is left untouched and the dialog
        // stays open.
        if (UpdateData((CWnd*)self, 1) != 0)
        {
            *(float*)((nint)self + 184) = (float)(*(float*)((nint)self + 184) / *(double*)((nint)pView + 172760));
            *(float*)((nint)self + 188) = (float)(*(float*)((nint)self + 188) / *(double*)((nint)pView + 172760));
            *(double*)((nint)pDoc + 499232) -= *(float*)((nint)self + 184);
            *(double*)((nint)pDoc + 499240) = *(float*)((nint)self + 188) + *(double*)((nint)pDoc + 499240);
            *(double*)((nint)pDoc + 499248) = *(double*)((nint)self + 192) * 3.14159265359 / 180.0 + *(double*)((nint)pDoc + 499248);
            // When the view flag at +169544 is set, the document's total angle is mirrored into
            // the view at +169536 in degrees. It is folded once, so 200 becomes 20, but 400 only
            // becomes 220.
            if (*(byte*)((nint)pView + 169544) != 0)
            {
                double angleDegrees = *(double*)((nint)pDoc + 499248) * 180.0 / 3.14159265359;
                CEvriRelView* angleField = (CEvriRelView*)((nint)pView + 169536);
                *(double*)angleField = angleDegrees;
                if (angleDegrees > 180.0)
                    *(double*)angleField = *(double*)angleField - 180.0;
                else if (*(double*)angleField < -180.0)
                    *(double*)angleField = *(double*)angleField + 180.0;
            }
            // This block rotates the shifted document point about the origin by the entered angle.
            // The point is first converted to a radius (via power2d) and a polar angle. atan2 uses
            // -y, so the y axis points down; x=1, y=1 gives -45, which is normalized to 315. The
            // entered degrees are subtracted and the result is converted to radians (0.01745… is
            // pi/180). Sine is negated again on write-back to match the flipped axis.
            double distance = power2d(*(double*)((nint)pDoc + 499232), *(double*)((nint)pDoc + 499240));
            double angle = System.Math.Atan2(-*(double*)((nint)pDoc + 499240), *(double*)((nint)pDoc + 499232)) * 180.0 / 3.14159265359;
            if (angle < 0.0) angle += 360.0;
            angle = (angle - *(double*)((nint)self + 192)) * 0.017453292519944444;
            *(double*)((nint)pDoc + 499232) = System.Math.Cos(angle) * distance;
            *(double*)((nint)pDoc + 499240) = -(System.Math.Sin(angle) * distance);
            // Only in view mode 3 is the change also logged as a new 28-byte record in the view.
            if (*(int*)((nint)pView + 168396) == 3)
            {
                // Both 16-bit counters are incremented. The view's new count indexes the record,
                // and the document's count is copied into the link at +16.
                nint docCounter = (nint)pDoc + 248;
                *(short*)docCounter = (short)(*(ushort*)docCounter + 1);
                nint viewCounter = (nint)pView + 168392;
                *(short*)viewCounter = (short)(*(ushort*)viewCounter + 1);
                ushort entryIndex = *(ushort*)((nint)pView + 168392);
                *(ushort*)((entryIndex + 13) * 28 + (nint)pView) = entryIndex;
                CEvriRelView* viewType = pView;
                *(short*)((nint)viewType + *(ushort*)((nint)viewType + 168392) * 28 + 366) = 26;
                CEvriRelView* viewMode = pView;
                *(short*)((nint)viewMode + *(ushort*)((nint)viewMode + 168392) * 28 + 368) = 2;
                CEvriRelView* viewFlag = pView;
                *(short*)((nint)viewFlag + *(ushort*)((nint)viewFlag + 168392) * 28 + 370) = 0;
                my3dpointlink* pointLink;
                // The finally block frees the 400-byte block only when gkr throws. A null
                // allocation stores a null link without constructing anything.
                my3dpointlink* pointAlloc = (my3dpointlink*)@new(400u);
                bool constructed = false;
                try
                {
                    if (pointAlloc != null) { pointLink = gkr(pointAlloc); constructed = true; } else { pointLink = (my3dpointlink*)0; constructed = true; }
                }
                finally
                {
                    if (!constructed) delete(pointAlloc);
                }
                // The first link stores the document's new x, y and angle (radians) at +24, +32
                // and +40.
                CEvriRelView* viewLink = pView;
                *(int*)((nint)viewLink + *(ushort*)((nint)viewLink + 168392) * 28 + 388) = (int)pointLink;
                *(double*)((nint)pointLink + 24) = *(double*)((nint)pDoc + 499232);
                *(double*)((nint)pointLink + 32) = *(double*)((nint)pDoc + 499240);
                *(double*)((nint)pointLink + 40) = *(double*)((nint)pDoc + 499248);
                *(int*)((nint)pointLink + 16) = *(ushort*)((nint)pDoc + 248);
                my3dpointlink* offsetLink;
                // The second link is chained from the first at +392. It holds the dialog's x and
                // y, already divided by the view's factor, and the angle in degrees. Its own +392
                // is zeroed to end the chain.
                my3dpointlink* offsetAlloc = (my3dpointlink*)@new(400u);
                bool offsetConstructed = false;
                try
                {
                    if (offsetAlloc != null) { offsetLink = gkr(offsetAlloc); offsetConstructed = true; } else { offsetLink = (my3dpointlink*)0; offsetConstructed = true; }
                }
                finally
                {
                    if (!offsetConstructed) delete(offsetAlloc);
                }
                *(int*)((nint)pointLink + 392) = (int)offsetLink;
                *(double*)((nint)offsetLink + 24) = *(float*)((nint)self + 184);
                *(double*)((nint)offsetLink + 32) = *(float*)((nint)self + 188);
                *(double*)((nint)offsetLink + 40) = *(double*)((nint)self + 192);
                *(int*)((nint)offsetLink + 392) = 0;
                // glq runs only when the view field at +168404 is nonzero; gkm always runs in this
                // mode.
                if (*(int*)((nint)pView + 168404) != 0) glq(pView);
                gkm(pView);
            }
            *(int*)((nint)pDoc + 499160) = 1;
            // Refresh calls on the view and the main frame's sub-object at +13104 run before
            // DialogOnOK, so they still see the dialog's values.
            kqc(pView, 1);
            ils(pView);
            *(short*)((nint)pDoc + 242) = 0;
            hrd((CDialog_fullview*)((nint)pMainFrame + 13104));
            DialogOnOK((CDialog*)self);
        }
    }
    /// <summary>
    /// DDX_Radio stores the zero-based index of the selected button in the group that starts at
    /// 1145 (into +380) or 1147 (into +384).
    /// </summary>
    internal static unsafe void DigitDialogDoDataExchange(CDialog_digit* self, CDataExchange* pDX) { DDX_Control(pDX, 1448, (CWnd*)((nint)self + 148)); DDX_Control(pDX, 1211, (CWnd*)((nint)self + 264)); DDX_Radio(pDX, 1145, (int*)((nint)self + 380)); DDX_Radio(pDX, 1147, (int*)((nint)self + 384)); }
    internal static unsafe AFX_MSGMAP* DigitDialogGetMessageMap(CDialog_digit* self) { return DigitDialogGetThisMessageMap(); }
    /// <summary>
    /// Pulls the controls into the fields, then disables the control bound to ID 1211 at +264; gsi
    /// does the same but enables it.
    /// </summary>
    internal static unsafe void gsh(CDialog_digit* self) { UpdateData((CWnd*)self, 1); WndEnableWindow((CWnd*)((nint)self + 264), 0); }
    internal static unsafe void gsi(CDialog_digit* self) { UpdateData((CWnd*)self, 1); WndEnableWindow((CWnd*)((nint)self + 264), 1); }
    /// <summary>
    /// The check for 1318 maps to +208 and 1635 to +204, so field offsets do not follow ID order.
    /// </summary>
    internal static unsafe void HideDialogDoDataExchange(CDialog_hide* self, CDataExchange* pDX) { DDX_Text(pDX, 1166, (uint*)((nint)self + 184)); DDX_Text(pDX, 1168, (int*)((nint)self + 188)); DDX_Text(pDX, 1169, (int*)((nint)self + 192)); DDX_Check(pDX, 1316, (int*)((nint)self + 196)); DDX_Check(pDX, 1317, (int*)((nint)self + 200)); DDX_Check(pDX, 1318, (int*)((nint)self + 208)); DDX_Check(pDX, 1635, (int*)((nint)self + 204)); }
    internal static unsafe AFX_MSGMAP* HideDialogGetMessageMap(CDialog_hide* self) { return HideDialogGetThisMessageMap(); }
    /// <summary>
    /// Flips the view field at +173492: zero becomes 1 and any nonzero value becomes 0.
    /// </summary>
    internal static unsafe void gst(CDialog_hide* self) { CEvriRelView* toggleField = (CEvriRelView*)((nint)pView + 173492); int toggled = *(int*)toggleField == 0 ? 1 : 0; *(int*)toggleField = toggled; }
    internal static unsafe void ImageDialogDoDataExchange(CDialog_image* self, CDataExchange* pDX) { DDX_Control(pDX, 1173, (CWnd*)((nint)self + 164)); DDX_Control(pDX, 1318, (CWnd*)((nint)self + 280)); DDX_Control(pDX, 1211, (CWnd*)((nint)self + 396)); DDX_Control(pDX, 1316, (CWnd*)((nint)self + 512)); DDX_Text(pDX, 1167, (uint*)((nint)self + 628)); DDX_Check(pDX, 1175, (int*)((nint)self + 632)); DDX_Text(pDX, 1324, (uint*)((nint)self + 636)); DDX_Check(pDX, 1176, (int*)((nint)self + 640)); DDX_Check(pDX, 1177, (int*)((nint)self + 644)); DDX_Check(pDX, 1088, (int*)((nint)self + 648)); }
    /// <summary>
    /// 1024 is WM_USER, which a trackbar handles as TBM_GETPOS; the position is the return value.
    /// </summary>
    internal static unsafe int SliderCtrlGetPos(CSliderCtrl* self) { return SendMessageA(*(int*)((nint)self + 32), 1024u, 0u, 0); }
    internal static unsafe CRuntimeClass* InputDialogGetBaseClass() { return lab(); }
    internal static unsafe AFX_MSGMAP* InputDialogGetMessageMap(CDialog_input* self) { return InputDialogGetThisMessageMap(); }
    internal static unsafe void LineRotateDialogOnCancel(CDialog_line_rotate* self) { DialogOnCancel((CDialog*)self); }
    /// <summary>
    /// Both checkboxes bind to +148 and +152; the angle at +160 is limited to ±360, while the
    /// double at +168 has no range check.
    /// </summary>
    internal static unsafe void LineRotateDialogDoDataExchange(CDialog_line_rotate* self, CDataExchange* pDX) { DDX_Check(pDX, 1439, (int*)((nint)self + 148)); DDX_Check(pDX, 1440, (int*)((nint)self + 152)); CDialog_line_rotate* angleField = (CDialog_line_rotate*)((nint)self + 160); DDX_Text(pDX, 1438, (double*)((nint)self + 160)); DDV_MinMaxDouble(pDX, (double*)angleField, -360.0, 360.0); DDX_Text(pDX, 1123, (double*)((nint)self + 168)); }
    internal static unsafe int LineRotateDialogOnInitDialog(CDialog_line_rotate* self) { DialogOnInitDialog((CDialog*)self); g_SetDialogStrings((CDialog*)self, 522u); return 1; }
    /// <summary>
    /// Edit 1123, bound to +168, is enabled only while the checkbox at +148 (ID 1439) is set.
    /// </summary>
    internal static unsafe void gtz(CDialog_line_rotate* self) { UpdateData((CWnd*)self, 1); if (*(int*)((nint)self + 148) != 0) WndEnableWindow(GetDlgItem((CWnd*)self, 1123), 1); else WndEnableWindow(GetDlgItem((CWnd*)self, 1123), 0); }
    /// <summary>
    /// The four ints at +624..+636 are checked to 0..99 after all text fields are exchanged. IDs
    /// 1588–1591 are bound twice, as int values and as control objects at +1108..+1456.
    /// </summary>
    internal static unsafe void OutputDialogDoDataExchange(CDialog_output* self, CDataExchange* pDX) { DDX_Control(pDX, 1171, (CWnd*)((nint)self + 148)); DDX_Control(pDX, 1170, (CWnd*)((nint)self + 264)); DDX_Check(pDX, 1581, (int*)((nint)self + 548)); DDX_Check(pDX, 1582, (int*)((nint)self + 552)); DDX_Check(pDX, 1583, (int*)((nint)self + 556)); DDX_Check(pDX, 1584, (int*)((nint)self + 560)); DDX_Check(pDX, 1585, (int*)((nint)self + 564)); DDX_Check(pDX, 1586, (int*)((nint)self + 568)); DDX_Text(pDX, 1603, (ATL.bm*)((nint)self + 572)); DDX_Text(pDX, 1604, (ATL.bm*)((nint)self + 576)); DDX_Text(pDX, 1605, (ATL.bm*)((nint)self + 580)); DDX_Text(pDX, 1606, (ATL.bm*)((nint)self + 584)); DDX_Text(pDX, 1607, (ATL.bm*)((nint)self + 588)); DDX_Text(pDX, 1608, (ATL.bm*)((nint)self + 592)); DDX_Text(pDX, 1592, (ATL.bm*)((nint)self + 596)); DDX_Text(pDX, 1598, (ATL.bm*)((nint)self + 600)); DDX_Text(pDX, 1599, (ATL.bm*)((nint)self + 604)); DDX_Text(pDX, 1600, (ATL.bm*)((nint)self + 608)); DDX_Text(pDX, 1601, (ATL.bm*)((nint)self + 612)); DDX_Text(pDX, 1602, (ATL.bm*)((nint)self + 616)); DDX_Text(pDX, 1587, (int*)((nint)self + 620)); DDX_Text(pDX, 1588, (int*)((nint)self + 624)); DDX_Text(pDX, 1589, (int*)((nint)self + 628)); CDialog_output* fourthLimit; CDialog_output* thirdLimit = (CDialog_output*)((nint)self + 632); DDX_Text(pDX, 1590, (int*)((nint)self + 632)); fourthLimit = (CDialog_output*)((nint)self + 636); DDX_Text(pDX, 1591, (int*)((nint)self + 636)); DDX_Text(pDX, 1593, (int*)((nint)self + 640)); DDV_MinMaxInt(pDX, *(int*)((nint)self + 624), 0, 99); DDV_MinMaxInt(pDX, *(int*)((nint)self + 628), 0, 99); DDV_MinMaxInt(pDX, *(int*)thirdLimit, 0, 99); DDV_MinMaxInt(pDX, *(int*)fourthLimit, 0, 99); DDX_Control(pDX, 1594, (CWnd*)((nint)self + 644)); DDX_Control(pDX, 1595, (CWnd*)((nint)self + 760)); DDX_Control(pDX, 1596, (CWnd*)((nint)self + 876)); DDX_Control(pDX, 1597, (CWnd*)((nint)self + 992)); DDX_Control(pDX, 1588, (CWnd*)((nint)self + 1108)); DDX_Control(pDX, 1589, (CWnd*)((nint)self + 1224)); DDX_Control(pDX, 1590, (CWnd*)((nint)self + 1340)); DDX_Control(pDX, 1591, (CWnd*)((nint)self + 1456)); }
    internal static unsafe AFX_MSGMAP* OutputDialogGetMessageMap(CDialog_output* self) { return OutputDialogGetThisMessageMap(); }
    /// <summary>
    /// The tab control is the one bound at +264, so its HWND is at +296; 4875 is TCM_GETCURSEL. The
    /// tab index selects an int from the table at +388, for example tab 2 reads +396. That value
    /// becomes the current page at +380 before guj runs.
    /// </summary>
    internal static unsafe void OutputDialogOnSelChangeTab(CDialog_output* self, tagNMHDR* pNMHDR, int* pResult) { int tabIndex = SendMessageA(*(int*)((nint)self + 296), 4875u, 0u, 0); *(int*)((nint)self + 380) = *(int*)((tabIndex * 4) + (nint)self + 388); guj(self); *pResult = 0; }
    internal static unsafe void OutputDialogOnItemChangedList(CDialog_output* self, tagNMHDR* pNMHDR, int* pResult)
    {
        // Notifications are ignored while +384 is zero.
        if (*(int*)((nint)self + 384) != 0)
        {
            int itemIndex = 0;
            // The list is the control bound at +148, so its HWND is at +180; 4100 is
            // LVM_GETITEMCOUNT, and the count is read again on every pass.
            HWND__* listHwnd = (HWND__*)(*(int*)((nint)self + 180));
            if (0 < SendMessageA(listHwnd, 4100u, 0u, 0))
            {
                CDialog_output* pageField = (CDialog_output*)((nint)self + 380);
                bool isChecked;
                do
                {
                    int checkedFlag;
                    // 4140 with mask 0xF000 asks for the item's state image; shifting by 12 gives
                    // its index. Index 1 counts as unchecked, and every other index counts as
                    // checked, including 0 for no image. For example, state 0x2000 gives 2, which
                    // is checked.
                    if ((SendMessageA(*(int*)((nint)self + 180), 4140u, (uint)itemIndex, 61440) >>> 12) - 1 == 0) checkedFlag = 0; else checkedFlag = 1;
                    isChecked = checkedFlag != 0;
                    *(bool*)((itemIndex + *(int*)pageField * 17 + (nint)pView) + 171477) = isChecked;
                    ++itemIndex;
                    listHwnd = (HWND__*)(*(int*)((nint)self + 180));
                } while (itemIndex < SendMessageA(listHwnd, 4100u, 0u, 0));
            }
        }
        *pResult = 0;
    }
    /// <summary>
    /// Sets every item's flag for the current page to 1, then calls guj as the tab handler does.
    /// </summary>
    internal static unsafe void OutputDialogOnCheckAll(CDialog_output* self)
    {
        int itemIndex = 0;
        HWND__* listHwnd = (HWND__*)(*(int*)((nint)self + 180));
        if (0 < SendMessageA(listHwnd, 4100u, 0u, 0))
        {
            CDialog_output* pageField = (CDialog_output*)((nint)self + 380);
            do
            {
                *(sbyte*)((itemIndex + *(int*)pageField * 17 + (nint)pView) + 171477) = 1;
                ++itemIndex;
                listHwnd = (HWND__*)(*(int*)((nint)self + 180));
            } while (itemIndex < SendMessageA(listHwnd, 4100u, 0u, 0));
        }
        guj(self);
    }
    /// <summary>
    /// Clears every item's flag for the current page to 0, then calls guj.
    /// </summary>
    internal static unsafe void OutputDialogOnUncheckAll(CDialog_output* self)
    {
        int itemIndex = 0;
        HWND__* listHwnd = (HWND__*)(*(int*)((nint)self + 180));
        if (0 < SendMessageA(listHwnd, 4100u, 0u, 0))
        {
            CDialog_output* pageField = (CDialog_output*)((nint)self + 380);
            do
            {
                *(sbyte*)((itemIndex + *(int*)pageField * 17 + (nint)pView) + 171477) = 0;
                ++itemIndex;
                listHwnd = (HWND__*)(*(int*)((nint)self + 180));
            } while (itemIndex < SendMessageA(listHwnd, 4100u, 0u, 0));
        }
        guj(self);
    }
    /// <summary>
    /// Mask 1 is LVIF_TEXT, so only the text is set; state, image and lParam are passed as zero.
    /// </summary>
    internal static unsafe int ListCtrlInsertItem(CListCtrl* self, int nItem, sbyte* lpszItem) { return ListCtrlInsertItem(self, 1u, nItem, lpszItem, 0u, 0u, 0, 0); }
    /// <summary>
    /// 4105 is LVM_DELETEALLITEMS, and the result says whether it succeeded.
    /// </summary>
    internal static unsafe int ListCtrlDeleteAllItems(CListCtrl* self) { return SendMessageA(*(int*)((nint)self + 32), 4105u, 0u, 0); }
    /// <summary>
    /// 4876 is TCM_SETCURSEL; it returns the previously selected tab, or -1.
    /// </summary>
    internal static unsafe int TabCtrlSetCurSel(CTabCtrl* self, int nItem) { return SendMessageA(*(int*)((nint)self + 32), 4876u, (uint)nItem, 0); }
}
