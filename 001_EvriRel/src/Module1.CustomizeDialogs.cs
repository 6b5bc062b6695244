/*
 * Message handlers, data exchange and small helpers for several MFC dialogs, plus thin wrappers
 * for grid cells, Excel dispatch drivers, archives, temporary buffers and variants. Most routines
 * reach object fields through fixed byte offsets from the object pointer, so those offsets must
 * stay in step with the layouts of the structures they address. The dialog handlers mostly read or
 * write the shared globals pView, pDoc and pMainFrame and then pass the message on through
 * WndDefault. The Customize02 routines keep several parallel arrays inside the dialog, all indexed
 * by one entry position, with an entry count and a current index beside them. After the count
 * changes, Customize02DialogUpdateControls re-enables or disables the dialog's buttons.
 */
using Gdiplus;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Xml.XPath;
using System.Xml.Serialization;

internal partial class Module1 {
    internal static unsafe void AuxiVideoDialogDoDataExchange(CDialog_auxi_video* dialog, CDataExchange* pDX) {
        // Binds control 1401 to the control object embedded at byte 184 of the dialog, so that
        // object stays attached to the dialog's child window.
        DDX_Control(pDX, 1401u, (CWnd*)((nint)dialog + 184));
    }

    internal static unsafe AFX_MSGMAP* AuxiVideoDialogGetMessageMap(CDialog_auxi_video* dialog) {
        return AuxiVideoDialogGetThisMessageMap();
    }

    internal static unsafe void hdd(CDialog_auxi_video* dialog) {
    }

    internal static unsafe void hde(CDialog_auxi_video* dialog) {
    }

    /// <summary>
    /// Returning 1 tells MFC to set focus to the first control itself, once the base initialization
    /// has run.
    /// </summary>
    internal static unsafe int AuxiVideoDialogOnInitDialog(CDialog_auxi_video* dialog) {
        DialogOnInitDialog((CDialog*)dialog);
        return 1;
    }

    /// <summary>
    /// Every timer event, known or not, falls through to WndDefault after the switch, so default
    /// processing is never skipped.
    /// </summary>
    internal static unsafe void AuxiVideoDialogOnTimer(CDialog_auxi_video* dialog, uint nIDEvent) {
        switch (nIDEvent) {
        case 1:
            Auxi_Image_Call_Back();
            break;
        case 2:
            // Event 2 does its work only while b_windows_layout is nonzero. It clears the focus
            // flag, floats and sizes the bar, and shows the control bar embedded at byte 35908 of
            // the main frame. It then invalidates the window whose handle sits at byte 32 of the
            // dialog, so the dialog repaints.
            if (b_windows_layout != 0) {
                g_is_auxi_video_focus = false;
                FloatAndSizeAuxiVideoControlBar();
                CMainFrame* frame = pMainFrame;
                FrameWndShowControlBar((CFrameWnd*)frame, (CControlBar*)((nint)frame + 35908), 1, 0);
                InvalidateRect(*(int*)((nint)dialog + 32), null, 1);
            }

            break;
        }

        WndDefault((CWnd*)dialog);
    }

    /// <summary>
    /// Mouse handler: it drops the auxiliary video focus flag before switching the control bar,
    /// then lets the default handler run.
    /// </summary>
    internal static unsafe void hdi(CDialog_auxi_video* dialog, uint nFlags, CPoint point) {
        g_is_auxi_video_focus = false;
        SwitchAuxiVideoControlBar();
        WndDefault((CWnd*)dialog);
    }

    internal static unsafe CRuntimeClass* CalculatorDialogGetBaseClass() {
        return lab();
    }

    internal static unsafe void CalculatorDialogDoDataExchange(CDialog_Calculator* dialog, CDataExchange* pDX) {
        // The radio group starting at 1602 reads or writes the int at byte 184. The two controls
        // bound next live at bytes 188 and 304.
        DDX_Radio(pDX, 1602u, (int*)((nint)dialog + 184));
        DDX_Control(pDX, 1606u, (CWnd*)((nint)dialog + 188));
        DDX_Control(pDX, 1607u, (CWnd*)((nint)dialog + 304));
    }

    internal static unsafe AFX_MSGMAP* CalculatorDialogGetMessageMap(CDialog_Calculator* dialog) {
        return CalculatorDialogGetThisMessageMap();
    }

