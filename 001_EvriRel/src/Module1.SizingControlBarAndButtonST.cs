/*
 * Window-message handlers and helpers for a resizable docking bar and its floating mini-frame, an
 * owner-drawn button, a surface-settings dialog and a list box, plus a scale lookup keyed by an
 * item's type and palette and colour-space utilities. Each takes a raw object pointer and reads or
 * writes fields at fixed byte offsets. The docking bar caches its parent's control ID at offset
 * 272 when its position changes, and its floating, orientation and text handlers read that cache,
 * so position handling has to run before those queries mean anything. The button keeps check,
 * hover and mode flags in its own fields; they are set at subclass time and changed by focus,
 * mouse and check messages, and each change is followed by an invalidate so painting sees it. The
 * colour helpers pack hue, lightness and saturation into the three low bytes of a uint, in the
 * same order RGB2HLS writes and HLS2RGB reads.
 */
using System.Xml.Serialization;

internal partial class Module1
{
    /// <summary>
    /// Decides from an item's type and a slot index whether the scale is forced to 1.0, then writes
    /// the scale and the flag through the two out pointers. The flag is set only by a matched type
    /// and index pair, and a zero view field at 332 unlocks a second group of pairs. For example,
    /// type 2 with index 3 yields flag 1 and scale 1.0 only while that field is zero; otherwise the
    /// scale comes from the view.
    /// </summary>
    internal unsafe static void jjf(CEvriRelView* a, ushort ID, ushort index, double* scale, int* a_flag)
	{
	    *a_flag = 0;
        ushort m_Type;
        int ptr;
        
        // Each document record is 80 bytes and holds its type as a ushort 12328 bytes into the
        // document block, so ID 3 reads its type at pDoc + 240 + 12328.
        ptr = (int)(ID * 80);
        m_Type = *(ushort*)((int)Module1.pDoc + ptr + 12328);
        if ((m_Type == 2 && index == 8) ||
            (m_Type == 8 && index == 8) ||
            (m_Type == 7 && (index >= 5 && index <= 7)) ||
            (m_Type == 12 && index == 5) ||
            (m_Type == 17 && index == 4) ||
            (m_Type == 18 && index == 3) ||
            ((m_Type == 19) && (index == 1 || index == 2)) ||
            (m_Type == 20 && index == 8) ||
            (m_Type == 22 && index == 1) ||
            (m_Type == 25 && index == 8) ||
            ((m_Type == 34) && (index == 1 || index == 2)) ||
            (m_Type == 26 && index == 1))
        {
            *a_flag = 1;
        }

        // These extra pairs apply only while the view field at 332 is zero; a nonzero value leaves
        // the flag as the first test set it.
        if (*(int*)((int)a + 332) == 0)
        {
            m_Type = *(ushort*)((int)Module1.pDoc + ptr + 12328);
            if ((m_Type == 2 && (index == 3 || index == 5 || index == 10)) ||
                (m_Type == 8 && (index == 3 || index == 5 || index == 14)))
            {
                *a_flag = 1;
            }

            if ((m_Type == 1 ||
                m_Type == 3 ||
                m_Type == 5 ||
                m_Type == 7 ||
                m_Type == 10 ||
                m_Type == 12 ||
                m_Type == 15 ||
                m_Type == 16 ||
                m_Type == 25) &&
                index == 2)
            {
                *a_flag = 1;
            }
        }

        // Flagged slots get 1.0; unflagged ones start from the view's double at 0x2A2D8.
        if (*a_flag == 1)
        {
            *scale = 1.0;
        } 
        else
        {
            *scale = *(double*)((int)a + 0x2A2D8);

            m_Type = *(ushort*)((int)Module1.pDoc + ptr + 12328);
            // For these pairs that double is applied twice, so a stored 2.0 becomes 4.0 and 0.5
            // becomes 0.25.
            if ((m_Type == 3 && index == 8) ||
                (m_Type == 10 && index == 5) ||
                (m_Type == 12 && index == 6) ||
                (m_Type == 13 && index == 2) ||
                (m_Type == 25 && index == 7))
            {
                *scale = *scale * *(double*)((int)a + 0x2A2D8);
            }
        }
    }
    internal static unsafe CRuntimeClass* ShockwaveFlashGetBaseClass()
    {
        return kyy();
    }

    internal static unsafe void jjj(CShockwaveFlash* a)
    {
        lci((CWnd*)a, 112, 1, 0, 0, 0);
    }

    internal static unsafe CRuntimeClass* SizingBarGetBaseClass()
    {
        return llw();
    }

