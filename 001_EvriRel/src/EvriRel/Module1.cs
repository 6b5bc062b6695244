/*
 * Helpers behind a 32-bit MFC view and its dialogs that reach into native structures by fixed byte
 * offsets and share state through the globals pView, pDoc, pMainFrame and Motor_Dialog. The
 * program dialog's handlers change run-state fields inside pView and then call
 * UpdateProgramButtons, which rebuilds every button's enabled and checked state from those fields.
 * Other groups cover a fixed-stride step table and a 400-byte-element point array, managed objects
 * unwrapped from stored GCHandles, thin wrappers that send window messages to the handle at offset
 * 32, OpenGL outline drawing, angle geometry, spline offsetting and color inversion.
 */
using System;
using static global::Module1;

namespace EvriRel
{
    internal partial class Module1
    {
        /// <summary>
        /// Zeroes the six floats at offsets 0 to 20 and stores per-axis scale factors at 24 and 28,
        /// each the reciprocal of half of (size - 1). For a width of 641 that is 1 / (640 * 0.5) =
        /// 0.003125. The division is done in double, so a size of 1 gives a zero divisor and an
        /// infinite factor rather than an exception.
        /// </summary>
        internal static unsafe ArcBall_t* ArcBallSetBounds(ArcBall_t* ball, float NewWidth, float NewHeight)
        {
            *(float*)((IntPtr)ball + 20) = 0f;
            *(float*)((IntPtr)ball + 16) = 0f;
            *(float*)((IntPtr)ball + 12) = 0f;
            *(float*)((IntPtr)ball + 8) = 0f;
            *(float*)((IntPtr)ball + 4) = 0f;
            *(float*)(IntPtr)ball = 0f;
            *(float*)((IntPtr)ball + 24) = (float)(1.0 / (((double)NewWidth - 1.0) * 0.5));
            *(float*)((IntPtr)ball + 28) = (float)(1.0 / (((double)NewHeight - 1.0) * 0.5));
            return ball;
        }

        /// <summary>
        /// The ball pointer itself is passed as the third argument, so gkh receives the ball's
        /// first three floats (offsets 0, 4 and 8) as its Tuple3f_t.
        /// </summary>
        internal static unsafe void ArcBallClick(ArcBall_t* ball, Tuple2f_t* NewPt)
        {
            gkh(ball, NewPt, (Tuple3f_t*)ball);
        }

        /// <summary>
        /// The document pointer is kept as a 32-bit int at offset 116 of the view and is
        /// reinterpreted here without any null check.
        /// </summary>
        internal static unsafe CEvriRelDoc* GetDocument(CEvriRelView* view)
        {
            return (CEvriRelDoc*)*(int*)((IntPtr)view + 116);
        }

        internal static unsafe void DestroyPointLink(pointlink* link)
        {
            // Only the string member at offset 40 is released; nothing else in the link is
            // touched.
            StringDestroy((ATL.bm*)((IntPtr)link + 40));
        }

        internal static unsafe void DestroyPoint3DLink(my3dpointlink* link)
        {
            // Same as DestroyPointLink, but this record's string sits at offset 20.
            StringDestroy((ATL.bm*)((IntPtr)link + 20));
        }

        /// <summary>
        /// Shifts the point by the document offsets at 499232 and 499240, then rebuilds it from
        /// polar form, using the document angle at 499248 as the rotation. The view argument plays
        /// no part; every value comes from the global pDoc.
        /// </summary>
        internal static unsafe void OffsetAndRotatePoint(CEvriRelView* view, double* X, double* Y)
        {
            *X = *(double*)((IntPtr)pDoc + 499232) + *X;
            *Y = *(double*)((IntPtr)pDoc + 499240) + *Y;
            // Distance from the origin, kept so the rotation preserves length.
            double radius = power2d(*X, *Y);
            // The second and third points are both the origin, so GetAngleFromPoints returns the
            // negated polar angle taken mod 2π. With a rotation of 0, (1,0) stays at (1,0) but
            // (0,1) becomes about (0,-1), so the Y sense is flipped before the rotation is added.
            double angle = (GetAngleFromPoints(*X, *Y, 0.0, 0.0, 0.0, 0.0) + *(double*)((IntPtr)pDoc + 499248));
            *X = System.Math.Cos(angle) * radius;
            *Y = System.Math.Sin(angle) * radius;
        }

