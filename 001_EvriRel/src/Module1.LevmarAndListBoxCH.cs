/*
 * Holds two groups of static helpers on one partial class: dense numeric routines used by a
 * Levenberg–Marquardt fit, and window glue for an owner-drawn list box and the main frame. The
 * numeric side factors matrices, solves quadratics, fills random starting parameters, forms JᵀJ
 * and scales a covariance matrix. The window side reads object fields at fixed offsets, talks to
 * list boxes through Windows LB_ messages and passes work to the globals pView and pDoc. The
 * list-box handlers share one stored selection index, which iuq writes, iut clears and iuy and ive
 * read.
 */
using EsCircleComparison;
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    //***********************************************  Levmar  ************************************************
    internal static unsafe int maqr(double* a, int m, int n, double* tau)
    {
        if (m < n)
        {
            return 0;
        }
        // Start tau as the identity so the reflections can be collected into it.
        for (int row = 0; row < m; row++)
        {
            for (int col = 0; col < m; col++)
            {
                tau[row * m + col] = 0.0;
                if (row == col)
                {
                    tau[row * m + col] = 1.0;
                }
            }
        }
        // A square matrix needs no reflection for its last column, because that column has only
        // the diagonal entry left.
        int steps = n;
        if (m == n)
        {
            steps = m - 1;
        }
        for (int k = 0; k < steps; k++)
        {
            int diag = k * n + k;
            // The largest magnitude is divided out before squaring so the sum of squares cannot
            // overflow or underflow. Example: column (3,4) gives scale 4, ratios 0.75 and 1, and a
            // sum of 1.5625.
            double scale = 0.0;
            for (int i = k; i < m; i++)
            {
                double value = Math.Abs(a[i * n + k]);
                if (value > scale)
                {
                    scale = value;
                }
            }
            if (scale == 0.0)
            {
                return 0;
            }
            double norm = 0.0;
            for (int i = k; i < m; i++)
            {
                double ratio = a[i * n + k] / scale;
                norm = (ratio * ratio) + norm;
            }
            // The norm takes the sign opposite to the diagonal so that norm − a[diag] does not
            // cancel. For (3,4) the norm becomes −5.
            if (a[diag] > 0.0)
            {
                scale = -scale;
            }
            norm = Math.Sqrt(norm) * scale;
            if ((Math.Abs(norm) + 1.0) == 1.0)
            {
                return 0;
            }
            // ‖x − norm·e‖² equals 2·norm·(norm − x_k), so dividing by length gives a unit vector
            // v. For (3,4): sqrt((−5−3)·(−10)) = √80, and v = (8,4)/√80.
            double length = Math.Sqrt((norm - a[diag]) * (norm * 2.0));
            if ((length + 1.0) != 1.0)
            {
                // v is kept in column k of a for a short time and is overwritten with the R values
                // once the other columns have been reflected.
                a[diag] = (a[diag] - norm) / length;
                for (int i = k + 1; i < m; i++)
                {
                    a[i * n + k] = a[i * n + k] / length;
                }
                // Applies I − 2vvᵀ to rows k..m−1 of every column of tau, which builds up the
                // product Hk…H1 = Qᵀ.
                for (int col = 0; col < m; col++)
                {
                    double dot = 0.0;
                    for (int i = k; i < m; i++)
                    {
                        dot = (tau[i * m + col] * a[i * n + k]) + dot;
                    }
                    double factor = dot * 2.0;
                    for (int i = k; i < m; i++)
                    {
                        tau[i * m + col] = tau[i * m + col] - (a[i * n + k] * factor);
                    }
                }
                // Reflects only the columns to the right of k. Column k is set directly just
                // below.
                for (int col = k + 1; col < n; col++)
                {
                    double dot = 0.0;
                    for (int i = k; i < m; i++)
                    {
                        dot = (a[i * n + col] * a[i * n + k]) + dot;
                    }
                    double factor = dot * 2.0;
                    for (int i = k; i < m; i++)
                    {
                        a[i * n + col] = a[i * n + col] - (factor * a[i * n + k]);
                    }
                }
                a[diag] = norm;
                for (int i = k + 1; i < m; i++)
                {
                    a[i * n + k] = 0.0;
                }
            }
        }
        // Transposes tau in place, so tau becomes Q and A = Q·R.
        for (int row = 1; row < m; row++)
        {
            for (int col = row; col < m; col++)
            {
                double swap = tau[(row - 1) * m + col];
                tau[(row - 1) * m + col] = tau[col * m + (row - 1)];
                tau[col * m + (row - 1)] = swap;
            }
        }
        return 1;
    }

    /// <summary>
    /// Roots of a·t² + b·t + c. Returns the number of roots found, 0, 1 or 2, and writes them
    /// through t0 and t1.
    /// </summary>
    internal static unsafe int solve12(double a, double b, double c, double* t0, double* t1)
    {
        double root;
        double discriminant;
        // When a is nearly zero the equation is treated as linear. The single root goes into both
        // outputs, and if b is also nearly zero there is no root.
        if (Math.Abs(a) < 1E-10)
        {
            if (Math.Abs(b) > 1E-10)
            {
                double single = -(c / b);
                (*t1) = single;
                (*t0) = single;
                return 1;
            }
            return 0;
        }
        discriminant = (b * b) - ((a * 4.0) * c);
        // A zero discriminant still returns 2, with equal roots. Example: a=1, b=−3, c=2 gives
        // discriminant 1, t0 = 2 and t1 = 1.
        if (discriminant >= 0.0)
        {
            root = Math.Sqrt(discriminant);
            (*t0) = ((root - b) * 0.5) / a;
            (*t1) = ((-b - root) * 0.5) / a;
            return 2;
        }
        return 0;
    }

    /// <summary>
    /// Copies len doubles from res into dest. Nothing is copied when len ≤ 0.
    /// </summary>
    internal static unsafe void cpyv(double* dest, double* res, int len)
    {
        for (int index = 0; index < len; index++)
        {
            dest[index] = res[index];
        }
    }

    internal static unsafe void InitParas_srand(double* p, double* x, int m, int n)
    {
        // Seeds the C runtime generator from the current time, so later rand calls in this file
        // give different sequences on each run.
        srand((uint)_time64(null));
        for (int index = 0; index < n; index++)
        {
            x[index] = 0.0;
        }
        for (int index = 0; index < m; index++)
        {
            p[index] = 0.0;
        }
    }

    /// <summary>
    /// Fills a starting guess. The counter dmc alternates between calls: on even counts x is all
    /// zeros and on odd counts each x is rand()/32767.0.
    /// </summary>
    internal static unsafe void InitCyliParas_rand(double* p, double* x, int m, int n)
    {
        if ((dmc % 2) == 0)
        {
            for (int index = 0; index < n; index++)
            {
                x[index] = 0.0;
            }
        }
        else
        {
            for (int index = 0; index < n; index++)
            {
                x[index] = rand() / 32767.0;
            }
        }
        dmc++;
        (*p) = 0.0;
        for (int index = 1; index < m; index++)
        {
            p[index] = (rand() * 6.2831853071795862) / 32767.0;
        }
    }

    /// <summary>
    /// Works the same way as the cylinder version but has its own counter, dmb, so the two
    /// alternate independently.
    /// </summary>
    internal static unsafe void InitConeParas_rand(double* p, double* x, int m, int n)
    {
        if ((dmb % 2) == 0)
        {
            for (int index = 0; index < n; index++)
            {
                x[index] = 0.0;
            }
        }
        else
        {
            for (int index = 0; index < n; index++)
            {
                x[index] = rand() / 32767.0;
            }
        }
        dmb++;
        (*p) = 0.0;
        for (int index = 1; index < m; index++)
        {
            p[index] = (rand() * 6.2831853071795862) / 32767.0;
        }
    }

    internal static unsafe void its()
    {
        // Registers itt to run when the module exits.
        _atexit_m((delegate*<void>)&itt);
    }

    /// <summary>
    /// The first argument is read as ints: slot 1 is the element buffer and slot 2 is the count.
    /// Elements are 400 bytes apart, so index 3 lies 1200 bytes past the buffer.
    /// </summary>
    internal static unsafe my3dpointlink* ArrayElementAt(cg* a, int nIndex)
    {
        if ((nIndex >= 0) && (nIndex < (*(((int*)a) + 2))))
        {
            return ((my3dpointlink*)((nIndex * 400) + (*(((int*)a) + 1))));
        }
        // When the index is out of range the call throws, and the null return is never reached in
        // that case.
        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe void ArraySerialize(cg* a, CArchive* b)
    {
        // Bit 0 of the archive mode is clear when storing: the count is written first. When
        // loading, the count is read and the array is resized before the elements are read into
        // it.
        if ((1 & (*(((int*)b) + 6))) == 0)
        {
            ArchiveWriteCount((b), (uint)(*(((int*)a) + 2)));
        }
        else
        {
            uint count;
            count = ArchiveReadCount(b);
            ArraySetSize(a, (int)count, -1);
        }
        SerializeElements(b, (my3dpointlink*)(*(((int*)a) + 1)), (*(((int*)a) + 2)));
    }

    /// <summary>
    /// Moves nCount raw 400-byte records to or from the archive. A null buffer with a nonzero count
    /// throws.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, my3dpointlink* pElements, int nCount)
    {
        if ((nCount != 0) && (pElements == null))
        {
            AfxThrowInvalidArgException();
        }
        if ((1 & (*(((int*)ar) + 6))) == 0)
        {
            uint remaining = (uint)nCount;
            my3dpointlink* cursor = pElements;
            while (remaining > 0)
            {
                uint chunk;
                // Limits each transfer to 5368709 records because 5368709 × 400 = 2147483600
                // bytes, just under the largest signed 32-bit value.
                if (remaining < 5368709)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 5368709;
                }
                uint bytes = chunk * 400;
                ArchiveWrite(ar, (void*)cursor, bytes);
                remaining -= chunk;
                cursor = (my3dpointlink*)(((byte*)cursor) + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            my3dpointlink* cursor = pElements;
            while (remaining > 0)
            {
                uint chunk;
                if (remaining < 5368709)
                {
                    chunk = remaining;
                }
                else
                {
                    chunk = 5368709;
                }
                uint bytes = chunk * 400;
                // A short read means the archive ended early. It throws an archive exception with
                // code 3 and stops reading.
                if (ArchiveRead(ar, (void*)cursor, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                remaining -= chunk;
                cursor = (my3dpointlink*)(((byte*)cursor) + bytes);
            }
        }
    }

    internal static unsafe void iug(kv* a)
    {
        // Reinterprets the argument as a CPtrList and passes it to lgs. iuh does the same for its
        // own argument type.
        lgs((CPtrList*)a);
    }

    internal static unsafe void iuh(jt* a)
    {
        lgs((CPtrList*)a);
    }

    internal static unsafe AFX_MSGMAP* ListBoxCHGetMessageMap(CListBoxCH* a)
    {
        return ListBoxCHGetThisMessageMap();
    }

    internal static unsafe void ListBoxCHOnKeyDown(CListBoxCH* a, uint nChar, uint nRepCnt, uint nFlags)
    {
        // 0x11 is Ctrl and 0x10 is Shift. A negative GetKeyState value means the key is down, and
        // the flag at byte 0xb0 records this until any key is released.
        if ((GetKeyState(0x11) < 0) || (GetKeyState(0x10) < 0))
        {
            *(((sbyte*)a) + 0xb0) = 1;
        }
        WndDefault((CWnd*)a);
    }

    internal static unsafe void ListBoxCHOnKeyUp(CListBoxCH* a, uint nChar, uint nRepCnt, uint nFlags)
    {
        *(((sbyte*)a) + 0xb0) = 0;
        WndDefault((CWnd*)a);
    }

    internal static unsafe void iup(CListBoxCH* a, int bEnable)
    {
        *(((int*)a) + 0x2a) = bEnable;
    }

    /// <summary>
    /// Makes curSel the current item and records it in int slot 0x2b, which other handlers read
    /// back as the selection. Int slot 8 holds the window handle.
    /// </summary>
    internal static unsafe void iuq(CListBoxCH* a, int curSel)
    {
        HWND__* hWnd = (HWND__*)(*(((int*)a) + 8));
        // LB_GETSELCOUNT. Selection marks are moved only when at most one item is selected, so a
        // multi-item selection is left as it is.
        if (SendMessageA(hWnd, 0x190, 0, 0) <= 1)
        {
            if (*(((int*)a) + 0x2b) >= 0)
            {
                int count = SendMessageA(hWnd, 0x18b, 0, 0);
                int previous = *(((int*)a) + 0x2b);
                if (previous < count)
                {
                    // LB_SETSEL with wParam 0 unmarks the previously recorded item, but only when
                    // it is still within LB_GETCOUNT.
                    SendMessageA(hWnd, 0x185, 0, previous);
                }
            }
            if (curSel >= 0)
            {
                if (curSel < SendMessageA(hWnd, 0x18b, 0, 0))
                {
                    SendMessageA(hWnd, 0x185, 1, curSel);
                }
            }
        }
        *(((int*)a) + 0x2b) = curSel;
        // LB_SETCURSEL is sent whatever the selection count is. After it, iuu is called.
        SendMessageA(hWnd, 0x186, (uint)curSel, 0);
        iuu(a);
    }

    /// <summary>
    /// Sets itemWidth (int slot 3) to 100 and itemHeight (int slot 4) to 16 for every item.
    /// </summary>
    internal static unsafe void ListBoxCHMeasureItem(CListBoxCH* a, tagMEASUREITEMSTRUCT* lpMIS)
    {
        *(((int*)lpMIS) + 3) = 100;
        *(((int*)lpMIS) + 4) = 0x10;
    }

    internal static unsafe void iut(CListBoxCH* a)
    {
        *(((int*)a) + 0x2b) = -1;
    }

    internal static unsafe void iuv(CListBoxCH* a, uint nFlags, CPoint point)
    {
        *(((int*)a) + 30) = 1;
        WndDefault((CWnd*)a);
    }

    internal static unsafe void iuy(CListBoxCH* a, uint nFlags, CPoint point)
    {
        HWND__* hWnd = (HWND__*)(*(((int*)a) + 8));
        // Reads an int from the view at byte offset 172944. Mode 1 acts on the recorded item and
        // mode 2 calls ivj.
        int mode = *(int*)(((nint)pView) + 172944);
        if (mode == 1)
        {
            if (SendMessageA(hWnd, 0x190, 0, 0) == 1)
            {
                int selected = *(((int*)a) + 0x2b);
                // The unsigned cast also rejects negative values, so only indexes 0 to 5999 are
                // accepted.
                if (((uint)selected) <= 5999)
                {
                    CExtItem* item = (CExtItem*)SendMessageA(hWnd, 0x199, (uint)selected, 0);
                    // LB_GETITEMDATA returns −1 (LB_ERR) for an invalid index. Otherwise the
                    // ushort at slot 0x34, byte 104, of the item is passed to iux.
                    if ((nint)item != -1)
                    {
                        iux(a, *(((ushort*)item) + 0x34), -1, 1);
                    }
                }
            }
        }
        else if (mode == 2)
        {
            ivj(a);
        }
        WndDefault((CWnd*)a);
    }

    internal static unsafe int ListBoxCHVKeyToItem(CListBoxCH* a, uint nKey, uint nIndex)
    {
        // Up (0x26) and Left (0x25) move to the previous item; Down (40) and Right (0x27) move to
        // the next item while it exists.
        if (((nKey == 0x26) || (nKey == 0x25)) && (nIndex > 0))
        {
            iuq(a, ((int)nIndex) - 1);
        }
        else if ((nKey == 40) || (nKey == 0x27))
        {
            HWND__* hWnd = (HWND__*)(*(((int*)a) + 8));
            if (nIndex < ((uint)(SendMessageA(hWnd, 0x18b, 0, 0) - 1)))
            {
                iuq(a, ((int)nIndex) + 1);
            }
        }
        WndSetFocus((CWnd*)a);
        // Returning −2 to WM_VKEYTOITEM tells the list box that the key is fully handled, so its
        // default movement is skipped.
        return -2;
    }

    internal static unsafe void ive(CListBoxCH* a)
    {
        // Calls iux for ids 1 up to the ushort count at pDoc+224. Then the recorded item, if
        // valid, is passed to itf, and the whole client area is repainted without erasing.
        for (int index = 1; index <= *(ushort*)(((nint)pDoc) + 224); index++)
        {
            iux(a, (ushort)index, 3, 0);
        }
        int selected = *(((int*)a) + 0x2b);
        if (((uint)selected) <= 5999)
        {
            CExtItem* item = (CExtItem*)SendMessageA((HWND__*)(*(((int*)a) + 8)), 0x199, (uint)selected, 0);
            if ((nint)item != -1)
            {
                itf((CEvriRelView*)pView, (*(((ushort*)item) + 0x34)));
            }
        }
        InvalidateRect((*(((HWND__**)a) + 8)), null, 0);
    }

    internal static unsafe void ivs(CListBoxCH* a)
    {
        HWND__* hWnd = (HWND__*)(*(((int*)a) + 8));
        // LB_GETCOUNT. List position i is matched to the document record at 80·i bytes, so the
        // list order must follow the document's record order.
        int count = SendMessageA(hWnd, 395, 0, 0);
        int* shapeType = (int*)(((nint)pDoc) + 220);
        short* pickedCount = (short*)(((nint)pDoc) + 230);
        // The document's shapeType and pickedCount are saved, overridden for the loop and restored
        // afterwards, so irn runs with shape type 60 and a picked count starting at 0.
        int savedShapeType = *shapeType;
        int savedPickedCount = *(ushort*)pickedCount;
        (*pickedCount) = 0;
        (*shapeType) = 60;
        int offset = 0;
        for (int index = 0; index < count; index++)
        {
            // LB_GETSEL returns a positive value for selected items. Only records whose kind at
            // +12408 is 3 or 7 are passed, by their id at +12336.
            if (SendMessageA(hWnd, 0x187, (uint)index, 0) >= 1)
            {
                nint entry = ((nint)pDoc) + offset;
                ushort kind = *(ushort*)(entry + 12408);
                if ((kind == 3) || (kind == 7))
                {
                    irn((CEvriRelView*)pView, 1, *(ushort*)(entry + 12336));
                }
            }
            offset += 80;
        }
        (*shapeType) = savedShapeType;
        (*pickedCount) = (short)savedPickedCount;
        SendMessageA(hWnd, 0x189, 0, -1);
    }

    /// <summary>
    /// Works the same way as ivs for selected records of kind 1, using irm and the given shape
    /// type.
    /// </summary>
    internal static unsafe void ivt(CListBoxCH* a, GRAPH_SHAPE_TYPE my_nCurrentShapeType)
    {
        HWND__* hWnd = (HWND__*)(*(((int*)a) + 8));
        int count = SendMessageA(hWnd, 395, 0, 0);
        int* shapeType = (int*)(((nint)pDoc) + 220);
        short* pickedCount = (short*)(((nint)pDoc) + 230);
        int savedShapeType = *shapeType;
        int savedPickedCount = *(ushort*)pickedCount;
        (*pickedCount) = 0;
        (*shapeType) = (int)my_nCurrentShapeType;
        int offset = 0;
        for (int index = 0; index < count; index++)
        {
            if (SendMessageA(hWnd, 0x187, (uint)index, 0) >= 1)
            {
                nint entry = ((nint)pDoc) + offset;
                if (*(ushort*)(entry + 12408) == 1)
                {
                    irm((CEvriRelView*)pView, 1, *(ushort*)(entry + 12336));
                }
            }
            offset += 80;
        }
        SendMessageA(hWnd, 0x189, 0, -1);
        // Runs before the restore below, because the restore overwrites the picked count that irm
        // accumulated. At least two picks leads to the call irm(…, 2, 0).
        if (*(ushort*)pickedCount >= 2)
        {
            irm((CEvriRelView*)pView, 2, 0);
        }
        (*shapeType) = savedShapeType;
        (*pickedCount) = (short)savedPickedCount;
        *(int*)(((nint)pDoc) + 499160) = 1;
        ils((CEvriRelView*)pView);
    }

    internal static unsafe void ivu(CListBoxCH* a)
    {
        // ivu, ivv and ivw differ only in the shape type passed to ivt: 61, 62 and 63.
        ivt(a, ((GRAPH_SHAPE_TYPE)61));
    }

    internal static unsafe void ivv(CListBoxCH* a)
    {
        ivt(a, ((GRAPH_SHAPE_TYPE)62));
    }

    internal static unsafe void ivw(CListBoxCH* a)
    {
        ivt(a, ((GRAPH_SHAPE_TYPE)63));
    }

    internal static unsafe void RectOffsetRect(CRect* a, int x, int y)
    {
        OffsetRect((tagRECT*)a, x, y);
    }

    internal static unsafe void* ListBoxGetItemDataPtr(CListBox* a, int nIndex)
    {
        HWND__* hWnd;
        hWnd = (HWND__*)(*(((int*)a) + 8));
        // LB_GETITEMDATA for nIndex, returned as a pointer. An invalid index gives −1.
        return (void*)SendMessageA(hWnd, 0x199, (uint)nIndex, 0);
    }

    internal static unsafe CObject* MainFrameCreateObject()
    {
        CMainFrame* frame;
        bool constructed;
        // Allocates 42704 bytes for the frame. If the constructor throws, the finally block calls
        // gmi to release the memory; a null allocation returns null without constructing.
        frame = (CMainFrame*)@new(42704);
        constructed = false;
        CMainFrame* result;
        try
        {
            if (frame != null)
            {
                result = MainFrameConstruct(frame);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&gmi, (void*)frame);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* MainFrameGetBaseClass()
    {
        return lhv();
    }

    internal static unsafe void MainFrameOnInitMenuPopup(CMainFrame* a, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
    {
        FrameWndOnInitMenuPopup((CFrameWnd*)a, pPopupMenu, nIndex, bSysMenu);
        // After the base handler, the frame's current XP look setting is applied to the popup's
        // HMENU, int slot 1 of the CMenu.
        MenuXPSetXPLookNFeel((CWnd*)a, (HMENU__*)(*(((int*)pPopupMenu) + 1)), MenuXPGetXPLookNFeel((CWnd*)a), false);
    }

    internal static unsafe void MainFrameOnMeasureItem(CMainFrame* a, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        MenuXPOnMeasureItem(lpMeasureItemStruct);
    }

    internal static unsafe void MainFrameOnDrawItem(CMainFrame* a, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        // MenuXP draws the item first, and the window's own drawing runs only when MenuXP does not
        // handle it.
        if (!MenuXPOnDrawItem(lpDrawItemStruct, (HWND__*)(*(((int*)a) + 8))))
        {
            WndOnDrawItem((CWnd*)a, nIDCtl, lpDrawItemStruct);
        }
    }

    internal static unsafe int MainFrameOnMenuChar(CMainFrame* a, uint nChar, uint nFlags, CMenu* pMenu)
    {
        // Only owner-drawn menus route keyboard mnemonics to MenuXP.
        if (MenuXPIsOwnerDrawn((HMENU__*)(*(((int*)pMenu) + 1))))
        {
            return MenuXPOnMenuChar((HMENU__*)(*(((int*)pMenu) + 1)), nChar, nFlags);
        }
        return FrameWndOnMenuChar((CFrameWnd*)a, nChar, nFlags, pMenu);
    }

    internal static unsafe AFX_MSGMAP* MainFrameGetMessageMap(CMainFrame* a)
    {
        return MainFrameGetThisMessageMap();
    }

    internal static unsafe int MainFramePreCreateWindow(CMainFrame* a, tagCREATESTRUCTA* cs)
    {
        if (FrameWndPreCreateWindow((CFrameWnd*)a, cs) == 0)
        {
            return 0;
        }
        (*(((int*)cs) + 8)) = 0xca8000;
        return 1;
    }

    internal static unsafe int MainFrameLoadFrame(CMainFrame* a, uint nIDResource, uint dwDefaultStyle, CWnd* pParentWnd, CCreateContext* pContext)
    {
        if (FrameWndLoadFrame((CFrameWnd*)a, nIDResource, dwDefaultStyle, pParentWnd, pContext) == 0)
        {
            return 0;
        }
        khx((CWnd*)a);
        return 1;
    }

    internal static unsafe void ixe(CMainFrame* a, uint nHitTest, CPoint point)
    {
    }

    internal static unsafe int MainFramePreTranslateMessage(CMainFrame* a, tagMSG* pMsg)
    {
        uint message;
        // MSG slot 0 is hwnd and slot 1 is message. For the window whose handle is stored at frame
        // byte 41760, messages 160–169 (WM_NCMOUSEMOVE to WM_NCMBUTTONDBLCLK) are turned into
        // WM_NULL and the arrow cursor (0x7f00) is set.
        if (*((int*)pMsg) == *(int*)(((nint)a) + 41760))
        {
            uint hitMessage = (uint)(*(((int*)pMsg) + 1));
            if ((hitMessage >= 160) && (hitMessage <= 169))
            {
                *(((int*)pMsg) + 1) = 0;
                AfxGetModuleState();
                SetCursor(LoadCursorA(null, (sbyte*)0x7f00));
            }
        }
        // Every message is passed to the tooltip at frame byte 276, and to the SPC dialog while it
        // is visible.
        PPToolTipRelayEvent((CPPToolTip*)(((nint)a) + 276), pMsg);
        if (SPC_Dialog_Visible() != 0)
        {
            SPC_PreTranslateMessage(pMsg);
        }
        // For the frame's own window, non-client mouse messages only reset the cursor and still
        // reach the frame.
        if (*((int*)pMsg) == *(((int*)a) + 8))
        {
            message = (uint)(*(((int*)pMsg) + 1));
            if ((message >= 160) && (message <= 169))
            {
                AfxGetModuleState();
                SetCursor(LoadCursorA(null, (sbyte*)0x7f00));
            }
        }
        return FrameWndPreTranslateMessage((CFrameWnd*)a, pMsg);
    }

    internal static unsafe void MainFrameOnMove(CMainFrame* a, int x, int y)
    {
        WndDefault((CWnd*)a);
        // ixw is called after the default move processing.
        ixw(a, 0);
    }

    internal static unsafe void MainFrameOnSize(CMainFrame* a, uint nType, int cx, int cy)
    {
        FrameWndOnSize((CFrameWnd*)a, nType, cx, cy);
    }

    internal static unsafe void ixt(CMainFrame* a, CMenu* pMenu)
    {
        lgu((CFrameWnd*)a, pMenu);
        *(int*)(((nint)a) + 38136) = 0;
    }

    internal static unsafe void ixu(CMainFrame* a)
    {
        // Hides eight control bars stored inside the frame at fixed offsets, without delay, and
        // then hides the frame itself.
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 35284), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 35596), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 35908), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 36532), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 37156), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 37468), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 36844), 0, 0);
        FrameWndShowControlBar((CFrameWnd*)a, (CControlBar*)(((nint)a) + 37780), 0, 0);
        WndShowWindow((CWnd*)a, 0);
    }

    internal static unsafe int ixv(CMainFrame* a, uint wParam, int lParam)
    {
        // Handles command ids 0x642 to 0x644. Each returns 0 while view_create is zero. Other ids
        // do nothing and return 1.
        if (wParam == 0x642)
        {
            if ((nint)view_create == 0)
            {
                return 0;
            }
            if (SPC_Dialog_Visible() != 0)
            {
                // While the SPC dialog is visible, the command goes to SPC_Open_Dialog instead of
                // the view.
                SPC_Open_Dialog(null);
            }
            else
            {
                ioi((CEvriRelView*)pView);
            }
        }
        else if (wParam == 0x643)
        {
            if ((nint)view_create == 0)
            {
                return 0;
            }
            krn((CEvriRelView*)pView);
        }
        else if (wParam == 0x644)
        {
            if ((nint)view_create == 0)
            {
                return 0;
            }
            jbb((CEvriRelView*)pView);
        }
        return 1;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe CircleComparison iyc(lc* a)
    {
        // Reads the first int of the argument as a GCHandle value and casts its target to
        // CircleComparison.
        return (CircleComparison)((GCHandle)new IntPtr(*((int*)a))).Target;
    }

    internal static unsafe int WndIsWindowVisible(CWnd* a)
    {
        return IsWindowVisible((*(((HWND__**)a) + 8)));
    }

    internal static unsafe HINSTANCE__* AfxGetInstanceHandle()
    {
        AFX_MODULE_STATE* moduleState;
        moduleState = AfxGetModuleState();
        // Returns pointer slot 2 of the module state.
        return *(((HINSTANCE__**)moduleState) + 2);
    }

    internal static unsafe uint iye(CControlBar* a)
    {
        // Returns int slot 0x29 of the control bar as unsigned.
        return ((uint)(*(((int*)a) + 0x29)));
    }

    internal static unsafe CSize* SizeConstruct(CSize* a, int initCX, int initCY)
    {
        *(((int*)a) + 0) = initCX;
        *(((int*)a) + 1) = initCY;
        return a;
    }

    internal static unsafe int MenuDeleteMenu(CMenu* a, uint nPosition, uint nFlags)
    {
        return DeleteMenu((*(((HMENU__**)a) + 1)), nPosition, nFlags);
    }

    internal static unsafe CMenu* WndGetSystemMenu(CWnd* a, int bRevert)
    {
        // GetSystemMenu's result is wrapped by MenuFromHandle. A nonzero bRevert resets the menu,
        // and GetSystemMenu then returns null.
        return MenuFromHandle(GetSystemMenu((*(((HWND__**)a) + 8)), bRevert));
    }

    /// <summary>
    /// Forms b = aᵀ·a, where a is n×m row-major and b is m×m. Example: a = [[1,2],[3,4]] gives b =
    /// [[10,14],[14,20]].
    /// </summary>
    internal static unsafe void dlevmar_trans_mat_mat_mult(double* a, double* b, int n, int m)
    {
        // Works in 32-wide column blocks and 32-row slices of a to keep the data in cache. Only
        // entries with col ≥ row are computed.
        for (int blockCol = 0; blockCol < m; blockCol += 32)
        {
            for (int row = 0; row < m; row++)
            {
                double* target = b + row * m;
                // Clears only the upper-triangle entries of this column block, because the sums
                // below add into them.
                for (int col = Math.Max(blockCol, row); col < Math.Min(blockCol + 32, m); col++)
                {
                    target[col] = 0.0;
                }
            }
            for (int blockRow = 0; blockRow < n; blockRow += 32)
            {
                for (int row = 0; row < m; row++)
                {
                    double* target = b + row * m;
                    for (int col = Math.Max(blockCol, row); col < Math.Min(blockCol + 32, m); col++)
                    {
                        double sum = 0.0;
                        double* source = a + blockRow * m;
                        for (int k = blockRow; k < Math.Min(blockRow + 32, n); k++)
                        {
                            sum = (source[col] * source[row]) + sum;
                            source += m;
                        }
                        target[col] = sum + target[col];
                    }
                }
            }
        }
        // Mirrors the upper triangle into the lower one, because the product is symmetric.
        for (int row = 0; row < m; row++)
        {
            for (int col = 0; col < row; col++)
            {
                b[row * m + col] = b[col * m + row];
            }
        }
    }

    internal static unsafe int dlevmar_covar(double* JtJ, double* C, double sumsq, int m, int n)
    {
        // Returns 0 when iyh reports failure, and C is then left unscaled.
        if (iyh(JtJ, C, m) == 0)
        {
            return 0;
        }
        // Scales by the residual sum of squares over n − m degrees of freedom; for example, sumsq
        // 12, n = 10 and m = 4 give a factor of 2. When n equals m the division is by zero in
        // double arithmetic and gives infinity or NaN, not an exception.
        double scale = sumsq / ((n - m));
        int total = m * m;
        for (int index = 0; index < total; index++)
        {
            C[index] = C[index] * scale;
        }
        return m;
    }
}