    internal static unsafe AFX_MSGMAP* SizingBarGetMessageMap(CSizingControlBar* a)
    {
        return SizingBarGetThisMessageMap();
    }

    
    /// <summary>
    /// Returns -1 without touching the bar when the base control-bar creation fails, which aborts
    /// window creation; otherwise it refreshes the system setting cached at 0x10C and returns 0.
    /// </summary>
    internal unsafe static int SizingBarOnCreate(CSizingControlBar* a, tagCREATESTRUCTA* lpCreateStruct)
    {
        if (ControlBarOnCreate((CControlBar*)a, lpCreateStruct) == -1)
            return -1;

        // The int at 0x10C is zeroed first so it holds a defined value before
        // SystemParametersInfoA writes into it; SizingBarOnSettingChange repeats the same two
        // steps so the cache follows system changes.
        CSizingControlBar* dragContent = (CSizingControlBar*)((int)a + 0x10C);
        *(int*)dragContent = 0;
        Module1.SystemParametersInfoA(38, 0, dragContent, 0);
        return 0;
    }

    
    /// <summary>
    /// Default processing runs first, and its result is returned whatever the bar's position.
    /// </summary>
    internal unsafe static int SizingBarOnSetText(CSizingControlBar* a, uint wParam, int lParam)
    {
        int result;

        result = WndDefault((CWnd*)a);

        // 272 holds the parent ID cached by SizingBarOnWindowPosChanging; the four listed IDs are
        // the docked cases, so only a floating bar inside a mini dock frame mirrors the text.
        switch ((uint)*(int*)((int)a + 272))
        {
            case 59419u:
            case 59422u:
            case 59420u:
            case 59421u:
                break;
            default:
                if (IsKindOf((CObject*)WndGetParentFrame((CWnd*)a), MiniDockFrameGetThisClass()) != 0)
                {
                    // The text goes to the window handle held at 176, and bits 0xC are set in the
                    // frame's field at 268, the same bits SizingBarMiniFrameOnWindowPosChanging
                    // sets.
                    WndSetWindowText(*(int*)((int)a + 176), lParam);
                    CFrameWnd* frame = WndGetParentFrame((CWnd*)a);
                    *(int*)((int)frame + 268) |= 0xC;
                }
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns 0 in any of the four listed positions and 1 anywhere else, including before SizingBarOnWindowPosChanging has
    /// stored an ID.
    /// </summary>
    internal unsafe static int SizingBarIsFloating(CSizingControlBar* a)
    {
        int nDockBarID = *(int*)((int)a + 272);
        switch (nDockBarID)
        {
            case 59419:
            case 59422:
            case 59420:
            case 59421:
                return 0;
        }
        return 1;
    }

    
    /// <summary>
    /// Returns 1 only for 59419 and 59422; the other two docked IDs and a floating bar give 0.
    /// </summary>
    internal unsafe static int SizingBarIsHorzDocked(CSizingControlBar* a)
    {
        int nDockBarID = *(int*)((int)a + 272);
        switch (nDockBarID)
        {
            case 59419:
            case 59422:
                return 1;
        }
        return 0;
    }

    
    /// <summary>
    /// Compares the value at 188 with the cached dock ID. When that value is 10 or 11 the result is
    /// 1 only for 59419 or 59422, the pair SizingBarIsHorzDocked treats as horizontal. For any
    /// other value the result is 1 only for 59420 or 59421, and a floating bar gives 0 either way.
    /// </summary>
    internal unsafe static int jjz(CSizingControlBar* a)
    {
        switch (*(int*)((int)a + 188))
        {
            case 10:
            case 11:
                switch (*(int*)((int)a + 272))
                {
                    case 59419:
                    case 59422:
                        return 1;
                }
                return 0;
            default:
                switch (*(int*)((int)a + 272))
                {
                    case 59420:
                    case 59421:
                        return 1;
                }
                return 0;
        }
    }
	
    internal unsafe static void jkb(ns* a)
    {
        lll((CPtrArray*)a);
    }

    
    /// <summary>
    /// The flag is forced before the base handler runs so the base sees it. The parent's control ID
    /// is then cached at 272, and SizingBarIsFloating, SizingBarIsHorzDocked and jjz read that cache.
    /// </summary>
    internal unsafe static void SizingBarOnWindowPosChanging(CSizingControlBar* a, tagWINDOWPOS* lpwndpos)
    {
        *(int*)((int)lpwndpos + 24) |= 0x20; // 32

        ControlBarOnWindowPosChanging((CControlBar*)a, lpwndpos);

        // The chain goes from the handle at 32 to the parent handle, its CWnd wrapper and that
        // wrapper's control ID. The ID is stored even when it matches no case below.
        int tagid = WndGetDlgCtrlID(WndFromHandle(GetParent((HWND__*)*(int*)((int)a + 32))));
        *(int*)((int)a + 272) = tagid;
        switch (tagid)
        {
            case 59419:
            case 59422:
            case 59420:
            case 59421:
                // Only when docked, and when the flags word at offset 24 of WINDOWPOS has bit 0x40
                // set, does the field at 260 become 1; nothing here resets it.
                if ((*(int*)((int)lpwndpos + 24) & 0x40) != 0)
                    *(int*)((int)a + 260) = 1;
                break;
                
        }
    }

    
    /// <summary>
    /// Default processing is skipped when the handle field at 176 is nonzero, which swallows the
    /// message.
    /// </summary>
    internal unsafe static void jkg(CSizingControlBar* a, uint nFlags, CPoint point)
    {
        if (*(int*)((int)a + 176) == 0)
            WndDefault((CWnd*)a);
    }
    
    internal unsafe static void jkp(CSizingControlBar* a, CDC* pDC, CRect rcClient)
    {
    }
    
    /// <summary>
    /// Lets the base handler update first, then re-reads into 0x10C the same system setting that
    /// SizingBarOnCreate fills.
    /// </summary>
    internal unsafe static void SizingBarOnSettingChange(CSizingControlBar* a, uint uFlags, sbyte* lpszSection)
    {
        WndOnSettingChange((CWnd*)a, uFlags, lpszSection);

        CSizingControlBar* dragContent = (CSizingControlBar*)((int)a + 0x10C);
        *(int*)dragContent = 0;
        Module1.SystemParametersInfoA(38, 0, dragContent, 0);
    }
    
    internal unsafe static void SizingBarOnSize(CSizingControlBar* a, uint nType, int cx, int cy)
    {
        // Only bars with bit 0x20 set in the field at 184 resize their child.
        if ((*(int*)((int)a + 184) & 0x20) != 0)
        {
            // Takes the bar's first child window (GetWindow code 5) and stretches it from (0,0) to
            // the new client size; a bar with no child does nothing.
            CWnd* pChildWnd = WndFromHandle(GetWindow((HWND__*)*(int*)((int)a + 32), 5));
            if (pChildWnd != null)
            {
                WndMoveWindow(pChildWnd, 0, 0, cx, cy, 1);

                // The scale recalculations run only for a child whose runtime class matches ieu()
                // and while the windows layout is on. The auxiliary video steps follow the main
                // scale, and the two frame windows at 35940 and 3992 are invalidated last so their
                // repaint sees the new scales.
                if (IsKindOf((CObject*)pChildWnd, ieu()) != 0 && Module1.b_windows_layout != 0)
                {
                    CalcVideoScale();
                    if (Module1.g_auxi_video_enabled)
                    {
                        FloatAndSizeAuxiVideoControlBar();
                        CalcAuxiVideoScale();
                    }
                    Module1.InvalidateRect((HWND__*)*(int*)((int)Module1.pMainFrame + 35940), null, 1);
                    Module1.InvalidateRect((HWND__*)*(int*)((int)Module1.pMainFrame + 3992), null, 1);
                    
                }
            }
        }
    }
    
    internal unsafe static void jku(CSizingControlBar* a)
    {
    }
    
    internal unsafe static void SizingBarOnUpdateCmdUI(CSizingControlBar* a, CFrameWnd* pTarget, int bDisableIfNoHndler)
    {
    }
    
    /// <summary>
    /// Clamps the requested size to the minimums at 232 and 236 and stores it at 208 and 212. With
    /// a minimum width of 100, cx 80 stores 100 and cx 150 stores 150; there is no upper limit.
    /// </summary>
    internal unsafe static void jlf(CSizingControlBar* a, int cx, int cy)
    {
        int height;
        int width;

        if (cx < *(int*)((int)a + 232))
            width = *(int*)((int)a + 232);
        else
            width = cx;

        *(int*)((int)a + 208) = width;

        if (cy < *(int*)((int)a + 236))
            height = *(int*)((int)a + 236);
        else
            height = cy;
        *(int*)((int)a + 212) = height;
    }
    internal unsafe static CRuntimeClass* SizingBarMiniFrameGetBaseClass()
    {
        return MiniDockFrameGetThisClass();
    }

    internal unsafe static AFX_MSGMAP* SizingBarMiniFrameGetMessageMap(CSCBMiniDockFrameWnd* a)
    {
        return SizingBarMiniFrameGetThisMessageMap();
    }

    
    /// <summary>
    /// Ignored entirely while the windows layout is off. Caption and close hits go to the base
    /// frame, and other hits are passed to it only when SizingBarMiniFrameGetSizingControlBar finds no bar.
    /// </summary>
    internal unsafe static void SizingBarMiniFrameOnNcLButtonDown(CSCBMiniDockFrameWnd* a, uint nHitTest, CPoint point)
    {
        if (Module1.b_windows_layout != 0)
        {
            switch (nHitTest)
            {
                case 2u: // HTCAPTION
		        case 20u: // HTCLOSE
                    MiniDockFrameOnNcLButtonDown((CMiniDockFrameWnd*)a, nHitTest, point);
                    break;
		        default:
                    if (SizingBarMiniFrameGetSizingControlBar(a) != null)
                    {
                        // A found bar means the click gets default window processing instead of
                        // the mini-frame's own handler.
                        WndDefault((CWnd*)a);
                        break;
                    }

                    MiniDockFrameOnNcLButtonDown((CMiniDockFrameWnd*)a, nHitTest, point);
                    break;
            }
        }
    }

    
    /// <summary>
    /// Returning 0 while the layout is off leaves the cursor to later processing instead of the
    /// frame's handler.
    /// </summary>
    internal unsafe static int SizingBarMiniFrameOnSetCursor(CSCBMiniDockFrameWnd* a,CWnd* pWnd, uint nHitTest, uint message)
    {
        if (Module1.b_windows_layout == 0)
            return 0;
        return FrameWndOnSetCursor((CFrameWnd*)a, pWnd, nHitTest, message);
    }
    
    internal unsafe static void SizingBarMiniFrameOnWindowPosChanging(CSCBMiniDockFrameWnd* a, tagWINDOWPOS* lpwndpos)
    {
        // Only frames with style bit 512 set and a sizing bar inside are adjusted; default
        // processing at the end runs in every case.
        if ((WndGetStyle((CWnd*)a) & 512u) != 0u)
        {
            CSizingControlBar* bar = SizingBarMiniFrameGetSizingControlBar(a);
            if (bar != null)
            {
                *(int*)((int)lpwndpos + 24) |= 0x01;
                // The window held at the bar's 176 gains style 0x02000000 and the frame loses
                // 0x00C80200; ModifyStyle takes the bits to remove first and the bits to add
                // second.
                ModifyStyle((CWnd*)*(int*)((int)bar + 176), 0x00000000, 0x02000000, 0x00000000);
                ModifyStyle((CWnd*)a, 0x00C80200, 0x00000000, 0x00000000);
                *(int*)((int)a + 268) |= 0xC;
                // Message 0x85 is posted rather than sent, so the bar handles it after this
                // position change has finished instead of in the middle of it.
                Module1.PostMessageA((HWND__*)*(int*)((int)bar + 32), 0x85, 0, 0);
                
            }
        }
        WndDefault((CWnd*)a);
    }

    
    /// <summary>
    /// Returns the address of slot nIndex. The count is read from offset 8 and the data pointer
    /// from offset 4, with 4-byte slots, so index 2 gives data + 8. A negative index, or one equal
    /// to or above the count, goes to AfxThrowInvalidArgException instead. UIntArrayElementAt and
    /// PtrArrayElementAt below use the same layout and checks.
    /// </summary>
    internal unsafe static CSizingControlBar** ArrayElementAt(ns* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((int)a + 8))
            return (CSizingControlBar**)((int)(*(int*)((int)a + 4)) + 4 * nIndex);
        AfxThrowInvalidArgException();
        return null;
    }

    
    internal unsafe static uint* UIntArrayElementAt(CUIntArray* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((int)a + 8))
            return (uint*)((int)(*(int*)((int)a + 4)) + 4 * nIndex);
        AfxThrowInvalidArgException();
        return null;
    }
    