        /// <summary>
        /// Returns 1 when NUM is an allowed value for the category FLAG and 0 otherwise. JS is an
        /// upper bound used only by flags 4, 9 and 13. Any flag not handled below returns 0.
        /// </summary>
        internal static unsafe int IsValidNumber(CEvriRelView* view, short FLAG, short JS, ushort NUM)
        {
            switch (FLAG)
            {
                // Flags 1, 5, 15, 16 and 25 accept only NUM 1.
                case 1:
                case 5:
                case 15:
                case 16:
                case 25:
                    if (1 == NUM)
                    {
                        return 1;
                    }
                    break;
                // Flags 2, 6 and 8 accept 0 to 2, plus the single value 32769.
                case 2:
                case 8:
                case 6:
                    if (2 < NUM && 32769 != (int)NUM)
                    {
                        break;
                    }
                    return 1;
                default:
                    if (3 == FLAG)
                    {
                        // Flag 3 accepts 1, or 32770 to 32773 inclusive.
                        if (1 != NUM && (32770 > (int)NUM || 32773 < (int)NUM))
                        {
                            break;
                        }
                        return 1;
                    }
                    else
                    {
                        if (4 == FLAG)
                        {
                            // Flag 4 accepts anything up to JS, or 32774 to 32777. Because JS is
                            // compared as a signed int, a negative JS leaves only the high range.
                            if ((int)NUM > (int)JS && (32774 > (int)NUM || 32777 < (int)NUM))
                            {
                                break;
                            }
                            return 1;
                        }
                        else
                        {
                            if (7 == FLAG)
                            {
                                // Flag 7 accepts 1, 3 and 4 directly and otherwise only 32770 to
                                // 32773. Value 2 falls to the default range test and is rejected.
                                switch (NUM)
                                {
                                    case 1:
                                    case 3:
                                    case 4:
                                        break;
                                    default:
                                        if (32770 > (int)NUM || 32773 < (int)NUM)
                                        {
                                            return 0;
                                        }
                                        break;
                                }
                                return 1;
                            }
                            else
                            {
                                if (9 == FLAG)
                                {
                                    // Flag 9 accepts 0 up to JS inclusive.
                                    if ((int)NUM > (int)JS)
                                    {
                                        break;
                                    }
                                    return 1;
                                }
                                else
                                {
                                    if (10 == FLAG)
                                    {
                                        // Flag 10 accepts 0 to 5 and 8 to 12, so 6 and 7 are
                                        // rejected.
                                        if (5 < NUM && (8 > (int)NUM || 12 < (int)NUM))
                                        {
                                            break;
                                        }
                                        return 1;
                                    }
                                    else
                                    {
                                        if (12 == FLAG)
                                        {
                                            // Flag 12 accepts 1 or 4 to 7.
                                            if (1 != NUM && (4 > (int)NUM || 7 < (int)NUM))
                                            {
                                                break;
                                            }
                                            return 1;
                                        }
                                        else
                                        {
                                            if (13 == FLAG)
                                            {
                                                // Flag 13 needs 2 <= NUM <= JS, so it rejects
                                                // everything when JS is below 2.
                                                if (2 > (int)NUM || (int)NUM > (int)JS)
                                                {
                                                    break;
                                                }
                                                return 1;
                                            }
                                            else
                                            {
                                                if (14 == FLAG)
                                                {
                                                    // Flag 14 accepts 1 or 11 to 16.
                                                    if (1 != NUM && (11 > (int)NUM || 16 < (int)NUM))
                                                    {
                                                        break;
                                                    }
                                                    return 1;
                                                }
                                                else
                                                {
                                                    if (17 == FLAG)
                                                    {
                                                        // Subtracting 1 in ushort arithmetic turns NUM 0
                                                        // into 65535, so this single test accepts exactly 1
                                                        // to 5.
                                                        if (4 < (ushort)(NUM - 1))
                                                        {
                                                            break;
                                                        }
                                                        return 1;
                                                    }
                                                    else
                                                    {
                                                        switch (FLAG)
                                                        {
                                                            case 18:
                                                            case 19:
                                                                // Flags 18 and 19 accept 0 to 2.
                                                                if (2 < NUM)
                                                                {
                                                                    return 0;
                                                                }
                                                                return 1;
                                                        }
                                                        if (20 == FLAG)
                                                        {
                                                            // Flag 20 accepts only 1 or 2. Other values drop
                                                            // through to the final return 0.
                                                            switch (NUM)
                                                            {
                                                                case 1:
                                                                case 2:
                                                                    return 1;
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
            }
            return 0;
        }

        internal static unsafe void OnProgramRun(CDialog_program* dialog)
        {
            // Only when gle reports a positive result for 6 is the button at offset 1744 given a
            // new icon, gkm run and the field at 168400 cleared. The button refresh at the end
            // runs either way.
            if (gle(pView, 6) > 0)
            {
                ButtonSTSetIcon((CButtonST*)((IntPtr)dialog + 1744), 221, -2, 2u);
                gkm(pView);
                *(int*)((IntPtr)pView + 168400) = 0;
            }
            UpdateProgramButtons(dialog);
        }

        /// <summary>
        /// The run state at 168396 is set to 0 before UpdateProgramButtons reads it, so every
        /// button that state 0 enables comes back on.
        /// </summary>
        internal static unsafe void OnProgramStop(CDialog_program* dialog)
        {
            *(int*)((IntPtr)pView + 168396) = 0;
            motor_stop_all();
            CEvriRelView* ptr = (CEvriRelView*)((IntPtr)pView + 168420);
            // The value at 168420 is saved and zeroed so that gkp and the button refresh both run
            // while it reads 0. It is written back only after both return.
            int saved = *(int*)ptr;
            *(int*)ptr = 0;
            *(int*)((IntPtr)pView + 172612) = 0;
            ButtonSTSetIcon((CButtonST*)((IntPtr)dialog + 1744), 221, -2, 2u);
            *(short*)((IntPtr)pView + 168412) = unchecked((short)65535);
            gkp(pView);
            UpdateProgramButtons(dialog);
            *(int*)((IntPtr)pView + 168420) = saved;
        }

        internal static unsafe void OnProgramToggle(CDialog_program* dialog)
        {
            CEvriRelView* ptr = (CEvriRelView*)((IntPtr)pView + 168404);
            // Any nonzero value becomes 0 and 0 becomes 1. UpdateProgramButtons uses this flag for
            // the checked state of the button at offset 304 while the run state is 3.
            int toggled = ((*(int*)ptr == 0) ? 1 : 0);
            *(int*)ptr = toggled;
            UpdateProgramButtons(dialog);
        }

        /// <summary>
        /// Copies one 28-byte step record: four ushorts at offsets 0 to 6, four string members at
        /// 8, 12, 16 and 20, then an int at 24. The strings go through StringAssign instead of a
        /// raw copy, so each target string gets its own value.
        /// </summary>
        internal static unsafe autostep* CopyAutostep(autostep* target, autostep* source)
        {
            *(ushort*)target = *(ushort*)source;
            *(ushort*)((IntPtr)target + 2) = *(ushort*)((IntPtr)source + 2);
            *(ushort*)((IntPtr)target + 4) = *(ushort*)((IntPtr)source + 4);
            *(ushort*)((IntPtr)target + 6) = *(ushort*)((IntPtr)source + 6);
            autostep* field = (autostep*)((IntPtr)target + 8);
            // The byte distance between the two records stays constant, so field + distance always
            // addresses the matching string in the source while field walks the target.
            int distance = (int)((byte*)source - (byte*)target);
            uint count = 4u;
            do
            {
                StringAssign((ATL.bm*)field, (ATL.bm*)((IntPtr)field + distance));
                field = (autostep*)((IntPtr)field + 4);
                count -= 1u;
            }
            while (0u < count);
            *(int*)((IntPtr)target + 24) = *(int*)((IntPtr)source + 24);
            return target;
        }

        internal static unsafe void InsertAutostep(CEvriRelView* view)
        {
            // Message 392 is sent to the list control whose handle is at pMainFrame + 25116, and
            // the reply is taken as the selected row. A reply of -1 stops the method before any
            // record moves.
            int selected = SendMessageA((HWND__*)*(int*)((IntPtr)pMainFrame + 25116), 392u, 0u, 0);
            if (selected == -1)
            {
                return;
            }
            // Record n lives at view + (n + 13) * 28, so offset 364 is slot 0. Slot 0 is used as
            // scratch and receives a copy of the record in slot count, where count is the ushort
            // at 168392.
            CopyAutostep((autostep*)((IntPtr)view + 364), (autostep*)((IntPtr)view + (*(ushort*)((IntPtr)view + 168392) + 13) * 28));
            int index = *(ushort*)((IntPtr)view + 168392);
            // Shifts slots selected+1 through count-1 up by one, working from the top so that
            // nothing is overwritten before it is copied. Each moved record's first short is
            // renumbered to its new slot. With count 5 and selected 1, slots 4, 3 and 2 move into
            // 5, 4 and 3.
            if (index >= selected + 2)
            {
                CEvriRelView* ptr = (CEvriRelView*)((IntPtr)view + (index + 13) * 28);
                do
                {
                    CopyAutostep((autostep*)ptr, (autostep*)((IntPtr)ptr - 28));
                    *(short*)ptr = (short)index;
                    index--;
                    ptr = (CEvriRelView*)((IntPtr)ptr - 28);
                }
                while (index >= selected + 2);
            }
            // The saved last record lands in slot selected + 1 and is renumbered to it. In the
            // example above, the old slot 5 ends up in slot 2. The count at 168392 is not changed
            // here.
            CEvriRelView* inserted = (CEvriRelView*)((IntPtr)view + (selected + 14) * 28);
            CopyAutostep((autostep*)inserted, (autostep*)((IntPtr)view + 364));
            *(short*)inserted = (short)(selected + 1);
        }

        internal static unsafe void UpdateProgramButtons(CDialog_program* dialog)
        {
            // Nothing happens while pView is null. Otherwise every button is set from the run
            // state at 168396.
            if (pView != null)
            {
                // In state 0, the buttons at 4624, 3904 and 3184 are enabled. They are disabled in
                // every other state.
                int enableButton1 = ((*(int*)((IntPtr)pView + 168396) == 0) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 4624), enableButton1);
                int enableButton2 = ((*(int*)((IntPtr)pView + 168396) == 0) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 3904), enableButton2);
                int enableButton3 = ((*(int*)((IntPtr)pView + 168396) == 0) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 3184), enableButton3);
                int enableButton4 = 0;
                // The button at 2464 is enabled in states 0 and 3.
                if (*(int*)((IntPtr)pView + 168396) == 0 || 3 == *(int*)((IntPtr)pView + 168396))
                {
                    enableButton4 = 1;
                }
                WndEnableWindow((CWnd*)((IntPtr)dialog + 2464), enableButton4);
                // The buttons at 1744 and 7504 are enabled in every state except 3. The one at
                // 1024 is enabled only in states 1 and 2. The ones at 304, 6784 and 8224 are
                // enabled only in state 3.
                int enableButton5 = ((3 != *(int*)((IntPtr)pView + 168396)) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 1744), enableButton5);
                int enableButton6 = 0;
                if (*(int*)((IntPtr)pView + 168396) == 2 || *(int*)((IntPtr)pView + 168396) == 1)
                {
                    enableButton6 = 1;
                }
                WndEnableWindow((CWnd*)((IntPtr)dialog + 1024), enableButton6);
                int enableButton7 = ((*(int*)((IntPtr)pView + 168396) == 3) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 304), enableButton7);
                int enableButton8 = ((3 != *(int*)((IntPtr)pView + 168396)) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 7504), enableButton8);
                int enableButton9 = ((*(int*)((IntPtr)pView + 168396) == 3) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 6784), enableButton9);
                int enableButton10 = ((*(int*)((IntPtr)pView + 168396) == 3) ? 1 : 0);
                WndEnableWindow((CWnd*)((IntPtr)dialog + 8224), enableButton10);
                // Every check mark is cleared except two. The button at 2464 is checked in state
                // 3, and the one at 304 is checked in state 3 when the toggle flag at 168404 is
                // nonzero. The button at 5344 is unchecked here but never enabled or disabled.
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 4624), 0, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 3904), 0, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 3184), 0, 1);
                int pressed = ((*(int*)((IntPtr)pView + 168396) == 3) ? 1 : 0);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 2464), pressed, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 1744), 0, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 1024), 0, 1);
                int bDisable = ((*(int*)((IntPtr)pView + 168396) == 3 && *(int*)((IntPtr)pView + 168404) != 0) ? 1 : 0);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 304), bDisable, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 7504), 0, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 6784), 0, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 8224), 0, 1);
                ButtonSTSetCheck((CButtonST*)((IntPtr)dialog + 5344), 0, 1);
                // Focus goes back to the view and then to the SPC dialog, in that order.
                WndSetFocus((CWnd*)pView);
                SPC_Dialog_SetFocus();
            }
        }

        internal static unsafe bool StringsDiffer(ATL.bm* str1, sbyte* psz2)
        {
            int differs;
            // Returns true when StringCompare reports any nonzero result.
            if (StringCompare(str1, psz2) == 0)
            {
                differs = 0;
            }
            else
            {
                differs = 1;
            }
            return (byte)differs != 0;
        }

        /// <summary>
        /// Each of these getters reads a 32-bit GCHandle value stored at the start of the native
        /// holder and returns its target cast to the wanted managed type. GCHandle.FromIntPtr
        /// throws for a zero handle, and the cast throws if the target has another type.
        /// </summary>
        internal static unsafe Home GetHome(bo* root)
        {
            return (Home)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        /// <summary>
        /// GetSdkPrimary and GetSdkSecondary run identical code; they differ only in which holder
        /// the caller passes.
        /// </summary>
        internal static unsafe DalleVia GetSdkPrimary(bp* root)
        {
            return (DalleVia)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe DalleVia GetSdkSecondary(bp* root)
        {
            return (DalleVia)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe DalleVia_Interface.CLR.ILineScale GetLineScale(bq* root)
        {
            return (DalleVia_Interface.CLR.ILineScale)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe DalleVia_Interface.CLR.ILaserCompensation GetLaserCompensation(br* root)
        {
            return (DalleVia_Interface.CLR.ILaserCompensation)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe IndustryV4 GetIndustryV4(bu* root)
        {
            return (IndustryV4)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe void RemoveAllPoints(cg* array)
        {
            cg* data = (cg*)((IntPtr)array + 4);
            // Runs StringDestroy on the string at offset 20 in each 400-byte element before the block is
            // freed; count and capacity are zeroed even when no block was allocated.
            if (*(int*)data != 0)
            {
                int index = 0;
                cg* size = (cg*)((IntPtr)array + 8);
                if (0 < *(int*)size)
                {
                    int offset = 0;
                    do
                    {
                        StringDestroy((ATL.bm*)(*(int*)data + offset + 20));
                        index++;
                        offset += 400;
                    }
                    while (index < *(int*)size);
                }
                // The block is released through kxl and its pointer is zeroed, so a second call
                // skips the destroy loop.
                kxl(*(int*)data);
                *(int*)data = 0;
            }
            *(int*)((IntPtr)array + 12) = 0;
            *(int*)((IntPtr)array + 8) = 0;
        }

        internal static unsafe int AddPoint(cg* array, my3dpointlink* newElement)
        {
            // The current count becomes the new element's index; ArraySetSize grows the array to count + 1
            // first, so the slot exists before gkw copies into it.
            int index = *(int*)((IntPtr)array + 8);
            // A negative count throws before any resize, so ArraySetSize never receives a size
            // below 1.
            if (index < 0)
            {
                AfxThrowInvalidArgException();
            }
            ArraySetSize(array, index + 1, -1);
            // The data pointer at offset 4 is read only after ArraySetSize returns, so the copy
            // targets whatever block that call leaves. Each slot is 400 bytes, matching the stride
            // RemoveAllPoints walks.
            gkw((my3dpointlink*)((index * 400) + *(int*)((IntPtr)array + 4)), newElement);
            return index;
        }

        /// <summary>
        /// This two-argument delete has an empty body, so calling it has no effect.
        /// </summary>
        internal static unsafe void @delete(void* memory, void* place)
        {
        }

        internal static unsafe void CheckedMemcpy(void* _S1, uint _S1max, void* _S2, uint _N)
        {
            // Return codes 0 and 80 both count as success. Code 12 raises a memory exception, and
            // any other code raises an invalid-argument exception.
            switch (memcpy_s(_S1, _S1max, _S2, _N))
            {
                case 0:
                case 80:
                    return;
                case 12:
                    AfxThrowMemoryException();
                    break;
                default:
                    AfxThrowInvalidArgException();
                    break;
            }
        }

        internal static unsafe void OperatorDelete(void* p)
        {
            @delete(p);
        }

        internal static unsafe void* OperatorNew(uint nSize)
        {
            return @new(nSize);
        }

        internal static unsafe int SendWindowMessage(CWnd* window, uint message, uint wParam, int lParam)
        {
            // As in the other window wrappers here, the native handle is read as a 32-bit int at
            // offset 32 of the window object.
            return SendMessageA((HWND__*)*(int*)((IntPtr)window + 32), message, wParam, lParam);
        }

        internal static unsafe bool StringsEqual(ATL.bm* str1, sbyte* psz2)
        {
            return StringCompare(str1, psz2) == 0;
        }

        internal static unsafe void InvalidateWindow(CWnd* window, int bErase)
        {
            // A null rectangle makes InvalidateRect invalidate the whole client area.
            InvalidateRect((HWND__*)*(int*)((IntPtr)window + 32), null, bErase);
        }

        internal static unsafe bool StringsEqual(ATL.bm* str1, ATL.bm* str2)
        {
            // The second string's raw characters are taken with StringGetChars and compared
            // through the same StringCompare used by the overload above.
            return StringCompare(str1, StringGetChars((ATL.bw*)str2)) == 0;
        }

        internal static unsafe int ShowMessageBox(CWnd* window, sbyte* lpszText, sbyte* lpszCaption, uint nType)
        {
            return WndMessageBox(window, lpszText, lpszCaption, nType);
        }

        internal static unsafe CWinApp* AfxGetApp()
        {
            // The application pointer is read as a 32-bit int at offset 4 of the module state.
            return (CWinApp*)*(int*)((IntPtr)AfxGetModuleState() + 4);
        }

        internal static unsafe int ListBoxSetSel(CListBox* listBox, int nIndex, int bSelect)
        {
            // The select flag goes in wParam and the item index in lParam.
            return SendMessageA((HWND__*)*(int*)((IntPtr)listBox + 32), 389u, (uint)bSelect, nIndex);
        }

        internal static unsafe int ListBoxSelItemRange(CListBox* listBox, int bSelect, int nFirstItem, int nLastItem)
        {
            // The same message 387 is sent on both paths. The only difference is the order of the
            // two indices: first then last to select, last then first to clear.
            if (bSelect != 0)
            {
                return SendMessageA((HWND__*)*(int*)((IntPtr)listBox + 32), 387u, (uint)nFirstItem, nLastItem);
            }
            return SendMessageA((HWND__*)*(int*)((IntPtr)listBox + 32), 387u, (uint)nLastItem, nFirstItem);
        }

        internal static unsafe int ListBoxGetSelCount(CListBox* listBox)
        {
            return SendMessageA((HWND__*)*(int*)((IntPtr)listBox + 32), 400u, 0u, 0);
        }

        internal static unsafe int ListBoxGetCount(CListBox* listBox)
        {
            return SendMessageA((HWND__*)*(int*)((IntPtr)listBox + 32), 395u, 0u, 0);
        }

        internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
        {
            return SendMessageA(hWnd, Msg, wParam, lParam);
        }

        /// <summary>
        /// Draws about dist vertices spaced 2π / dist apart, from angle 0 up to just below 2π, all
        /// at height cz. With dist 36 the spacing is 10°. dist must be positive; with a negative
        /// value the angle falls and never reaches 2π.
        /// </summary>
        internal static unsafe void DrawCircle(bsipic* pic, double cx, double cy, double cz, double radius, double dist)
        {
            glBegin(2u);
            double step = 6.2831853071799994 / dist;
            double angle = 0.0;
            float z = (float)cz;
            do
            {
                glVertex3f((float)(Math.Cos(angle) * radius + cx), (float)(Math.Sin(angle) * radius + cy), z);
                angle += step;
            }
            while (angle < 6.2831853071799994);
            glEnd();
        }

        internal static unsafe void DrawArc(bsipic* pic, double cx, double cy, double cz, double radius, double ets, double ete, double dist)
        {
            glBegin(3u);
            // Each end angle is shifted by only one turn, so it lands in [0, 360) only when it
            // starts within -360 to 720 degrees.
            if (ets < 0.0)
            {
                ets += 360.0;
            }
            else if (ets >= 360.0)
            {
                ets -= 360.0;
            }
            if (ete < 0.0)
            {
                ete += 360.0;
            }
            else if (ete >= 360.0)
            {
                ete -= 360.0;
            }
            // The arc always runs counterclockwise from ets to ete. With ets 350 and ete 10, ete
            // becomes 370, giving a 20° arc across 0°.
            if (ete < ets)
            {
                ete += 360.0;
            }
            // The angles are converted from degrees to radians.
            ets *= 0.017453292519944444;
            ete *= 0.017453292519944444;
            double step = (ete - ets) / dist;
            double angle = ets;
            // Vertices start at ets and stop before passing ete, so the end angle itself may be
            // left out. When both angles are equal, nothing is emitted between glBegin and glEnd.
            if (ets < ete)
            {
                float z = (float)cz;
                do
                {
                    glVertex3f((float)(Math.Cos(angle) * radius + cx), (float)(Math.Sin(angle) * radius + cy), z);
                    angle += step;
                }
                while (angle < ete);
            }
            glEnd();
        }

        /// <summary>
        /// Traces the ellipse with semi-axes a along x and b along y, rotates it by alp radians
        /// about its center, then moves it to (cx, cy). The vertex spacing and loop end follow
        /// DrawCircle.
        /// </summary>
        internal static unsafe void DrawEllipse(bsipic* pic, double cx, double cy, double cz, double a, double b, double alp, double dist)
        {
            glBegin(2u);
            double step = 6.2831853071799994 / dist;
            double cosAlp = Math.Cos(alp);
            double sinAlp = Math.Sin(alp);
            double angle = 0.0;
            float z = (float)cz;
            do
            {
                double x = Math.Cos(angle) * a;
                double y = Math.Sin(angle) * b;
                // This is the standard rotation: x' = x cos(alp) - y sin(alp) + cx and y' = x
                // sin(alp) + y cos(alp) + cy.
                glVertex3f((float)(x * cosAlp + cx - y * sinAlp), (float)(x * sinAlp + cy + y * cosAlp), z);
                angle += step;
            }
            while (angle < 6.2831853071799994);
            glEnd();
        }

        internal static unsafe void DrawPoint(bsipic* pic, float X, float Y, float Z, int flag, int nListNum)
        {
            switch (flag)
            {
                case 1:
                case 2:
                    // For flags 1 and 2 the translation stays on the current matrix after return,
                    // so the caller has to save and restore the matrix around this call.
                    glTranslatef(X, Y, Z);
                    glCallList((uint)nListNum);
                    break;
                default:
                    // Every other flag draws a single point of size 2 at X, Y, Z.
                    glPointSize(2f);
                    glBegin(0u);
                    glVertex3f(X, Y, Z);
                    glEnd();
                    break;
            }
        }
        internal static int LoadDownLightScale(int down_light_val)
        {
            // The value is scaled by g_down_light_scale and rounded by adding 0.5 before
            // truncation, then clamped to 0 to 255. For example, 101 * 1.5 = 151.5, which becomes
            // 152. A result at or below -0.5 clamps to 0.
            int scaled = (int)((double)down_light_val * g_down_light_scale + 0.5);
            if (scaled < 0)
            {
                scaled = 0;
            }
            else if (scaled > 255)
            {
                scaled = 255;
            }
            return scaled;
        }
        internal static unsafe void motor_auto_focus()
        {
            // Forwards to the six-argument overload, reading two ints at 168452 and 168456 and
            // four doubles at 168464 to 168488 of the global view.
            double speed = *(double*)((IntPtr)pView + 168464);
            double acc = *(double*)((IntPtr)pView + 168472);
            double dec = *(double*)((IntPtr)pView + 168480);
            double ratio = *(double*)((IntPtr)pView + 168488);
            motor_auto_focus(*(int*)((IntPtr)pView + 168452), *(int*)((IntPtr)pView + 168456), speed, acc, dec, ratio);
        }
        internal static unsafe void motor_auto_proof_InitCameraPos()
        {
            // The motor dialog is updated only when it exists and its window handle at offset 32
            // is nonzero. The check on the main frame's embedded dialog is separate, so both can
            // be updated in one call.
            if (Motor_Dialog != null && *(int*)((IntPtr)Motor_Dialog + 32) != 0)
            {
                CDialog_motor* motorDialog = Motor_Dialog;
                OnInitCameraPos((CDialog*)motorDialog, (CComboBox*)((IntPtr)motorDialog + 6752));
            }
            CWnd* ptr = (CWnd*)((IntPtr)pMainFrame + 13440);
            if ((IntPtr)ptr != IntPtr.Zero && *(int*)((IntPtr)ptr + 32) != 0)
            {
                OnInitCameraPos((CDialog*)ptr, (CComboBox*)((IntPtr)pMainFrame + 24668));
            }
        }

        internal static unsafe DalleVia_Interface.CLR.IMotor GetMotor(dz* root)
        {
            return (DalleVia_Interface.CLR.IMotor)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe DalleVia_Interface.CLR.MachinePar GetMachinePar(ea* root)
        {
            return (DalleVia_Interface.CLR.MachinePar)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        internal static unsafe DalleVia_Interface.CLR.AutoProofResolver GetAutoProofResolver(eb* root)
        {
            return (DalleVia_Interface.CLR.AutoProofResolver)System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(int*)root)).Target;
        }

        /// <summary>
        /// Writes x at offset 0 and y at offset 4 and returns the same pointer, so the call can be
        /// chained.
        /// </summary>
        internal static unsafe CPoint* InitPoint(CPoint* point, int initX, int initY)
        {
            *(int*)point = initX;
            *(int*)((IntPtr)point + 4) = initY;
            return point;
        }

        internal static int abs(int _X)
        {
            // Math.Abs throws OverflowException for int.MinValue instead of wrapping.
            return System.Math.Abs(_X);
        }

        internal static unsafe int ComboGetCurSel(CComboBox* comboBox)
        {
            return SendMessageA((HWND__*)*(int*)((IntPtr)comboBox + 32), 327u, 0u, 0);
        }

        internal static unsafe int ComboAddString(CComboBox* comboBox, sbyte* lpszString)
        {
            // The string pointer is passed as a 32-bit lParam.
            return SendMessageA((HWND__*)*(int*)((IntPtr)comboBox + 32), 323u, 0u, (int)lpszString);
        }

        internal static unsafe void ComboResetContent(CComboBox* comboBox)
        {
            SendMessageA((HWND__*)*(int*)((IntPtr)comboBox + 32), 331u, 0u, 0);
        }

        internal static unsafe int ComboSetCurSel(CComboBox* comboBox, int nSelect)
        {
            return SendMessageA((HWND__*)*(int*)((IntPtr)comboBox + 32), 334u, (uint)nSelect, 0);
        }

        internal static unsafe HWND__* GetSafeHwnd(CWnd* window)
        {
            // A null window gives a null handle instead of faulting on the offset-32 read.
            int result;
            if (window == null)
            {
                result = 0;
            }
            else
            {
                result = *(int*)((IntPtr)window + 32);
            }
            return (HWND__*)result;
        }

        internal static unsafe void DestroyChart(CTChart* chart)
        {
            kyz((CWnd*)chart);
        }

        internal static unsafe CRuntimeClass* GetRuntimeClass()
        {
            return kyy();
        }

        internal static unsafe void EnableWnd(CWnd* window)
        {
            EnableWindow((HWND__*)*(int*)((IntPtr)window + 32), 1);
        }

        internal static unsafe void DisableWnd(CWnd* window)
        {
            EnableWindow((HWND__*)*(int*)((IntPtr)window + 32), 0);
        }

        /// <summary>
        /// DoDataExchange, Dump, AssertValid and Serialize have empty bodies, so calls to them
        /// change nothing.
        /// </summary>
        internal static unsafe void DoDataExchange(CWnd* window, CDataExchange* pDX)
        {
        }

        internal static unsafe void Dump(CObject* obj, CDumpContext* dc)
        {
        }

        internal static unsafe void AssertValid(CObject* obj)
        {
        }

        internal static unsafe void Serialize(CObject* obj, CArchive* ar)
        {
        }

        internal static double GetAngleFromPoints(double x1, double y1, double x2, double y2)
        {
            // Passing (x2, y2) again as the third point makes the second angle 0. The result is
            // the direction from p2 to p1, negated and taken mod 2π. For p1 (0,1) and p2 (0,0)
            // that gives 3π/2.
            return GetAngleFromPoints(x1, y1, x2, y2, x2, y2);
        }

        /// <summary>
        /// Returns the counterclockwise sweep, in [0, 2π), from the ray p2→p1 to the ray p2→p3. For
        /// p1 (1,0), p2 (0,0) and p3 (0,1) the result is π/2.
        /// </summary>
        internal static double GetAngleFromPoints(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            double firstAngle;
            double dx1 = x1 - x2;
            // A horizontal gap under 1e-5 is treated as vertical, giving ±π/2 by the sign of dy.
            // When both gaps are under 1e-5 the angle is 0. Otherwise atan is used and π is added
            // for negative dx, which puts each angle in (-π/2, 3π/2).
            if (Math.Abs(dx1) < 1E-05)
            {
                if (1E-05 > Math.Abs(y1 - y2))
                {
                    firstAngle = 0.0;
                }
                else if (y1 > y2)
                {
                    firstAngle = 1.570796326795;
                }
                else
                {
                    firstAngle = -1.570796326795;
                }
            }
            else
            {
                firstAngle = Math.Atan((y1 - y2) / dx1);
                if (dx1 < 0.0)
                {
                    firstAngle += 3.14159265359;
                }
            }
            double dx3 = x3 - x2;
            double secondAngle;
            if (Math.Abs(dx3) < 1E-05)
            {
                if (1E-05 > Math.Abs(y2 - y3))
                {
                    secondAngle = 0.0;
                }
                else if (y3 > y2)
                {
                    secondAngle = 1.570796326795;
                }
                else
                {
                    secondAngle = -1.570796326795;
                }
            }
            else
            {
                secondAngle = Math.Atan((y3 - y2) / dx3);
                if (dx3 < 0.0)
                {
                    secondAngle += 3.14159265359;
                }
            }
            double difference = secondAngle - firstAngle;
            // Each single angle lies in (-π/2, 3π/2), so the difference lies in (-2π, 2π). One
            // added turn is enough to make it non-negative.
            if (difference < 0.0)
            {
                difference += 6.2831853071799994;
            }
            return difference;
        }

        /// <summary>
        /// Euclidean length of the 2D vector (x, y). power3d below does the same in 3D.
        /// </summary>
        internal static double power2d(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }

        internal static double power3d(double x, double y, double z)
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        internal static unsafe void get_direction_cursor(double A, sbyte** ID_Cur, uint* Cur_Flag)
        {
            // Removing π up to twice folds angles up to 3π into [0, π], so opposite directions get
            // the same cursor. For example, 3π/2 folds to π/2.
            if (A > 3.14159265359)
            {
                A -= 3.14159265359;
                if (A > 3.14159265359)
                {
                    A -= 3.14159265359;
                }
            }
            // The folded angle is split into π/4-wide bands starting at π/8, and each band writes
            // its own id into the 32-bit slot behind ID_Cur. Angles below π/8, from 7π/8 up, or
            // negative all take the last branch. Cur_Flag is set to 1 in every case.
            if (A >= 0.39269908169875 && A < 1.1780972450962501)
            {
                *(int*)ID_Cur = 32643;
                *(int*)Cur_Flag = 1;
            }
            else if (A >= 1.1780972450962501 && A < 1.96349540849375)
            {
                *(int*)ID_Cur = 32645;
                *(int*)Cur_Flag = 1;
            }
            else if (A >= 1.96349540849375 && A < 2.74889357189125)
            {
                *(int*)ID_Cur = 32642;
                *(int*)Cur_Flag = 1;
            }
            else
            {
                *(int*)ID_Cur = 32644;
                *(int*)Cur_Flag = 1;
            }
        }

        internal static unsafe void len2dispXY(double* X, double* Y, short flag, double scale)
        {
            // Each flag selects a different coordinate transform. The scale argument is used only
            // in the default branch.
            if (flag == 1)
            {
                ilk(pView, X, Y);
                return;
            }
            if (flag == 2)
            {
                hqw((CDialog_fullview*)((IntPtr)pMainFrame + 13104), X, Y);
                return;
            }
            switch (flag)
            {
                case 3:
                case 6:
                    ilm(pView, X, Y);
                    return;
                // For flags 7 and 8, X and Y are left unchanged when the object pointer at pView +
                // 169448 is zero.
                case 7:
                    {
                        if (pView != null && *(int*)((IntPtr)pView + 169448) != 0)
                        {
                            hrn(*(int*)((IntPtr)pView + 169448), X, Y);
                        }
                        break;
                    }
                case 8:
                    {
                        if (pView != null && *(int*)((IntPtr)pView + 169448) != 0)
                        {
                            hro(*(int*)((IntPtr)pView + 169448), X, Y);
                        }
                        break;
                    }
                default:
                    // After ilf runs with three document values, the document origin at 499200 and
                    // 499216 is subtracted, the result is scaled, and 7 is added as a margin. With
                    // X 105, origin 100 and scale 2, the result is (105 - 100) * 2 + 7 = 17.
                    ilf(pView, X, Y, *(double*)((IntPtr)pDoc + 499256), *(double*)((IntPtr)pDoc + 499264), *(double*)((IntPtr)pDoc + 499272));
                    *X = (*X - *(double*)((IntPtr)pDoc + 499200)) * scale + 7.0;
                    *Y = (*Y - *(double*)((IntPtr)pDoc + 499216)) * scale + 7.0;
                    break;
            }
        }
        internal static unsafe void draw_hotpoint(CDC* pDC, int X, int Y, uint color)
        {
            // Fills a 5×5 square from X-2 to X+2, so it is centered on the given pixel.
            DcFillSolidRect(pDC, X - 2, Y - 2, 5, 5, color);
        }
        /// <summary>
        /// Replaces src in place with one offset point per segment, placed at the segment's
        /// midpoint and moved m_offset along a perpendicular. It returns the number kept in
        /// mSum_out, which is at most mSum_in - 1. With mSum_in of 1 or less, mSum_out is 0 and
        /// mid_index[0] becomes -1.
        /// </summary>
        internal static unsafe void OffsetSpline(mypoint* src, int mSum_in, int* mSum_out, double m_offset, double DG, int* mid_index)
        {
            double side = 0;
            *mSum_out = 0;
            int midCount = 0;
            int index = 0;
            int last = mSum_in - 1;
            if (0 < last)
            {
                do
                {
                    mypoint* point = (mypoint*)((IntPtr)src + index * 24);
                    // The third point repeats the second, so the angle is the negated direction
                    // from the segment's end back to its start, taken mod 2π.
                    double angle = GetAngleFromPoints(*(double*)point, *(double*)((IntPtr)point + 8), *(double*)((IntPtr)point + 24), *(double*)((IntPtr)point + 32), *(double*)((IntPtr)point + 24), *(double*)((IntPtr)point + 32));
                    // The side is chosen from the first segment only and reused for every later
                    // one. Each candidate normal's angular distance from DG is folded into [0, π],
                    // and the normal farther from DG wins. For p0 (0,0), p1 (2,0) and DG 0, both
                    // distances are π/2, so the tie picks -π/2.
                    if (index == 0)
                    {
                        double left = angle + 1.570796326795 - DG;
                        double right = angle - 1.570796326795 - DG;
                        if (left < 0.0)
                        {
                            left += 6.2831853071799994;
                        }
                        if (right < 0.0)
                        {
                            right += 6.2831853071799994;
                        }
                        if (left >= 6.2831853071799994)
                        {
                            left -= 6.2831853071799994;
                        }
                        if (right >= 6.2831853071799994)
                        {
                            right -= 6.2831853071799994;
                        }
                        if (left >= 3.14159265359)
                        {
                            left = 6.2831853071799994 - left;
                        }
                        if (right >= 3.14159265359)
                        {
                            right = 6.2831853071799994 - right;
                        }
                        double chosen;
                        if (left > right)
                        {
                            chosen = 1.570796326795;
                        }
                        else
                        {
                            chosen = -1.570796326795;
                        }
                        side = chosen;
                    }
                    // midY and direction are computed before the x write because, when *mSum_out
                    // equals index, that write lands on the very point still being read.
                    // Continuing the example with offset 1, the output point is (1, -1); the Y
                    // offset is subtracted to match the negated angle.
                    double midY = (*(double*)((IntPtr)point + 8) + *(double*)((IntPtr)point + 32)) * 0.5;
                    double direction = side + angle;
                    *(double*)((IntPtr)src + *mSum_out * 24) = Math.Cos(direction) * m_offset + (*(double*)((IntPtr)point + 24) + *(double*)point) * 0.5;
                    *(double*)((IntPtr)src + *mSum_out * 24 + 8) = midY - Math.Sin(direction) * m_offset;
                    bool tooClose = false;
                    // The first output point is always kept. A later one that lands within 0.4 of
                    // the previous kept point is not counted, so the next segment overwrites its
                    // slot.
                    if (index != 0)
                    {
                        mypoint* current = (mypoint*)((IntPtr)src + *mSum_out * 24);
                        double dx = *(double*)current - *(double*)((IntPtr)current - 24);
                        double dy = *(double*)((IntPtr)current + 8) - *(double*)((IntPtr)current - 16);
                        tooClose = Math.Sqrt(dx * dx + dy * dy) < 0.4;
                    }
                    if (!tooClose)
                    {
                        // When the input index reaches the threshold at mid_index[midCount], that
                        // entry is replaced by the current output index and the next entry is
                        // checked. This turns input breakpoints into output positions, and only
                        // kept points can trigger it.
                        if (index >= mid_index[midCount])
                        {
                            mid_index[midCount] = *mSum_out;
                            midCount++;
                        }
                        *mSum_out = *mSum_out + 1;
                    }
                    index++;
                } while (index < last);
            }
            // The entry after the last one used receives the index of the final kept point.
            mid_index[midCount] = *mSum_out - 1;
        }

        internal static unsafe uint Reverse_Color(int reverse_color, uint color)
        {
            // When reverse_color is 0, the color is returned unchanged.
            if (reverse_color == 0)
            {
                return color;
            }
            // When reversing, 0 and the view's color at 168496 both map to 16777215, and 16777215
            // maps to 0. Any other color passes through. The view-color check comes first, so if
            // that color is 16777215 it stays 16777215.
            if (color == 0u)
            {
                return 16777215u;
            }
            if ((int)color == *(int*)((IntPtr)pView + 168496))
            {
                return 16777215u;
            }
            uint result;
            if (color != 16777215u)
            {
                result = color;
            }
            else
            {
                result = 0u;
            }
            return result;
        }
    }
}
