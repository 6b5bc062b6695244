/*
 * Implements message handlers and helpers for several window classes that address their fields by
 * fixed byte offsets from self: an in-place edit, an input box built on a hooked message box, a
 * label, XP-style menus and a drop shadow, tooltip state and placement, and two dialogs. The
 * tooltip handlers share two timers (256 and 257) and a state field at +212. Show, kill-focus and
 * destroy paths all stop both timers before hiding or tearing down the window. A family of
 * SerializeElements overloads moves typed arrays through a CArchive in size-limited chunks, and
 * the array helpers use them after writing or reading an element count.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Runs the default kill-focus processing first, then ends the edit. Losing focus therefore
    /// always commits or closes the in-place editor, whichever window receives focus.
    /// </summary>
    public static unsafe void InPlaceEditOnKillFocus(CInPlaceEdit* self, CWnd* pNewWnd)
    {
        WndDefault((CWnd*)self);
        InPlaceEditEndEdit(self);
    }

    /// <summary>
    /// Returns the fixed dialog code 4 for every call, whatever the current key or message.
    /// </summary>
    public static unsafe uint InPlaceEditOnGetDlgCode(CInPlaceEdit* self)
    {
        return 4u;
    }

    /// <summary>
    /// Message 262 is swallowed by returning 1, so it is never translated or dispatched to this
    /// edit. Every other message goes to the base pre-translation.
    /// </summary>
    public static unsafe int InPlaceEditPreTranslateMessage(CInPlaceEdit* self, tagMSG* pMsg)
    {
        if (pMsg->message == 262)
        {
            return 1;
        }
        return WndPreTranslateMessage((CWnd*)self, pMsg);
    }

    public static unsafe AFX_MSGMAP* InputBoxGetMessageMap(CInputBox* self)
    {
        return InputBoxGetThisMessageMap();
    }

    /// <summary>
    /// The hook must be set before AfxMessageBox creates its window, so that the message box window
    /// is attached to this CInputBox and its handlers run. The user-input string pointer is stored
    /// at +244 first, so it is available once the box exists. InputBoxOnCreate releases the hook.
    /// The value pointed to by dwStyle is passed as the message box type.
    /// </summary>
    public static unsafe int kgf(CInputBox* self, sbyte* lpszText, ATL.bm* strUserInput, uint* dwStyle, uint nIDHelp)
    {
        AfxHookWindowCreate((CWnd*)self);
        *(ATL.bm**)((long)self + 244) = strUserInput;
        return AfxMessageBox(lpszText, (uint)(*(int*)dwStyle), nIDHelp);
    }

    public static unsafe int InputBoxOnCreate(CInputBox* self, tagCREATESTRUCTA* lpCreateStruct)
    {
        // Releases the hook set in kgf as soon as the hooked window is being created, so no later
        // window creation is captured.
        AfxUnhookWindowCreate();
        return WndDefault((CWnd*)self);
    }

    /// <summary>
    /// Shifts the rectangle up by the sum of two system metrics and left by a third. It then moves
    /// the window 13 pixels higher and makes it 27 pixels taller than the shifted rectangle. For
    /// example, after the offset a rect of (10,100)-(210,130) becomes a window at left 10, top 87,
    /// width 200, height 57. It then calls kxs with the value at +116 and always returns 1.
    /// </summary>
    public static unsafe int kgj(CInputBox* self, CRect* rect)
    {
        int offsetY = -(GetSystemMetrics(46) + GetSystemMetrics(4));
        int offsetX = -GetSystemMetrics(45);
        OffsetRect((tagRECT*)rect, offsetX, offsetY);
        int top = ((tagRECT*)rect)->top;
        int left = ((tagRECT*)rect)->left;
        WndMoveWindow((CWnd*)self, left, top - 13, ((tagRECT*)rect)->right - left, ((tagRECT*)rect)->bottom - top + 27, 1);
        kxs((CWnd*)self, *(int*)((long)self + 116));
        return 1;
    }

    /// <summary>
    /// Returns self so that the label setters can be chained.
    /// </summary>
    public static unsafe CLabel* LabelSetText(CLabel* self, ATL.bm* strText)
    {
        WndSetWindowText((CWnd*)self, StringGetChars((ATL.bw*)strText));
        return self;
    }

    /// <summary>
    /// The color is kept at +116 for painting, and the window is redrawn at once with flags 261 so
    /// the new color shows without waiting for another invalidation.
    /// </summary>
    public static unsafe CLabel* LabelSetTextColor(CLabel* self, uint crText)
    {
        *(uint*)((long)self + 116) = crText;
        RedrawWindow(*(int*)((long)self + 32), 0, 0, 261u);
        return self;
    }

    /// <summary>
    /// Writes the weight inside the LOGFONT held at +128: 700 when bBold is nonzero, 400 otherwise.
    /// The font object at +188 must be deleted before the new font is attached, or the old GDI font
    /// would be left behind. It then redraws the label.
    /// </summary>
    public static unsafe CLabel* LabelSetFontBold(CLabel* self, int bBold)
    {
        *(int*)((long)self + 144) = bBold == 0 ? 400 : 700;
        CGdiObject* font = (CGdiObject*)((long)self + 188);
        GdiObjectDelete(font);
        GdiObjectAttach(font, (void*)CreateFontIndirectA((tagLOGFONTA*)((long)self + 128)));
        RedrawWindow(*(int*)((long)self + 32), 0, 0, 261u);
        return self;
    }

    public static unsafe CLabel* LabelSetFontSize(CLabel* self, int nSize)
    {
        // The LOGFONT at +128 begins with its height, and a negative height asks for a character
        // height rather than a cell height. For example, nSize 12 stores -12. The font at +188 is
        // then rebuilt and the label redrawn, as LabelSetFontBold does.
        tagLOGFONTA* logFont = (tagLOGFONTA*)((long)self + 128);
        *(int*)logFont = -nSize;
        CGdiObject* font = (CGdiObject*)((long)self + 188);
        GdiObjectDelete(font);
        GdiObjectAttach(font, (void*)CreateFontIndirectA(logFont));
        RedrawWindow(*(int*)((long)self + 32), 0, 0, 261u);
        return self;
    }

    public static unsafe CLabel* LabelSetBkColor(CLabel* self, uint crBkgnd)
    {
        // A zero handle means no brush was made yet. Otherwise the previous brush is deleted
        // before it is replaced, so each call owns exactly one brush at +120. The label is not
        // redrawn here.
        uint brush = (uint)(*(int*)((long)self + 120));
        if (brush != 0)
        {
            DeleteObject(brush);
        }
        *(int*)((long)self + 120) = CreateSolidBrush(crBkgnd);
        return self;
    }

    public static unsafe AFX_MSGMAP* LabelGetMessageMap(CLabel* self)
    {
        return LabelGetThisMessageMap();
    }

    public static unsafe int LabelOnSetCursor(CLabel* self, CWnd* pWnd, uint nHitTest, uint message)
    {
        // A nonzero cursor at +216 overrides the default. Returning 1 tells the framework the
        // cursor was set, so default processing is skipped only in that case.
        uint cursor = (uint)(*(int*)((long)self + 216));
        if (cursor != 0)
        {
            SetCursor(cursor);
            return 1;
        }
        return WndDefault((CWnd*)self);
    }

    public static unsafe void MenuItemDestroy(CMenuItem* self)
    {
        StringDestroy((ATL.bm*)((long)self + 48));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MenuItemIsSeparator(CMenuItem* self)
    {
        // Type flags live at +8 and state flags at +12. Each test below requires every bit of its
        // mask to be set. MenuItemIsDisabled, for example, is true only when both low bits of the
        // state are 1.
        return (*(uint*)((long)self + 8) & 0x800) == 2048;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MenuItemIsChecked(CMenuItem* self)
    {
        return (*(uint*)((long)self + 12) & 8) == 8;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MenuItemIsRadioCheck(CMenuItem* self)
    {
        return (*(uint*)((long)self + 8) & 0x200) == 512;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MenuItemIsDisabled(CMenuItem* self)
    {
        return (*(uint*)((long)self + 12) & 3) == 3;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool MenuItemIsDefault(CMenuItem* self)
    {
        return (*(uint*)((long)self + 12) & 0x1000) == 4096;
    }
    /// <summary>
    /// Each of these functions registers one cleanup routine with _atexit_m, so that routine runs
    /// at exit.
    /// </summary>
    internal static unsafe void khn()
    {
        _atexit_m((delegate*<void>)(&kho));
    }
    internal static unsafe void khp()
    {
        _atexit_m((delegate*<void>)(&khq));
    }
    internal static unsafe void khr()
    {
        _atexit_m((delegate*<void>)(&khs));
    }
    internal static unsafe void kht()
    {
        _atexit_m((delegate*<void>)(&khu));
    }

    public static unsafe void MenuXPOnMeasureItem(tagMEASUREITEMSTRUCT* pMeasureItemStruct)
    {
        // Only items of control type 1 are measured. The height is the low byte of itemData and is
        // written at +16. The width at +12 is the high word of itemData plus 4 when the height is
        // 0. Otherwise it is the high word plus the second byte plus 50. For example, itemData
        // 0x00640A14 gives height 20 and width 100 + 10 + 50 = 160. itemData 0x00640000 gives
        // height 0 and width 104.
        if (pMeasureItemStruct->CtlType != 1)
        {
            return;
        }
        uint itemData = (uint)(*(int*)((long)pMeasureItemStruct + 20));
        uint height = (byte)itemData;
        *(int*)((long)pMeasureItemStruct + 16) = (int)height;
        if (height == 0)
        {
            *(int*)((long)pMeasureItemStruct + 12) = *(ushort*)((long)pMeasureItemStruct + 22) + 4;
        }
        else
        {
            *(int*)((long)pMeasureItemStruct + 12) = *(ushort*)((long)pMeasureItemStruct + 22) + (byte)((ushort)itemData >> 8) + 50;
        }
    }
    internal static unsafe void kie()
    {
        _atexit_m((delegate*<void>)(&kif));
    }

    public static unsafe void WndMenuXPOnWindowPosChanging(CWndMenuXP* self, tagWINDOWPOS* pWP)
    {
        // On a version value below 8 the window is grown by 4 pixels in both directions. It is
        // always nudged up one pixel, and the final position is recorded at +20 and +24.
        if ((int)GetWinVersion() < 8)
        {
            pWP->cx += 4;
            pWP->cy += 4;
        }
        pWP->y--;
        *(int*)((long)self + 20) = pWP->x;
        *(int*)((long)self + 24) = pWP->y;
    }

    /// <summary>
    /// Darkens two 4-pixel bands of hDCIn into hDCOut: one along the bottom, shifted 4 pixels
    /// right, and one along the right edge, shifted 4 pixels down. Each channel of a pixel is
    /// scaled by 93 - 5*depth percent, so depth 0 keeps 93% and depth 3 keeps 78%. For example, a
    /// channel of 200 becomes 186 at depth 0. The outermost rows and columns get the lowest depth,
    /// so the shadow fades outward. The start and end rules trim the corners so the two bands do
    /// not overlap there.
    /// </summary>
    public static unsafe void DrawShadow(HDC__* hDCIn, HDC__* hDCOut, tagRECT* rc)
    {
        // Across the bottom band, y counts rows up from the bottom edge. end drops below 4 near
        // the right corner, and start skips rows at the first two columns. For rc->right 100, x 94
        // gives end 2, so only the two lowest rows are darkened.
        for (int x = 0; x < rc->right - 1; x++)
        {
            int end = ((x > rc->right - 8) ? (rc->right - x - 4) : 4);
            int start = ((x < 2) ? (2 - x) : ((x <= rc->right - 7) ? 0 : (x - rc->right + 7)));
            for (int y = start; y < end; y++)
            {
                int depth;
                if (x == 0)
                {
                    depth = 0;
                }
                else
                {
                    switch (x)
                    {
                        case 1:
                            depth = ((y >= 2) ? 1 : 0);
                            break;
                        case 2:
                            depth = Math.Min(y, 2);
                            break;
                        default:
                            depth = y;
                            break;
                    }
                }
                int percent = 93 - depth * 5;
                uint pixel = GetPixel(hDCIn, x + 4, rc->bottom - y - 1);
                SetPixel(hDCOut, x + 4, rc->bottom - y - 1, ((uint)(byte)((byte)(pixel >> 16) * percent / 100) << 8 | (byte)((byte)((ushort)pixel >> 8) * percent / 100)) << 8 | (byte)((byte)pixel * percent / 100));
            }
        }
        // column steps 0 to 3 while remaining steps 2 to -1, so the right band is exactly four
        // columns wide, counting inward from the right edge. The first two columns start lower (y
        // = 2, then 1) to round the top corner. The lower bound on y shortens each column so the
        // band meets the bottom band.
        int column = 0;
        int remaining = 2;
        do
        {
            for (int y = ((column >= 2) ? 0 : remaining); y < rc->bottom - ((column <= 0) ? 2 : 1) - column - 4; y++)
            {
                int depth;
                if (y == 0)
                {
                    depth = 0;
                }
                else
                {
                    switch (y)
                    {
                        case 1:
                            depth = ((remaining <= 0) ? 1 : 0);
                            break;
                        case 2:
                            depth = ((remaining <= 0) ? 2 : column);
                            break;
                        default:
                            depth = column;
                            break;
                    }
                }
                int percent = 93 - depth * 5;
                uint pixel = GetPixel(hDCIn, rc->right - column - 1, y + 4);
                SetPixel(hDCOut, rc->right - column - 1, y + 4, ((uint)(byte)((byte)(pixel >> 16) * percent / 100) << 8 | (byte)((byte)((ushort)pixel >> 8) * percent / 100)) << 8 | (byte)((byte)pixel * percent / 100));
            }
            column++;
            remaining--;
        }
        while (remaining > -2);
    }

    public static unsafe void kin(CWndMenuXP* self, [MarshalAs(UnmanagedType.U1)] bool bShow)
    {
        // When the menu window is hidden, the object cleans itself up with kih and deletes its own
        // memory. Callers must not use self after a call with bShow false.
        if (!bShow && self != null)
        {
            kih(self);
            delete((void*)self);
        }
    }

    public static unsafe void MapSetAt(cc* self, int key, ATL.bm* newValue)
    {
        // Assigns a copy of newValue into the string slot that kjq returns for key.
        StringAssign(kjq(self, key), newValue);
    }

    public static unsafe void MapSetAt(cd* self, HMENU__* key, ATL.bm* newValue)
    {
        StringAssign(kjt(self, key), newValue);
    }

    /// <summary>
    /// A null buffer is rejected only when there is something to transfer, so nCount 0 with null is
    /// allowed. Bit 0 of the archive flags at +24 selects the direction: clear means write, set
    /// means read.
    /// </summary>
    public static unsafe void SerializeElements(CArchive* ar, CImgDesc* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                // Elements are 8 bytes, and at most 268435455 are moved per call so the byte
                // count, 2147483640, still fits the size argument. For example, 300000000 elements
                // go as 268435455 then 31564545.
                uint chunk = ((remaining < 268435455) ? remaining : 268435455u);
                ArchiveWrite(ar, pElements, chunk * 8);
                remaining -= chunk;
                pElements = (CImgDesc*)((long)pElements + (long)(chunk * 8));
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 268435455) ? remaining : 268435455u);
            // A short read throws an archive exception with code 3, so a truncated archive never
            // leaves a partly filled buffer unreported.
            if (ArchiveRead(ar, pElements, chunk * 8) != chunk * 8)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (CImgDesc*)((long)pElements + (long)(chunk * 8));
        }
    }

    public static unsafe void SerializeElements(CArchive* ar, CWndMenuXP** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                // The same chunked transfer for 4-byte elements, capped at 536870911 per call, or
                // 2147483644 bytes.
                uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
                ArchiveWrite(ar, pElements, chunk * 4);
                remaining -= chunk;
                pElements = (CWndMenuXP**)((long)pElements + (long)(chunk * 4));
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
            if (ArchiveRead(ar, pElements, chunk * 4) != chunk * 4)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (CWndMenuXP**)((long)pElements + (long)(chunk * 4));
        }
    }

    public static unsafe void MapAssocDestroy(cc.CAssoc* self)
    {
        // Only the string member at +4 of the association needs destroying.
        StringDestroy((ATL.bm*)((long)self + 4));
    }

    public static unsafe void MapAssocDestroy(cd.CAssoc* self)
    {
        StringDestroy((ATL.bm*)((long)self + 4));
    }

    public static unsafe void SerializeElements(CArchive* ar, HWND__** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
                ArchiveWrite(ar, pElements, chunk * 4);
                remaining -= chunk;
                pElements = (HWND__**)((long)pElements + (long)(chunk * 4));
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
            if (ArchiveRead(ar, pElements, chunk * 4) != chunk * 4)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (HWND__**)((long)pElements + (long)(chunk * 4));
        }
    }

    public static unsafe void SerializeElements(CArchive* ar, HMENU__** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
                ArchiveWrite(ar, pElements, chunk * 4);
                remaining -= chunk;
                pElements = (HMENU__**)((long)pElements + (long)(chunk * 4));
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
            if (ArchiveRead(ar, pElements, chunk * 4) != chunk * 4)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (HMENU__**)((long)pElements + (long)(chunk * 4));
        }
    }

    public static unsafe void SerializeElements(CArchive* ar, int* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
                ArchiveWrite(ar, pElements, chunk * 4);
                remaining -= chunk;
                pElements = (int*)((long)pElements + (long)(chunk * 4));
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
            if (ArchiveRead(ar, pElements, chunk * 4) != chunk * 4)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (int*)((long)pElements + (long)(chunk * 4));
        }
    }

    public static unsafe HMENU__* MenuGetSafeHmenu(CMenu* self)
    {
        // These handle accessors return null for a null object instead of reading through it.
        return (self != null) ? (HMENU__*)(*(int*)((long)self + 4)) : null;
    }

    public static unsafe int DcEllipse(CDC* self, tagRECT* lpRect)
    {
        return Ellipse(*(int*)((long)self + 4), lpRect->left, lpRect->top, lpRect->right, lpRect->bottom);
    }

    public static unsafe HBRUSH__* kkw(CBrush* self)
    {
        return (self != null) ? (HBRUSH__*)(*(int*)((long)self + 4)) : null;
    }

    public static unsafe int DcGetTextMetrics(CDC* self, tagTEXTMETRICA* lpMetrics)
    {
        // Text metrics are taken from the handle at +8, while DcEllipse and kky use the one at +4.
        return GetTextMetricsA(*(int*)((long)self + 8), lpMetrics);
    }

    public static unsafe HDC__* kky(CDC* self)
    {
        return (self != null) ? (HDC__*)(*(int*)((long)self + 4)) : null;
    }

    public static unsafe tagPPTOOLTIP_INFO* PPToolTipInfoConstruct(tagPPTOOLTIP_INFO* self)
    {
        // Clears the four ints of the tool rectangle at +8 and constructs the string at +28.
        // Elements are 68 bytes apart in the tool array, as ArrayRemoveAll and kme step through
        // them.
        int* rectTool = (int*)((long)self + 8);
        rectTool[0] = 0;
        rectTool[1] = 0;
        rectTool[2] = 0;
        rectTool[3] = 0;
        StringConstruct((ATL.bm*)((long)self + 28));
        return self;
    }

    public static unsafe void PPToolTipInfoDestroy(tagPPTOOLTIP_INFO* self)
    {
        StringDestroy((ATL.bm*)((long)self + 28));
    }

    public static unsafe AFX_MSGMAP* PPToolTipGetMessageMap(CPPToolTip* self)
    {
        return PPToolTipGetThisMessageMap();
    }

    public static unsafe void PPToolTipOnDestroy(CPPToolTip* self)
    {
        // Both tooltip timers are stopped before the base destroy, so neither fires on a destroyed
        // window.
        KillTimer(*(int*)((long)self + 32), 256u);
        KillTimer(*(int*)((long)self + 32), 257u);
        WndOnDestroy((CWnd*)self);
    }

    public static unsafe void PPToolTipOnKillFocus(CPPToolTip* self, CWnd* pNewWnd)
    {
        WndDefault((CWnd*)self);
        // A state of -2 at +212 is reset to -1, and any other state is kept. Both timers are then
        // stopped and the tooltip hidden, the same as klv does without the default handling.
        if (*(int*)((long)self + 212) == -2)
        {
            *(int*)((long)self + 212) = -1;
        }
        KillTimer(*(int*)((long)self + 32), 256u);
        KillTimer(*(int*)((long)self + 32), 257u);
        WndShowWindow((CWnd*)self, 0);
    }

    public static unsafe int PPToolTipOnEraseBkgnd(CPPToolTip* self, CDC* pDC)
    {
        // Returning 0 without erasing leaves the background to the painting code.
        return 0;
    }

    public static unsafe void klv(CPPToolTip* self)
    {
        if (*(int*)((long)self + 212) == -2)
        {
            *(int*)((long)self + 212) = -1;
        }
        KillTimer(*(int*)((long)self + 32), 256u);
        KillTimer(*(int*)((long)self + 32), 257u);
        WndShowWindow((CWnd*)self, 0);
    }

    public static unsafe int PPToolTipPreTranslateMessage(CPPToolTip* self, tagMSG* pMsg)
    {
        // Every message is relayed to the tooltip logic before normal pre-translation, so the
        // tooltip sees mouse and key traffic aimed at other windows.
        PPToolTipRelayEvent(self, pMsg);
        return WndPreTranslateMessage((CWnd*)self, pMsg);
    }

    public static unsafe void kme(CPPToolTip* self, int nIndexTool, int bWithDelay)
    {
        *(int*)((long)self + 212) = -1;
        KillTimer(*(int*)((long)self + 32), 256u);
        KillTimer(*(int*)((long)self + 32), 257u);
        WndShowWindow((CWnd*)self, 0);
        if (nIndexTool >= *(int*)((long)self + 124) || nIndexTool < 0)
        {
            return;
        }
        if (nIndexTool < *(int*)((long)self + 116 + 8))
        {
            kly((tagPPTOOLTIP_INFO*)((long)self + 508), (tagPPTOOLTIP_INFO*)(nIndexTool * 68 + *(int*)((long)self + 116 + 4)));
            *(int*)((long)self + 208) = nIndexTool;
            if (bWithDelay != 0)
            {
                // The delay comes from +448, which PPToolTipSetDelayTime sets for duration code 3.
                SetTimer(*(int*)((long)self + 32), 256u, (uint)(*(int*)((long)self + 448)), null);
            }
            else
            {
                // Without a delay, kmf is called directly with timer id 256, as if that timer had
                // already fired.
                kmf(self, 256u);
            }
        }
        else
        {
            AfxThrowInvalidArgException();
        }
    }

    public static unsafe int kmn(CPPToolTip* self, int x, int cx, int w_cx, int nDirection, tagRECT* rect)
    {
        // Directions 0 and 2 align the tip's right edge at x plus the margin at +412, clipped to
        // w_cx. Directions 1 and 3 align its left edge at x minus the margin, clipped to 0. For
        // example, with x 50, cx 120, w_cx 800 and margin 16, direction 1 gives 34 to 154 and
        // returns 1, while direction 0 gives -54 to 66 and returns 0. Any other direction leaves
        // both at 0, which passes the test.
        int left = 0;
        int right = 0;
        switch (nDirection)
        {
            case 0:
            case 2:
                {
                    int edge = x + *(int*)((long)self + 412);
                    right = Math.Min(w_cx, edge);
                    left = right - cx;
                    break;
                }
            case 1:
            case 3:
                {
                    int margin = *(int*)((long)self + 412);
                    left = Math.Max(0, x - margin);
                    right = left + cx;
                    break;
                }
        }
        if (left >= 0 && right <= w_cx)
        {
            rect->left = left;
            rect->right = right;
            return 1;
        }
        return 0;
    }

    public static unsafe void kmq(CPPToolTip* self, ATL.bm* str, int* nIndex)
    {
        // Advances *nIndex in place to the first character whose code is 9, 10 or 62. If none is
        // found it stops at the string length, so callers must check for the end.
        for (; (*nIndex) < StringGetLength((ATL.bw*)str); (*nIndex)++)
        {
            int ch = StringGetAt((ATL.bw*)str, *nIndex);
            if (ch >= 9 && (ch <= 10 || ch == 62))
            {
                break;
            }
        }
    }

    public static unsafe void PPToolTipNameResDestroy(tagPPTOOLTIP_NAME_RES* self)
    {
        StringDestroy((ATL.bm*)self);
    }

    /// <summary>
    /// Fills a table of fixed color values at +276 through +336 and a second group at +344 through
    /// +376 from system colors and constants. The value at +340 is not written here.
    /// </summary>
    public static unsafe void kne(CPPToolTip* self)
    {
        *(int*)((long)self + 276) = 0;
        *(int*)((long)self + 280) = 8388608;
        *(int*)((long)self + 284) = 32768;
        *(int*)((long)self + 288) = 8421376;
        *(int*)((long)self + 292) = 128;
        *(int*)((long)self + 296) = 8388736;
        *(int*)((long)self + 300) = 32896;
        *(int*)((long)self + 304) = 8421504;
        *(int*)((long)self + 308) = 16711680;
        *(int*)((long)self + 312) = 65280;
        *(int*)((long)self + 316) = 16776960;
        *(int*)((long)self + 320) = 255;
        *(int*)((long)self + 324) = 16711935;
        *(int*)((long)self + 328) = 65535;
        *(int*)((long)self + 332) = 12632256;
        *(int*)((long)self + 336) = 16777215;
        *(int*)((long)self + 344) = (int)GetSysColor(23);
        *(int*)((long)self + 348) = (int)GetSysColor(24);
        *(int*)((long)self + 352) = (int)GetSysColor(24);
        *(int*)((long)self + 356) = (int)GetSysColor(24);
        *(int*)((long)self + 360) = 15597568;
        *(int*)((long)self + 364) = 9116245;
        *(int*)((long)self + 368) = 255;
        *(int*)((long)self + 372) = (int)GetSysColor(16);
        *(int*)((long)self + 376) = (int)GetSysColor(23);
    }

    public static unsafe void PPToolTipSetDelayTime(CPPToolTip* self, uint dwDuration, uint nTime)
    {
        // Only duration codes 2 and 3 are stored, at +444 and +448, and other codes are ignored.
        // kme reads +448 as its show delay.
        if (dwDuration == 2)
        {
            *(int*)((long)self + 444) = (int)nTime;
        }
        else if (dwDuration == 3)
        {
            *(int*)((long)self + 448) = (int)nTime;
        }
    }

    public static unsafe void PPToolTipSetDefaultSizes(CPPToolTip* self, int bBalloonSize)
    {
        // The balloon layout sets nonzero margins. Notably, +412 becomes 16, which kmn uses as the
        // offset from the anchor point. The plain layout zeroes most of these fields, so kmn then
        // places the tip right at x.
        if (bBalloonSize != 0)
        {
            *(int*)((long)self + 380) = 16;
            *(int*)((long)self + 384) = 16;
            *(int*)((long)self + 388) = 12;
            *(int*)((long)self + 392) = 12;
            *(int*)((long)self + 396) = 4;
            *(int*)((long)self + 400) = 4;
            *(int*)((long)self + 404) = 12;
            *(int*)((long)self + 408) = 16;
            *(int*)((long)self + 412) = 16;
            *(int*)((long)self + 416) = 1;
            *(int*)((long)self + 420) = 1;
            return;
        }
        *(int*)((long)self + 380) = 0;
        *(int*)((long)self + 384) = 0;
        *(int*)((long)self + 388) = 3;
        *(int*)((long)self + 392) = 1;
        *(int*)((long)self + 396) = 0;
        *(int*)((long)self + 400) = 0;
        *(int*)((long)self + 404) = 0;
        *(int*)((long)self + 408) = 0;
        *(int*)((long)self + 412) = 0;
        *(int*)((long)self + 416) = 1;
        *(int*)((long)self + 420) = 1;
    }

    public static unsafe void knn(CPPToolTip* self)
    {
        ArrayRemoveAll((ca*)((long)self + 116));
    }

    public static unsafe void ArrayRemoveAll(ca* self)
    {
        // The string at +28 of each 68-byte element is destroyed before the buffer is freed, so no
        // string leaks. The data pointer is nulled, and the size at +8 and capacity at +12 are
        // zeroed whether or not a buffer existed.
        if (*(int*)((long)self + 4) != 0)
        {
            int offset = 0;
            int index = 0;
            if (0 < *(int*)((long)self + 8))
            {
                do
                {
                    tagPPTOOLTIP_INFO* info = (tagPPTOOLTIP_INFO*)((long)offset + (long)(*(int*)((long)self + 4)));
                    StringDestroy((ATL.bm*)((long)info + 28));
                    index++;
                    offset += 68;
                }
                while (index < *(int*)((long)self + 8));
            }
            kxl((void*)(*(int*)((long)self + 4)));
            *(int*)((long)self + 4) = 0;
        }
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 8) = 0;
    }

    public static unsafe void ArraySerialize(ca* self, CArchive* ar)
    {
        // On store the count is written first. On load the count is read and the array is resized
        // to it with ArraySetSize, so the element transfer that follows has room for every
        // element.
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((long)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            ArraySetSize(self, (int)count, -1);
        }
        SerializeElements(ar, (tagPPTOOLTIP_INFO*)(*(int*)((long)self + 4)), *(int*)((long)self + 8));
    }

    public static unsafe void ArrayRemoveAll(cb* self)
    {
        if (*(int*)((long)self + 4) != 0)
        {
            int offset = 0;
            int index = 0;
            if (0 < *(int*)((long)self + 8))
            {
                do
                {
                    // Elements of this array are 16 bytes, and each begins with its string.
                    StringDestroy((ATL.bm*)((long)offset + (long)(*(int*)((long)self + 4))));
                    index++;
                    offset += 16;
                }
                while (index < *(int*)((long)self + 8));
            }
            kxl((void*)(*(int*)((long)self + 4)));
            *(int*)((long)self + 4) = 0;
        }
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 8) = 0;
    }

    public static unsafe void ArraySerialize(cb* self, CArchive* ar)
    {
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            ArchiveWriteCount(ar, (uint)(*(int*)((long)self + 8)));
        }
        else
        {
            uint count = ArchiveReadCount(ar);
            ArraySetSize(self, (int)count, -1);
        }
        SerializeElements(ar, (tagPPTOOLTIP_NAME_RES*)(*(int*)((long)self + 4)), *(int*)((long)self + 8));
    }

    public static unsafe void SerializeElements(CArchive* ar, tagPPTOOLTIP_INFO* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                // A chunk is capped at 31580641 elements of 68 bytes, or 2147483588 bytes, so the
                // size stays in range.
                uint chunk = ((remaining < 31580641) ? remaining : 31580641u);
                uint size = chunk * 68;
                ArchiveWrite(ar, pElements, size);
                remaining -= chunk;
                pElements = (tagPPTOOLTIP_INFO*)((long)pElements + (long)size);
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 31580641) ? remaining : 31580641u);
            uint size = chunk * 68;
            if (ArchiveRead(ar, pElements, size) != size)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (tagPPTOOLTIP_INFO*)((long)pElements + (long)size);
        }
    }

    public static unsafe void SerializeElements(CArchive* ar, tagPPTOOLTIP_NAME_RES* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        if ((*(int*)((long)ar + 24) & 1) == 0)
        {
            while (remaining > 0)
            {
                // A chunk is capped at 134217727 elements of 16 bytes, or 2147483632 bytes.
                uint chunk = ((remaining < 134217727) ? remaining : 134217727u);
                uint size = chunk * 16;
                ArchiveWrite(ar, pElements, size);
                remaining -= chunk;
                pElements = (tagPPTOOLTIP_NAME_RES*)((long)pElements + (long)size);
            }
            return;
        }
        while (remaining > 0)
        {
            uint chunk = ((remaining < 134217727) ? remaining : 134217727u);
            uint size = chunk * 16;
            if (ArchiveRead(ar, pElements, size) != size)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            pElements = (tagPPTOOLTIP_NAME_RES*)((long)pElements + (long)size);
        }
    }

    /// <summary>
    /// Exchanges no data, so the dialog has no control bindings to load or save.
    /// </summary>
    public static unsafe void ShowMsgDlgDoDataExchange(CShowMsgDlg* self, CDataExchange* pDX)
    {
    }

    public static unsafe AFX_MSGMAP* ShowMsgDlgGetMessageMap(CShowMsgDlg* self)
    {
        return ShowMsgDlgGetThisMessageMap();
    }

    public static unsafe int ShowMsgDlgDestroyWindow(CShowMsgDlg* self)
    {
        // The two GDI objects at +160 and +168 are deleted before the window itself is destroyed.
        GdiObjectDelete((CGdiObject*)((long)self + 160));
        GdiObjectDelete((CGdiObject*)((long)self + 168));
        return WndDestroyWindow((CWnd*)self);
    }

    public static unsafe int ShowMsgDlgOnSetCursor(CShowMsgDlg* self, CWnd* pWnd, uint nHitTest, uint message)
    {
        // Always shows system cursor 32649 over this dialog and returns 1 to stop default cursor
        // handling.
        SetCursor(LoadCursorA(0, 32649));
        return 1;
    }

    public static unsafe int TitleTipDestroyWindow(CTitleTip* self)
    {
        *(int*)((long)self + 160) = 0;
        return WndDestroyWindow((CWnd*)self);
    }
}
