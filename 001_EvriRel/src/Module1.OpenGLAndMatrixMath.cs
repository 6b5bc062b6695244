/*
 * Supports several dialogs, handles a reference-counted string block through raw byte offsets, and
 * does small float matrix and quaternion math for rotation. Each dialog method reads and writes
 * its object's fields by fixed byte offsets, and several also share the globals pDoc, pView and
 * pMainFrame. The dialog methods bind controls in data exchange, run timer-driven refreshes, map
 * coordinates between views, and keep a toolbar in step with a mode field. The string block keeps
 * a count at offset 8: BstrConstruct creates it with one reference, BstrFree drops that reference,
 * and BstrDataRelease frees the block when the count reaches zero. The matrix methods work in
 * order: Matrix4fSVD measures the scale, the 3x3 part is replaced, and Matrix4fMulRotationScale
 * puts the scale back.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Drops one reference from a 12-byte block laid out as wide string at offset 0, narrow string
    /// at offset 4 and count at offset 8, and frees everything once no reference is left.
    /// </summary>
    internal static unsafe uint BstrDataRelease(_bstr_t.Data_t* data)
    {
        uint narrow, wide;
        uint refs;
        // The decrement is atomic, so when several holders release the same block at once, only
        // the one that takes the count to zero goes on to free it.
        refs = (uint)InterlockedDecrement((int*)((uint)data + 8));
        if (refs == 0u && data != null)
        {
            // Either string slot may be zero, because BstrConstruct leaves the narrow slot empty,
            // so each slot is freed only when it holds a value.
            wide = (uint)((*(int*)data));
            if ((int)wide != 0)
            {
                SysFreeString(wide);
            }
            narrow = (uint)((*(int*)((uint)data + 4)));
            if ((int)narrow != 0)
            {
                kxl(narrow);
            }
            // The block itself is deleted last, after both strings it points to have been freed.
            delete((void*)data);
        }
        // Returns the count after the decrement, so a caller can tell from a zero result that the
        // block was freed.
        return refs;
    }
    /// <summary>
    /// Drops the reference held in a one-word string holder and then empties the holder.
    /// </summary>
    internal static unsafe void BstrFree(_bstr_t* bstr)
    {
        uint data = (uint)((*(int*)bstr));
        if ((int)data != 0)
        {
            // The holder is zeroed after the release, so a second call on the same holder finds
            // zero and does nothing.
            BstrDataRelease((_bstr_t.Data_t*)data);
            *(int*)bstr = 0;
        }
    }
    /// <summary>
    /// Builds a new block from a narrow string, stores the block pointer in the holder and returns
    /// the holder.
    /// </summary>
    internal static unsafe _bstr_t* BstrConstruct(_bstr_t* bstr, sbyte* s)
    {
        _bstr_t.Data_t* data;
        bool done;
        _bstr_t.Data_t* result;
        // Twelve bytes hold the three 4-byte fields: the wide string, the narrow string and the
        // reference count.
        data = (_bstr_t.Data_t*)@new(12u);
        done = false;
        try
        {
            // The count starts at 1, which is the holder's own reference, and the narrow slot
            // starts at zero.
            if (data != null)
            {
                *(int*)((uint)data + 4) = 0;
                *(int*)((uint)data + 8) = 1;
                *(int*)data = ConvertStringToBSTR(s);
                // The done flag tells the finally block that ownership passed to result. Without
                // it, an exception from ConvertStringToBSTR would leak the block, and a normal exit would free it
                // twice.
                result = data;
                done = true;
            }
            else
            {
                result = null;
                done = true;
            }
        }
        finally
        {
            // This runs only when ConvertStringToBSTR threw after the block was allocated. The partly built block
            // is deleted so it does not leak.
            if (!done)
            {
                delete((void*)data);
            }
        }
        *(int*)bstr = (int)result;
        // The holder is written before this check, so when allocation failed it holds zero at the
        // moment the error is raised.
        if (result == null)
        {
            _com_issue_error(-2147024882);
        }
        // Returns the same holder pointer it was given, so a call can be chained.
        return bstr;
    }
    /// <summary>
    /// The GetBaseClass methods for each of these dialogs all return lab().
    /// </summary>
    internal static unsafe CRuntimeClass* FocusSetDialogGetBaseClass()
    {
        return lab();
    }
    /// <summary>
    /// Moves two checkbox states and four numbers between the focus dialog's controls and its
    /// fields at offsets 184 to 216.
    /// </summary>
    internal static unsafe void FocusSetDialogDoDataExchange(CDialog_focus_set* dlg, CDataExchange* pDX)
    {
        // A check state is kept as an int, one per checkbox, at offsets 184 and 188.
        DDX_Check(pDX, 1551, (int*)((uint)dlg + 184));
        DDX_Check(pDX, 1554, (int*)((uint)dlg + 188));
        CDialog_focus_set* value4, value3, value2;
        CDialog_focus_set* value1;
        value1 = (CDialog_focus_set*)((uint)dlg + 192);
        // Each DDV_MinMaxDouble comes straight after its DDX_Text because MFC ties the check to
        // the control exchanged last; if the order changed, a range error would point at the wrong
        // control.
        DDX_Text(pDX, 1552, (double*)value1);
        // The first two values must lie from 0.5 to 20, so an entry of 0.4 is rejected when the
        // dialog saves its data.
        DDV_MinMaxDouble(pDX, (double*)value1, 0.5, 20d);
        value2 = (CDialog_focus_set*)((uint)dlg + 200);
        DDX_Text(pDX, 1553, (double*)value2);
        DDV_MinMaxDouble(pDX, (double*)value2, 0.5, 20d);
        value3 = (CDialog_focus_set*)((uint)dlg + 208);
        DDX_Text(pDX, 1555, (double*)value3);
        // The last two values have a narrower range, from 0.1 to 10.
        DDV_MinMaxDouble(pDX, (double*)value3, 0.1, 10d);
        value4 = (CDialog_focus_set*)((uint)dlg + 216);
        DDX_Text(pDX, 1556, (double*)value4);
        DDV_MinMaxDouble(pDX, (double*)value4, 0.1, 10d);
    }
    internal static unsafe CRuntimeClass* FullViewDialogGetBaseClass()
    {
        return lab();
    }
    internal static unsafe void FullViewDialogDoDataExchange(CDialog_fullview* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1577, (CWnd*)((uint)dlg + 220));
    }
    internal static unsafe AFX_MSGMAP* FullViewDialogGetMessageMap(CDialog_fullview* dlg)
    {
        return FullViewDialogGetThisMessageMap();
    }
    /// <summary>
    /// Runs the base initialization, resets the tick counter at offset 184 and starts timer 1.
    /// </summary>
    internal static unsafe int FullViewDialogOnInitDialog(CDialog_fullview* dlg)
    {
        // The base call comes first so that the window handle at offset 32 is valid before
        // SetTimer uses it.
        DialogOnInitDialog((CDialog*)dlg);
        *(int*)((uint)dlg + 184) = 0;
        // Timer 1 fires every 500 ms. Returning 1 lets the dialog manager set the default focus.
        SetTimer(*(int*)((uint)dlg + 32), 1u, 500u, 0);
        return 1;
    }
    /// <summary>
    /// Handles timer 1 by requesting a limited number of refreshes and then stopping the timer.
    /// </summary>
    internal static unsafe void FullViewDialogOnTimer(CDialog_fullview* dlg, uint nIDEvent)
    {
        int count;
        if (nIDEvent == 1u)
        {
            count = *(int*)((uint)dlg + 184);
            // The counter starts at 0, so ticks 1 to 10 each raise it and refresh, and tick 11
            // finds 10 and kills the timer, about 5.5 s after initialization.
            if (count < 10)
            {
                *(int*)((uint)dlg + 184) = count + 1;
                *(int*)((uint)pDoc + 499160) = 1;
                // The flag at pDoc+499160 is set before every hrd call; hqx sets the same flag
                // before it calls hrd.
                hrd(dlg);
            }
            else
            {
                // Only timer 1 is stopped here, and every timer id, including 1, still goes on to
                // the default handling below.
                KillTimer(*(int*)((uint)dlg + 32), 1u);
            }
        }
        WndDefault((CWnd*)dlg);
    }
    /// <summary>
    /// Maps a point into the full-view dialog. ilf first updates X and Y in place, then each axis
    /// has the document origin subtracted, is scaled by the double at dlg+192 and is shifted by 7.
    /// </summary>
    internal static unsafe void hqw(CDialog_fullview* dlg, double* X, double* Y)
    {
        // Example: if ilf leaves X at 110, the origin at pDoc+499168 is 100 and the scale is 0.5,
        // then X becomes (110-100)*0.5+7 = 12; Y uses the origin at pDoc+499184 in the same way.
        ilf(pView, X, Y);
        *(double*)X = ((*(double*)X) - (*(double*)((uint)pDoc + 499168))) * (*(double*)((uint)dlg + 192)) + 7d;
        *(double*)Y = ((*(double*)Y) - (*(double*)((uint)pDoc + 499184))) * (*(double*)((uint)dlg + 192)) + 7d;
    }
    /// <summary>
    /// On this mouse event it sets the same refresh flag as the timer, calls ils on the view and
    /// then hrd, in that order.
    /// </summary>
    internal static unsafe void hqx(CDialog_fullview* dlg, uint nFlags, CPoint point)
    {
        *(int*)((uint)pDoc + 499160) = 1;
        ils(pView);
        hrd(dlg);
        WndDefault((CWnd*)dlg);
    }
    /// <summary>
    /// Writes the midpoint of a RECT-layout rectangle (left, top, right, bottom at offsets 0, 4, 8,
    /// 12) into center and returns center.
    /// </summary>
    internal static unsafe CPoint* RectCenterPoint(CRect* rect, CPoint* center)
    {
        *(int*)center = (((*(int*)((uint)rect + 8)) + (*(int*)rect)) / 2);
        *(int*)((uint)center + 4) = (((*(int*)((uint)rect + 12)) + (*(int*)((uint)rect + 4))) / 2);
        return center;
    }
    internal static unsafe CRuntimeClass* ImageMergeDialogGetBaseClass()
    {
        return lab();
    }
    internal static unsafe void ImageMergeDialogDoDataExchange(CDialog_image_merge* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1619, (CWnd*)((uint)dlg + 216));
    }
    internal static unsafe AFX_MSGMAP* ImageMergeDialogGetMessageMap(CDialog_image_merge* dlg)
    {
        return ImageMergeDialogGetThisMessageMap();
    }
    /// <summary>
    /// Maps view coordinates into the merge dialog: it takes the offset from the view origin at
    /// pView+169616 and 169624, scales it by the double at dlg+200, and adds the int offsets at
    /// dlg+184 and dlg+188.
    /// </summary>
    internal static unsafe void hrn(CDialog_image_merge* dlg, double* X, double* Y)
    {
        *(double*)X = (((*(double*)X) - (*(double*)((uint)pView + 169616))) * (*(double*)((uint)dlg + 200))) + (*(int*)((uint)dlg + 184));
        *(double*)Y = (((*(double*)((uint)pView + 169624)) - (*(double*)Y)) * (*(double*)((uint)dlg + 200))) + (*(int*)((uint)dlg + 188));
    }
    /// <summary>
    /// The same mapping as hrn but scaled by the double at dlg+208 and with no added offset, so it
    /// suits distances measured from the view origin.
    /// </summary>
    internal static unsafe void hro(CDialog_image_merge* dlg, double* X, double* Y)
    {
        *(double*)X = ((*(double*)X) - (*(double*)((uint)pView + 169616))) * (*(double*)((uint)dlg + 208));
        *(double*)Y = ((*(double*)((uint)pView + 169624)) - (*(double*)Y)) * (*(double*)((uint)dlg + 208));
    }
    /// <summary>
    /// Calls lbj on the dialog first and only then save_all_status.
    /// </summary>
    internal static unsafe void hrs(CDialog_image_merge* dlg)
    {
        lbj((CDialogEx*)dlg);
        save_all_status();
    }
    /// <summary>
    /// Initializes the merge dialog, loads its texts from string set 556 and starts timer 1 at a
    /// 300 ms interval.
    /// </summary>
    internal static unsafe int ImageMergeDialogOnInitDialog(CDialog_image_merge* dlg)
    {
        DialogOnInitDialog((CDialog*)dlg);
        g_SetDialogStrings((CDialog*)dlg, 556u);
        SetTimer(*(int*)((uint)dlg + 32), 1u, 300u, 0);
        return 1;
    }
    internal static unsafe void hrv(CDialog_image_merge* dlg)
    {
        ism(pView);
    }
    /// <summary>
    /// Binds seven control members, each 116 bytes apart from offset 148, and exchanges three int
    /// values with the controls 1458, 1460 and 1462.
    /// </summary>
    internal static unsafe void ImagePropertyDialogDoDataExchange(CDialog_image_property* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1391, (CWnd*)((uint)dlg + 148));
        DDX_Control(pDX, 1463, (CWnd*)((uint)dlg + 264));
        DDX_Control(pDX, 1461, (CWnd*)((uint)dlg + 380));
        DDX_Control(pDX, 1459, (CWnd*)((uint)dlg + 496));
        DDX_Control(pDX, 1462, (CWnd*)((uint)dlg + 612));
        DDX_Control(pDX, 1460, (CWnd*)((uint)dlg + 728));
        DDX_Control(pDX, 1458, (CWnd*)((uint)dlg + 844));
        // These ids are also bound as controls above; each is used once as a control object and
        // once as a text value.
        DDX_Text(pDX, 1458, (int*)((uint)dlg + 960));
        DDX_Text(pDX, 1460, (int*)((uint)dlg + 964));
        DDX_Text(pDX, 1462, (int*)((uint)dlg + 968));
    }
    internal static unsafe AFX_MSGMAP* ImagePropertyDialogGetMessageMap(CDialog_image_property* dlg)
    {
        return ImagePropertyDialogGetThisMessageMap();
    }
    /// <summary>
    /// When either of two watched scroll bars moves, it reads the controls into the fields and
    /// calls hsi, and then it always forwards the event to lbp.
    /// </summary>
    internal static unsafe void hsm(CDialog_image_property* dlg, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
    {
        uint scrollHandle;
        scrollHandle = (uint)((*(int*)((uint)pScrollBar + 32)));
        // The handles compared here lie 32 bytes into the control members at offsets 380 and 264,
        // which are bound to ids 1461 and 1463.
        if ((int)scrollHandle == (*(int*)((uint)dlg + 412)))
        {
            // UpdateData with 1 copies the control values into the fields, so hsi sees the new
            // positions.
            UpdateData((CWnd*)dlg, 1);
            hsi(dlg);
        }
        else if ((int)scrollHandle == (*(int*)((uint)dlg + 296)))
        {
            UpdateData((CWnd*)dlg, 1);
            hsi(dlg);
        }
        lbp((CWnd*)dlg, nSBCode, nPos, pScrollBar);
    }
    internal static unsafe CRuntimeClass* MagnifyDialogGetBaseClass()
    {
        return lab();
    }
    internal static unsafe void MagnifyDialogDoDataExchange(CDialog_magnify* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1080, (CWnd*)((uint)dlg + 184));
    }
    internal static unsafe AFX_MSGMAP* MagnifyDialogGetMessageMap(CDialog_magnify* dlg)
    {
        return MagnifyDialogGetThisMessageMap();
    }
    /// <summary>
    /// hsv and hsw each make one call on pMainFrame with zero arguments, ixq and ixr respectively,
    /// and then run the default handling.
    /// </summary>
    internal static unsafe void hsv(CDialog_magnify* dlg, uint nFlags, CPoint point)
    {
        ixq(pMainFrame, 0u, 0);
        WndDefault((CWnd*)dlg);
    }
    internal static unsafe void hsw(CDialog_magnify* dlg, uint nFlags, CPoint point)
    {
        ixr(pMainFrame, 0u, 0);
        WndDefault((CWnd*)dlg);
    }
    internal static unsafe void hsz(CDialog_motor* dlg)
    {
        return;
    }
    /// <summary>
    /// Binds fourteen controls, three check states at offsets 6900 to 6908, and three doubles at
    /// offsets 6912 to 6928; the offsets must match the dialog's member layout exactly.
    /// </summary>
    internal static unsafe void MotorDialogDoDataExchange(CDialog_motor* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1336, (CWnd*)((uint)dlg + 148));
        DDX_Control(pDX, 1337, (CWnd*)((uint)dlg + 264));
        DDX_Control(pDX, 1338, (CWnd*)((uint)dlg + 984));
        DDX_Control(pDX, 1332, (CWnd*)((uint)dlg + 1704));
        DDX_Control(pDX, 1331, (CWnd*)((uint)dlg + 2424));
        DDX_Control(pDX, 1326, (CWnd*)((uint)dlg + 5304));
        DDX_Control(pDX, 1325, (CWnd*)((uint)dlg + 5420));
        DDX_Control(pDX, 1390, (CWnd*)((uint)dlg + 5536));
        DDX_Control(pDX, 1436, (CWnd*)((uint)dlg + 3144));
        DDX_Control(pDX, 1524, (CWnd*)((uint)dlg + 6520));
        DDX_Control(pDX, 1464, (CWnd*)((uint)dlg + 6636));
        DDX_Control(pDX, 1465, (CWnd*)((uint)dlg + 6752));
        DDX_Control(pDX, 1505, (CWnd*)((uint)dlg + 3864));
        DDX_Control(pDX, 1506, (CWnd*)((uint)dlg + 4584));
        DDX_Check(pDX, 1387, (int*)((uint)dlg + 6900));
        DDX_Check(pDX, 1388, (int*)((uint)dlg + 6904));
        DDX_Check(pDX, 1389, (int*)((uint)dlg + 6908));
        DDX_Text(pDX, 1330, (double*)((uint)dlg + 6912));
        DDX_Text(pDX, 1334, (double*)((uint)dlg + 6920));
        DDX_Text(pDX, 1335, (double*)((uint)dlg + 6928));
    }
    internal static unsafe AFX_MSGMAP* MotorDialogGetMessageMap(CDialog_motor* dlg)
    {
        return MotorDialogGetThisMessageMap();
    }
    /// <summary>
    /// Calls htk only for timer 1, and every timer id still goes to the default handling.
    /// </summary>
    internal static unsafe void MotorDialogOnTimer(CDialog_motor* dlg, uint nIDEvent)
    {
        if (nIDEvent == 1u)
        {
            htk(dlg);
        }
        WndDefault((CWnd*)dlg);
    }
    /// <summary>
    /// Calls krn on the view; huz does the same for the smaller motor dialog.
    /// </summary>
    internal static unsafe void htr(CDialog_motor* dlg)
    {
        krn(pView);
    }
    /// <summary>
    /// Reads a GCHandle value stored as an int at the address given, and returns the managed object
    /// that handle refers to.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe DalleVia_Interface.CLR.ControlDevice huc(hi* handle)
    {
        IntPtr ptr;
        System.Runtime.InteropServices.GCHandle gcHandle;
        ptr = new IntPtr(*(int*)handle);
        // The explicit conversion from IntPtr throws InvalidOperationException when the stored
        // value is zero.
        gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // The cast throws InvalidCastException if the handle's target is of another type; hud
        // works the same way for its own type.
        return (DalleVia_Interface.CLR.ControlDevice)gcHandle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe KeybordControlMotor hud(hj* handle)
    {
        IntPtr ptr;
        System.Runtime.InteropServices.GCHandle gcHandle;
        ptr = new IntPtr(*(int*)handle);
        gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (KeybordControlMotor)gcHandle.Target;
    }
    /// <summary>
    /// Sends message 243 to the button's window handle, which lies at offset 32, with bHighlight as
    /// wParam and 0 as lParam.
    /// </summary>
    internal static unsafe void ButtonSetState(CButton* button, int bHighlight)
    {
        SendMessageA(*(int*)((uint)button + 32), 243u, (uint)bHighlight, 0);
    }
    /// <summary>
    /// Fills a rectangle on the device-context handle at dc+4, using the brush handle at offset 4
    /// of pBrush.
    /// </summary>
    internal static unsafe void DcFillRect(CDC* dc, tagRECT* lpRect, CBrush* pBrush)
    {
        uint brush;
        if (pBrush == null)
        {
            // A null brush object is passed on to FillRect as a zero handle rather than being read
            // from.
            brush = 0;
        }
        else
        {
            brush = (uint)((*(int*)((uint)pBrush + 4)));
        }
        FillRect(*(int*)((uint)dc + 4), lpRect, (HBRUSH__*)brush);
    }
    internal static unsafe CRuntimeClass* MotorMiniDialogGetBaseClass()
    {
        return lab();
    }
    /// <summary>
    /// Binds nineteen control members of the small motor dialog; several ids match those in the
    /// full motor dialog but sit at different offsets.
    /// </summary>
    internal static unsafe void MotorMiniDialogDoDataExchange(CDialog_motor_mini* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1522, (CWnd*)((uint)dlg + 196));
        DDX_Control(pDX, 1520, (CWnd*)((uint)dlg + 916));
        DDX_Control(pDX, 1517, (CWnd*)((uint)dlg + 1636));
        DDX_Control(pDX, 1519, (CWnd*)((uint)dlg + 2356));
        DDX_Control(pDX, 1514, (CWnd*)((uint)dlg + 3076));
        DDX_Control(pDX, 1512, (CWnd*)((uint)dlg + 3796));
        DDX_Control(pDX, 1516, (CWnd*)((uint)dlg + 4516));
        DDX_Control(pDX, 1515, (CWnd*)((uint)dlg + 5236));
        DDX_Control(pDX, 1518, (CWnd*)((uint)dlg + 5956));
        DDX_Control(pDX, 1513, (CWnd*)((uint)dlg + 6676));
        DDX_Control(pDX, 1511, (CWnd*)((uint)dlg + 7396));
        DDX_Control(pDX, 1521, (CWnd*)((uint)dlg + 8116));
        DDX_Control(pDX, 1523, (CWnd*)((uint)dlg + 8836));
        DDX_Control(pDX, 1506, (CWnd*)((uint)dlg + 9556));
        DDX_Control(pDX, 1505, (CWnd*)((uint)dlg + 10276));
        DDX_Control(pDX, 1464, (CWnd*)((uint)dlg + 10996));
        DDX_Control(pDX, 1524, (CWnd*)((uint)dlg + 11112));
        DDX_Control(pDX, 1465, (CWnd*)((uint)dlg + 11228));
        DDX_Control(pDX, 1390, (CWnd*)((uint)dlg + 11344));
    }
    internal static unsafe AFX_MSGMAP* MotorMiniDialogGetMessageMap(CDialog_motor_mini* dlg)
    {
        return MotorMiniDialogGetThisMessageMap();
    }
    internal static unsafe void huo(CDialog_motor_mini* dlg)
    {
        return;
    }
    internal static unsafe void hup(CDialog_motor_mini* dlg)
    {
        return;
    }
    internal static unsafe void huz(CDialog_motor_mini* dlg)
    {
        krn(pView);
    }
    /// <summary>
    /// Builds a 3x3 rotation matrix from the quaternion (x, y, z, w) at offsets 0, 4, 8, 12.
    /// </summary>
    internal static unsafe void Matrix3fSetRotationFromQuat4f(Matrix3f_t* NewObj, Tuple4f_t* q1)
    {
        float zs, ys, factor, zz, yz, yy, xz, xy, xx, wz, wy, wx, xs, scale, norm;
        double qw, qz, qx;
        double qy;
        qy = *(float*)((uint)q1 + 4);
        qx = *(float*)q1;
        qz = *(float*)((uint)q1 + 8);
        qw = *(float*)((uint)q1 + 12);
        // Dividing by the squared length through scale = 2/norm makes a quaternion of any nonzero
        // length give the same rotation as its unit form.
        norm = (float)(((((qx * qx) + (qy * qy)) + (qz * qz)) + (qw * qw)));
        // A zero quaternion gives scale 0, so every product below is 0 and the result is the
        // identity matrix.
        if (norm > 0f)
        {
            scale = (float)((2d / norm));
        }
        else
        {
            scale = 0f;
        }
        factor = scale;
        xs = (float)(((*(float*)q1) * factor));
        ys = (float)((factor * (*(float*)((uint)q1 + 4))));
        zs = (float)((factor * (*(float*)((uint)q1 + 8))));
        wx = (float)((xs * (*(float*)((uint)q1 + 12))));
        wy = (float)((ys * (*(float*)((uint)q1 + 12))));
        wz = (float)((zs * (*(float*)((uint)q1 + 12))));
        xx = (float)((xs * (*(float*)q1)));
        xy = (float)((ys * (*(float*)q1)));
        xz = (float)((zs * (*(float*)q1)));
        yy = (float)((ys * (*(float*)((uint)q1 + 4))));
        yz = (float)((zs * (*(float*)((uint)q1 + 4))));
        // The writes fill the matrix one column at a time: offset 12 gets row 0, column 1, which
        // is xy - wz. Example: q = (0, 0, 2, 0) gives norm 4 and scale 0.5, so zs = 1 and zz = 2;
        // the diagonal is then -1, -1, 1, a half turn about z.
        zz = (float)((zs * (*(float*)((uint)q1 + 8))));
        *(float*)NewObj = (float)((1d - ((double)zz + yy)));
        *(float*)((uint)NewObj + 12) = (float)(((double)xy - wz));
        *(float*)((uint)NewObj + 24) = (float)(((double)xz + wy));
        *(float*)((uint)NewObj + 4) = (float)(((double)xy + wz));
        *(float*)((uint)NewObj + 16) = (float)((1d - ((double)zz + xx)));
        *(float*)((uint)NewObj + 28) = (float)(((double)yz - wx));
        *(float*)((uint)NewObj + 8) = (float)(((double)xz - wy));
        *(float*)((uint)NewObj + 20) = (float)(((double)yz + wx));
        *(float*)((uint)NewObj + 32) = (float)((1d - ((double)yy + xx)));
    }
    /// <summary>
    /// Copies only the upper-left 3x3 block of a 4x4 float matrix, whose rows are 16 bytes apart.
    /// The floats at offsets 12, 28 and 44 and the whole fourth row are left unchanged.
    /// </summary>
    internal static unsafe void Matrix4fSetRotationScaleFromMatrix4f(Matrix4f_t* NewObj, Matrix4f_t* m1)
    {
        *(float*)NewObj = *(float*)m1;
        *(float*)((uint)NewObj + 16) = *(float*)((uint)m1 + 16);
        *(float*)((uint)NewObj + 32) = *(float*)((uint)m1 + 32);
        *(float*)((uint)NewObj + 4) = *(float*)((uint)m1 + 4);
        *(float*)((uint)NewObj + 20) = *(float*)((uint)m1 + 20);
        *(float*)((uint)NewObj + 36) = *(float*)((uint)m1 + 36);
        *(float*)((uint)NewObj + 8) = *(float*)((uint)m1 + 8);
        *(float*)((uint)NewObj + 24) = *(float*)((uint)m1 + 24);
        *(float*)((uint)NewObj + 40) = *(float*)((uint)m1 + 40);
    }
    /// <summary>
    /// Returns a uniform scale estimate of the 3x3 part and can also write row-normalized copies of
    /// it into a 3x3 matrix, a 4x4 matrix, or both.
    /// </summary>
    internal static unsafe float Matrix4fSVD(Matrix4f_t* NewObj, Matrix3f_t* rot3, Matrix4f_t* rot4)
    {
        float invLength;
        double m00, b22, b20, b21, b12, b10, b11, b02, b01, a22, a20, a21, a12, a10, a11, a02, a01, m22;
        float scale;
        double m21, m20, m12, m01, m11, m10, m02;
        m01 = *(float*)((uint)NewObj + 4);
        m00 = *(float*)NewObj;
        m02 = *(float*)((uint)NewObj + 8);
        m10 = *(float*)((uint)NewObj + 16);
        m11 = *(float*)((uint)NewObj + 20);
        m12 = *(float*)((uint)NewObj + 24);
        m20 = *(float*)((uint)NewObj + 32);
        m21 = *(float*)((uint)NewObj + 36);
        m22 = *(float*)((uint)NewObj + 40);
        // Takes the root mean square over three rows: for a pure rotation the squares sum to 3,
        // which gives 1, and for a rotation scaled by 2 they sum to 12, which gives sqrt(4) = 2.
        scale = (float)(Math.Sqrt((float)(((m00 * m00) + (m01 * m01) + (m02 * m02) + (m10 * m10) + (m11 * m11) + (m12 * m12) + (m20 * m20) + (m21 * m21) + (m22 * m22)) / 3d)));
        // The 4x4 rows of stride 16 are packed into 3x3 rows of stride 12 before they are
        // normalized.
        if (rot3 != null)
        {
            *(float*)rot3 = *(float*)NewObj;
            *(float*)((uint)rot3 + 4) = *(float*)((uint)NewObj + 4);
            *(float*)((uint)rot3 + 8) = *(float*)((uint)NewObj + 8);
            *(float*)((uint)rot3 + 12) = *(float*)((uint)NewObj + 16);
            *(float*)((uint)rot3 + 16) = *(float*)((uint)NewObj + 20);
            *(float*)((uint)rot3 + 20) = *(float*)((uint)NewObj + 24);
            *(float*)((uint)rot3 + 24) = *(float*)((uint)NewObj + 32);
            *(float*)((uint)rot3 + 28) = *(float*)((uint)NewObj + 36);
            *(float*)((uint)rot3 + 32) = *(float*)((uint)NewObj + 40);
            a01 = *(float*)((uint)NewObj + 4);
            m00 = *(float*)NewObj;
            a02 = *(float*)((uint)NewObj + 8);
            // Each row of three is divided by its own length, so the row (3, 0, 4) becomes (0.6,
            // 0, 0.8). A row that is all zero would divide by zero.
            invLength = (float)((1d / ((float)Math.Sqrt((double)((float)(((m00 * m00) + (a01 * a01) + (a02 * a02))))))));
            *(float*)rot3 = (float)(((*(float*)rot3) * invLength));
            *(float*)((uint)rot3 + 4) = (float)(((*(float*)((uint)rot3 + 4)) * invLength));
            *(float*)((uint)rot3 + 8) = (float)(((*(float*)((uint)rot3 + 8)) * invLength));
            a11 = *(float*)((uint)NewObj + 20);
            a10 = *(float*)((uint)NewObj + 16);
            a12 = *(float*)((uint)NewObj + 24);
            invLength = (float)((1d / ((float)Math.Sqrt((double)((float)(((a10 * a10) + (a11 * a11) + (a12 * a12))))))));
            *(float*)((uint)rot3 + 12) = (float)(((*(float*)((uint)rot3 + 12)) * invLength));
            *(float*)((uint)rot3 + 16) = (float)(((*(float*)((uint)rot3 + 16)) * invLength));
            *(float*)((uint)rot3 + 20) = (float)(((*(float*)((uint)rot3 + 20)) * invLength));
            a21 = *(float*)((uint)NewObj + 36);
            a20 = *(float*)((uint)NewObj + 32);
            a22 = *(float*)((uint)NewObj + 40);
            invLength = (float)((1d / ((float)Math.Sqrt((double)((float)(((a20 * a20) + (a21 * a21) + (a22 * a22))))))));
            *(float*)((uint)rot3 + 24) = (float)(((*(float*)((uint)rot3 + 24)) * invLength));
            *(float*)((uint)rot3 + 28) = (float)(((*(float*)((uint)rot3 + 28)) * invLength));
            *(float*)((uint)rot3 + 32) = (float)(((*(float*)((uint)rot3 + 32)) * invLength));
        }
        if (rot4 != null)
        {
            // rot4 may be the same matrix as NewObj. In that case nothing is copied and the rows
            // are normalized in place.
            if (rot4 != NewObj)
            {
                Matrix4fSetRotationScaleFromMatrix4f(rot4, NewObj);
            }
            // Each row's length is read from NewObj just before that row is scaled, so even when
            // rot4 is NewObj each row is measured before it changes.
            b01 = *(float*)((uint)NewObj + 4);
            m00 = *(float*)NewObj;
            b02 = *(float*)((uint)NewObj + 8);
            invLength = (float)((1d / ((float)Math.Sqrt((double)((float)(((m00 * m00) + (b01 * b01) + (b02 * b02))))))));
            *(float*)rot4 = (float)(((*(float*)rot4) * invLength));
            *(float*)((uint)rot4 + 4) = (float)(((*(float*)((uint)rot4 + 4)) * invLength));
            *(float*)((uint)rot4 + 8) = (float)(((*(float*)((uint)rot4 + 8)) * invLength));
            b11 = *(float*)((uint)NewObj + 20);
            b10 = *(float*)((uint)NewObj + 16);
            b12 = *(float*)((uint)NewObj + 24);
            invLength = (float)((1d / ((float)Math.Sqrt((double)((float)(((b10 * b10) + (b11 * b11) + (b12 * b12))))))));
            *(float*)((uint)rot4 + 16) = (float)(((*(float*)((uint)rot4 + 16)) * invLength));
            *(float*)((uint)rot4 + 20) = (float)(((*(float*)((uint)rot4 + 20)) * invLength));
            *(float*)((uint)rot4 + 24) = (float)(((*(float*)((uint)rot4 + 24)) * invLength));
            b21 = *(float*)((uint)NewObj + 36);
            b20 = *(float*)((uint)NewObj + 32);
            b22 = *(float*)((uint)NewObj + 40);
            invLength = (float)((1d / ((float)Math.Sqrt((double)((float)(((b20 * b20) + (b21 * b21) + (b22 * b22))))))));
            *(float*)((uint)rot4 + 32) = (float)(((*(float*)((uint)rot4 + 32)) * invLength));
            *(float*)((uint)rot4 + 36) = (float)(((*(float*)((uint)rot4 + 36)) * invLength));
            *(float*)((uint)rot4 + 40) = (float)(((*(float*)((uint)rot4 + 40)) * invLength));
        }
        // The scale was computed before any write, so it reflects the input even when rot4
        // overwrote NewObj.
        return scale;
    }
    /// <summary>
    /// Multiplies the nine elements of the 3x3 part by scale and leaves the translation and the
    /// fourth row unchanged.
    /// </summary>
    internal static unsafe void Matrix4fMulRotationScale(Matrix4f_t* NewObj, float scale)
    {
        *(float*)NewObj = (float)(((*(float*)NewObj) * scale));
        *(float*)((uint)NewObj + 16) = (float)(((*(float*)((uint)NewObj + 16)) * scale));
        *(float*)((uint)NewObj + 32) = (float)((scale * (*(float*)((uint)NewObj + 32))));
        *(float*)((uint)NewObj + 4) = (float)(((*(float*)((uint)NewObj + 4)) * scale));
        *(float*)((uint)NewObj + 20) = (float)((scale * (*(float*)((uint)NewObj + 20))));
        *(float*)((uint)NewObj + 36) = (float)(((*(float*)((uint)NewObj + 36)) * scale));
        *(float*)((uint)NewObj + 8) = (float)((scale * (*(float*)((uint)NewObj + 8))));
        *(float*)((uint)NewObj + 24) = (float)(((*(float*)((uint)NewObj + 24)) * scale));
        *(float*)((uint)NewObj + 40) = (float)((scale * (*(float*)((uint)NewObj + 40))));
    }
    /// <summary>
    /// Replaces the rotation in the 3x3 part of a 4x4 matrix while keeping its existing uniform
    /// scale.
    /// </summary>
    internal static unsafe void Matrix4fSetRotationFromMatrix3f(Matrix4f_t* NewObj, Matrix3f_t* m1)
    {
        float scale;
        // The scale has to be measured before m1 overwrites the block, and the null outputs mean
        // only the scale is computed.
        scale = Matrix4fSVD(NewObj, null, null);
        *(float*)NewObj = *(float*)m1;
        *(float*)((uint)NewObj + 16) = *(float*)((uint)m1 + 12);
        *(float*)((uint)NewObj + 32) = *(float*)((uint)m1 + 24);
        *(float*)((uint)NewObj + 4) = *(float*)((uint)m1 + 4);
        *(float*)((uint)NewObj + 20) = *(float*)((uint)m1 + 16);
        *(float*)((uint)NewObj + 36) = *(float*)((uint)m1 + 28);
        *(float*)((uint)NewObj + 8) = *(float*)((uint)m1 + 8);
        *(float*)((uint)NewObj + 24) = *(float*)((uint)m1 + 20);
        *(float*)((uint)NewObj + 40) = *(float*)((uint)m1 + 32);
        // Applies the saved scale again: a matrix scaled by 2 given an identity m1 ends with 2 on
        // its diagonal.
        Matrix4fMulRotationScale(NewObj, scale);
    }
    internal static void hvi()
    {
    }
    internal static unsafe void OpenGLDialogDoDataExchange(CDialog_opengl* dlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1400, (CWnd*)((uint)dlg + 148));
    }
    /// <summary>
    /// Runs the default handling, then gives the popup menu, whose handle is at pPopupMenu+4, the
    /// dialog's current menu look.
    /// </summary>
    internal static unsafe void OpenGLDialogOnInitMenuPopup(CDialog_opengl* dlg, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
    {
        WndDefault((CWnd*)dlg);
        MenuXPSetXPLookNFeel((CWnd*)dlg, *(int*)((uint)pPopupMenu + 4), MenuXPGetXPLookNFeel((CWnd*)dlg), false);
    }
    internal static unsafe void OpenGLDialogOnMeasureItem(CDialog_opengl* dlg, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        MenuXPOnMeasureItem(lpMeasureItemStruct);
    }
    /// <summary>
    /// The menu helper draws the item first, and the window's own drawing runs only when the helper
    /// reports it did not handle the item.
    /// </summary>
    internal static unsafe void OpenGLDialogOnDrawItem(CDialog_opengl* dlg, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        if (!MenuXPOnDrawItem(lpDrawItemStruct, *(int*)((uint)dlg + 32)))
        {
            WndOnDrawItem((CWnd*)dlg, nIDCtl, lpDrawItemStruct);
        }
    }
    /// <summary>
    /// Owner-drawn menus get their keyboard mnemonic handling from the menu helper, and other menus
    /// fall back to the default.
    /// </summary>
    internal static unsafe int OpenGLDialogOnMenuChar(CDialog_opengl* dlg, uint nChar, uint nFlags, CMenu* pMenu)
    {
        if (MenuXPIsOwnerDrawn(*(int*)((uint)pMenu + 4)))
        {
            return MenuXPOnMenuChar(*(int*)((uint)pMenu + 4), nChar, nFlags);
        }
        return WndDefault((CWnd*)dlg);
    }
    internal static unsafe AFX_MSGMAP* OpenGLDialogGetMessageMap(CDialog_opengl* dlg)
    {
        return OpenGLDialogGetThisMessageMap();
    }
    /// <summary>
    /// Converts a point through ilf, using the value at dlg+572, then flips Y and sets any depth
    /// outside ±100000 to 0.
    /// </summary>
    internal static unsafe void hvt(CDialog_opengl* dlg, double* X, double* Y, float* Z)
    {
        float z;
        ilf((*(int*)((uint)dlg + 572)), X, Y);
        *(double*)Y = -(*(double*)Y);
        z = *(float*)Z;
        // For example, Z = -200000 becomes 0, while Z = 99999 is kept.
        if (((float)Math.Abs(z)) > 100000f)
        {
            *(float*)Z = 0f;
        }
    }
    /// <summary>
    /// The same conversion for double-precision depth, with the same ±100000 limit.
    /// </summary>
    internal static unsafe void hvt(CDialog_opengl* dlg, double* X, double* Y, double* Z)
    {
        ilf((*(int*)((uint)dlg + 572)), X, Y);
        *(double*)Y = -(*(double*)Y);
        if (Math.Abs(*(double*)Z) > 100000d)
        {
            *(double*)Z = 0d;
        }
    }
    /// <summary>
    /// Handles five toolbar commands that toggle the mode field at offset 564 between mode 1 to 5
    /// and the mode saved at offset 560.
    /// </summary>
    internal static unsafe void hvy(CDialog_opengl* dlg, uint nID)
    {
        int current5, current4, current3, current2, current1;
        uint index;
        // The arithmetic is unsigned, so an nID below 33132 wraps to a large index and reaches the
        // default case, which leaves the mode unchanged.
        index = nID - 33132;
        *(int*)((uint)dlg + 584) = (int)index;
        switch (index)
        {
            case 0u:
                // Example: with mode 3 and nothing saved, index 0 saves 3 and sets mode 1, and a
                // second index 0 restores mode 3 and clears the saved slot. A save happens only
                // when the slot is empty, so switching from mode 1 to mode 2 keeps 3 saved.
                current1 = *(int*)((uint)dlg + 564);
                if (current1 != 1)
                {
                    if ((*(int*)((uint)dlg + 560)) == 0)
                    {
                        *(int*)((uint)dlg + 560) = current1;
                    }
                    *(int*)((uint)dlg + 564) = 1;
                }
                else
                {
                    *(int*)((uint)dlg + 564) = *(int*)((uint)dlg + 560);
                    *(int*)((uint)dlg + 560) = 0;
                }
                break;
            case 1u:
                current2 = *(int*)((uint)dlg + 564);
                if (current2 != 2)
                {
                    if ((*(int*)((uint)dlg + 560)) == 0)
                    {
                        *(int*)((uint)dlg + 560) = current2;
                    }
                    *(int*)((uint)dlg + 564) = 2;
                }
                else
                {
                    *(int*)((uint)dlg + 564) = *(int*)((uint)dlg + 560);
                    *(int*)((uint)dlg + 560) = 0;
                }
                break;
            case 2u:
                current3 = *(int*)((uint)dlg + 564);
                if (current3 != 3)
                {
                    if ((*(int*)((uint)dlg + 560)) == 0)
                    {
                        *(int*)((uint)dlg + 560) = current3;
                    }
                    *(int*)((uint)dlg + 564) = 3;
                }
                else
                {
                    *(int*)((uint)dlg + 564) = *(int*)((uint)dlg + 560);
                    *(int*)((uint)dlg + 560) = 0;
                }
                break;
            case 3u:
                current4 = *(int*)((uint)dlg + 564);
                if (current4 != 4)
                {
                    if ((*(int*)((uint)dlg + 560)) == 0)
                    {
                        *(int*)((uint)dlg + 560) = current4;
                    }
                    *(int*)((uint)dlg + 564) = 4;
                }
                else
                {
                    *(int*)((uint)dlg + 564) = *(int*)((uint)dlg + 560);
                    *(int*)((uint)dlg + 560) = 0;
                }
                break;
            case 4u:
                current5 = *(int*)((uint)dlg + 564);
                if (current5 != 5)
                {
                    if ((*(int*)((uint)dlg + 560)) == 0)
                    {
                        *(int*)((uint)dlg + 560) = current5;
                    }
                    *(int*)((uint)dlg + 564) = 5;
                }
                else
                {
                    *(int*)((uint)dlg + 564) = *(int*)((uint)dlg + 560);
                    *(int*)((uint)dlg + 560) = 0;
                }
                break;
            default:
                break;
        }
        // The toolbar is refreshed on every command, including ids that did not change the mode.
        hvz(dlg);
    }
    /// <summary>
    /// Makes the check bit of toolbar buttons 0 to 4 match the mode at offset 564: only button
    /// mode-1 keeps bit 65536 set.
    /// </summary>
    internal static unsafe void hvz(CDialog_opengl* dlg)
    {
        int button;
        uint style;
        CDialog_opengl* toolBar;
        CDialog_opengl* mode;
        button = 0;
        mode = (CDialog_opengl*)((uint)dlg + 564);
        toolBar = (CDialog_opengl*)((uint)dlg + 308);
        do
        {
            style = ToolBarGetButtonStyle((CToolBar*)toolBar, button);
            // A mode of 0 or above 5 matches no button, so all five buttons end up cleared.
            if (button == ((*(int*)((uint)mode) - 1)))
            {
                if ((style & 65536) != 65536)
                {
                    ToolBarSetButtonStyle((CToolBar*)toolBar, button, style | 65536);
                }
            }
            else if ((style & 65536) == 65536)
            {
                // Clearing writes a style of 0, which drops every style bit of that button, not
                // only bit 65536.
                ToolBarSetButtonStyle((CToolBar*)toolBar, button, 0);
            }
            button = button + 1;
        }
        while (button <= 4);
    }
    /// <summary>
    /// Calls hwf with 7168 for every timer id, then runs the default handling.
    /// </summary>
    internal static unsafe void OpenGLDialogOnTimer(CDialog_opengl* dlg, uint nIDEvent)
    {
        hwf(dlg, 7168u);
        WndDefault((CWnd*)dlg);
    }
    /// <summary>
    /// Splits a packed color with red in the low byte into three floats from 0 to 1; the top byte
    /// is ignored.
    /// </summary>
    internal static unsafe void Ncolor2Glcolor(float* glColor, uint color)
    {
        *(float*)glColor = (float)((color & 255) / 255d);
        *(float*)((uint)glColor + 4) = (float)((color & 65280) / 65280d);
        *(float*)((uint)glColor + 8) = (float)((color & 16711680) / 16711680d);
    }
    /// <summary>
    /// Releases the OpenGL context at offset 264 and the device context at offset 268, deletes the
    /// GDI object at offset 608, then destroys the window.
    /// </summary>
    internal static unsafe int OpenGLDialogDestroyWindow(CDialog_opengl* dlg)
    {
        uint hdc;
        if ((*(int*)((uint)dlg + 264)) != 0)
        {
            // The context is unbound from the thread before it is deleted, so the thread is never
            // left holding a deleted context.
            wglMakeCurrent(0, 0);
            wglDeleteContext(*(int*)((uint)dlg + 264));
            *(int*)((uint)dlg + 264) = 0;
        }
        hdc = (uint)((*(int*)((uint)dlg + 268)));
        if ((int)hdc != 0)
        {
            if (ReleaseDC(*(int*)((uint)dlg + 180), hdc) == 0)
            {
                *(int*)((uint)dlg + 268) = 0;
            }
        }
        // This object is deleted on every call, whether or not the context and device-context
        // fields were set.
        DeleteObject(*(int*)((uint)dlg + 608));
        return WndDestroyWindow((CWnd*)dlg);
    }
    /// <summary>
    /// Ends a mouse drag: it releases capture, clears the flag at offset 580, restores the mode
    /// from offset 556 and refreshes the toolbar to match.
    /// </summary>
    internal static unsafe void hwi(CDialog_opengl* dlg, uint nFlags, CPoint point)
    {
        ReleaseCapture();
        *(int*)((uint)dlg + 580) = 0;
        *(int*)((uint)dlg + 564) = *(int*)((uint)dlg + 556);
        hvz(dlg);
        WndDefault((CWnd*)dlg);
    }
    /// <summary>
    /// Calls hwu, then runs the default handling.
    /// </summary>
    internal static unsafe void hwn(CDialog_opengl* dlg, uint nFlags, CPoint point)
    {
        hwu(dlg);
        WndDefault((CWnd*)dlg);
    }
    /// <summary>
    /// Keeps a 2D bounding box with min X, max X, min Y and max Y at offsets 612, 616, 620 and 624.
    /// Flag 1 resets it, flag 2 starts it at one point with a 0.01 extent, flag 3 widens it, and
    /// any other flag does nothing.
    /// </summary>
    internal static unsafe void hws(CDialog_opengl* dlg, float X, float Y, int flag)
    {
        // The reset sets the minimums to 50000 and the maximums to -50000, so the first flag-3
        // point replaces all four values; this holds only for points inside ±50000.
        if (flag == 1)
        {
            *(float*)((uint)dlg + 620) = 50000f;
            *(float*)((uint)dlg + 612) = 50000f;
            *(float*)((uint)dlg + 624) = -50000f;
            *(float*)((uint)dlg + 616) = -50000f;
        }
        else if (flag == 2)
        {
            *(float*)((uint)dlg + 612) = X;
            *(float*)((uint)dlg + 616) = (float)((X + 0.01));
            *(float*)((uint)dlg + 620) = Y;
            *(float*)((uint)dlg + 624) = (float)((Y + 0.01));
        }
        else if (flag == 3)
        {
            // Example: after a reset, the points (3, 4) and (-1, 10) leave min X -1, max X 3, min
            // Y 4 and max Y 10.
            if (X < (*(float*)((uint)dlg + 612)))
            {
                *(float*)((uint)dlg + 612) = X;
            }
            if (X > (*(float*)((uint)dlg + 616)))
            {
                *(float*)((uint)dlg + 616) = X;
            }
            if (Y < (*(float*)((uint)dlg + 620)))
            {
                *(float*)((uint)dlg + 620) = Y;
            }
            if (Y > (*(float*)((uint)dlg + 624)))
            {
                *(float*)((uint)dlg + 624) = Y;
            }
        }
    }
}