    /// <summary>
    /// Returns 1 only when every check passes. nID must be in 1 up to the count at pDoc+224, and
    /// below 32768. The record for nID must have a zero flag; records are 80 bytes apart from
    /// pDoc+12260, so nID 3 reads pDoc+12500. nINDEX must be in 1 up to the value jjd returns for
    /// that ID. A failed check returns 0.
    /// </summary>
    internal static unsafe int hdv(CDialog_Calculator* dialog, ushort nID, ushort nINDEX) {
        if (nID > 0)
            if ((uint)nID <= (uint)(*(ushort*)((nint)pDoc + 224)))
                if (nID < 32768)
                    if (*(ushort*)((nint)pDoc + nID * 80 + 12260) == 0)
                        if (nINDEX > 0)
                            return (nINDEX <= jjd(pView, nID, 1)) ? 1 : 0;

        return 0;
    }

    internal static unsafe void hdx(CDialog_Calculator* dialog) {
        hdw(dialog);
    }

    internal static unsafe void hdy(CDialog_Calculator* dialog) {
        hdw(dialog);
    }

    /// <summary>
    /// UpdateData(1) first copies control values into the dialog members, so hdw sees current
    /// input. hdx and hdy call hdw without that refresh.
    /// </summary>
    internal static unsafe void hdz(CDialog_Calculator* dialog) {
        UpdateData((CWnd*)dialog, 1);
        hdw(dialog);
    }

    internal static unsafe void hea(CDialog_Calculator* dialog) {
        UpdateData((CWnd*)dialog, 1);
        hdw(dialog);
    }

    /// <summary>
    /// The grid cell setters below each store one value at a fixed offset in the cell. State is at
    /// 4, data at 12, image at 16, format at 20, the two colours at 24 and 28, margin at 36 and the
    /// owning grid at 44. The text setter assigns the string object at 8 instead of storing a raw
    /// value.
    /// </summary>
    internal static unsafe void GridCellSetState(CGridCellBase* cell, uint nState) {
        *(int*)((nint)cell + 4) = (int)nState;
    }

    internal static unsafe void GridCellSetText(CGridCell* cell, sbyte* szText) {
        StringAssign((ATL.bm*)((nint)cell + 8), szText);
    }

    internal static unsafe void GridCellSetImage(CGridCell* cell, int nImage) {
        *(int*)((nint)cell + 16) = nImage;
    }

    internal static unsafe void GridCellSetData(CGridCell* cell, int lParam) {
        *(int*)((nint)cell + 12) = lParam;
    }

    /// <summary>
    /// The grid pointer is stored in a 32-bit field, so this layout assumes 32-bit pointers.
    /// </summary>
    internal static unsafe void GridCellSetGrid(CGridCell* cell, CGridCtrl* pGrid) {
        *(int*)((nint)cell + 44) = (int)pGrid;
    }

    internal static unsafe void GridCellSetFormat(CGridCell* cell, uint nFormat) {
        *(int*)((nint)cell + 20) = (int)nFormat;
    }

    internal static unsafe void heh(CGridCell* cell, uint clr) {
        *(int*)((nint)cell + 24) = (int)clr;
    }

    internal static unsafe void hei(CGridCell* cell, uint clr) {
        *(int*)((nint)cell + 28) = (int)clr;
    }

    internal static unsafe void GridCellSetMargin(CGridCell* cell, uint nMargin) {
        *(int*)((nint)cell + 36) = (int)nMargin;
    }

    internal static unsafe int hek(CGridCtrl* grid) {
        return *(int*)((nint)grid + 272);
    }

    internal static unsafe int hel(CGridCtrl* grid) {
        return *(int*)((nint)grid + 280);
    }

    /// <summary>
    /// Picks one of four default cells kept inside the grid, each 72 bytes apart. A normal cell is
    /// at 336 and a fixed-column cell at 408. A fixed-row cell is at 480, and a cell in both a
    /// fixed row and a fixed column is at 552.
    /// </summary>
    internal static unsafe CGridCellBase* GridCtrlGetDefaultCell(CGridCtrl* grid, int bFixedRow, int bFixedCol) {
        if (bFixedRow == 0)
            return (bFixedCol != 0) ? ((CGridCellBase*)((nint)grid + 408)) : ((CGridCellBase*)((nint)grid + 336));

        return (bFixedCol != 0) ? ((CGridCellBase*)((nint)grid + 552)) : ((CGridCellBase*)((nint)grid + 480));
    }

