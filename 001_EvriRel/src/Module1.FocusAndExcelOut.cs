internal partial class Module1 {
    /// <summary>
    /// Picks the mouse cursor for the drawing dialog from the view's operation mode and, in
    /// zoom-area mode, from the document's operation code. A return of 1 means a cursor was set
    /// here; other cases hand the message to WndDefault and return its result.
    /// </summary>
    internal static unsafe int DrawDialogOnSetCursor(CDialog_draw* a, CWnd* pWnd, uint nHitTest, uint message) {
        // pView and pDoc are dereferenced below, so nothing is read while view_create is 0;
        // returning 0 leaves the cursor to the system.
        if (view_create == 0) {
            return 0;
        }
        switch (((CEvriRelView*)pView)->m_Operation) {
            case MOUSE_OPERATION.MOUSE_OPER_ZOOMAREA: {
                // Each code falls into one of three groups. Example: code 2 with m_Hold false
                // loads cursor 139 and returns 1; code 19 goes to default handling; an unlisted
                // code such as 5 gets cursor 214.
                int b = ((CEvriRelDoc*)pDoc)->m_Operation;
                switch (b) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 40:
                    case 45:
                    case 51: {
                        if (((CEvriRelDoc*)pDoc)->m_Hold) {
                            // The held state uses 214, the same cursor that unlisted codes and the
                            // zoom and move modes get.
                            SetCursor(WinAppLoadCursor(AfxGetModuleState()->m_pCurrentWinApp, 214));
                        }
                        else {
                            SetCursor(WinAppLoadCursor(AfxGetModuleState()->m_pCurrentWinApp, 139));
                        }
                        return 1;
                    }
                    case -1:
                    case 19:
                    case 20:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 41:
                    case 43:
                    case 44:
                    case 49:
                    case 247:
                    case 248:
                    case 249:
                    case 250:
                    case 275:
                    case 278:
                    case 279:
                    case 285:
                    case 287:
                        // These codes keep whatever cursor default processing chooses, and the
                        // handler returns WndDefault's result.
                        return WndDefault((CWnd*)a);
                }
                SetCursor(WinAppLoadCursor(AfxGetModuleState()->m_pCurrentWinApp, 214));
                return 1;
            }
            case MOUSE_OPERATION.MOUSE_OPER_ZOOMIN:
            case MOUSE_OPERATION.MOUSE_OPER_ZOOMOUT:
            case MOUSE_OPERATION.MOUSE_OPER_MOVEORIGIN: {
                AfxGetModuleState();
                // Same lookup as WinAppLoadCursor: resource type 12 is RT_GROUP_CURSOR, and
                // AfxFindResourceHandle returns the module that holds that ID.
                SetCursor(LoadCursorW(AfxFindResourceHandle(214, 12), 214));
                return 1;
            }
            case MOUSE_OPERATION.MOUSE_OPER_ROTATEVIEW: {
                AfxGetModuleState();
                SetCursor(LoadCursorW(AfxFindResourceHandle(142, 12), 142));
                return 1;
            }
            case MOUSE_OPERATION.MOUSE_OPER_RECV_STATISTIC_AREA: {
                AfxGetModuleState();
                SetCursor(LoadCursorW(AfxFindResourceHandle(153, 12), 153));
                return 1;
            }
        }
        // Any other view mode gets default cursor handling.
        return WndDefault((CWnd*)a);
    }
    internal static unsafe void hmn(CDialog_draw* a) {
        // Ignores the dialog and passes the shared view pointer to ipz.
        ipz(pView);
    }
    /// <summary>
    /// Watches WM_COMMAND to update the document's judgement number, then forwards every message to
    /// WndWindowProc so normal command routing still runs.
    /// </summary>
    internal static unsafe int DrawDialogWindowProc(CDialog_draw* a, uint message, uint wParam, int lParam) {
        const uint WM_COMMAND = 0x0111;
        if (message == WM_COMMAND) {
            // In the range test below, the unsigned subtraction wraps for IDs under 1176, so only
            // 1176 to 1205 pass: 1180 gives 4, while 1100 wraps to a huge value. The raw ID, not
            // the offset, indexes the view's MenuCommandTable, and that entry picks the
            // mouse_operations record whose MenuCommandTable field becomes the judgement number.
            // Both branches clear m_Hold.
            uint b = (ushort)wParam;
            // In WM_COMMAND, the low word of wParam is the item ID. These two IDs take the
            // judgement number the view already holds.
            if (b == 32968 || b == 1239) {
                ((CEvriRelDoc*)pDoc)->m_Hold = false;
                ((CEvriRelDoc*)pDoc)->m_JudmentMenuNo = ((CEvriRelView*)pView)->m_JudmentMenuNo;
            }
            else if (b - 1176u <= 29u) {
                ((CEvriRelDoc*)pDoc)->m_Hold = false;
                ((CEvriRelDoc*)pDoc)->m_JudmentMenuNo = ((CEvriRelDoc*)pDoc)->mouse_operations[((CEvriRelView*)pView)->MenuCommandTable[b]].MenuCommandTable;
            }
        }
        return WndWindowProc((CWnd*)a, message, wParam, lParam);
    }
    /// <summary>
    /// Timer ID 1 is started only after default creation succeeds; on -1 creation fails and no
    /// timer is set. With a null callback, Windows posts WM_TIMER to the window every 100 ms.
    /// </summary>
    internal static unsafe int DrawDialogOnCreate(CDialog_draw* a, tagCREATESTRUCTA* lpCreateStruct) {
        if (WndDefault((CWnd*)a) == -1) {
            return -1;
        }
        SetTimer(((CDialog_draw*)a)->m_hWnd, 1, 100, 0);
        return 0;
    }
    /// <summary>
    /// nIDEvent is not checked, so every timer tick of this window runs hmc before default
    /// processing.
    /// </summary>
    internal static unsafe void DrawDialogOnTimer(CDialog_draw* a, uint nIDEvent) {
        hmc(a);
        WndDefault((CWnd*)a);
    }
    internal static unsafe int WndOnCreate(CWnd* a, tagCREATESTRUCTA* lpCreateStruct) {
        return WndDefault(a);
    }
    /// <summary>
    /// The ID is cut to 16 bits because integer resource names carry only a word; type 12 is
    /// RT_GROUP_CURSOR.
    /// </summary>
    internal static unsafe HICON__* WinAppLoadCursor(CWinApp* a, uint nIDResource) {
        var h = (ushort)nIDResource;
        return LoadCursorW(AfxFindResourceHandle(h, 12), h);
    }
    /// <summary>
    /// Calls the ANSI AppendMenuA on the wrapped handle, so lpszNewItem is a narrow string when the
    /// flags mark it as text.
    /// </summary>
    internal static unsafe int MenuAppendMenu(CMenu* a, uint nFlags, uint nIDNewItem, sbyte* lpszNewItem) {
        return AppendMenuA(((CMenu*)a)->m_hMenu, nFlags, nIDNewItem, lpszNewItem);
    }
    internal static unsafe uint DcGetPixel(CDC* a, int x, int y) {
        return GetPixel(((CDC*)a)->m_hDC, x, y);
    }
    /// <summary>
    /// Creates an empty popup menu and attaches its handle to the CMenu; the result is
    /// MenuAttach's.
    /// </summary>
    internal static unsafe int MenuCreatePopupMenu(CMenu* a) {
        return MenuAttach(a, CreatePopupMenu());
    }
    /// <summary>
    /// SetCapture returns the window that held capture before, so the wrapper returned here is the
    /// previous capture owner, not a.
    /// </summary>
    internal static unsafe CWnd* WndSetCapture(CWnd* a) {
        return WndFromHandle(SetCapture(((CWnd*)a)->m_hWnd));
    }
    internal static unsafe CRuntimeClass* ExcelOutDialogGetBaseClass() {
        return lab();
    }
    /// <summary>
    /// The direction follows pDX: UpdateData with 1 copies control contents into these members, and
    /// with 0 writes the members back. Radio fields hold the zero-based index of the checked button
    /// in the group starting at the given ID, check fields hold the box state, and the four
    /// DDX_Control calls bind the spin controls to their members.
    /// </summary>
    internal static unsafe void ExcelOutDialogDoDataExchange(CDialog_excelout* a, CDataExchange* pDX) {
        DDX_Radio(pDX, 1339, &((CDialog_excelout*)a)->m_Row);
        DDX_Radio(pDX, 1145, &((CDialog_excelout*)a)->m_Item);
        DDX_Radio(pDX, 1341, &((CDialog_excelout*)a)->m_ExelVersion);
        DDX_Text(pDX, 1344, &((CDialog_excelout*)a)->m_StartR);
        DDX_Text(pDX, 1343, &((CDialog_excelout*)a)->m_EndR);
        DDX_Text(pDX, 1350, &((CDialog_excelout*)a)->m_StartC);
        DDX_Text(pDX, 1358, &((CDialog_excelout*)a)->m_SheetNum);
        DDX_Text(pDX, 1349, &((CDialog_excelout*)a)->m_StartPointC);
        DDX_Text(pDX, 1353, &((CDialog_excelout*)a)->m_CoordinateUpStartR);
        DDX_Text(pDX, 1352, &((CDialog_excelout*)a)->m_CoordinateStartC);
        DDX_Text(pDX, 1351, &((CDialog_excelout*)a)->m_StartPointR);
        DDX_Check(pDX, 1411, &((CDialog_excelout*)a)->m_header);
        DDX_Check(pDX, 1412, &((CDialog_excelout*)a)->m_DeviceName);
        DDX_Check(pDX, 1408, &((CDialog_excelout*)a)->m_time);
        DDX_Check(pDX, 1410, &((CDialog_excelout*)a)->m_coordinate);
        DDX_Check(pDX, 1409, &((CDialog_excelout*)a)->m_UpXYZ);
        DDX_Check(pDX, 1417, &((CDialog_excelout*)a)->m_Load);
        DDX_Check(pDX, 1413, &((CDialog_excelout*)a)->m_UpCoordinate);
        DDX_Check(pDX, 1414, &((CDialog_excelout*)a)->m_RawData);
        DDX_Text(pDX, 1354, &((CDialog_excelout*)a)->m_CoordinateUpStartC);
        DDX_Text(pDX, 1355, &((CDialog_excelout*)a)->m_CoordinateDwStartR);
        DDX_Radio(pDX, 1356, &((CDialog_excelout*)a)->m_UpXYZStyle);
        DDX_Text(pDX, 1415, &((CDialog_excelout*)a)->m_MsRowLength);
        DDX_Text(pDX, 1416, &((CDialog_excelout*)a)->m_MsRowIndex);
        DDX_Check(pDX, 1418, &((CDialog_excelout*)a)->m_Date);
        DDX_Text(pDX, 1359, &((CDialog_excelout*)a)->m_SheetName);
        DDX_Check(pDX, 1419, &((CDialog_excelout*)a)->m_Bore);
        DDX_Check(pDX, 1420, &((CDialog_excelout*)a)->m_Remark);
        DDX_Control(pDX, 1608, (CWnd*)&((CDialog_excelout*)a)->m_StartRdSpin);
        DDX_Control(pDX, 1609, (CWnd*)&((CDialog_excelout*)a)->m_EndRdSpin);
        DDX_Control(pDX, 1610, (CWnd*)&((CDialog_excelout*)a)->m_CoordinateUpColSpin);
        DDX_Control(pDX, 1611, (CWnd*)&((CDialog_excelout*)a)->m_CoordinateDwColSpin);
    }
    internal static unsafe AFX_MSGMAP* ExcelOutDialogGetMessageMap(CDialog_excelout* a) {
        return ExcelOutDialogGetThisMessageMap();
    }
    /// <summary>
    /// Every option handler below does the same thing. Any change marks the dialog through UpdateData with
    /// 1, then refreshes through hnk.
    /// </summary>
    internal static unsafe void hnl(CDialog_excelout* a) {
        // UpdateData(1) runs ExcelOutDialogDoDataExchange to pull every control value into the
        // members, so hnk reads the current option values; the call must come before hnk.
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnm(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnn(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hno(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnp(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnq(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnr(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnx(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hny(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hnz(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hoa(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hob(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hoc(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hod(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hoe(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hof(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hog(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hoh(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hoi(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    internal static unsafe void hoj(CDialog_excelout* a) {
        UpdateData((CWnd*)a, 1);
        hnk(a);
    }
    /// <summary>
    /// Uses the same lab() base class as the Excel output dialog.
    /// </summary>
    internal static unsafe CRuntimeClass* FocusDialogGetBaseClass() {
        return lab();
    }
    /// <summary>
    /// Only controls are bound here, no values, so UpdateData in either direction just attaches
    /// these four controls to their members.
    /// </summary>
    internal static unsafe void FocusDialogDoDataExchange(CDialog_focus* a, CDataExchange* pDX) {
        DDX_Control(pDX, 1423, (CWnd*)&((CDialog_focus*)a)->m_WhiteBalance);
        DDX_Control(pDX, 1391, (CWnd*)&((CDialog_focus*)a)->m_AutoFocus);
        DDX_Control(pDX, 1389, (CWnd*)&((CDialog_focus*)a)->m_ExpandMode);
        DDX_Control(pDX, 1576, (CWnd*)&((CDialog_focus*)a)->m_OutFocus);
    }
    internal static unsafe AFX_MSGMAP* FocusDialogGetMessageMap(CDialog_focus* a) {
        return FocusDialogGetThisMessageMap();
    }
    internal static unsafe void hou(CDialog_focus* a) {
    }
    internal static unsafe void hov(CDialog_focus* a) {
    }
    internal static unsafe void hox(CDialog_focus* a) {
        ((CDialog_focus*)a)->m_CenterImageNumber = 0;
        ((CDialog_focus*)a)->m_InOutCount = 0;
        ((CDialog_focus*)a)->AFx_Y_Max = 0;
        ((CDialog_focus*)a)->AFx_Y_Min = 0;
        ((CDialog_focus*)a)->AFx_X_Right = 0;
        ((CDialog_focus*)a)->AFx_X_Left = 0;
        // Together with the field resets above, this rearms hoy: m_InOutCount 0 makes it skip the
        // next three samples, and m_CenterImageNumber 0 makes the fourth seed a fresh window. The
        // global maximum position starts at the view's m_FilmPrintDataLength.
        Auto_Focus_MaxY = 0;
        Auto_Focus_MaxY_X = ((CEvriRelView*)pView)->m_FilmPrintDataLength;
    }
    /// <summary>
    /// Keeps a sliding window of at most 2000 Y values in AFx_StoreX_Y, one per X step, where entry
    /// k belongs to X = AFx_X_Left + k. Gaps between samples are filled by straight lines, the
    /// window grows left or right as X leaves it, and entries from 2000 upward serve as a scratch
    /// copy while data is shifted. Slopes come from integer division of two ints, so fractions are
    /// dropped. After each update the window is rescanned for its minimum and maximum.
    /// </summary>
    internal static unsafe void hoy(CDialog_focus* a, int X, uint Y) {
        int i, left, right, begin, first, min, max, value;
        ((CDialog_focus*)a)->AFx_X_Present = X;
        ((CDialog_focus*)a)->AFx_Y_Present = (int)Y;
        ((CDialog_focus*)a)->m_InOutCount++;
        // The count also rises on skipped calls, so the fourth call after hox is the first one
        // used; AFx_X_Present and AFx_Y_Present are still updated for the skipped ones.
        if (((CDialog_focus*)a)->m_InOutCount <= 3) {
            return;
        }
        // The first used sample makes a one-entry window: left and right both X, entry 0 holds Y,
        // and (X, Y) becomes the segment start.
        if (((CDialog_focus*)a)->m_CenterImageNumber == 0) {
            ((CDialog_focus*)a)->AFx_X_Right = X;
            ((CDialog_focus*)a)->AFx_X_Left = X;
            ((CDialog_focus*)a)->AFx_Y_Max = (int)Y;
            ((CDialog_focus*)a)->AFx_Y_Min = (int)Y;
            ((CDialog_focus*)a)->AFx_Y_Min_X = 0;
            ((CDialog_focus*)a)->AFx_StoreX_Y[0] = (int)Y;
            ((CDialog_focus*)a)->AFx_X_Begin = X;
            ((CDialog_focus*)a)->AFx_Y_Begin = (int)Y;
            ((CDialog_focus*)a)->m_CenterImageNumber++;
            return;
        }
        // A count above 2000 leaves all window fields as they are.
        if (((CDialog_focus*)a)->m_CenterImageNumber > 2000) {
            return;
        }
        left = ((CDialog_focus*)a)->AFx_X_Left;
        right = ((CDialog_focus*)a)->AFx_X_Right;
        // Extending left, the line runs from the new Y up to the old leftmost value. Example: left
        // 100, entry 0 = 50, sample (96, 30) gives slope (50 - 30) / 4 = 5.
        if (X < left) {
            ((CDialog_focus*)a)->AFx_X_Begin = X;
            ((CDialog_focus*)a)->AFx_Y_Begin = (int)Y;
            ((CDialog_focus*)a)->AFx_LineSlope = (((CDialog_focus*)a)->AFx_StoreX_Y[0] - (int)Y) / (left - X);
            // A jump of 2000 or more drops all old data and fills the whole window with the line
            // from the new sample, covering X to X + 1999.
            if (X <= left - 2000) {
                for (i = 0; i < 2000; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[i] = (int)(i * ((CDialog_focus*)a)->AFx_LineSlope) + ((CDialog_focus*)a)->AFx_Y_Present;
                }
                ((CDialog_focus*)a)->AFx_X_Left = ((CDialog_focus*)a)->AFx_X_Present;
                ((CDialog_focus*)a)->AFx_X_Right = ((CDialog_focus*)a)->AFx_X_Present + 1999;
                ((CDialog_focus*)a)->m_CenterImageNumber = 2000;
            }
            else {
                // Otherwise old entries go to the scratch area, left - X new points are drawn from
                // the new Y, and old data moves right behind them. Continuing the example with 10
                // old entries: entries 0 to 3 become 30, 35, 40, 45, old entries land at 4 to 13,
                // the count becomes 14 and the window spans 96 to 109.
                for (i = 0; i < ((CDialog_focus*)a)->m_CenterImageNumber; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[2000 + i] = ((CDialog_focus*)a)->AFx_StoreX_Y[i];
                }
                ((CDialog_focus*)a)->m_Work_FULLDOTS = ((CDialog_focus*)a)->AFx_X_Left - ((CDialog_focus*)a)->AFx_X_Present;
                for (i = 0; i < ((CDialog_focus*)a)->m_Work_FULLDOTS; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[i] = (int)(i * ((CDialog_focus*)a)->AFx_LineSlope) + ((CDialog_focus*)a)->AFx_Y_Present;
                }
                // Old values that would pass index 1999 are dropped, so the right end is lost when
                // the window is full.
                for (i = ((CDialog_focus*)a)->m_Work_FULLDOTS; i < ((CDialog_focus*)a)->m_Work_FULLDOTS + ((CDialog_focus*)a)->m_CenterImageNumber; i++) {
                    if (i >= 2000) {
                        break;
                    }
                    ((CDialog_focus*)a)->AFx_StoreX_Y[i] = ((CDialog_focus*)a)->AFx_StoreX_Y[i - ((CDialog_focus*)a)->m_Work_FULLDOTS + 2000];
                }
                ((CDialog_focus*)a)->m_CenterImageNumber = ((CDialog_focus*)a)->m_CenterImageNumber + ((CDialog_focus*)a)->m_Work_FULLDOTS;
                if (((CDialog_focus*)a)->m_CenterImageNumber > 2000) {
                    ((CDialog_focus*)a)->m_CenterImageNumber = 2000;
                }
                ((CDialog_focus*)a)->AFx_X_Left = ((CDialog_focus*)a)->AFx_X_Present;
                ((CDialog_focus*)a)->AFx_X_Right = ((CDialog_focus*)a)->m_CenterImageNumber + ((CDialog_focus*)a)->AFx_X_Present - 1;
            }
        }
        else if (X > right) {
            ((CDialog_focus*)a)->AFx_X_Begin = X;
            ((CDialog_focus*)a)->AFx_Y_Begin = (int)Y;
            ((CDialog_focus*)a)->AFx_LineSlope = ((int)Y - ((CDialog_focus*)a)->AFx_StoreX_Y[((CDialog_focus*)a)->m_CenterImageNumber - 1]) / (X - right);
            ((CDialog_focus*)a)->m_Work_A = ((CDialog_focus*)a)->AFx_StoreX_Y[((CDialog_focus*)a)->m_CenterImageNumber - 1];
            // Extending right, the line starts one step after the last stored value m_Work_A; a
            // jump of 2000 or more replaces everything with that line, covering X - 1999 to X.
            if (X >= right + 2000) {
                for (i = 0; i < 2000; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[i] = (int)((i + 1) * ((CDialog_focus*)a)->AFx_LineSlope) + ((CDialog_focus*)a)->m_Work_A;
                }
                ((CDialog_focus*)a)->AFx_X_Left = ((CDialog_focus*)a)->AFx_X_Present - 1999;
                ((CDialog_focus*)a)->AFx_X_Right = ((CDialog_focus*)a)->AFx_X_Present;
                ((CDialog_focus*)a)->m_CenterImageNumber = 2000;
            }
            else {
                // Otherwise X - right new points are appended and only the rightmost m_Work_B old
                // values are kept, so the leftmost are dropped when full. Example: right 109, 14
                // entries, last value 60, sample (112, 75): slope 15 / 3 = 5, m_Work_B is 14,
                // entries 14 to 16 become 65, 70, 75, the count is 17 and the window spans 96 to
                // 112.
                for (i = 0; i < ((CDialog_focus*)a)->m_CenterImageNumber; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[2000 + i] = ((CDialog_focus*)a)->AFx_StoreX_Y[i];
                }
                ((CDialog_focus*)a)->m_Work_FULLDOTS = ((CDialog_focus*)a)->AFx_X_Present - ((CDialog_focus*)a)->AFx_X_Right;
                ((CDialog_focus*)a)->m_Work_B = 2000 - ((CDialog_focus*)a)->m_Work_FULLDOTS;
                // m_Work_B becomes min(count, 2000 - new points), so old and new values together
                // fit in 2000 entries.
                if (((CDialog_focus*)a)->m_CenterImageNumber < ((CDialog_focus*)a)->m_Work_B) {
                    ((CDialog_focus*)a)->m_Work_B = ((CDialog_focus*)a)->m_CenterImageNumber;
                }
                for (i = 0; i <= ((CDialog_focus*)a)->m_Work_B; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[i] = ((CDialog_focus*)a)->AFx_StoreX_Y[i - ((CDialog_focus*)a)->m_Work_B + ((CDialog_focus*)a)->m_CenterImageNumber + 2000];
                }
                // Entry m_Work_B + j holds m_Work_A + (j + 1) * slope, so the last new entry lands
                // on the sample's Y when the slope divides evenly.
                for (i = ((CDialog_focus*)a)->m_Work_B; i < ((CDialog_focus*)a)->m_Work_FULLDOTS + ((CDialog_focus*)a)->m_Work_B; i++) {
                    ((CDialog_focus*)a)->AFx_StoreX_Y[i] = (int)((i - ((CDialog_focus*)a)->m_Work_B + 1) * ((CDialog_focus*)a)->AFx_LineSlope) + ((CDialog_focus*)a)->m_Work_A;
                }
                ((CDialog_focus*)a)->m_CenterImageNumber = ((CDialog_focus*)a)->m_Work_B + ((CDialog_focus*)a)->m_Work_FULLDOTS;
                if (((CDialog_focus*)a)->m_CenterImageNumber > 2000) {
                    ((CDialog_focus*)a)->m_CenterImageNumber = 2000;
                }
                ((CDialog_focus*)a)->AFx_X_Left = ((CDialog_focus*)a)->AFx_X_Present - ((CDialog_focus*)a)->m_CenterImageNumber + 1;
                ((CDialog_focus*)a)->AFx_X_Right = ((CDialog_focus*)a)->AFx_X_Present;
            }
        }
        else {
            ((CDialog_focus*)a)->m_BeforeRightX = X - left;
            // Inside the window, a line from the previous sample (AFx_X_Begin, AFx_Y_Begin) to
            // this one only raises stored values, so each entry keeps the highest Y drawn through
            // it. m_BeforeRightX holds the sample's offset from left.
            begin = ((CDialog_focus*)a)->AFx_X_Begin;
            // Moving right covers offsets from the previous sample up to, but not including, the
            // new one. Example: left 96, previous (100, 40), sample (104, 60): slope 5, offsets 4
            // to 7 take 40, 45, 50, 55 where higher.
            if (X > begin) {
                ((CDialog_focus*)a)->AFx_LineSlope = ((int)Y - ((CDialog_focus*)a)->AFx_Y_Begin) / (X - begin);
                ((CDialog_focus*)a)->m_Work_FULLDOTS = begin - left;
                for (i = ((CDialog_focus*)a)->m_Work_FULLDOTS; i < ((CDialog_focus*)a)->m_BeforeRightX; i++) {
                    // Keeps writes inside the 2000-entry live area.
                    if (i >= 0 && i < 2000) {
                        ((CDialog_focus*)a)->m_Work_A = ((CDialog_focus*)a)->AFx_Y_Begin + (int)((i - ((CDialog_focus*)a)->m_Work_FULLDOTS) * ((CDialog_focus*)a)->AFx_LineSlope);
                        // When Auto_Focus_Step is 5 no entry is raised, though the segment start
                        // still moves on.
                        if (((CDialog_focus*)a)->m_Work_A > ((CDialog_focus*)a)->AFx_StoreX_Y[i] && Auto_Focus_Step != 5) {
                            ((CDialog_focus*)a)->AFx_StoreX_Y[i] = ((CDialog_focus*)a)->m_Work_A;
                        }
                    }
                }
                ((CDialog_focus*)a)->AFx_X_Begin = ((CDialog_focus*)a)->AFx_X_Present;
                ((CDialog_focus*)a)->AFx_Y_Begin = ((CDialog_focus*)a)->AFx_Y_Present;
            }
            else if (X < begin) {
                ((CDialog_focus*)a)->AFx_LineSlope = (((CDialog_focus*)a)->AFx_Y_Begin - (int)Y) / (begin - X);
                ((CDialog_focus*)a)->m_Work_FULLDOTS = X - left;
                ((CDialog_focus*)a)->m_BeforeRightX = begin - left;
                // Moving left, the line starts at the new sample and runs through the previous one
                // inclusive. Example: left 96, previous (104, 60), sample (100, 40): slope 5,
                // offsets 4 to 8 take 40 to 60 where higher.
                for (i = ((CDialog_focus*)a)->m_Work_FULLDOTS; i <= ((CDialog_focus*)a)->m_BeforeRightX; i++) {
                    if (i >= 0 && i < 2000) {
                        ((CDialog_focus*)a)->m_Work_A = ((CDialog_focus*)a)->AFx_Y_Present + (int)((i - ((CDialog_focus*)a)->m_Work_FULLDOTS) * ((CDialog_focus*)a)->AFx_LineSlope);
                        if (((CDialog_focus*)a)->m_Work_A > ((CDialog_focus*)a)->AFx_StoreX_Y[i] && Auto_Focus_Step != 5) {
                            ((CDialog_focus*)a)->AFx_StoreX_Y[i] = ((CDialog_focus*)a)->m_Work_A;
                        }
                    }
                }
                ((CDialog_focus*)a)->AFx_X_Begin = ((CDialog_focus*)a)->AFx_X_Present;
                ((CDialog_focus*)a)->AFx_Y_Begin = ((CDialog_focus*)a)->AFx_Y_Present;
            }
            else {
                // A sample at the same X as the previous one changes nothing and skips the rescan,
                // keeping the old segment start.
                return;
            }
        }
        // The rescan covers entries 0 to count - 1. AFx_Y_Min receives the lowest value and
        // AFx_Y_Max the highest, while AFx_Y_Min_X receives the offset of that highest value; add
        // AFx_X_Left to get its X.
        first = ((CDialog_focus*)a)->AFx_StoreX_Y[0];
        ((CDialog_focus*)a)->AFx_Y_Max = first;
        ((CDialog_focus*)a)->AFx_Y_Min = first;
        ((CDialog_focus*)a)->AFx_Y_Min_X = 0;
        min = first;
        max = first;
        for (((CDialog_focus*)a)->m_Work_I = 1; ((CDialog_focus*)a)->m_Work_I < ((CDialog_focus*)a)->m_CenterImageNumber; ((CDialog_focus*)a)->m_Work_I++) {
            value = ((CDialog_focus*)a)->AFx_StoreX_Y[((CDialog_focus*)a)->m_Work_I];
            if (value < min) {
                min = value;
                ((CDialog_focus*)a)->AFx_Y_Min = min;
            }
            // The strict comparison keeps the leftmost offset when several entries share the
            // maximum.
            if (value > max) {
                ((CDialog_focus*)a)->AFx_Y_Min_X = ((CDialog_focus*)a)->m_Work_I;
                max = value;
                ((CDialog_focus*)a)->AFx_Y_Max = max;
            }
        }
    }
    /// <summary>
    /// Only timer ID 1 runs hoz; every tick, whatever its ID, still reaches default processing.
    /// </summary>
    internal static unsafe void FocusDialogOnTimer(CDialog_focus* a, uint nIDEvent) {
        if (nIDEvent == 1) {
            hoz(a);
        }

        WndDefault((CWnd*)a);
    }
    internal static unsafe void hpd(CDialog_focus* a) {

        // Ignores the dialog and starts motor_auto_focus.
        motor_auto_focus();
    }
    /// <summary>
    /// Relays each message to the main frame's tooltip control, but only once the frame exists and
    /// has a window handle, then returns the dialog's own pretranslation result; nonzero there
    /// means the message is not dispatched further.
    /// </summary>
    internal static unsafe int FocusDialogPreTranslateMessage(CDialog_focus* a, tagMSG* pMsg) {
        if(pMainFrame != null) { 
            if ( ((CMainFrame*)pMainFrame)->m_hWnd != null )
                PPToolTipRelayEvent( &((CMainFrame*)pMainFrame)->m_ctrlToolTip, pMsg);
        }
        return DialogExPreTranslateMessage((CDialogEx*)a, pMsg);
    }
    /// <summary>
    /// Reads the interface pointer held at the start of a and raises a COM error through
    /// _com_issue_error when it is null, so callers get a usable pointer or an exception.
    /// </summary>
    internal static unsafe ISeries* hpq(hb* a) {
        ISeries* num = *(ISeries**)a;
        if (num == null) {
            _com_issue_error(-2147467261);
        }

        return num;
    }
    /// <summary>
    /// Same null check as hpq, for an IAxes pointer.
    /// </summary>
    internal static unsafe IAxes* hps(hc* a) {
        IAxes* num = *(IAxes**)a;
        if (num == null) {
            _com_issue_error(-2147467261);
        }

        return num;
    }
    internal static unsafe IAxis* hpu(ha* a) {
        IAxis* num = *(IAxis**)a;
        if (num == null) {
            _com_issue_error(-2147467261);
        }

        return num;
    }
    /// <summary>
    /// The first field is zeroed before hpx runs; negative results raise a COM error, except the
    /// one code that is let through, and a is returned for chaining.
    /// </summary>
    internal static unsafe hb* hpv(hb* a, IDispatch* p) {
        *(int*)a = 0;
        int num = hpx(a, p);
        if (num < 0 && num != -2147467262) {
            _com_issue_error(num);
        }

        return a;
    }
    /// <summary>
    /// Same as hpv, with hpy.
    /// </summary>
    internal static unsafe hc* hpw(hc* a, IDispatch* p) {
        *(int*)a = 0;
        int num = hpy(a, p);
        if (num < 0 && num != -2147467262) {
            _com_issue_error(num);
        }

        return a;
    }
    /// <summary>
    /// Copies the first field of s into a. A nonzero value is an address, and the count at offset 8
    /// of that block is raised atomically so both _bstr_t share it; a zero value copies as empty
    /// with no count change.
    /// </summary>
    internal static unsafe _bstr_t* BstrConstruct(_bstr_t* a, _bstr_t* s) {
        int num = *(int*)s;
        *(int*)a = num;
        if (num != 0) {
            InterlockedIncrement(num + 8);
        }

        return a;
    }
}