    internal unsafe static void** PtrArrayElementAt(CPtrArray* a, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((int)a + 8))
            return (void**)((int)(*(int*)((int)a + 4)) + 4 * nIndex);
        AfxThrowInvalidArgException();
        return null;
    }
    
    internal unsafe static void jme(CSCBDockContext* a)
    {
        lls((CDockContext*)a);
    }

    
    internal unsafe static void jmg(CWnd* a, uint nHitTest, CPoint point)
    {
        WndDefault(a);
    }

    internal unsafe static void jno()
    {
        // Registers jnp with _atexit_m so it runs at exit.
        Module1._atexit_m((delegate*<void>)(&jnp));
    }
    internal unsafe static CRuntimeClass* SurfaceDlgGetBaseClass()
    {
        return lab();
    }

    /// <summary>
    /// Pairs dialog item IDs with fields at fixed offsets. Text and check fields move in the
    /// direction pDX sets, while control entries attach the items to embedded window objects. The
    /// check at 0x6C8 is what joj copies to b_surface_flag.
    /// </summary>
    internal unsafe static void SurfaceDlgDoDataExchange(CSurfaceDlg* a, CDataExchange* pDX)
    {
        Module1.DDX_Text(pDX, 1556, (int*)((int)a + 0x564));
        Module1.DDX_Text(pDX, 1557, (int*)((int)a + 0x568));
        Module1.DDX_Control(pDX, 1558, (CWnd*)((int)a + 0x56C));
        Module1.DDX_Control(pDX, 1560, (CWnd*)((int)a + 0x5E0));
        Module1.DDX_Control(pDX, 1537, (CWnd*)((int)a + 0x654));
        Module1.DDX_Check(pDX, 1555, (int*)((int)a + 0x6C8));
        Module1.DDX_Control(pDX, 1119, (CWnd*)((int)a + 0xB8));
        Module1.DDX_Check(pDX, 1594, (int*)((int)a + 0x6CC));
        Module1.DDX_Check(pDX, 1595, (int*)((int)a + 0x6D0));
    }

    
    internal unsafe static AFX_MSGMAP* SurfaceDlgGetMessageMap(CSurfaceDlg* a)
    {
        return SurfaceDlgGetThisMessageMap();
    }

    
    /// <summary>
    /// Items 1542 and 1 are enabled or disabled together, both following b_surface_all_valid.
    /// </summary>
    internal unsafe static void joc(CSurfaceDlg* a)
    {
        if (Module1.b_surface_all_valid != 0)
        {
            WndEnableWindow(GetDlgItem((CWnd*)a, 1542), 1);
            WndEnableWindow(GetDlgItem((CWnd*)a, 1), 1);
            
        }
        else
        {
            WndEnableWindow(GetDlgItem((CWnd*)a, 1542), 0);
            WndEnableWindow(GetDlgItem((CWnd*)a, 1), 0);
        }
    }

    
    internal unsafe static void joh(CSurfaceDlg* a)
    {
        // Passes 1 to joi, where joj passes 0 after storing the check.
        joi(a, 1);
    }

    /// <summary>
    /// The check value reaches the global and the field only when UpdateData returns nonzero. Otherwise
    /// nothing changes and joi is not called.
    /// </summary>
    internal unsafe static void joj(CSurfaceDlg* a)
    {
        if (UpdateData((CWnd*)a, 1) != 0)
        {
            Module1.b_surface_flag = *(int*)((int)a + 0x6C8);
            *(int*)((int)a + 0x558) = Module1.b_surface_flag;
            joi(a, 0);
        }
    }
    
    internal unsafe static void jok(CSurfaceDlg* a)
    {
        // The decrement has a floor of zero, so a counter at 0 stays 0.
        if (Module1.surface_compensate_js > 0)
        {
            --Module1.surface_compensate_js;
        }
    }
    
    /// <summary>
    /// Calls jol only after UpdateData succeeds; jop below does the same.
    /// </summary>
    internal unsafe static void joo(CSurfaceDlg* a)
    {
        if (UpdateData((CWnd*)a, 1) != 0)
        {
            jol(a);
        }
    }
    
    internal unsafe static void jop(CSurfaceDlg* a)
    {
        if (UpdateData((CWnd*)a, 1) != 0)
        {
            jol(a);
        }
    }
    internal unsafe static AFX_MSGMAP* ButtonSTGetMessageMap(CButtonST* a)
    {
        return ButtonSTGetThisMessageMap();
    }
    
    /// <summary>
    /// Reads the style before ModifyStyle rewrites its low bits, so the original button type
    /// survives in the fields.
    /// </summary>
    internal unsafe static void ButtonSTPreSubclassWindow(CButtonST* a)
    {
        int dwStyle;

        // Only the low 16 bits of the style (GetWindowLongA index -16) are kept, and the low 5 of
        // those go to 392.
        dwStyle = Module1.GetWindowLongA((HWND__*)*(int*)((int)a + 32), -16) & 0xFFFF;
        *(int*)((int)a + 392) = dwStyle & 0x1F;

        // Bit 2 switches on the check mode at 148 that ButtonSTSetCheck and ButtonSTOnSetCheck
        // require; a type value of 3 sets it too.
        if ((dwStyle & 2) != 0)
            *(int*)((int)a + 148) = 1;
        // A type value of exactly 1 sets the flag at 144 that ButtonSTOnGetDlgCode reads and
        // stores 0 as the type.
        if ((dwStyle & 0x1F) == 1)
        {
            *(int*)((int)a + 144) = 1;
            *(int*)((int)a + 392) = 0;
        }
        
        // Clears the 0x1F type bits and sets 11, the owner-draw type, with flag 0x20 so the frame
        // is recalculated; the base hook runs last.
        ModifyStyle((CWnd*)a, 31, 11, 0x20);
        
        WndPreSubclassWindow((CWnd*)a);
    }
    
    /// <summary>
    /// Adds 16 to the default code when 144 is set and 32 otherwise, reporting the button to the
    /// dialog manager as a default or a non-default push button.
    /// </summary>
    internal unsafe static uint ButtonSTOnGetDlgCode(CButtonST* a)
    {
        uint code;
        int flag;

        code = (uint)WndDefault((CWnd*)a);
        if (*(int*)((int)a + 144) == 0)
            flag = 32;
        else
            flag = 16;
        return (uint)flag | code;
    }
    
    /// <summary>
    /// A left double-click (515) is passed on as a plain left button-down (513), so a fast second
    /// click acts as a separate press; every other message goes through unchanged.
    /// </summary>
    internal unsafe static int ButtonSTDefWindowProc(CButtonST* a, uint message, uint wParam, int lParam)
    {
        switch (message)
        {
            case 515u:
                message = 513u;
                break;
        }
        
        return WndDefWindowProc((CWnd*)a, message, wParam, lParam);
    }

    
    internal unsafe static HBRUSH__* ButtonSTCtlColor(CButtonST* a, CDC* pDC, uint nCtlColor)
    {
        // Returns stock object 5 for every request, ignoring pDC and nCtlColor, and sets no
        // colours on the DC.
        return (HBRUSH__*)Module1.GetStockObject(5);
    }
    

    
    /// <summary>
    /// Runs lmb on the window first, then lfu on the DC embedded at 356, then deletes the GDI
    /// object embedded at 372.
    /// </summary>
    internal unsafe static void jpf(CButtonST* a)
    {
        lmb((CWnd*)a);
        lfu((CDC*)((int)a + 356));
        GdiObjectDelete((CGdiObject*)((int)a + 372));
    }
    
    /// <summary>
    /// wParam 1 or 2 stores checked, and any other value, 0 included, stores unchecked. Nothing
    /// changes and nothing repaints unless check mode at 148 is on, and the return is 0 in every
    /// case.
    /// </summary>
    internal unsafe static int ButtonSTOnSetCheck(CButtonST* a, uint wParam, int lParam)
    {
        if (wParam > 0 && wParam <= 2)
        {
            if (*(int*)((int)a + 148) != 0)
            {
                *(int*)((int)a + 388) = 1;
                Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
            }
        }
        else
        {
            if (*(int*)((int)a + 148) != 0)
            {
                *(int*)((int)a + 388) = 0;
                Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
            }
        }
        return 0;
    }
    
    internal unsafe static int ButtonSTOnGetCheck(CButtonST* a, uint wParam, int lParam)
    {
        return *(int*)((int)a + 388);
    }

    
    internal unsafe static void ButtonSTOnEnable(CButtonST* a, int bEnable)
    {
        WndDefault((CWnd*)a);
        // Once the button is disabled, focus moves to the next tab stop after it in its parent, or
        // to the parent when there is none, and then the hover state is dropped.
        if (bEnable == 0)
        {
            CWnd* cwnd1 = WndFromHandle(GetParent((HWND__*)*(int*)((int)a + 32)));
            CWnd* cwnd2 = WndFromHandle(GetNextDlgTabItem((HWND__*)*(int*)((int)cwnd1 + 32), (HWND__*)*(int*)((int)a + 32), 0));
            if (cwnd2 != null)
                WndSetFocus(cwnd2);
            else
                WndSetFocus(WndFromHandle(GetParent((HWND__*)*(int*)((int)a + 32))));

            // The focus, activation, cancel and mouse-leave handlers use the same guard: the flag
            // at 124 is cleared and the button repainted only when both it and the flag at 120 are
            // set.
            if (*(int*)((int)a + 120) != 0 && *(int*)((int)a + 124) != 0)
            {
                *(int*)((int)a + 124) = 0;
                Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
            }
        }
    }
    
    internal unsafe static void ButtonSTOnKillFocus(CButtonST* a, CWnd* pNewWnd)
    {
        WndDefault((CWnd*)a);
        if (*(int*)((int)a + 120) != 0 && *(int*)((int)a + 124) != 0)
        {
            *(int*)((int)a + 124) = 0;
            Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
        }
    }
    
    internal unsafe static void ButtonSTOnActivate(CButtonST* a, uint nState, CWnd* pWndOther, int bMinimized)
    {
        WndDefault((CWnd*)a);

        // nState 0 is deactivation; activation leaves the state as it is.
        if (nState == 0 && *(int*)((int)a + 120) != 0 && *(int*)((int)a + 124) != 0)
        {
            *(int*)((int)a + 124) = 0;
            Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
        }
    }

    
    internal unsafe static void ButtonSTOnCancelMode(CButtonST* a)
    {
        WndDefault((CWnd*)a);
        if (*(int*)((int)a + 120) != 0 && *(int*)((int)a + 124) != 0)
        {
            *(int*)((int)a + 124) = 0;
            Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
        }
    }
    
    internal unsafe static int ButtonSTOnSetCursor(CButtonST* a, CWnd* pWnd, uint nHitTest, uint message)
    {
        uint cursor;

        // A nonzero cursor handle at 208 is set and 1 is returned so default processing does not
        // replace it; with 0 the default handler decides.
        cursor = (uint)*(int*)((int)a + 208);
        if (cursor != 0)
        {
            Module1.SetCursor(cursor);
            return 1;
        }
        return WndDefault((CWnd*)a);
    }
    
    internal unsafe static int ButtonSTOnMouseLeave(CButtonST* a, uint wParam, int lParam)
    {
        if (*(int*)((int)a + 120) != 0 && *(int*)((int)a + 124) != 0)
        {
            *(int*)((int)a + 124) = 0;
            Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
        }
        return 0;
    }
    
    /// <summary>
    /// Builds a 1-bit mask of the given size and also blackens the transparent colour inside
    /// hSourceBitmap itself. When CreateBitmap fails it returns null before creating anything else;
    /// otherwise the caller owns the returned mask.
    /// </summary>
    internal unsafe static HBITMAP__* ButtonSTCreateBitmapMask(CButtonST* a, HBITMAP__* hSourceBitmap, uint dwWidth, uint dwHeight, uint crTransColor)
    {
        HDC__* hdcSrc;
        HDC__* hdcDest;
        HBITMAP__* hMask;
        HBITMAP__* hOldSrc;
        HBITMAP__* hOldDest;
        uint crOldBk;
        uint crOldText;

        hMask = Module1.CreateBitmap((int)dwWidth, (int)dwHeight, 1u, 1u, null);
        if (hMask == null)
            return null;
        hdcSrc = Module1.CreateCompatibleDC(null);
        hdcDest = Module1.CreateCompatibleDC(null);
        hOldSrc = (HBITMAP__*)Module1.SelectObject(hdcSrc, hSourceBitmap);
        hOldDest = (HBITMAP__*)Module1.SelectObject(hdcDest, hMask);
        // With the source background set to crTransColor, the SRCCOPY blit into the monochrome
        // mask turns pixels of that colour into 1 and all others into 0.
        crOldBk = Module1.SetBkColor(hdcSrc, crTransColor);
        Module1.BitBlt(hdcDest, 0, 0, (int)dwWidth, (int)dwHeight, hdcSrc, 0, 0, 0xCC0020u);
        // With white text and a black background, the mask's 0 bits come back white and its 1 bits
        // black; the SRCAND blit then turns transparent pixels black and leaves the rest of the
        // source as it was.
        crOldText = Module1.SetTextColor(hdcSrc, 0xFFFFFFu);
        Module1.SetBkColor(hdcSrc, 0);
        Module1.BitBlt(hdcSrc, 0, 0, (int)dwWidth, (int)dwHeight, hdcDest, 0, 0, 0x8800C6u);
        Module1.SetTextColor(hdcDest, crOldText);
        // The saved colours and selections are restored before the DCs are deleted, which releases
        // the source bitmap and the mask from them.
        Module1.SetBkColor(hdcSrc, crOldBk);
        Module1.SelectObject(hdcSrc, hOldSrc);
        Module1.SelectObject(hdcDest, hOldDest);
        Module1.DeleteDC(hdcSrc);
        Module1.DeleteDC(hdcDest);
        return hMask;
    }

    
    /// <summary>
    /// Stores flag at 196, then loads the icons by resource ID.
    /// </summary>
    internal unsafe static uint ButtonSTSetIcon(CButtonST* a, int nIconIn, int nIconOut, uint flag)
    {
        *(int*)((int)a + 196) = (int)flag;
        return ButtonSTSetIcon(a, nIconIn, nIconOut);
    }
    
    internal unsafe static uint ButtonSTSetIcon(CButtonST* a, int nIconIn, int nIconOut)
    {
        void* hIconOut;
        HINSTANCE__* hInstance;
        void* hIconIn;

        hIconOut = null;
        // The instance is located from nIconIn alone (resource type 0xE), and both icons are
        // loaded from it as LoadImageA type 1 at their default size.
        hInstance = Module1.AfxFindResourceHandle((ushort)nIconIn, 0xEu);

        hIconIn = Module1.LoadImageA(hInstance, (ushort)nIconIn, 1u, 0, 0, 0);

        // nIconOut 0 leaves the second icon null, and -2 is passed through as the handle value
        // itself without loading anything; jrf, jrg and jrh use -2.
        if (nIconOut != 0)
        {
            if (nIconOut == -2)
                hIconOut = (void*)(-2);
            else
                hIconOut = Module1.LoadImageA(hInstance, (ushort)nIconOut, 1u, 0, 0, 0);
        }
        return ButtonSTSetIcon(a, (HICON__*)hIconIn, (HICON__*)hIconOut);
    }
    
    internal unsafe static uint ButtonSTSetBitmaps(CButtonST* a, int nBitmapIn, uint crTransColorIn, int nBitmapOut, uint crTransColorOut)
    {
        void* hBitmapIn;
        HINSTANCE__* hInstance;
        void* hBitmapOut;

        // The instance is found for nBitmapIn (type 2), and both bitmaps load from it as type 0
        // images; nBitmapOut 0 passes a null second bitmap.
        hInstance = Module1.AfxFindResourceHandle((ushort)nBitmapIn, 2u);
        hBitmapIn = Module1.LoadImageA(hInstance, (ushort)nBitmapIn, 0u, 0, 0, 0);
        if (nBitmapOut != 0)
            hBitmapOut = Module1.LoadImageA(hInstance, (ushort)nBitmapOut, 0u, 0, 0, 0);
        else
            hBitmapOut = null;
        return ButtonSTSetBitmaps(a, (HBITMAP__*)hBitmapIn, crTransColorIn, (HBITMAP__*)hBitmapOut, crTransColorOut);
    }

    internal unsafe static uint ButtonSTSetCheck(CButtonST* a, int nCheck, int bRepaint)
    {
        // Ignored unless check mode at 148 is on. Any nonzero nCheck is stored as 1, so 2 and -1
        // both give checked; it repaints only when bRepaint is nonzero and returns 0 regardless.
        if (*(int*)((int)a + 148) != 0)
        {
            if (nCheck == 0)
                *(int*)((int)a + 388) = 0;
            else
                *(int*)((int)a + 388) = 1;

            if (bRepaint != 0)
                Module1.InvalidateRect((HWND__*)*(int*)((int)a + 32), null, 1);
        }
        return 0;
    }
    
    /// <summary>
    /// The field at 132 decides the order in which the two system colours are passed to Draw3dRect.
    /// </summary>
    internal unsafe static uint ButtonSTOnDrawBorder(CButtonST* a, CDC* pDC, tagRECT* pRect)
    {
        if (*(int*)((int)a + 132) != 0)
            Draw3dRect(pDC, pRect, Module1.GetSysColor(16), Module1.GetSysColor(20));
        else
            Draw3dRect(pDC, pRect, Module1.GetSysColor(20), Module1.GetSysColor(16));
        return 0;
    }

    /// <summary>
    /// Width is right minus left and height is bottom minus top, so {10, 20, 110, 70} gives 100 by
    /// 50; an inverted rect gives negative values. The result is written into b, which is also
    /// returned.
    /// </summary>
    internal unsafe static CSize* RectSize(CRect* a, CSize* b)
    {
        *(int*)b = *(int*)((int)a + 8) - *(int*)a;
        *(int*)((int)b + 4) = *(int*)((int)a + 12) - *(int*)((int)a + 4);
        return b;
    }
    internal unsafe static void DcDrawFocusRect(CDC* a, tagRECT* lpRect)
    {
        // Both DC helpers draw on the handle stored at offset 4 of the CDC.
        Module1.DrawFocusRect((HDC__*)*(int*)((int)a + 4), lpRect);
    }

    
    internal unsafe static void DcFrameRect(CDC* a, tagRECT* lpRect, CBrush* pBrush)
    {
        void* hBrush;

        // A null CBrush passes a null brush handle; otherwise the handle at offset 4 of the brush
        // is used.
        if (pBrush == null)
            hBrush = null;
        else
            hBrush = (void*)*(int*)((int)pBrush + 4);
        Module1.FrameRect((HDC__*)*(int*)((int)a + 4), lpRect, (HBRUSH__*)hBrush);
    }

    
    internal unsafe static uint CeXDibGetWidth(CCeXDib* a)
    {
        return (uint)*(int*)((int)a + 12);
    }
    
    internal unsafe static uint CeXDibGetHeight(CCeXDib* a)
    {
        return (uint)*(int*)((int)a + 16);
    }
    
    internal unsafe static uint CeXDibGetLineWidth(CCeXDib* a)
    {
        return (uint)*(int*)((int)a + 48);
    }
    

    // RGB 색상 DIB의 전체 색상을 변경  crColor분 만큼, dwPerc는 퍼센트
    internal unsafe static void CeXDibBlendPalette(CCeXDib* a, uint crColor, uint dwPerc)
    {
        tagRGBQUAD* entry;
        uint red;
        int i;
        ushort colorCount;
        uint rest;

        // Nothing happens without a header pointer at 4 or with a zero colour count at 52, so DIBs
        // without a palette are left alone.
        if ((uint)*(int*)((int)a + 4) != 0)
        {
            colorCount = *(ushort*)((int)a + 52);
            if (colorCount != 0)
            {
                // crColor is read with red in the low byte, green in the next and blue in the
                // third.
                red = (uint)(byte)crColor;
                uint green = ((uint)(ushort)crColor >> 8) & 0xFF;
                uint blue = (crColor >> 16) & 0xFF;
                
                // Percentages above 100 are capped, so the new colour can at most fully replace
                // each entry.
                if (dwPerc > 100)
                    dwPerc = 100u;
                i = 0;
                if (0 < colorCount)
                {
                    uint redPart;
                    uint greenPart;
                    uint bluePart;

                    bluePart = blue * dwPerc;
                    greenPart = green * dwPerc;
                    rest = 100 - dwPerc;
                    redPart = red * dwPerc;

                    // The palette starts 40 bytes past the header pointer. The cursor points at
                    // the third byte of each 4-byte entry, so offsets -2, -1 and 0 are blue, green
                    // and red, and the fourth byte is left untouched.
                    entry = (tagRGBQUAD*)((int)((uint)*(int*)((int)a + 4) + 40) + 2);
                    // Each channel becomes (old * (100 - dwPerc) + new * dwPerc) / 100, truncated;
                    // an old blue of 200 blended with blue 0 at 25 percent gives 150.
                    do
                    {
                        *(((byte*)entry) - 2) = (byte)(((*((byte*)entry - 2)) * rest + bluePart) / 0x64);
                        *(((byte*)entry) - 1) = (byte)(((*((byte*)entry - 1)) * rest + greenPart) / 0x64);
                        *((byte*)entry) = (byte)(((*(byte*)entry) * rest + redPart) / 0x64);

                        i += 1;
                        entry = (tagRGBQUAD*)((uint)entry + 4);
                    }
                    while (i < *(ushort*)((int)a + 52));
                }
                
            }
        }
    }

    // X= { 0 ~ w의 폭 }, Y = { 0 ~ h의 높이}, bit color값(0~255)
    internal unsafe static void CeXDibSetPixelIndex(CCeXDib* a, uint dwX, uint dwY, byte byI)
    {
        uint height;

        // Writes are dropped without error unless the DIB has a header and a palette and both
        // coordinates are non-negative as ints and inside the width and height.
        if ((uint)*(int*)((int)a + 4) != 0
            && *(ushort*)((int)a + 52) != 0
            && (int)dwX >= 0
            && (int)dwY >= 0
            && dwX < (uint)*(int*)((int)a + 12)) // width
        {
            height = (uint)*(int*)((int)a + 16); // height
            // Rows are stored bottom-up: the byte sits at (height - dwY - 1) times the line width
            // at 48, plus dwX, so with height 10, dwY 0 lands in row 9. One byte, the palette
            // index, is written.
            if (dwY < height)
                *((byte*)((int)(height - dwY - 1) * *(int*)((int)a + 48) + ((int)dwX + (int)CeXDibGetBits(a)))) = byI;
        }
    }
    internal unsafe static AFX_MSGMAP* DJListBoxGetMessageMap(CDJListBox* a)
    {
        return DJListBoxGetThisMessageMap();
    }

    
    /// <summary>
    /// Sends LB_RESETCONTENT (388), zeroes the field at 116, then sends LB_SETHORIZONTALEXTENT
    /// (404) with width 0, so the list, the field and the scroll width are reset together.
    /// </summary>
    internal unsafe static void DJListBoxResetContent(CDJListBox* a)
    {
        SendMessageA((HWND__*)*(int*)((int)a + 32), 388u, 0u, 0);
        *(int*)((int)a + 116) = 0;
        SendMessageA((HWND__*)*(int*)((int)a + 32), 404u, 0u, 0);
    }

    
    internal unsafe static void jrd(CDJListBox* a)
    {
        // jrd and jre forward to the program dialog embedded at 0x6144 in the main frame.
        gln((CDialog_program*)((int)Module1.pMainFrame + 0x6144));
    }
    
    internal unsafe static void jre(CDJListBox* a)
    {
        glp((CDialog_program*)((int)Module1.pMainFrame + 0x6144));
    }
    
    /// <summary>
    /// All three handlers do nothing unless jri returns 1. They then store a mode in the view field
    /// at 0x291CC, give the button at 0x6814 in the main frame icon 221 or 222 with -2 as the
    /// second icon and flag 2, and call glu on the program dialog.
    /// </summary>
    internal unsafe static void jrf(CDJListBox* a)
    {
        if (jri(a) == 1)
        {
            *(int*)((int)Module1.pView + 0x291CC) = 1;
            ButtonSTSetIcon((CButtonST*)((int)Module1.pMainFrame + 0x6814), 221, -2, 2u);
            glu((CDialog_program*)((int)Module1.pMainFrame + 0x6144));
        }
    }
    
    /// <summary>
    /// Besides mode 2, this sets 0x291F8 to 1 before gkp runs so gkp sees it; jrh does the same
    /// with 0.
    /// </summary>
    internal unsafe static void jrg(CDJListBox* a)
    {
        if (jri(a) == 1)
        {
            *(int*)((int)Module1.pView + 0x291CC) = 2;
            ButtonSTSetIcon((CButtonST*)((int)Module1.pMainFrame + 0x6814), 222, -2, 2u);
            glu((CDialog_program*)((int)Module1.pMainFrame + 0x6144));
            *(int*)((int)Module1.pView + 0x291F8) = 1;
            gkp(Module1.pView);
        }
    }
    
    internal unsafe static void jrh(CDJListBox* a)
    {
        if (jri(a) == 1)
        {
            *(int*)((int)Module1.pView + 0x291CC) = 2;
            ButtonSTSetIcon((CButtonST*)((int)Module1.pMainFrame + 0x6814), 222, -2, 2u);
            glu((CDialog_program*)((int)Module1.pMainFrame + 0x6144));
            *(int*)((int)Module1.pView + 0x291F8) = 0;
            gkp(Module1.pView);
        }
    }

    /// <summary>
    /// Converts a COLORREF-style value, red in the low byte, to packed parts each scaled to 0..255:
    /// hue in the low byte, lightness in the next and saturation in the third.
    /// </summary>
    internal static uint RGB2HLS(uint rgb)
    {
        byte R = (byte)(rgb & 0xFF);
        byte G = (byte)((rgb >> 8) & 0xFF);
        byte B = (byte)((rgb >> 16) & 0xFF);

        byte num1, num2, u;
        
        // num2 ends as the smallest channel and u as the largest.
        num1 = (G < B) ? G : B;
        num2 = (R < num1) ? R : num1;
        
        num1 = (G > B) ? G : B;
        u = (R > num1) ? R : num1;
        
        double num3 = u;
        double num4 = num2;
        
        float hue_delta = (float)(num3 - num4);
        float num7 = (float)(num4 + num3);
        // Lightness is (max + min) / 510, the mean of the extremes on a 0..1 scale.
        float num8 = (float)(num7 / 510.0);
        
        float num9 = 0.0f;
        float hue = 0.0f;
        // For a grey, where max equals min, hue and saturation stay 0.
        if (u != num2)
        {
            float num10 = (float)((u - R) / hue_delta);
            float num11 = (float)((u - G) / hue_delta);
            float num12 = (float)((u - B) / hue_delta);
            float num13;
            // Saturation divides the spread by max + min for lightness up to one half, and by 510
            // minus that sum above it.
            if (num8 <= 0.5f)
                num13 = (float)(hue_delta / num7);
            else
                num13 = (float)(hue_delta / (510.0 - num7));
            float num14 = num13;
            num9 = num14;
            // The three checks run in turn, so when two channels tie for the maximum the later one
            // sets the hue. Pure red 0x0000FF gives (1 + 6 - 1) * 60 = 360, which is not above 360
            // and so stays, and the whole value packs to 0xFF7FFF.
            if (R == u)
                hue = (float)((num12 + 6.0 - num11) * 60.0);
            if (G == u)
                hue = (float)((num10 + 2.0 - num12) * 60.0);
            if (B == u)
                hue = (float)((num11 + 4.0 - num10) * 60.0);

            if (hue > 360.0f)
                hue -= 360.0f;
        }
        
        float t1 = num9;
        float t2 = num8;
        float t3 = hue;

        // Each part is multiplied by 255 and truncated; hue is first divided by 360.
        return ((((uint)(t1 * 255.0) & 0xFF) << 8) |
                ((uint)(t2 * 255.0) & 0xFF))
                    << 8 | ((uint)(t3 * 255.0 / 360.0) & 0xFF);
    }

    /// <summary>
    /// Returns one channel byte from the two helper values and a hue angle. The hue is wrapped once
    /// into 0..360; the value then rises linearly over 0..60, stays rm2 up to 180, falls linearly
    /// over 180..240, and stays rm1 from 240 on.
    /// </summary>
    internal static byte RGB2HLS_sub(float rm1, float rm2, float rh)
    {
        if (rh > 360.0f)
            rh -= 360.0f;
        else if (rh < 0.0f)
            rh += 360.0f;
        if (rh < 60.0)
            rm1 = (float)(((double)rm2 - (double)rm1) * rh / 60.0 + rm1);
        else if (rh < 180.0f)
            rm1 = rm2;
        else if (rh < 240.0)
            rm1 = (float)(((double)rm2 - (double)rm1) * (240.0 - rh) / 60.0 + rm1);
        return (byte)((uint)(rm1 * 255.0) & 0xFF);
    }
     
    internal static uint HLS2RGB(uint hls)
    {
        // Unpacks hue to degrees from the low byte, lightness from the next and saturation from
        // the third, the layout RGB2HLS writes.
        float h = (float)((byte)hls * 360) / 255.0f;
        byte l = (byte)((ushort)hls >> 8);
        float num4 = (float)l / 255.0f; // l

        byte hls_hi = (byte)((hls >> 16) & 0xFF);
        float num3 = (float)hls_hi / 255.0f;
        
        // Zero saturation returns grey, with all three channels equal to the lightness byte.
        if (num3 == 0.0) // hls_hi == 0
            return ((uint)l << 8 | l) << 8 | l;
        
        float num5;
        if (num4 <= 0.5f)
            num5 = (float)(num3 * num4 + num4); 
        else
            num5 = (float)(num3 + num4 - num3 * num4);
        float num6 = 2f * num4 - num5;

        // The channel at hue + 120 goes to the low byte, hue to the middle and hue - 120 to the
        // third. So 0xFF7FFF gives 0x0000FD: red reaches only 253 because lightness 127 is just
        // under one half.
        return (((uint)RGB2HLS_sub(num6, num5, h - 120.0f) << 8) | RGB2HLS_sub(num6, num5, h)) << 8 | RGB2HLS_sub(num6, num5, h + 120.0f); 
    }

    /// <summary>
    /// Shifts lightness and saturation by percentages and leaves hue alone. Positive values move
    /// toward 255 by that share of the remaining room, and negative values scale toward 0. With
    /// lightness 127, percent_L 50 gives 127 + 128 * 50 / 100 = 191, and -50 gives 50 * 127 / 100 =
    /// 63.
    /// </summary>
    internal static uint HLS_TRANSFORM(uint rgb, int percent_L, int percent_S)
    {
        uint c = RGB2HLS(rgb);
        byte num1 = (byte)c;
        byte num2 = (byte)((ushort)c >> 8);
        byte num3 = (byte)((c >> 16) & 0xFF);
        if (percent_L > 0)
            num2 = (byte)((int)(byte)(0xFF - num2) * percent_L / 100 + num2);
        else if (percent_L < 0)
            num2 = (byte)((percent_L + 100) * num2 / 100);
        if (percent_S > 0)
            num3 = (byte)((int)(byte)(0xFF - num3) * percent_S / 100 + num3);
        else if (percent_S < 0)
            num3 = (byte)((percent_S + 100) * num3 / 100);
        // The parts are repacked in the byte order RGB2HLS produced before converting back.
        return HLS2RGB(((uint)num3 << 8 | num2) << 8 | num1);
    }
}