    /// <summary>
    /// Only the string member is constructed: it sits at byte 100 of the item that is embedded at
    /// byte 12 of the info record. GvDispInfoDestroy releases that same string, so the two calls
    /// must be paired.
    /// </summary>
    internal static unsafe tagGV_DISPINFO* GvDispInfoConstruct(tagGV_DISPINFO* info) {
        _GV_ITEM* item = (_GV_ITEM*)((nint)info + 12);
        StringConstruct((ATL.bm*)((nint)item + 100));
        return info;
    }

    internal static unsafe void GvDispInfoDestroy(tagGV_DISPINFO* info) {
        _GV_ITEM* item = (_GV_ITEM*)((nint)info + 12);
        StringDestroy((ATL.bm*)((nint)item + 100));
    }

    internal static unsafe CRuntimeClass* CompareListDialogGetBaseClass() {
        return lab();
    }

    internal static unsafe void CompareListDialogDoDataExchange(CDialog_compare_list* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1119u, (CWnd*)((nint)dialog + 188));
        DDX_Radio(pDX, 1617u, (int*)((nint)dialog + 1364));
    }

    internal static unsafe AFX_MSGMAP* CompareListDialogGetMessageMap(CDialog_compare_list* dialog) {
        return CompareListDialogGetThisMessageMap();
    }

    /// <summary>
    /// After lbj runs, the int at byte 184 of the dialog is copied into pView at 172732, which
    /// publishes the dialog's value to the view.
    /// </summary>
    internal static unsafe void hfh(CDialog_compare_list* dialog) {
        lbj((CDialogEx*)dialog);
        *(int*)((nint)pView + 172732) = *(int*)((nint)dialog + 184);
    }

    internal static unsafe CRuntimeClass* CountDialogGetBaseClass() {
        return lab();
    }

    internal static unsafe void CountDialogDoDataExchange(CDialog_count* dialog, CDataExchange* pDX) {
        // Controls and text members share IDs 1098, 1099 and 1107. The same child window is both
        // bound as a control and exchanged as text into the strings at 1724, 1728 and 1732.
        DDX_Control(pDX, 32811u, (CWnd*)((nint)dialog + 184));
        DDX_Control(pDX, 1098u, (CWnd*)((nint)dialog + 404));
        DDX_Control(pDX, 1099u, (CWnd*)((nint)dialog + 624));
        DDX_Control(pDX, 1107u, (CWnd*)((nint)dialog + 844));
        DDX_Control(pDX, 1102u, (CWnd*)((nint)dialog + 1064));
        DDX_Control(pDX, 1103u, (CWnd*)((nint)dialog + 1284));
        DDX_Control(pDX, 1106u, (CWnd*)((nint)dialog + 1504));
        DDX_Text(pDX, 1098u, (ATL.bm*)((nint)dialog + 1724));
        DDX_Text(pDX, 1099u, (ATL.bm*)((nint)dialog + 1728));
        DDX_Text(pDX, 1107u, (ATL.bm*)((nint)dialog + 1732));
        DDX_Control(pDX, 1109u, (CWnd*)((nint)dialog + 1736));
        DDX_Control(pDX, 1111u, (CWnd*)((nint)dialog + 2456));
        DDX_Control(pDX, 1112u, (CWnd*)((nint)dialog + 3176));
        DDX_Control(pDX, 1113u, (CWnd*)((nint)dialog + 3896));
        DDX_Control(pDX, 1114u, (CWnd*)((nint)dialog + 4616));
        DDX_Control(pDX, 1115u, (CWnd*)((nint)dialog + 5336));
        DDX_Control(pDX, 1116u, (CWnd*)((nint)dialog + 6056));
        DDX_Control(pDX, 32886u, (CWnd*)((nint)dialog + 6776));
        DDX_Control(pDX, 1110u, (CWnd*)((nint)dialog + 7496));
    }

    internal static unsafe AFX_MSGMAP* CountDialogGetMessageMap(CDialog_count* dialog) {
        return CountDialogGetThisMessageMap();
    }

    /// <summary>
    /// Applies the shared label font size to the three labels at 404, 624 and 844, which are the
    /// controls that also carry the exchanged text.
    /// </summary>
    internal static unsafe void hgk(CDialog_count* dialog) {
        LabelSetFontSize((CLabel*)((nint)dialog + 404), g_real_data_label_font_size);
        LabelSetFontSize((CLabel*)((nint)dialog + 624), g_real_data_label_font_size);
        LabelSetFontSize((CLabel*)((nint)dialog + 844), g_real_data_label_font_size);
    }

    internal static unsafe void hgp(CDialog_count* dialog) {
    }

    internal static unsafe void hgq(CDialog_count* dialog) {
    }

    /// <summary>
    /// Tooltip events are relayed only once the view exists, the main frame pointer is non-null and
    /// the frame's window handle at byte 32 is nonzero. The message then always goes through the
    /// base PreTranslateMessage, whose result is returned.
    /// </summary>
    internal static unsafe int CountDialogPreTranslateMessage(CDialog_count* dialog, tagMSG* pMsg) {
        if (view_create != 0 && pMainFrame != null && *(int*)((nint)pMainFrame + 32) != 0)
            PPToolTipRelayEvent((CPPToolTip*)((nint)pMainFrame + 276), pMsg);

        return DialogExPreTranslateMessage((CDialogEx*)dialog, pMsg);
    }

    /// <summary>
    /// Does nothing until the view is created and pView is non-null.
    /// </summary>
    internal static unsafe void hgt(CDialog_count* dialog) {
        if (view_create == 0)
            return;

        if (pView != null) {
            // Unchecks the six buttons from 2456 to 6056, then sets three buttons from view state.
            // The button at 1736 is checked only when pView+332 is zero. The buttons at 6776 and
            // 7496 copy pView+173440 and pView+173444. Focus then goes back to the view.
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 2456), 0, 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 3176), 0, 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 3896), 0, 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 4616), 0, 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 5336), 0, 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 6056), 0, 1);
            int state = ((*(int*)((nint)pView + 332) == 0) ? 1 : 0);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 1736), state, 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 6776), *(int*)((nint)pView + 173440), 1);
            ButtonSTSetCheck((CButtonST*)((nint)dialog + 7496), *(int*)((nint)pView + 173444), 1);
            WndSetFocus((CWnd*)pView);
        }
    }

    internal static unsafe void hhb(CDialog_count* dialog) {
        kqy(pView);
    }

    internal static unsafe void hhc(CDialog_count* dialog) {
        kqz(pView);
    }

    internal static unsafe void hhf(CDialog_count* dialog) {
        lat((CWnd*)dialog);
    }

    /// <summary>
    /// Timer 1 is swallowed while the view is not yet created; every other case reaches WndDefault.
    /// </summary>
    internal static unsafe void CountDialogOnTimer(CDialog_count* dialog, uint nIDEvent) {
        if (nIDEvent != 1 || view_create != 0)
            WndDefault((CWnd*)dialog);
    }

    internal static unsafe void hhh(CDialog_count* dialog) {
        krn(pView);
    }

    internal static unsafe void CrossSetDialogDoDataExchange(CDialog_cross_set* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1451u, (CWnd*)((nint)dialog + 148));
        DDX_Control(pDX, 1439u, (CWnd*)((nint)dialog + 264));
        DDX_Control(pDX, 1441u, (CWnd*)((nint)dialog + 380));
    }

    internal static unsafe AFX_MSGMAP* CrossSetDialogGetMessageMap(CDialog_cross_set* dialog) {
        return CrossSetDialogGetThisMessageMap();
    }

    internal static unsafe void hhw(CDialog_cross_set* dialog) {
        // The selection is read from the control whose window handle is stored at byte 180 of the
        // dialog. It is then written into the main frame at byte 38120.
        int selection = (int)SendMessageA(*(int*)((nint)dialog + 180), 327u, 0u, 0);
        *(int*)((nint)pMainFrame + 38120) = selection;
    }

    /// <summary>
    /// UpdateData(1) saves the controls to the members before the flip, and UpdateData(0) pushes
    /// the members back afterwards.
    /// </summary>
    internal static unsafe void hhx(CDialog_cross_set* dialog) {
        UpdateData((CWnd*)dialog, 1);
        // The byte flag is flipped between 0 and 1, so any nonzero value becomes 0. Control 1625
        // then gets a check state that mirrors the new flag.
        byte* flag = (byte*)((nint)pView + 169544);
        *flag = (byte)((*flag == 0) ? 1 : 0);
        CWnd* button = GetDlgItem((CWnd*)dialog, 1625);
        int checkState = ((*(byte*)((nint)pView + 169544) != 0) ? 1 : 0);
        SendMessageA(*(int*)((nint)button + 32), 241u, (uint)checkState, 0);
        UpdateData((CWnd*)dialog, 0);
    }

    internal static unsafe CRuntimeClass* Customize01DialogGetBaseClass() {
        return lab();
    }

    internal static unsafe void Customize01DialogDoDataExchange(CDialog_Customize_01* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1119u, (CWnd*)((nint)dialog + 188));
    }

    internal static unsafe AFX_MSGMAP* Customize01DialogGetMessageMap(CDialog_Customize_01* dialog) {
        return Customize01DialogGetThisMessageMap();
    }

    /// <summary>
    /// Marks the field at 360, resets the grid through kbs and kaa, and clears the grid field at
    /// 200 between two kaa calls. It then zeroes the dialog fields at 368, 916 and 920 before hih
    /// runs with that cleared state.
    /// </summary>
    internal static unsafe int Customize01DialogOnInitDialog(CDialog_Customize_01* dialog) {
        DialogOnInitDialog((CDialog*)dialog);
        g_SetDialogStrings((CDialog*)dialog, 515u);
        *(int*)((nint)dialog + 360) = 1;
        CGridCtrl* grid = (CGridCtrl*)((nint)dialog + 188);
        kbs(grid, 0);
        kaa(grid);
        *(int*)((nint)grid + 200) = 0;
        kaa(grid);

        *(int*)((nint)dialog + 368) = 0;
        *(int*)((nint)dialog + 916) = 0;
        *(int*)((nint)dialog + 920) = 0;
        hih(dialog);
        return 1;
    }

    /// <summary>
    /// The row comes from the notification record at byte 12. It becomes the selected row at 184
    /// only when it lies in 1 up to rowCount-1, so row 0 and out-of-range rows keep the old
    /// selection. hii and hih still run either way.
    /// </summary>
    internal static unsafe void hij(CDialog_Customize_01* dialog, tagNMHDR* pNotifyStruct, int* pResult) {
        int row = *(int*)((nint)pNotifyStruct + 12);
        if (row > 0) {
            int rowCount = *(int*)((nint)dialog + 456);
            if (row < rowCount)
                *(int*)((nint)dialog + 184) = row;
        }

        hii(dialog);
        hih(dialog);
    }

    internal static unsafe void hik(CDialog_Customize_01* dialog, tagNMHDR* pNotifyStruct, int* pResult) {
        int row = *(int*)((nint)pNotifyStruct + 12);
        if (row > 0) {
            int rowCount = *(int*)((nint)dialog + 456);
            if (row < rowCount)
                *(int*)((nint)dialog + 184) = row;
        }

        hii(dialog);
        hih(dialog);
    }

    internal static unsafe void hil(CDialog_Customize_01* dialog, tagNMHDR* pNotifyStruct, int* pResult) {
        hii(dialog);
        hih(dialog);
    }

    /// <summary>
    /// Removes the grid row through kat only for a selected row in 1 up to rowCount-1, then
    /// refreshes through hii and hih.
    /// </summary>
    internal static unsafe void hin(CDialog_Customize_01* dialog) {
        int row = *(int*)((nint)dialog + 184);
        if (row > 0) {
            int rowCount = *(int*)((nint)dialog + 456);
            if (row < rowCount) {
                kat((CGridCtrl*)((nint)dialog + 188), row);
                hii(dialog);
                hih(dialog);
            }
        }
    }

    /// <summary>
    /// Each Excel wrapper constructor only constructs the COleDispatchDriver base and returns the
    /// same pointer. The matching Destroy helpers further down tear down only that base.
    /// </summary>
    internal static unsafe _Application_Excel* ExcelApplicationConstruct(_Application_Excel* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe _Worksheet* WorksheetConstruct(_Worksheet* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe _Workbook* WorkbookConstruct(_Workbook* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe Workbooks* WorkbooksConstruct(Workbooks* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe Range* RangeConstruct(Range* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe Worksheets* WorksheetsConstruct(Worksheets* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe Shape* ShapeConstruct(Shape* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe Shapes* ShapesConstruct(Shapes* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe Borders* BordersConstruct(Borders* driver) {
        OleDispatchDriverConstruct((COleDispatchDriver*)driver);
        return driver;
    }

    internal static unsafe CRuntimeClass* Customize02DialogGetBaseClass() {
        return lab();
    }

    internal static unsafe void Customize02DialogDoDataExchange(CDialog_Customize_02* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1119u, (CWnd*)((nint)dialog + 30708));
    }

    internal static unsafe AFX_MSGMAP* Customize02DialogGetMessageMap(CDialog_Customize_02* dialog) {
        return Customize02DialogGetThisMessageMap();
    }

    internal static unsafe void hjh(CDialog_Customize_02* dialog) {
    }

    /// <summary>
    /// Same row rule as in the Customize01 handlers, using the selection at 196 and the row count
    /// at 30976. hjn always runs.
    /// </summary>
    internal static unsafe void hjk(CDialog_Customize_02* dialog, tagNMHDR* pNotifyStruct, int* pResult) {
        int row = *(int*)((nint)pNotifyStruct + 12);
        if (row > 0) {
            int rowCount = *(int*)((nint)dialog + 30976);
            if (row < rowCount)
                *(int*)((nint)dialog + 196) = row;
        }

        hjn(dialog);
    }

    internal static unsafe void hjl(CDialog_Customize_02* dialog, tagNMHDR* pNotifyStruct, int* pResult) {
        int row = *(int*)((nint)pNotifyStruct + 12);
        if (row > 0) {
            int rowCount = *(int*)((nint)dialog + 30976);
            if (row < rowCount)
                *(int*)((nint)dialog + 196) = row;
        }

        hjn(dialog);
    }

    /// <summary>
    /// The count at 200 drives the buttons. 1546 stays enabled only while the count is below 498.
    /// 1547, 1548, 1545, 1553, 1543 and 1549 need a count above 0. 1544 depends on the current
    /// index at 204 being above 0.
    /// </summary>
    internal static unsafe void Customize02DialogUpdateControls(CDialog_Customize_02* dialog) {
        if (*(int*)((nint)dialog + 200) < 498) {
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1546), 1);
        } else {
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1546), 0);
        }

        if (*(int*)((nint)dialog + 200) > 0) {
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1547), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1548), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1545), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1553), 1);
        } else {
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1547), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1548), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1545), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1553), 0);
        }

        if (*(int*)((nint)dialog + 200) > 0) {
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1543), 1);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1549), 1);
        } else {
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1543), 0);
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1549), 0);
        }

        if (*(int*)((nint)dialog + 204) > 0)
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1544), 1);
        else
            WndEnableWindow(GetDlgItem((CWnd*)dialog, 1544), 0);
    }

    /// <summary>
    /// Deletes the selected entry from all parallel arrays by moving each later entry down one
    /// slot. The selection must lie in 1 up to the grid row count minus 1, and the entry count must
    /// be positive.
    /// </summary>
    internal static unsafe void hjq(CDialog_Customize_02* dialog) {
        int selected = *(int*)((nint)dialog + 196);
        if (selected <= 0 || selected >= *(int*)((nint)dialog + 30976))
            return;

        int count = *(int*)((nint)dialog + 200);
        if (count <= 0)
            return;

        int i = selected;
        if (i < count - 1) {
            // The six double arrays start at 2208 and are 4000 bytes apart, room for 500 entries
            // each. The string arrays start at 208 and 26208, and the int array at 28208. With
            // count 5 and selection 2, entries 3 and 4 move to 2 and 3, and the count becomes 4.
            nint values = i * 8 + (nint)dialog + 2208;
            nint texts = i * 4 + (nint)dialog + 208;
            do {
                // Strings are copied with StringAssign rather than raw pointer moves, so each slot
                // keeps its own string object.
                StringAssign((ATL.bm*)texts, (ATL.bm*)(texts + 4));
                *(double*)values = *(double*)(values + 8);
                *(double*)(values + 4000) = *(double*)(values + 4008);
                *(double*)(values + 8000) = *(double*)(values + 8008);
                *(double*)(values + 12000) = *(double*)(values + 12008);
                *(double*)(values + 16000) = *(double*)(values + 16008);
                *(double*)(values + 20000) = *(double*)(values + 20008);
                StringAssign((ATL.bm*)(texts + 26000), (ATL.bm*)(texts + 26004));
                *(int*)(texts + 28000) = *(int*)(texts + 28004);
                i++;
                values += 8;
                texts += 4;
            } while (i < *(int*)((nint)dialog + 200) - 1);
        }

        // Keeps the current index on the same entry: it moves down by one when the deleted entry
        // was at or before it and it is above 0.
        int current = *(int*)((nint)dialog + 204);
        if (*(int*)((nint)dialog + 196) <= current && current > 0)
            *(int*)((nint)dialog + 204) = current - 1;

        *(int*)((nint)dialog + 200) = *(int*)((nint)dialog + 200) - 1;
        // The controls are refreshed after the count drops, so the enable rules see the new count
        // before hjn runs.
        Customize02DialogUpdateControls(dialog);
        hjn(dialog);
    }

    internal static unsafe void hjv(CDialog_Customize_02* dialog) {
        hjx(dialog, 1);
    }

    internal static unsafe void hjw(CDialog_Customize_02* dialog) {
        hjx(dialog, 2);
    }

    internal static unsafe void ExcelApplicationDestroy(_Application_Excel* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void WorkbooksDestroy(Workbooks* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void WorkbookDestroy(_Workbook* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void WorksheetsDestroy(Worksheets* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void WorksheetDestroy(_Worksheet* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void RangeDestroy(Range* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void ShapesDestroy(Shapes* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void ShapeDestroy(Shape* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    internal static unsafe void BordersDestroy(Borders* driver) {
        OleDispatchDriverDestroy((COleDispatchDriver*)driver);
    }

    /// <summary>
    /// Writes a length prefix and then exactly that many raw characters, with no terminator. A
    /// reader must take the prefix first to know how many bytes follow. The archive is returned so
    /// calls can be chained.
    /// </summary>
    internal static unsafe CArchive* ArchiveWriteString(CArchive* archive, ATL.bm* str) {
        AfxWriteStringLength(archive, (uint)StringGetLength((ATL.bw*)str), 0);
        ArchiveWrite(archive, (void*)StringGetChars((ATL.bw*)str), (uint)StringGetLength((ATL.bw*)str));
        return archive;
    }

    internal static unsafe void TempBufferAllocateHeap(ATL.gs* buffer, uint nBytes) {
        void* ptr = malloc(nBytes);
        // A failed allocation throws a memory exception through AtlThrow, so the buffer pointer below
        // is stored only on success.
        if (ptr == null)
            AtlThrow(-2147024882);

        *(int*)buffer = (int)ptr;
    }

    internal static unsafe void TempBufferAllocateHeap(ATL.gr* buffer, uint nBytes) {
        sbyte* ptr = (sbyte*)malloc(nBytes);
        if (ptr == null)
            AtlThrow(-2147024882);

        *(int*)buffer = (int)ptr;
    }

    internal static unsafe void TempBufferFreeHeap(ATL.gs* buffer) {
        free((void*)(*(int*)buffer));
    }

    /// <summary>
    /// The buffer's pointer equals buffer+4 when it uses the inline storage, so only a heap block
    /// from TempBufferAllocateHeap gets freed.
    /// </summary>
    internal static unsafe void TempBufferDestroy(ATL.gs* buffer) {
        if (*(int*)buffer != (nint)buffer + 4)
            TempBufferFreeHeap(buffer);
    }

    internal static unsafe void TempBufferFreeHeap(ATL.gr* buffer) {
        free((void*)(*(int*)buffer));
    }

    internal static unsafe void TempBufferDestroy(ATL.gr* buffer) {
        if (*(int*)buffer != (nint)buffer + 4)
            TempBufferFreeHeap(buffer);
    }

    internal static unsafe void OleVariantDestroy(COleVariant* variant) {
        VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// The variant type is set to 0 first, so the variant holds no prior value when
    /// OleVariantAssign runs.
    /// </summary>
    internal static unsafe COleVariant* OleVariantConstruct(COleVariant* variant, ATL.bm* strSrc) {
        *(short*)variant = 0;
        OleVariantAssign(variant, strSrc);
        return variant;
    }

    /// <summary>
    /// The first switch accepts only types 3, 10 and 11; any other type raises an error through
    /// _com_issue_error before anything is stored.
    /// </summary>
    internal static unsafe _variant_t* VariantTConstruct(_variant_t* variant, int lSrc, ushort vtSrc) {
        switch (vtSrc) {
        case 3:
        case 11:
            break;
        default:
            _com_issue_error(-2147024809);
            break;
        case 10:
            break;
        }

        switch (vtSrc) {
        case 10:
            *(short*)variant = 10;
            *(int*)((nint)variant + 8) = lSrc;
            break;
        // Type 11 stores -1 for any nonzero lSrc and 0 for zero, because ~(-1) is 0. For example,
        // lSrc 5 stores -1 in the short at byte 8.
        case 11: {
            *(short*)variant = 11;
            int boolValue = -1;
            if (lSrc == 0)
                boolValue = ~boolValue;

            short shortValue = (short)boolValue;
            *(short*)((nint)variant + 8) = shortValue;
            break;
        }
        // Default covers type 3, which stores lSrc unchanged as a 32-bit value.
        default:
            *(short*)variant = 3;
            *(int*)((nint)variant + 8) = lSrc;
            break;
        }

        return variant;
    }

    internal static unsafe void VariantTDestroy(_variant_t* variant) {
        VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// Sets type 8 and stores the BSTR converted from pSrc. VariantTDestroy releases it through
    /// VariantClear.
    /// </summary>
    internal static unsafe _variant_t* VariantTConstruct(_variant_t* variant, sbyte* pSrc) {
        *(short*)variant = 8;
        *(int*)((nint)variant + 8) = (int)ConvertStringToBSTR(pSrc);
        return variant;
    }

    internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes) {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }

    internal static unsafe tm* hla(long* _Time) {
        return _localtime64(_Time);
    }

    internal static unsafe long hlb(long* _Time) {
        return _time64(_Time);
    }

    internal static unsafe CArchive* ReadInt32(CArchive* archive, int* i) {
        return ArchiveReadInt32(archive, i);
    }

    internal static unsafe int ArchiveIsStoring(CArchive* archive) {
        // Returns the inverse of the low bit of the flags at byte 24. Flags 0 or 2 give 1
        // (storing), and flags 1 or 3 give 0.
        return ~(*(int*)((nint)archive + 24)) & 1;
    }

    /// <summary>
    /// The memory code becomes an MFC memory exception, which throws, so AfxThrowOleException is
    /// reached only for other codes.
    /// </summary>
    internal static void AtlThrow(int hr) {
        if (hr == -2147024882)
            AfxThrowMemoryException();

        AfxThrowOleException(hr);
    }

    internal static unsafe CRuntimeClass* Customize03DialogGetBaseClass() {
        return lab();
    }

    internal static unsafe void Customize03DialogDoDataExchange(CDialog_Customize_03* dialog, CDataExchange* pDX) {
        // Each double is validated right after its own exchange, so a failed check stops on that
        // field. All four fields share the range -10000 to 10000.
        double* value = (double*)((nint)dialog + 184);
        DDX_Text(pDX, 32813u, value);
        DDV_MinMaxDouble(pDX, value, -10000.0, 10000.0);
        double* value2 = (double*)((nint)dialog + 192);
        DDX_Text(pDX, 32815u, value2);
        DDV_MinMaxDouble(pDX, value2, -10000.0, 10000.0);
        double* value3 = (double*)((nint)dialog + 200);
        DDX_Text(pDX, 32814u, value3);
        DDV_MinMaxDouble(pDX, value3, -10000.0, 10000.0);
        double* value4 = (double*)((nint)dialog + 208);
        DDX_Text(pDX, 32816u, value4);
        DDV_MinMaxDouble(pDX, value4, -10000.0, 10000.0);
        DDX_Control(pDX, 1331u, (CWnd*)((nint)dialog + 216));
    }

    internal static unsafe AFX_MSGMAP* Customize03DialogGetMessageMap(CDialog_Customize_03* dialog) {
        return Customize03DialogGetThisMessageMap();
    }

    /// <summary>
    /// hlp runs on every timer event, whatever its ID, before default handling.
    /// </summary>
    internal static unsafe void Customize03DialogOnTimer(CDialog_Customize_03* dialog, uint nIDEvent) {
        hlp(dialog);
        WndDefault((CWnd*)dialog);
    }

    internal static unsafe void DrawDialogDoDataExchange(CDialog_draw* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1320u, (CWnd*)((nint)dialog + 148));
    }

    internal static unsafe AFX_MSGMAP* DrawDialogGetMessageMap(CDialog_draw* dialog) {
        return DrawDialogGetThisMessageMap();
    }

    internal static unsafe void hma(CDialog_draw* dialog) {
    }

    internal static unsafe void hmb(CDialog_draw* dialog) {
    }

    /// <summary>
    /// Sets the document flag at 499160 to 1 before ils runs on the view, so ils sees the flag
    /// already set.
    /// </summary>
    internal static unsafe void hmk(CDialog_draw* dialog, uint nFlags, CPoint point) {
        *(int*)((nint)pDoc + 499160) = 1;
        ils(pView);
        WndDefault((CWnd*)dialog);
    }
}
