using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Sends TCM_GETITEMA to the tab control's window handle, read from offset 32. Every wrapper in
    /// this file reads a window handle from that slot. The item structure is filled in place, and a
    /// nonzero return means success.
    /// </summary>
    internal static int TabCtrlGetItem(CTabCtrl* tabCtrl, int nItem, tagTCITEMA* pTabCtrlItem)
    {
        int result = SendMessageA(*(int*)((nint)tabCtrl + 32), 4869u, (uint)nItem, pTabCtrlItem);
        return result;
    }

    /// <summary>
    /// UDM_SETRANGE takes the lower bound in the high word and the upper bound in the low word.
    /// Both are cast to ushort first so a negative bound cannot sign-extend over the other half.
    /// Example: lower -1 and upper 10 give 0xFFFF000A.
    /// </summary>
    internal static void SpinButtonCtrlSetRange(CSpinButtonCtrl* spinCtrl, short nLower, short nUpper)
    {
        SendMessageA(*(int*)((nint)spinCtrl + 32), 1125u, 0u, (ushort)nLower << 16 | (ushort)nUpper);
    }

    /// <summary>
    /// A null pWndBuddy sends a null handle instead of dereferencing it. UDM_SETBUDDY returns the
    /// previous buddy's handle, and WndFromHandle wraps it, so the caller gets back the old buddy
    /// as a window object.
    /// </summary>
    internal static CWnd* SpinButtonCtrlSetBuddy(CSpinButtonCtrl* spinCtrl, CWnd* pWndBuddy)
    {
        HWND__* buddyHandle;
        if (pWndBuddy == null)
            buddyHandle = null;
        else
            buddyHandle = (HWND__*)*(int*)((nint)pWndBuddy + 32);
        CWnd* result = WndFromHandle(SendMessageA(*(int*)((nint)spinCtrl + 32), 1129u, buddyHandle, 0));
        return result;
    }

    /// <summary>
    /// Binds the set dialog's controls and values in one pass. MFC's DDX helpers take their
    /// direction from pDX, so the same list both loads the controls and saves the fields. The
    /// control members from offset 548 to 2724 sit 128 bytes apart, one per wrapped control.
    /// </summary>
    internal static void SetDialogDoDataExchange(
    CDialog_set* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1087, (CWnd*)((nint)dialog + 548));
        DDX_Control(pDX, 1074, (CWnd*)((nint)dialog + 676));
        DDX_Control(pDX, 1073, (CWnd*)((nint)dialog + 804));
        DDX_Control(pDX, 1072, (CWnd*)((nint)dialog + 932));
        DDX_Control(pDX, 1071, (CWnd*)((nint)dialog + 1060));
        DDX_Control(pDX, 1070, (CWnd*)((nint)dialog + 1188));
        DDX_Control(pDX, 32815, (CWnd*)((nint)dialog + 1316));
        DDX_Control(pDX, 32816, (CWnd*)((nint)dialog + 1444));
        DDX_Control(pDX, 32814, (CWnd*)((nint)dialog + 1572));
        DDX_Control(pDX, 32817, (CWnd*)((nint)dialog + 1700));
        DDX_Control(pDX, 32818, (CWnd*)((nint)dialog + 1828));
        DDX_Control(pDX, 32819, (CWnd*)((nint)dialog + 1956));
        DDX_Control(pDX, 32820, (CWnd*)((nint)dialog + 2084));
        DDX_Control(pDX, 32822, (CWnd*)((nint)dialog + 2212));
        DDX_Control(pDX, 1067, (CWnd*)((nint)dialog + 2340));
        DDX_Control(pDX, 32824, (CWnd*)((nint)dialog + 2468));
        DDX_Control(pDX, 1068, (CWnd*)((nint)dialog + 2596));
        DDX_Control(pDX, 1069, (CWnd*)((nint)dialog + 2724));
        // ID 32812 is bound here as a control at offset 264 and again below as an int at offset
        // 384. The window object and the number exchanged through it therefore refer to the same
        // control.
        DDX_Control(pDX, 32812, (CWnd*)((nint)dialog + 264));
        DDX_Check(pDX, 1063, (int*)((nint)dialog + 380));
        DDX_Text(pDX, 32812, (int*)((nint)dialog + 384));
        DDX_Text(pDX, 1160, (ATL.bm*)((nint)dialog + 388));
        DDX_Text(pDX, 1162, (ATL.bm*)((nint)dialog + 392));
        DDX_Text(pDX, 1161, (ATL.bm*)((nint)dialog + 396));
        DDX_Check(pDX, 1079, (int*)((nint)dialog + 400));
        // DDX_Radio stores the zero-based index of the checked button in the group that starts at
        // 1145, or -1 when no button is checked.
        DDX_Radio(pDX, 1145, (int*)((nint)dialog + 404));
        DDX_Control(pDX, 32823, (CWnd*)((nint)dialog + 148));
        DDX_Check(pDX, 1080, (int*)((nint)dialog + 408));
        DDX_Check(pDX, 1082, (int*)((nint)dialog + 412));
        DDX_Check(pDX, 1083, (int*)((nint)dialog + 416));
        DDX_Control(pDX, 32821, (CWnd*)((nint)dialog + 420));
        DDX_Check(pDX, 1562, (int*)((nint)dialog + 2852));
        DDX_Control(pDX, 1597, (CWnd*)((nint)dialog + 2856));
        DDX_Check(pDX, 1563, (int*)((nint)dialog + 2972));
    }

    /// <summary>
    /// Ignores the instance and returns the class's static message map, which MFC uses to route
    /// this dialog's messages to its handlers.
    /// </summary>
    internal static AFX_MSGMAP* SetDialogGetMessageMap(CDialog_set* dialog)
    {
        return SetDialogGetThisMessageMap();
    }

    /// <summary>
    /// Pulls every control's value back into the dialog fields (UpdateData with TRUE) and does
    /// nothing else. gvi below does the same.
    /// </summary>
    internal static void gvh(CDialog_set* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void gvi(CDialog_set* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    /// <summary>
    /// Sends CB_GETCURSEL, which gives the zero-based index of the selected item, or CB_ERR (-1)
    /// when nothing is selected.
    /// </summary>
    internal static int ComboBoxGetCurSel(CComboBox* combo)
    {
        int result;
        result = SendMessageA(*(int*)((nint)combo + 32), 0x147u, 0u, 0);
        return result;
    }

    /// <summary>
    /// Passes straight through to the ANSI Win32 call. The return is the number of characters
    /// copied into lpReturnedString, not counting the terminating null.
    /// </summary>
    internal static unsafe uint GetPrivateProfileString(
    sbyte* lpAppName,
    sbyte* lpKeyName,
    sbyte* lpDefault,
    sbyte* lpReturnedString,
    uint nSize,
    sbyte* lpFileName
    )
    {
        uint result = GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        return result;
    }

    /// <summary>
    /// Returns whatever lab yields. hcu at the end does the same.
    /// </summary>
    internal static CRuntimeClass* SolutionDialogGetBaseClass()
    {
        return lab();
    }

    /// <summary>
    /// Binds control 1320 to the member at offset 232 and check box 1323 to the int at offset 348.
    /// DDX_Check stores 0, 1 or 2 for unchecked, checked or indeterminate.
    /// </summary>
    internal static void SolutionDialogDoDataExchange(
    CDialog_solution* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1320, (CWnd*)((nint)dialog + 232));
        DDX_Check(pDX, 1323, (int*)((nint)dialog + 348));
    }

    internal static AFX_MSGMAP* SolutionDialogGetMessageMap(CDialog_solution* dialog)
    {
        return SolutionDialogGetThisMessageMap();
    }

    /// <summary>
    /// Selects the bitmap's GDI handle (read from its offset 4) into the device context whose
    /// handle is at offset 4 of the CDC. A null pBitmap sends a null handle. The object that was
    /// selected before comes back cast to CBitmap*, so the caller can select it again later.
    /// </summary>
    internal static unsafe CBitmap* DcSelectObject(CDC* dc, CBitmap* pBitmap)
    {
        void* bitmapHandle;
        if (pBitmap == null)
            bitmapHandle = null;
        else
            bitmapHandle = (void*)*(int*)((nint)pBitmap + 4);
        CBitmap* result = (CBitmap*)DcSelectGdiObject(*(int*)((nint)dc + 4), bitmapHandle);
        return result;
    }

    /// <summary>
    /// Creates a bitmap compatible with pDC at the given width and height, attaches the new handle
    /// to the wrapper, and returns the result of the attach.
    /// </summary>
    internal static int BitmapCreateCompatibleBitmap(CBitmap* bitmap, CDC* pDC, int nWidth, int nHeight)
    {
        return GdiObjectAttach((CGdiObject*)bitmap, (void*)CreateCompatibleBitmap(*(int*)((nint)pDC + 4), nWidth, nHeight));
    }

    /// <summary>
    /// Calls GetDC on the window's handle, and DcFromHandle turns the raw HDC into a CDC object. A
    /// DC obtained from GetDC has to be given back with ReleaseDC.
    /// </summary>
    internal static unsafe CDC* WndGetDC(CWnd* wnd)
    {
        HDC__* deviceContext = GetDC(*(int*)((nint)wnd + 32));
        return DcFromHandle(deviceContext);
    }

    /// <summary>
    /// A null pDC passes a null handle to CreateCompatibleDC, which then makes a memory DC
    /// compatible with the screen. The new handle is attached to dc, and the result of the attach
    /// is returned.
    /// </summary>
    internal static int DcCreateCompatibleDC(CDC* dc, CDC* pDC)
    {
        HDC__* dcHandle;
        if (pDC == null)
            dcHandle = null;
        else
            dcHandle = (HDC__*)*(int*)((nint)pDC + 4);
        int result = DcAttach(dc, CreateCompatibleDC(dcHandle));
        return result;
    }

    internal static void StartDialogOnCancel(CDialog_start* dialog)
    {
        DialogOnCancel((CDialog*)dialog);
    }

    /// <summary>
    /// Empty: the start dialog has no controls or fields to exchange.
    /// </summary>
    internal static void StartDialogDoDataExchange(
    CDialog_start* dialog,
    CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Base initialisation runs first so the controls exist before g_SetDialogStrings uses them.
    /// Returning 1 lets Windows put focus on the first tab-stop control.
    /// </summary>
    internal static int StartDialogOnInitDialog(CDialog_start* dialog)
    {
        DialogOnInitDialog((CDialog*)dialog);
        g_SetDialogStrings((CDialog*)dialog, 0xF0u);
        return 1;
    }

    /// <summary>
    /// Returns the int at offset 268 of the grid. gwq reads the int at offset 276.
    /// </summary>
    internal static int gwp(CGridCtrl* grid)
    {
        return *(int*)((nint)grid + 268);
    }

    internal static int gwq(CGridCtrl* grid)
    {
        return *(int*)((nint)grid + 276);
    }

    /// <summary>
    /// Writes the flag directly at offset 172, with no redraw or notification.
    /// </summary>
    internal static void GridCtrlSetEditable(CGridCtrl* grid, int bEditable)
    {
        *(int*)((nint)grid + 172) = bEditable;
    }

    /// <summary>
    /// Only the string member at offset 100 is destroyed here.
    /// </summary>
    internal static void GvItemDestroy(_GV_ITEM* item)
    {
        StringDestroy((ATL.bm*)((nint)item + 100));
    }

    /// <summary>
    /// Exchanges the error dialog's values. The radio index stored at offset 148 later selects the
    /// action in gxj.
    /// </summary>
    internal static void ErrorDlgDoDataExchange(
    CErrorDlg* dialog,
    CDataExchange* pDX)
    {
        DDX_Radio(pDX, 1120, (int*)((nint)dialog + 148));
        // DDX_Text into a double parses the text as a number. If the text does not parse on save,
        // MFC shows a message and fails the exchange.
        DDX_Text(pDX, 1123, (double*)((nint)dialog + 152));
        DDX_Text(pDX, 1124, (int*)((nint)dialog + 160));
        DDX_Check(pDX, 1130, (int*)((nint)dialog + 164));
        DDX_Check(pDX, 1131, (int*)((nint)dialog + 168));
        DDX_Check(pDX, 1132, (int*)((nint)dialog + 172));
        DDX_Control(pDX, 1119, (CWnd*)((nint)dialog + 176));
        DDX_Check(pDX, 1137, (int*)((nint)dialog + 1352));
        DDX_Check(pDX, 1138, (int*)((nint)dialog + 1356));
        DDX_Check(pDX, 1139, (int*)((nint)dialog + 1360));
        // DDV_MaxChars must come directly after the DDX_Text for the same field, because MFC ties
        // the check to the last control exchanged. On save it rejects more than 8 characters; on
        // load it limits the edit box to 8.
        ATL.bm* text = (ATL.bm*)((nint)dialog + 1364);
        DDX_Text(pDX, 1127, text);
        DDV_MaxChars(pDX, text, 8);
    }

    internal static AFX_MSGMAP* ErrorDlgGetMessageMap(CErrorDlg* dialog)
    {
        return ErrorDlgGetThisMessageMap();
    }

    /// <summary>
    /// Handles a grid notification whose row and column are the first two ints after the 12-byte
    /// NMHDR header. A row is stored at offset 1368 only if it lies strictly between 0 and the row
    /// count at offset 444. Example: with 10 rows, row 0 and row 10 are ignored, and row 3 is
    /// stored.
    /// </summary>
    internal static void gxj(CErrorDlg* dialog, tagNMHDR* pNotifyStruct, int* pResult)
    {
        int column;
        int mode;
        int row;

        row = *(int*)((nint)pNotifyStruct + 12);
        if ((row > 0) && (row < *(int*)((nint)dialog + 444)))
            *(int*)((nint)dialog + 1368) = row;
        // The radio index bound at offset 148 picks one of six actions. Any other value, such as
        // -1 when no radio button is checked, does nothing.
        mode = *(int*)((nint)dialog + 148);
        if (mode == 0)
        {
            gxb(dialog);
        }
        else if (mode == 1)
        {
            gxc(dialog);
        }
        else if (mode == 2)
        {
            gxd(dialog);
        }
        else if (mode == 3)
        {
            // Modes 3 to 5 also take the column. It is kept at offset 1372 under the same bounds
            // rule, checked against the column count at offset 452, before the mode's action runs.
            column = *(int*)((nint)pNotifyStruct + 16);
            if ((column > 0) && (column < *(int*)((nint)dialog + 452)))
                *(int*)((nint)dialog + 1372) = column;
            gxn(dialog);
        }
        else if (mode == 4)
        {
            column = *(int*)((nint)pNotifyStruct + 16);
            if ((column > 0) && (column < *(int*)((nint)dialog + 452)))
                *(int*)((nint)dialog + 1372) = column;
            gxo(dialog);
        }
        else if (mode == 5)
        {
            column = *(int*)((nint)pNotifyStruct + 16);
            if ((column > 0) && (column < *(int*)((nint)dialog + 452)))
                *(int*)((nint)dialog + 1372) = column;
            gxp(dialog);
        }
    }

    /// <summary>
    /// Forwards to gxj with a null result pointer. gxj does not touch pResult, so the null changes
    /// nothing there.
    /// </summary>
    internal static void gxk(
    CErrorDlg* dialog,
    tagNMHDR* pNotifyStruct,
    int* pResult)
    {
        gxj(dialog, pNotifyStruct, null);
    }

    /// <summary>
    /// Runs AfxTryCleanup whatever link is passed.
    /// </summary>
    internal static unsafe void ExceptionLinkDestroy(AFX_EXCEPTION_LINK* link)
    {
        AfxTryCleanup();
    }

    /// <summary>
    /// Binds control 1081 to offset 160, the CUndoList that UndoDlgOnOK passes to gyj.
    /// </summary>
    internal static void UndoDlgDoDataExchange(
    CUndoDlg* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1081, (CWnd*)((nint)dialog + 160));
    }

    /// <summary>
    /// When the dialog loses activation, it posts WM_CLOSE (0x10) to itself, so clicking elsewhere
    /// dismisses it. Posting rather than sending lets the current activation message finish before
    /// the close is handled. WndDefault then does the normal non-client processing.
    /// </summary>
    internal static int UndoDlgOnNcActivate(CUndoDlg* dialog, int bActive)
    {
        if (bActive == 0)
            PostMessageA(*(int*)((nint)dialog + 32), 0x10u, 0u, 0);
        return WndDefault((CWnd*)dialog);
    }

    /// <summary>
    /// Returning 1 asks Windows to set the default focus.
    /// </summary>
    internal static int UndoDlgOnInitDialog(CUndoDlg* dialog)
    {
        DialogOnInitDialog((CDialog*)dialog);
        return 1;
    }

    /// <summary>
    /// Applies the undo chosen in the list first, then lets the base OK handling end the dialog.
    /// gyj also posts WM_CLOSE to the list's parent.
    /// </summary>
    internal static void UndoDlgOnOK(CUndoDlg* dialog)
    {
        gyj((CUndoList*)((nint)dialog + 160));
        DialogOnOK((CDialog*)dialog);
    }

    internal static AFX_MSGMAP* UndoListGetMessageMap(CUndoList* undoList)
    {
        return UndoListGetThisMessageMap();
    }

    /// <summary>
    /// Performs the undo immediately for the list's cached selection, then runs the default
    /// handling for the message.
    /// </summary>
    internal static void gyh(CUndoList* undoList, uint nFlags, CPoint point)
    {
        gyj(undoList);
        WndDefault((CWnd*)undoList);
    }

    /// <summary>
    /// Reads the list box selection (LB_GETCURSEL, 392) and acts only when it differs from the
    /// cached value at offset 124. It caches the new index and selects it again with LB_SETCURSEL
    /// (390). If the owner value at offset 116 is nonzero, it passes that value to gxy together
    /// with selection + 1. Example: cached 2, new 4 caches 4 and calls gxy(owner, 5).
    /// </summary>
    internal static void gyi(CUndoList* undoList)
    {
        int selection;
        uint owner;

        selection = SendMessageA(*(int*)((nint)undoList + 32), 392u, 0u, 0);
        if (selection != *(int*)((nint)undoList + 124))
        {
            *(int*)((nint)undoList + 124) = selection;
            SendMessageA(*(int*)((nint)undoList + 32), 390u, (uint)selection, 0);
            owner = (uint)*(int*)((nint)undoList + 116);
            if (owner != 0)
                gxy(owner, *(int*)((nint)undoList + 124) + 1);
        }
    }

    /// <summary>
    /// Undoes the steps up to and including the selected row. With cached selection k at offset
    /// 124, the loop counts k + 1 steps, so k = 1 undoes two. A selection below 0 undoes nothing,
    /// but the refresh calls and the close below still run.
    /// </summary>
    internal static void gyj(CUndoList* undoList)
    {
        int undone = 0;
        if (*(int*)((nint)undoList + 124) >= 0)
        {
            while (true)
            {
                ushort top;
                // The short at pDoc+250 is the undo stack's count, and its entries start at +252.
                // This line reads the top entry (index count-1) and keeps its low 14 bits as a
                // record index; each record is 80 bytes starting at offset 12260.
                int index = *(ushort*)(*(ushort*)((nint)pDoc + 250) * 2 + (nint)pDoc + 250) & 0x3FFF;
                *(short*)((nint)pDoc + index * 80 + 12260) = 0;
                // When iqm returns nonzero for the record, the counter at pDoc+226 is incremented.
                if (iqm(pView, (ushort)index) != 0)
                    ++*(short*)((nint)pDoc + 226);
                // Pops the entry. After the decrement, index top points at the entry just removed.
                // If its high two bits (0xC000) are set and entries remain, the loop pops the next
                // entry without calling ipe or counting a step. Example: with count 5 and entry 4
                // flagged, entry 3 is popped as well, and only then is one step counted.
                --*(short*)((nint)pDoc + 250);
                top = *(ushort*)((nint)pDoc + 250);
                if ((*(ushort*)(top * 2 + (nint)pDoc + 252) & 0xC000) != 0 && top > 0)
                    continue;
                ipe(pView);
                // Only finished groups count toward the total; the loop stops once undone exceeds
                // k.
                if (++undone > *(int*)((nint)undoList + 124))
                    break;
            }
        }
        *(int*)((nint)pDoc + 499160) = 1;
        // After the stack work, the flag at pDoc+499160 has been set. The view is then passed to
        // kqc, and the full-view dialog at offset 13104 of the main frame is passed to hrd.
        kqc(pView, 1);
        hrd((CDialog_fullview*)((nint)pMainFrame + 13104));
        // Posts WM_CLOSE to the list's parent window, whichever handler called gyj, so the hosting
        // dialog closes once the queue reaches it.
        PostMessageA(*(int*)((nint)WndFromHandle(GetParent(*(int*)((nint)undoList + 32))) + 32), 16u, 0u, 0);
    }

    /// <summary>
    /// Sends WM_GETFONT (49), and FontFromHandle wraps the handle it returns. A control that uses
    /// the system font returns a null handle.
    /// </summary>
    internal static CFont* WndGetFont(CWnd* wnd)
    {
        return (CFont*)FontFromHandle(SendMessageA(*(int*)((nint)wnd + 32), 49u, 0u, 0));
    }

    /// <summary>
    /// Exchanges the array dialog's values. Offsets 392 and 400 hold 8-byte doubles, and the 4-byte
    /// gap at 388 after the int at 384 keeps them 8-byte aligned.
    /// </summary>
    internal static void ArrayDialogDoDataExchange(
    CDialog_array* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1320, (CWnd*)((nint)dialog + 148));
        DDX_Control(pDX, 1356, (CWnd*)((nint)dialog + 264));
        DDX_Text(pDX, 1352, (int*)((nint)dialog + 380));
        DDX_Text(pDX, 1353, (int*)((nint)dialog + 384));
        DDX_Text(pDX, 1354, (double*)((nint)dialog + 392));
        DDX_Text(pDX, 1355, (double*)((nint)dialog + 400));
        DDX_Radio(pDX, 1145, (int*)((nint)dialog + 408));
        DDX_Check(pDX, 1357, (int*)((nint)dialog + 412));
        DDX_Text(pDX, 1358, (int*)((nint)dialog + 416));
        DDX_Text(pDX, 1359, (int*)((nint)dialog + 420));
    }

    internal static AFX_MSGMAP* ArrayDialogGetMessageMap(CDialog_array* dialog)
    {
        return ArrayDialogGetThisMessageMap();
    }

    /// <summary>
    /// Runs gyu on every timer tick before the default handling. nIDEvent is not checked, so every
    /// timer on this dialog takes the same path.
    /// </summary>
    internal static void ArrayDialogOnTimer(CDialog_array* dialog, uint nIDEvent)
    {
        gyu(dialog);
        WndDefault((CWnd*)dialog);
    }

    internal static void gyx(CDialog_array* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    /// <summary>
    /// Sends CB_SETITEMDATA. The unsigned data is passed as a signed int with the same bits, and
    /// CB_ERR (-1) comes back on failure.
    /// </summary>
    internal static int ComboBoxSetItemData(
    CComboBox* combo,
    int nIndex,
    uint dwItemData)
    {
        return SendMessageA(*(int*)((nint)combo + 32), 0x151u, (uint)nIndex, (int)dwItemData);
    }

    internal static void AutoplayDialogDoDataExchange(
    CDialog_autoplay* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1349, (CWnd*)((nint)dialog + 148));
        DDX_Control(pDX, 1350, (CWnd*)((nint)dialog + 264));
        DDX_Radio(pDX, 1145, (int*)((nint)dialog + 380));
        DDX_Radio(pDX, 1339, (int*)((nint)dialog + 384));
        DDX_Text(pDX, 1344, (ATL.bm*)((nint)dialog + 388));
        DDX_Text(pDX, 1345, (ATL.bm*)((nint)dialog + 512));
        DDX_Text(pDX, 1338, (ATL.bm*)((nint)dialog + 392));
        DDX_Text(pDX, 1343, (ATL.bm*)((nint)dialog + 396));
        DDX_Text(pDX, 1341, (ATL.bm*)((nint)dialog + 400));
        DDX_Text(pDX, 1342, (ATL.bm*)((nint)dialog + 404));
        DDX_Check(pDX, 1351, (int*)((nint)dialog + 408));
        // DDV_MinMaxInt directly after DDX_Text checks the count on save against 1..0x4E20
        // (20000). A value outside that range makes MFC report the error and fail the exchange, so
        // UpdateData returns 0.
        int* count = (int*)((nint)dialog + 412);
        DDX_Text(pDX, 1349, count);
        DDV_MinMaxInt(pDX, *count, 1, 0x4E20);
        DDX_Radio(pDX, 1356, (int*)((nint)dialog + 416));
        DDX_Text(pDX, 1415, (ATL.bm*)((nint)dialog + 420));
        DDX_Text(pDX, 1416, (ATL.bm*)((nint)dialog + 424));
        DDX_Check(pDX, 1455, (int*)((nint)dialog + 428));
        DDX_Check(pDX, 1456, (int*)((nint)dialog + 432));
        DDX_Check(pDX, 1412, (int*)((nint)dialog + 492));
        DDX_Check(pDX, 1417, (int*)((nint)dialog + 496));
        DDX_Check(pDX, 1413, (int*)((nint)dialog + 500));
        DDX_Check(pDX, 1414, (int*)((nint)dialog + 508));
        DDX_Check(pDX, 1408, (int*)((nint)dialog + 488));
        DDX_Text(pDX, 1347, (ATL.bm*)((nint)dialog + 516));
        DDX_Check(pDX, 1418, (int*)((nint)dialog + 504));
        DDX_Check(pDX, 1323, (int*)((nint)dialog + 520));
    }

    internal static AFX_MSGMAP* AutoplayDialogGetMessageMap(CDialog_autoplay* dialog)
    {
        return AutoplayDialogGetThisMessageMap();
    }

    /// <summary>
    /// Recomputes which controls are enabled using only the exchanged fields, so callers must run
    /// UpdateData(TRUE) first. The check at offset 408 (box 1351) is the master switch. The radio
    /// index at offset 380 (group 1145) is the mode. The checks at offsets 488–508 feed finer rules
    /// across three passes.
    /// </summary>
    internal static void AutoplayDialogUpdateControls(CDialog_autoplay* dialog)
    {
        int enable1338;
        int enable1343;
        int enable1341;
        int enable1347;
        int enable1342;
        int check1408;
        int mode;

        if (*(int*)((nint)dialog + 408) != 0)
        {
            // With the master switch on, the six base controls are enabled. The five dependent
            // controls then start from their own checks: mode 0 forces all five off, mode 1 forces
            // the last three off, and other modes keep the checks as they are. Example: mode 1
            // with the checks at 492 and 500 set enables only 1338.
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1344), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1346), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1348), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1145), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1146), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1148), 1);
            check1408 = *(int*)((nint)dialog + 488);
            enable1338 = *(int*)((nint)dialog + 492);
            enable1343 = *(int*)((nint)dialog + 496);
            enable1341 = *(int*)((nint)dialog + 500);
            enable1347 = *(int*)((nint)dialog + 504);
            enable1342 = *(int*)((nint)dialog + 508);
            mode = *(int*)((nint)dialog + 380);
            if (mode == 0)
            {
                enable1338 = 0;
                enable1343 = 0;
                enable1341 = 0;
                enable1347 = 0;
                enable1342 = 0;
            }
            else if (mode == 1)
            {
                enable1341 = 0;
                enable1347 = 0;
                enable1342 = 0;
            }
            // Control 1345 is enabled in mode 0, or when the check at offset 488 is set.
            if (mode == 0 || check1408 != 0)
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1345), 1);
            else
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1345), 0);
            if (enable1338 != 0)
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1338), 1);
            else
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1338), 0);
            if (enable1343 != 0)
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1343), 1);
            else
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1343), 0);
            if (enable1341 != 0)
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1341), 1);
            else
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1341), 0);
            if (enable1347 != 0)
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1347), 1);
            else
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1347), 0);
            if (enable1342 != 0)
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1342), 1);
            else
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1342), 0);
            // The 1339/1340 pair depends on the mode alone and is enabled for any mode other than
            // 0.
            if (*(int*)((nint)dialog + 380) != 0)
            {
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1339), 1);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1340), 1);
            }
            else
            {
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1339), 0);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1340), 0);
            }
        }
        else
        {
            // With the master switch off, every control from this first pass is disabled.
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1344), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1346), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1348), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1145), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1146), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1148), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1345), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1338), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1343), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1341), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1347), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1342), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1339), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1340), 0);
        }
        // Second pass: all six options are disabled first and re-enabled only as the master switch
        // and mode allow, so no stale enable survives a mode change.
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1408), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1412), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1417), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1413), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1418), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1414), 0);
        if (*(int*)((nint)dialog + 408) != 0)
        {
            // 1408 and 1417 need a nonzero mode. 1412 is enabled whenever the master switch is on.
            // 1413, 1418 and 1414 need mode 0 or 2.
            if (*(int*)((nint)dialog + 380) != 0)
            {
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1408), 1);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1417), 1);
            }
            else
            {
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1408), 0);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1417), 0);
            }
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1412), 1);
            mode = *(int*)((nint)dialog + 380);
            if (mode == 0 || mode == 2)
            {
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1413), 1);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1418), 1);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1414), 1);
            }
        }
        // Third pass: the four detail controls start disabled. 1356 and 1357 are enabled only when
        // the master switch is on, the mode is 0 or 2, and the check at offset 508 (box 1414) is
        // set.
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1117), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1118), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1415), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1416), 0);
        if (*(int*)((nint)dialog + 408) != 0)
        {
            mode = *(int*)((nint)dialog + 380);
            if ((mode == 0 || mode == 2) && *(int*)((nint)dialog + 508) != 0)
            {
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1356), 1);
                WndEnableWindow(GetDlgItem((CWnd*)dialog, 1357), 1);
                // The four detail controls are enabled only when the radio index at offset 416
                // (group 1356) is 1. The return skips the final lines, which would otherwise
                // disable 1356 and 1357 again.
                if (*(int*)((nint)dialog + 416) == 1)
                {
                    WndEnableWindow(GetDlgItem((CWnd*)dialog, 1117), 1);
                    WndEnableWindow(GetDlgItem((CWnd*)dialog, 1118), 1);
                    WndEnableWindow(GetDlgItem((CWnd*)dialog, 1415), 1);
                    WndEnableWindow(GetDlgItem((CWnd*)dialog, 1416), 1);
                }
                return;
            }
        }
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1356), 0);
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1357), 0);
    }

    /// <summary>
    /// Pulls the current control values into the fields, then recomputes which controls are
    /// enabled. The order matters because AutoplayDialogUpdateControls reads only fields. gzm
    /// through gzw repeat this same pair.
    /// </summary>
    internal static void gzi(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzm(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzn(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzo(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzp(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzq(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzr(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzs(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzt(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzu(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzv(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    internal static void gzw(CDialog_autoplay* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        AutoplayDialogUpdateControls(dialog);
    }

    /// <summary>
    /// Control 1525 at offset 148 has its window handle at offset 180, which PreTranslateMessage
    /// compares against.
    /// </summary>
    internal static void AutoProofDialogDoDataExchange(
    CDialog_auto_proof* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1525, (CWnd*)((nint)dialog + 148));
        DDX_Control(pDX, 1465, (CWnd*)((nint)dialog + 264));
        DDX_Check(pDX, 1503, (int*)((nint)dialog + 380));
    }

    internal static AFX_MSGMAP* AutoProofDialogGetMessageMap(CDialog_auto_proof* dialog)
    {
        return AutoProofDialogGetThisMessageMap();
    }

    /// <summary>
    /// Refreshes the fields from the controls and then calls hbf. hah does the same.
    /// </summary>
    internal static void hag(CDialog_auto_proof* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        hbf(dialog);
    }

    internal static void hah(CDialog_auto_proof* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
        hbf(dialog);
    }

    /// <summary>
    /// Sets the int at offset 388 to 1 and enables control 1 (IDOK). Each handler from hai through
    /// hbd does exactly this, so a change in any of their controls turns the OK button on.
    /// </summary>
    internal static void hai(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void haj(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hak(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hal(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void ham(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void han(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hao(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hap(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void haq(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void har(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void has(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hat(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hau(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hav(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void haw(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hax(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hay(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void haz(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hba(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hbb(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hbc(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    internal static void hbd(CDialog_auto_proof* dialog)
    {
        *(int*)((nint)dialog + 388) = 1;
        WndEnableWindow(GetDlgItem((CWnd*)dialog, 1), 1);
    }

    /// <summary>
    /// Mirrors the left-button state on the control whose handle is at offset 180 into the byte at
    /// offset 400. WM_LBUTTONDOWN (513) sets it and WM_LBUTTONUP (514) clears it. Messages for
    /// other windows leave it unchanged.
    /// </summary>
    internal static int AutoProofDialogPreTranslateMessage(CDialog_auto_proof* dialog, tagMSG* pMsg)
    {
        int key;
        int message;
        if ((*(int*)((nint)dialog + 180) == *(int*)pMsg))
        {
            if (*(int*)((nint)pMsg + 4) == 513)
                *(sbyte*)((nint)dialog + 400) = 1;
            if (*(int*)((nint)pMsg + 4) == 514)
                *(sbyte*)((nint)dialog + 400) = 0;
        }
        message = *(int*)((nint)pMsg + 4);
        // On WM_KEYDOWN, Escape (27) returns 0 before the base call, so the base dialog
        // translation never sees Escape. Ctrl (17) down sets the int at offset 396, and the Ctrl
        // WM_KEYUP (257) clears it.
        if (message == 256)
        {
            key = *(int*)((nint)pMsg + 8);
            if (key == 27)
                return 0;
            if (key == 17)
                *(int*)((nint)dialog + 396) = 1;
        }
        else if (message == 257)
        {
            if (*(int*)((nint)pMsg + 8) == 17)
                *(int*)((nint)dialog + 396) = 0;
        }
        return DialogPreTranslateMessage((CDialog*)dialog, pMsg);
    }

    internal static void hbo(CDialog_auto_proof* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    /// <summary>
    /// UDM_SETPOS carries the position in the low word only, so nPos is cut to 16 bits (70000
    /// becomes 4464). The previous position is read back as a signed short.
    /// </summary>
    internal static int SpinButtonCtrlSetPos(
    CSpinButtonCtrl* spinCtrl,
    int nPos)
    {
        return (short)SendMessageA(*(int*)((nint)spinCtrl + 32), 1127u, 0u, (ushort)nPos);
    }

    /// <summary>
    /// Sends CB_INSERTSTRING at nIndex, where -1 appends at the end. The return is the index where
    /// the string landed, or a negative error code.
    /// </summary>
    internal static int ComboBoxInsertString(CComboBox* combo, int nIndex, sbyte* lpszString)
    {
        return SendMessageA(*(int*)((nint)combo + 32), 330u, (uint)nIndex, lpszString);
    }

    /// <summary>
    /// Converts the rectangle's edges into a position and a size. Example: {10, 20, 110, 70} moves
    /// the window to (10, 20) with width 100 and height 50.
    /// </summary>
    internal static void WndMoveWindow(
    CWnd* wnd,
    tagRECT* lpRect,
    int bRepaint)
    {
        int left;
        int top;

        top = *(int*)((nint)lpRect + 4);
        left = *(int*)lpRect;
        WndMoveWindow(wnd, left, top, *(int*)((nint)lpRect + 8) - left, *(int*)((nint)lpRect + 12) - top, bRepaint);
    }

    /// <summary>
    /// Binds slider 1370 to offset 148. hcc reads its window handle at offset 180.
    /// </summary>
    internal static void AutoProofLightDialogDoDataExchange(
    CDialog_auto_proof_light* dialog,
    CDataExchange* pDX)
    {
        DDX_Control(pDX, 1370, (CWnd*)((nint)dialog + 148));
    }

    /// <summary>
    /// Acts only on notifications from the slider whose handle is at offset 180. It reads the
    /// position with TBM_GETPOS (0x400) and stores it at offset 264. It then shows
    /// LoadDownLightScale's result, signed, in control 1390 and passes the raw position to
    /// LoadDownLight. Sleep(0xC8) then blocks the thread for 200 ms on each such notification. lad
    /// runs last in every case.
    /// </summary>
    internal static void hcc(
    CDialog_auto_proof_light* dialog,
    uint nSBCode,
    uint nPos,
    CScrollBar* pScrollBar)
    {
        int position;
        uint sliderHandle;

        sliderHandle = (uint)*(int*)((nint)dialog + 180);
        if (*(int*)((nint)pScrollBar + 32) == (int)sliderHandle)
        {
            position = SendMessageA(sliderHandle, 0x400u, 0u, 0);
            *(int*)((nint)dialog + 264) = position;
            WndSetDlgItemInt((CWnd*)dialog, 1390, (uint)LoadDownLightScale(position), 1);
            LoadDownLight(*(int*)((nint)dialog + 264));
            Sleep(0xC8u);
        }
        lad((CWnd*)dialog, nSBCode, nPos, pScrollBar);
    }

    /// <summary>
    /// The file name at offset 152 is capped at 50 characters by the DDV call directly after its
    /// exchange. Offsets 156 and 160 hold the radio indices for groups 1145 and 1496.
    /// </summary>
    internal static void AutoSaveFileDialogDoDataExchange(
    CDialog_auto_save_file* dialog,
    CDataExchange* pDX)
    {
        DDX_Text(pDX, 1493, (ATL.bm*)((nint)dialog + 148));
        ATL.bm* fileName = (ATL.bm*)((nint)dialog + 152);
        DDX_Text(pDX, 1495, fileName);
        DDV_MaxChars(pDX, fileName, 50);
        DDX_Radio(pDX, 1145, (int*)((nint)dialog + 156));
        DDX_Radio(pDX, 1496, (int*)((nint)dialog + 160));
    }

    internal static AFX_MSGMAP* AutoSaveFileDialogGetMessageMap(CDialog_auto_save_file* dialog)
    {
        return AutoSaveFileDialogGetThisMessageMap();
    }

    /// <summary>
    /// Sets the defaults to radio index 2 and 1 after the base initialisation, then pushes them to
    /// the controls; FALSE for UpdateData writes fields to controls.
    /// </summary>
    internal static int AutoSaveFileDialogOnInitDialog(CDialog_auto_save_file* dialog)
    {
        DialogOnInitDialog((CDialog*)dialog);
        g_SetDialogStrings((CDialog*)dialog, 0x150u);
        *(int*)((nint)dialog + 156) = 2;
        *(int*)((nint)dialog + 160) = 1;
        UpdateData((CWnd*)dialog, 0);
        return 1;
    }

    /// <summary>
    /// Only copies the control values into the fields. hcm through hcr do the same.
    /// </summary>
    internal static void hcl(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void hcm(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void hcn(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void hco(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void hcp(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void hcq(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    internal static void hcr(CDialog_auto_save_file* dialog)
    {
        UpdateData((CWnd*)dialog, 1);
    }

    /// <summary>
    /// Returns whatever lab yields, the same as SolutionDialogGetBaseClass.
    /// </summary>
    internal static CRuntimeClass* hcu()
    {
        return lab();
    }
}
