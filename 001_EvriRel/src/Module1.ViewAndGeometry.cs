/*
 * Converts points between a stored coordinate frame, screen pixels and image coordinates, keeps
 * element bookkeeping in the block behind pDoc, and supplies small geometry, numeric and Win32
 * wrapper routines. State is held at fixed byte offsets in pDoc, the view and pMainFrame rather
 * than in fields, so readers and writers of each offset must agree. The angle at pDoc+499248 and
 * the offsets at 499232/499240 feed LenToCoor, CoorToLen, ScreenToCoor and CoorToScreen, and the
 * extent block at 499168–499192 is maintained by UpdateBoundingBox. Element records are 80 bytes
 * each, indexed from 1 to the count at pDoc+224; a nonzero word at record+12260 makes several
 * routines skip a record, and UndoDelete clears it. BeginWindowsLayout starts timer 2 on the
 * window at pMainFrame+4296, and CancelWindowsLayout or ApplyWindowsLayout stop it.
 */
using System;

internal partial class Module1
{
    internal static unsafe void DocumentNoOp(CDocument* document)
    {
    }

    internal static unsafe void* GetDocumentAdapterTarget(CDocument.CDocumentAdapter* adapter)
    {
        // Reads the 32-bit pointer stored 8 bytes into the adapter and returns it.
        return (void*)*(int*)((nint)adapter + 8);
    }

    internal static unsafe int DocumentAddRef(ATL.IDocument* document)
    {
        // Atomically bumps the 32-bit count 4 bytes into the object; InterlockedIncrement returns
        // the new value, so the caller gets the count after the increment.
        return InterlockedIncrement((int*)((nint)document + 4));
    }

    internal static unsafe CObject* CreateViewObject()
    {
        // Allocates the full 178272-byte view block before constructing it in place.
        CEvriRelView* memory = (CEvriRelView*)@new(178272u);
        bool constructed = false;
        CEvriRelView* view = null;
        try
        {
            // A null allocation skips construction, leaves view null and makes the method return
            // null.
            if (memory != null)
            {
                view = ilw(memory);
            }

            // Set only after ilw returns, so an exception from ilw leaves it false and the finally
            // block frees the raw memory through the unwind helper.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&gmi, (void*)memory);
            }
        }

        return (CObject*)view;
    }

    internal static unsafe CRuntimeClass* GetViewRuntimeClass()
    {
        return lfw();
    }

    internal static unsafe AFX_MSGMAP* GetViewMessageMap(CEvriRelView* view)
    {
        // The view argument is not used; the map comes from the shared getter.
        return GetViewThisMessageMap();
    }

    internal static unsafe void LenToCoor(CEvriRelView* view, double* X, double* Y)
    {
        double angle;
        // Splits the point into a radius (power2d) and an angle (GetAngleFromPoints against the
        // origin), adds the angle stored at pDoc+499248, rebuilds the point with cos/sin and then
        // subtracts the offsets at 499232/499240.
        double length = power2d(*X, *Y);
        angle = GetAngleFromPoints(*X, *Y, 0, 0, 0, 0) + *(double*)((nint)pDoc + 499248);
        *X = Math.Cos(angle) * length - *(double*)((nint)pDoc + 499232);
        *Y = Math.Sin(angle) * length - *(double*)((nint)pDoc + 499240);
    }

    internal static unsafe void LenToCoor(CEvriRelView* view, double* X, double* Y, double defineX, double defineY, double pyA)
    {
        double angle;
        double length = power2d(*X, *Y);
        // Same rotate-then-subtract steps as the other overload, but the angle and the two offsets
        // come from the arguments instead of pDoc.
        angle = GetAngleFromPoints(*X, *Y, 0, 0, 0, 0) + pyA;
        *X = Math.Cos(angle) * length - defineX;
        *Y = Math.Sin(angle) * length - defineY;
    }

    internal static unsafe void CoorToLen(CEvriRelView* view, double* X, double* Y)
    {
        *X = *(double*)((nint)pDoc + 499232) + *X;
        double length, angle;
        // Adds the offsets at 499232/499240 first, then rotates the shifted point by adding the
        // angle at pDoc+499248; the order is the reverse of LenToCoor, which rotates before
        // subtracting.
        double shiftedY = *(double*)((nint)pDoc + 499240) + *Y;
        *Y = shiftedY;
        angle = GetAngleFromPoints(*X, shiftedY, 0, 0, 0, 0) + *(double*)((nint)pDoc + 499248);
        length = power2d(*X, *Y);
        *X = Math.Cos(angle) * length;
        *Y = Math.Sin(angle) * length;
    }

    internal static unsafe void CoorToLen(CEvriRelView* view, double* X, double* Y, short flag)
    {
        *X = *(double*)((nint)pDoc + 499232) + *X;
        double angle;
        double shiftedY = *(double*)((nint)pDoc + 499240) + *Y;
        *Y = shiftedY;
        // A flag of 2 shifts the point but skips the stored rotation; any other value rotates like
        // the three-argument overload.
        if (flag == 2)
        {
            angle = GetAngleFromPoints(*X, shiftedY, 0, 0, 0, 0);
        }
        else
        {
            angle = GetAngleFromPoints(*X, shiftedY, 0, 0, 0, 0) + *(double*)((nint)pDoc + 499248);
        }

        double length = power2d(*X, *Y);
        *X = Math.Cos(angle) * length;
        *Y = Math.Sin(angle) * length;
    }

    internal static unsafe void ScreenToCoor(CEvriRelView* view, double* X, double* Y)
    {
        double angle, length, coorY;
        // Removes the screen origin at view+169152/169160, multiplies by view+173968 and divides
        // by view+173960 and view+172760; for example with an origin of (100,50), factors 1, 1 and
        // 2, a screen X of 110 becomes (110-100)*1/1/2 = 5 before the rotation step. A zero in
        // either divisor gives an infinite or NaN result.
        double coorX = (*X - *(double*)((nint)view + 169152)) * *(double*)((nint)view + 173968) / *(double*)((nint)view + 173960) /
                   *(double*)((nint)view + 172760);
        coorY = (*Y - *(double*)((nint)view + 169160)) * *(double*)((nint)view + 173968) / *(double*)((nint)view + 173960) /
            *(double*)((nint)view + 172760);
        length = power2d(coorX, coorY);
        angle = GetAngleFromPoints(coorX, coorY, 0, 0, 0, 0) + *(double*)((nint)pDoc + 499248);
        *X = Math.Cos(angle) * length;
        *Y = Math.Sin(angle) * length;
    }

    internal static unsafe void CoorToScreen(CEvriRelView* view, double* X, double* Y)
    {
        double angle;
        double length = power2d(*X, *Y);
        // Rotates first, then applies the inverse of ScreenToCoor's scaling (times 172760 and
        // 173960, divided by 173968) and adds the screen origin back.
        angle = GetAngleFromPoints(*X, *Y, 0, 0, 0, 0) + *(double*)((nint)pDoc + 499248);
        *X = Math.Cos(angle) * length * *(double*)((nint)view + 172760) * *(double*)((nint)view + 173960) /
             *(double*)((nint)view + 173968) + *(double*)((nint)view + 169152);
        *Y = Math.Sin(angle) * length * *(double*)((nint)view + 172760) * *(double*)((nint)view + 173960) /
             *(double*)((nint)view + 173968) + *(double*)((nint)view + 169160);
    }

    internal static unsafe void CoorToImage(CEvriRelView* view, double* X, double* Y)
    {
        double angle, dy, length;
        // Works on the vector from the point to the reference at view+169216/169224 (reference
        // minus point), so the image axes run opposite to the coordinate axes relative to that
        // reference.
        double dx = *(double*)((nint)view + 169216) - *X;
        dy = *(double*)((nint)view + 169224) - *Y;
        angle = GetAngleFromPoints(dx, dy, 0, 0, 0, 0);
        length = power2d(dx, dy);
        // Adds the angle at view+169520, then scales X and Y separately by view+169496 and
        // view+169504 and adds the image offset at view+173976/173984.
        angle = *(double*)((nint)view + 169520) + angle;
        double imageDy = Math.Sin(angle) * length * *(double*)((nint)view + 169504);
        *X = Math.Cos(angle) * length * *(double*)((nint)view + 169496) + *(double*)((nint)view + 173976);
        *Y = *(double*)((nint)view + 173984) + imageDy;
    }

    internal static unsafe void ImageToCoor(CEvriRelView* view, double* X, double* Y)
    {
        double angle, length, dy;
        // Undoes CoorToImage's offset and per-axis scale; a zero scale factor gives an infinite or
        // NaN result.
        double dx = (*X - *(double*)((nint)view + 173976)) / *(double*)((nint)view + 169496);
        dy = (*Y - *(double*)((nint)view + 173984)) / *(double*)((nint)view + 169504);
        angle = GetAngleFromPoints(dx, dy, 0, 0, 0, 0);
        length = power2d(dx, dy);
        // Rotation adds the same view+169520 angle as CoorToImage before the vector is subtracted
        // from the reference point.
        angle = *(double*)((nint)view + 169520) + angle;
        *X = *(double*)((nint)view + 169216) - Math.Cos(angle) * length;
        *Y = *(double*)((nint)view + 169224) - Math.Sin(angle) * length;
    }

    internal static unsafe ushort FindElementByTemplateName(CEvriRelView* view, ushort t_id)
    {
        ushort found = 0;
        // Template ids run from 1 to the count at view+178080; 0 or a larger id skips the search
        // and returns 0.
        if (t_id > 0 && t_id <= *(ushort*)((nint)view + 178080))
        {
            // Returns the first live element, in index order, whose name equals the template's
            // name, or 0 when none matches.
            for (int index = 1; index <= *(ushort*)((nint)pDoc + 224); index++)
            {
                CEvriRelDoc* element = (CEvriRelDoc*)((nint)pDoc + index * 80);
                if (*(ushort*)((nint)element + 12260) == 0)
                {
                    // The template table is a 32-bit pointer at view+178076 with 48-byte entries;
                    // the string object sits 4 bytes into entry t_id.
                    ATL.bw* templateName = (ATL.bw*)(*(int*)((nint)view + 178076) + t_id * 48 + 4);
                    if (StringCompare((ATL.bm*)((nint)element + 12264), StringGetChars(templateName)) == 0)
                    {
                        found = (ushort)index;
                        break;
                    }
                }
            }
        }

        return found;
    }

    internal static unsafe void UpdateBoundingBox(CEvriRelView* view, double X, double Y, int flag)
    {
        // Flag 1 resets the extents to inverted values (min 50000, max -50000) so the first flag-3
        // point inside ±50000 replaces both min and max; flag 2 seeds the box at one point; flag 3
        // grows it; any other flag does nothing.
        if (flag == 1)
        {
            *(double*)((nint)pDoc + 499184) = 50000;
            *(double*)((nint)pDoc + 499168) = 50000;
            *(double*)((nint)pDoc + 499192) = -50000;
            *(double*)((nint)pDoc + 499176) = -50000;
        }
        else if (flag == 2)
        {
            *(double*)((nint)pDoc + 499168) = X;
            *(double*)((nint)pDoc + 499176) = X + 0.01;
            *(double*)((nint)pDoc + 499184) = Y;
            *(double*)((nint)pDoc + 499192) = Y + 0.01;
        }
        else if (flag == 3)
        {
            // Offsets 499168/499176 hold min/max X and 499184/499192 min/max Y; after flag 2 at
            // (3,4), a flag-3 point (1,9) leaves X in [1, 3.01] and Y in [4, 9].
            double* minX = (double*)((nint)pDoc + 499168);
            if (X < *minX)
            {
                *minX = X;
            }

            double* maxX = (double*)((nint)pDoc + 499176);
            if (X > *maxX)
            {
                *maxX = X;
            }

            double* minY = (double*)((nint)pDoc + 499184);
            if (Y < *minY)
            {
                *minY = Y;
            }

            double* maxY = (double*)((nint)pDoc + 499192);
            if (Y > *maxY)
            {
                *maxY = Y;
            }
        }
    }

    internal static unsafe int PreCreateViewWindow(CEvriRelView* view, tagCREATESTRUCTA* cs)
    {
        return ViewPreCreateWindow((CView*)view, cs);
    }

    internal static unsafe void IgnoreMouseMessage(CEvriRelView* view, uint nFlags, CPoint point)
    {
    }

    internal static unsafe void BeginWindowsLayout(CEvriRelView* view)
    {
        // Enters layout mode and starts timer 2 with a 100 ms period on the main frame's window;
        // CancelWindowsLayout and ApplyWindowsLayout both kill that same timer id, so one of them
        // must follow.
        b_windows_layout = 1;
        g_is_auxi_video_focus = false;
        SwitchAuxiVideoControlBar();
        SetTimer(*(int*)((nint)pMainFrame + 4296), 2u, 100u, 0);
    }

    internal static unsafe void CancelWindowsLayout(CEvriRelView* view)
    {
        KillTimer(*(int*)((nint)pMainFrame + 4296), 2u);
        b_windows_layout = 0;
        ixx(pMainFrame);
        // The auxiliary bar is refloated only when auxiliary video is enabled, with focus cleared
        // first.
        if (g_auxi_video_enabled)
        {
            g_is_auxi_video_focus = false;
            FloatAndSizeAuxiVideoControlBar();
        }
    }

    internal static unsafe void ApplyWindowsLayout(CEvriRelView* view)
    {
        KillTimer(*(int*)((nint)pMainFrame + 4296), 2u);
        b_windows_layout = 0;
        // Video scale is recomputed after the frame call, and the auxiliary scale only after its
        // bar has been floated and sized.
        ixw(pMainFrame, 1);
        CalcVideoScale();
        if (g_auxi_video_enabled)
        {
            g_is_auxi_video_focus = false;
            FloatAndSizeAuxiVideoControlBar();
            CalcAuxiVideoScale();
        }
    }

    internal static unsafe void UndoDelete(CEvriRelView* view)
    {
        ushort elementType, stackTop;
        do
        {
            // The stack top count is the word at pDoc+250 and entry k sits at pDoc+250+2k; the low
            // 14 bits of the top entry are the element id.
            int elementId = *(ushort*)(*(ushort*)((nint)pDoc + 250) * 2 + (nint)pDoc + 250) & 16383;
            *(short*)((nint)pDoc + elementId * 80 + 12260) = 0;
            elementType = *(ushort*)((nint)pDoc + elementId * 80 + 12328);
            // Only elements passing the same type test as IsMeasuredElement (type at most 50 and
            // not 32, 33 or 36) add one back to the count at pDoc+226.
            if (elementType <= 50 && elementType != 32 && elementType != 33 && elementType != 36)
            {
                nint measuredCount = (nint)pDoc + 226;
                *(short*)measuredCount = (short)(*(ushort*)measuredCount + 1);
            }

            nint stackTopAddress = (nint)pDoc + 250;
            *(short*)stackTopAddress = (short)(*(ushort*)stackTopAddress + 65535);
            // The loop test reads pDoc+252+2*newTop, which is the entry just popped, so a popped
            // entry with either of its top two bits (mask 49152) set pulls the next entry into the
            // same undo step; for a top of 3 with a flagged third entry, entry 2 is restored too.
            // The loop stops once the stack is empty.
            stackTop = *(ushort*)((nint)pDoc + 250);
        } while ((*(ushort*)(stackTop * 2 + (nint)pDoc + 252) & 49152) != 0 && stackTop > 0);

        // Numbers are reassigned after every restore so restored elements get their place back in
        // the sequence.
        RenumberElements(view);
        *(int*)((nint)pDoc + 499160) = 1;
        hrd((CDialog_fullview*)((nint)pMainFrame + 13104));
        kqc(view, 1);
    }

    internal static unsafe void MarkModifiedAndRefresh(CEvriRelView* view)
    {
        *(int*)((nint)pDoc + 499160) = 1;
        ils(view);
    }

    internal static unsafe void ToggleAuxiVideoFocus(CEvriRelView* view)
    {
        if (g_auxi_video_enabled)
        {
            // Focus flips only while auxiliary video is enabled; otherwise the call does nothing.
            g_is_auxi_video_focus = !g_is_auxi_video_focus;
            SwitchAuxiVideoControlBar();
        }
    }

    internal static unsafe void OpenSpcDialog(CEvriRelView* view)
    {
        // Language is applied after the dialog is opened and before focus and grid refresh.
        SPC_Open_Dialog(1);
        SPC_Set_Language(*(int*)((nint)pMainFrame + 38112));
        SPC_Dialog_SetFocus();
        SPC_Refresh_Grid();
    }

    internal static unsafe void OnViewKeyUp(CEvriRelView* view, uint nChar, uint nRepCnt, uint nFlags)
    {
        // 17 is the Windows virtual-key code for Ctrl; releasing it clears the word at
        // view+173424.
        if (nChar == 17)
        {
            *(int*)((nint)view + 173424) = 0;
        }

        *(int*)((nint)view + 172464) = 1;
        // Every key release still sets view+172464 and falls through to default window handling.
        WndDefault((CWnd*)view);
    }

    internal static unsafe void DestroySelectState(select_state* state)
    {
        // Treats the start of the object as the string to destroy.
        StringDestroy((ATL.bm*)state);
    }

    internal static unsafe int RenumberElements(CEvriRelView* view)
    {
        ushort elementType;
        int index;
        int number = 0;
        index = 1;
        // Walks indices 1 to the count at pDoc+224 with a byte offset that moves 80 per record;
        // live elements passing the measured-type test get consecutive numbers from 1 in the word
        // at record+12258, and the total is returned, e.g. live types 5, 33, 12 are numbered 1,
        // untouched, 2 and 2 is returned.
        if (1u <= *(ushort*)((nint)pDoc + 224))
        {
            int offset = 80;
            do
            {
                CEvriRelDoc* element = (CEvriRelDoc*)((nint)pDoc + offset);
                if (*(ushort*)((nint)element + 12260) == 0)
                {
                    // Re-reads the type through the truncated ushort index; this matches the
                    // offset only while the index fits in 16 bits.
                    elementType = *(ushort*)((nint)pDoc + (ushort)index * 80 + 12328);
                    if (elementType <= 50 && elementType != 32 && elementType != 33 && elementType != 36)
                    {
                        number = number + 1;
                        *(short*)((nint)element + 12258) = (short)number;
                    }
                }

                index = index + 1;
                offset = offset + 80;
            } while (index <= *(ushort*)((nint)pDoc + 224));
        }

        return number;
    }

    internal static unsafe int DestroyViewWindow(CEvriRelView* view)
    {
        // Timers 1 to 3 are killed while the window handle at view+32 is still valid, before the
        // window is destroyed.
        KillTimer(*(int*)((nint)view + 32), 1u);
        KillTimer(*(int*)((nint)view + 32), 2u);
        KillTimer(*(int*)((nint)view + 32), 3u);
        return WndDestroyWindow((CWnd*)view);
    }

    internal static unsafe int IsElementSelectable(CEvriRelView* view, uint FLAG)
    {
        // Checks the element id held at pDoc+240.
        return IsElementSelectable(view, FLAG, *(ushort*)((nint)pDoc + 240));
    }

    internal static unsafe int IsElementSelectable(CEvriRelView* view, uint FLAG, ushort nID)
    {
        // Returns 0 for id 0, ids beyond the element count at pDoc+224, ids of 32768 or more, and
        // records whose word at +12260 is nonzero.
        if (nID == 0 || nID > *(ushort*)((nint)pDoc + 224))
        {
            return 0;
        }

        if (nID >= 32768)
        {
            return 0;
        }

        CEvriRelDoc* element = (CEvriRelDoc*)((nint)pDoc + nID * 80);
        if (*(ushort*)((nint)element + 12260) != 0)
        {
            return 0;
        }

        ushort elementType = *(ushort*)((nint)element + 12328);
        // Selectability depends on both FLAG and the value at view+173700; only FLAG values 33617,
        // 33618 and 33619 can return 1.
        uint command = (uint)(*(int*)((nint)view + 173700));

        // For 33617 and 33619 the first table is tried, then the FLAG-specific rules; for example
        // command 274 accepts types 2 and 8 from the table, and 33617 additionally accepts 3 and
        // 7, while 33619 does not.
        if (FLAG == 33617 || FLAG == 33619)
        {
            if (command == 231 || command == 232)
            {
                if (elementType == 2 || elementType == 8 || elementType == 17 || elementType == 18 || elementType == 19)
                {
                    return 1;
                }
            }
            else if (command == 242)
            {
                if (elementType == 2 || elementType == 8)
                {
                    return 1;
                }
            }
            else if (command == 244)
            {
                if (elementType == 3 || elementType == 7 || elementType == 25 || elementType == 18 || elementType == 19)
                {
                    return 1;
                }
            }
            else if (command == 274)
            {
                if (elementType == 2 || elementType == 8)
                {
                    return 1;
                }
            }
            else if (command == 243)
            {
                if (elementType == 1 || elementType == 5 || elementType == 3 || elementType == 7 ||
                    elementType == 15 || elementType == 25 || elementType == 16)
                {
                    return 1;
                }
            }

            // Under 33617 an unmatched case ends here: 274 allows types 3 and 7, 245 allows 25,
            // 246 allows 17, anything else returns 0.
            if (FLAG == 33617)
            {
                if (command == 274)
                {
                    return elementType == 3 || elementType == 7 ? 1 : 0;
                }

                if (command == 245)
                {
                    return elementType == 25 ? 1 : 0;
                }

                return command == 246 && elementType == 17 ? 1 : 0;
            }

            // Under 33619 commands 245 and 246 additionally allow types 20, 18 and 19.
            if (command == 245 || command == 246)
            {
                if (elementType == 20 || elementType == 18 || elementType == 19)
                {
                    return 1;
                }
            }

            return 0;
        }

        // 33618 applies only with command 274 and accepts types 2, 8, 3 and 7.
        if (FLAG == 33618 && command == 274)
        {
            if (elementType == 2 || elementType == 8 || elementType == 3 || elementType == 7)
            {
                return 1;
            }
        }

        return 0;
    }

    internal static unsafe void StoreElementCount(CEvriRelView* view)
    {
        *(int*)((nint)pDoc + 499164) = *(ushort*)((nint)pDoc + 224);
    }

    internal static unsafe void ClearStoredElementCount(CEvriRelView* view)
    {
        *(int*)((nint)pDoc + 499164) = 0;
    }

    internal static unsafe int IsMeasuredElement(CEvriRelView* view, ushort id)
    {
        // Reads the type of record id without range checks; the caller supplies a valid index.
        ushort elementType = *(ushort*)((nint)pDoc + id * 80 + 12328);
        if (elementType <= 50 && elementType != 32 && elementType != 33 && elementType != 36)
        {
            return 1;
        }

        return 0;
    }

    internal static unsafe int IsSpecialCommandActive(CEvriRelView* view)
    {
        // Returns 1 when the value at pDoc+220 is 39, in 211–220 or in 223–228; 221, 222 and
        // everything else give 0.
        int command = *(int*)((nint)pDoc + 220);
        if (command == 39)
        {
            return 1;
        }

        if (command >= 211 && command <= 220)
        {
            return 1;
        }

        if (command >= 223 && command <= 228)
        {
            return 1;
        }

        return 0;
    }

    internal static unsafe CArchive* ReadUInt32(CArchive* archive, uint* u)
    {
        // Reinterprets the unsigned target as int so the signed reader fills it, and returns that
        // reader's result.
        return ArchiveReadInt32(archive, (int*)u);
    }

    internal static unsafe void RedrawMenuBar(CWnd* window)
    {
        DrawMenuBar(*(int*)((nint)window + 32));
    }

    internal static unsafe int GetDcDeviceCaps(CDC* dc, int nIndex)
    {
        // Uses the device-context handle held 8 bytes into the object.
        return GetDeviceCaps(*(int*)((nint)dc + 8), nIndex);
    }

    internal static unsafe HWND__* GetSafeWindowHandle(CWnd* window)
    {
        // A null window gives a null handle instead of reading through the pointer.
        if (window == null)
        {
            return null;
        }

        return (HWND__*)*(int*)((nint)window + 32);
    }

    internal static unsafe void IgnorePointMessage(CEvriRelView* view, CPoint point)
    {
    }

    internal static unsafe uint GetBitmapBitsOf(CBitmap* bitmap, uint dwCount, void* lpBits)
    {
        // Uses the bitmap handle held 4 bytes into the object.
        return (uint)GetBitmapBits(*(int*)((nint)bitmap + 4), (int)dwCount, lpBits);
    }

    internal static double PowerInt(double _X, int _Y)
    {
        uint exponent;
        // Works on the magnitude of the exponent and inverts at the end when it is negative.
        if (_Y >= 0)
        {
            exponent = (uint)_Y;
        }
        else
        {
            exponent = (uint)(-_Y);
        }

        double product = 1;
        // Square-and-multiply: each set bit of the exponent multiplies the current power of _X
        // into the product; for 2^5 (binary 101) the product becomes 2, then 2*16 = 32. An
        // exponent of 0 leaves the product at 1.
        while (true)
        {
            if ((exponent & 1) != 0)
            {
                product = product * _X;
            }

            exponent = exponent >> 1;
            if (exponent == 0)
            {
                break;
            }

            _X = _X * _X;
        }

        double result;
        if (_Y < 0)
        {
            // For 2^-2 the loop yields 4 and the result is 1/4; a zero base with a negative
            // exponent gives infinity.
            result = 1 / product;
        }
        else
        {
            result = product;
        }

        return result;
    }

    internal static double pow(double _X, int _Y)
    {
        return PowerInt(_X, _Y);
    }

    internal static unsafe void ViewNoOp(CEvriRelView* view)
    {
    }

    internal static unsafe void RefreshProgramView(CDialog_program* dialog)
    {
        // Ignores the dialog and acts on the global pView.
        itc(pView);
    }

    internal static unsafe void DestroyIniFile(CIniFile* iniFile)
    {
        StringDestroy((ATL.bm*)iniFile);
    }

    internal static double distance_point_to_line(mypoint point, mypoint lineStart, mypoint lineEnd)
    {
        // Distance from the point to its foot on the line as returned by point_to_line, measured
        // with power2d.
        mypoint foot = point_to_line(point, lineStart, lineEnd);
        return power2d(point, foot);
    }

    internal static double distance_point_to_line(my3dpoint point, my3dpoint lineStart, my3dpoint lineEnd)
    {
        // Same as the 2D form, using the foot from probe_point_to_line and power3d.
        my3dpoint foot = probe_point_to_line(point, lineStart, lineEnd);
        return power3d(point, foot);
    }

    internal static unsafe void regress_line(mypoint* P, int n, mypoint* P1, mypoint* P2)
    {
        // n becomes the last index; points are 24 bytes apart with X at offset 0 and Y at offset
        // 8, and the first point seeds the min/max.
        n = n - 1;
        mypoint* scan;
        double maxY;
        double maxX = *(double*)P;
        mypoint* point;
        double minY;
        double minX = maxX;
        maxY = *(double*)((nint)P + 8);
        minY = maxY;
        double sumU, intercept, slope, u, sumUV, sumUU, sumV, v;
        int remainingSums, remainingScan;
        if (1 <= n)
        {
            scan = (mypoint*)((nint)P + 24);
            remainingScan = n;
            do
            {
                if (*(double*)scan < minX)
                {
                    minX = *(double*)scan;
                }

                if (*(double*)scan > maxX)
                {
                    maxX = *(double*)scan;
                }

                if (*(double*)((nint)scan + 8) < minY)
                {
                    minY = *(double*)((nint)scan + 8);
                }

                if (*(double*)((nint)scan + 8) > maxY)
                {
                    maxY = *(double*)((nint)scan + 8);
                }

                scan = (mypoint*)((nint)scan + 24);
                remainingScan = remainingScan - 1;
            } while ((uint)remainingScan > 0);
        }

        sumU = 0;
        sumV = 0;
        sumUU = 0;
        sumUV = 0;
        double denominator, count;
        if (0 <= n)
        {
            double rangeY;
            double rangeX = maxX - minX;
            rangeY = maxY - minY;
            point = P;
            remainingSums = n + 1;
            do
            {
                // Fits along the axis with the larger spread so steep lines stay fittable; on a
                // tie Y becomes the independent variable. If all u values are equal the
                // denominator is zero and the result is infinite or NaN.
                if (rangeX > rangeY)
                {
                    u = *(double*)point;
                    v = *(double*)((nint)point + 8);
                }
                else
                {
                    u = *(double*)((nint)point + 8);
                    v = *(double*)point;
                }

                sumU = u + sumU;
                sumV = v + sumV;
                sumUU = u * u + sumUU;
                sumUV = v * u + sumUV;
                point = (mypoint*)((nint)point + 24);
                remainingSums = remainingSums - 1;
            } while ((uint)remainingSums > 0);
        }

        count = n + 1;
        denominator = count * sumUU - sumU * sumU;
        // Least squares v = slope*u + intercept; for (0,0),(1,1),(2,2) the tie uses u = Y, giving
        // sums 3, 3, 5, 5 with count 3, denominator 15-9 = 6, slope 1, intercept 0.
        slope = (count * sumUV - sumV * sumU) / denominator;
        intercept = (sumUU * sumV - sumUV * sumU) / denominator;
        // Endpoints are placed at the minimum and maximum of the chosen axis, so the segment spans
        // the data's extent on that axis.
        if (maxX - minX > maxY - minY)
        {
            *(double*)P1 = minX;
            *(double*)((nint)P1 + 8) = slope * minX + intercept;
            *(double*)P2 = maxX;
            *(double*)((nint)P2 + 8) = slope * maxX + intercept;
        }
        else
        {
            *(double*)((nint)P1 + 8) = minY;
            *(double*)P1 = slope * minY + intercept;
            *(double*)((nint)P2 + 8) = maxY;
            *(double*)P2 = slope * maxY + intercept;
        }
    }

    internal static unsafe int mul_point_circle(mypoint* P, int n, mypoint* O, double* R)
    {
        // Forwards with b_in_video set to 0.
        return zn_mul_point_circle(P, n, O, R, 0);
    }

    internal static unsafe int mul_point_circle(mypoint* P, int n, mypoint* O, double* R, int b_in_video)
    {
        return zn_mul_point_circle(P, n, O, R, b_in_video);
    }

    internal static unsafe void get_polygon_parameter(mypoint* P, int n, double* S, double* L)
    {
        mypoint* current;
        // Shoelace sum over edges, starting with the closing edge from the last point to the
        // first; power2d of each edge's differences is added to L as the edge length.
        mypoint* end = (mypoint*)((nint)P + n * 24);
        *S = (*(double*)((nint)P + 8) + *(double*)((nint)end - 16)) * (*(double*)P - *(double*)((nint)end - 24));
        *L = power2d(*(double*)((nint)P + 8) - *(double*)((nint)end - 16), *(double*)P - *(double*)((nint)end - 24));
        if (1 < n)
        {
            current = (mypoint*)((nint)P + 24);
            int remaining = n - 1;
            do
            {
                *S = (*(double*)current - *(double*)((nint)current - 24)) *
                     (*(double*)((nint)current - 16) + *(double*)((nint)current + 8)) + *S;
                *L = power2d(*(double*)((nint)current + 8) - *(double*)((nint)current - 16),
                                 *(double*)current - *(double*)((nint)current - 24)) + *L;
                current = (mypoint*)((nint)current + 24);
                remaining = remaining - 1;
            } while ((uint)remaining > 0);
        }

        *S = Math.Abs(*S * 0.5);
    }

    internal static int Is_Point_In_Rect(mypoint P1, mypoint P2, mypoint P3, mypoint P4, mypoint P5)
    {
        double limit, distanceB, distanceA;
        // Treats P2..P5 as corners in order: P1 must be no farther from line P2P3 or line P4P5
        // than the side length |P2P5|, then no farther from line P2P5 or P3P4 than |P2P3|; points
        // on an edge count as inside because only a strictly greater distance fails.
        distanceA = distance_point_to_line(P1, P2, P3);
        distanceB = distance_point_to_line(P1, P4, P5);
        limit = power2d(P2, P5);
        if (!(distanceA > limit) && !(distanceB > limit))
        {
            distanceA = distance_point_to_line(P1, P2, P5);
            distanceB = distance_point_to_line(P1, P3, P4);
            limit = power2d(P2, P3);
            if (!(distanceA > limit) && !(distanceB > limit))
            {
                return 1;
            }

            return 0;
        }

        return 0;
    }

    internal static unsafe void coor2len(double* X, double* Y, double defineX, double defineY, double pyA)
    {
        double length, angle;
        *X = *X + defineX;
        double shiftedY = *Y + defineY;
        *Y = shiftedY;
        angle = GetAngleFromPoints(*X, shiftedY, 0, 0, 0, 0) + pyA;
        length = power2d(*X, *Y);
        *X = Math.Cos(angle) * length;
        *Y = Math.Sin(angle) * length;
    }

    internal static int RGB2YUV(byte Rcolor, byte Gcolor, byte Bcolor)
    {
        // Weighted luma with the 0.299/0.587/0.114 weights, truncated toward zero; pure red
        // (255,0,0) gives 76.245, returned as 76.
        return (int)((uint)Gcolor * 0.587 + (uint)Rcolor * 0.299 + (uint)Bcolor * 0.114);
    }

    internal static unsafe int IsNumeric(sbyte* chString)
    {
        int dotCount = 0;
        int signValid = 1;
        int isFirst = 1;
        sbyte* cursor = chString;
        // Scans while characters are digits, '.' or '-', then requires the stop to be the
        // terminating NUL, at most one '.' and '-' only in first position; "-12.5" returns 1,
        // "1-2", "1.2.3" and "12a" return 0. An empty string, a lone "-" or a lone "." also return
        // 1.
        while (true)
        {
            sbyte ch = *cursor;
            bool isDigit = ch >= '0' && ch <= '9';
            if (!isDigit && ch != '.' && ch != '-')
            {
                break;
            }

            if (ch == '.')
            {
                dotCount = dotCount + 1;
            }

            if (ch == '-' && isFirst == 0)
            {
                signValid = 0;
            }

            isFirst = 0;
            cursor = cursor + 1;
        }

        if (*cursor == 0 && dotCount <= 1 && signValid != 0)
        {
            return 1;
        }

        return 0;
    }

    internal static unsafe void swap_number(double* n1, double* n2)
    {
        double temp = *n1;
        *n1 = *n2;
        *n2 = temp;
    }

    internal static unsafe double VECTOR_Angle(tagVECTOR* V1, tagVECTOR* V2)
    {
        // Dot product over the three components divided by the product of the power3d magnitudes,
        // converted from radians to degrees; (1,0,0) and (0,1,0) give acos(0) = 90. A zero-length
        // vector gives NaN.
        double dot = *(double*)V1 * *(double*)V2 + *(double*)((nint)V2 + 8) * *(double*)((nint)V1 + 8) +
                   *(double*)((nint)V2 + 16) * *(double*)((nint)V1 + 16);
        return
            Math.Acos(dot / (power3d(*(double*)V1, *(double*)((nint)V1 + 8), *(double*)((nint)V1 + 16)) *
                                power3d(*(double*)V2, *(double*)((nint)V2 + 8), *(double*)((nint)V2 + 16)))) * 180 /
            3.14159265359;
    }

    internal static unsafe int cal_arithmetic_result(double val_A, double val_B, int op1, int op2, double* val_D)
    {
        double result = default;
        // op1 selects 0 add, 1 subtract, 2 multiply, 3 divide, 4 larger, 5 smaller, 6 mean; any
        // other value leaves the result at 0.
        if (op1 == 0)
        {
            result = val_A + val_B;
        }
        else if (op1 == 1)
        {
            result = val_A - val_B;
        }
        else if (op1 == 2)
        {
            result = val_A * val_B;
        }
        else if (op1 == 3)
        {
            // A divisor within 1e-05 of zero returns 1 and leaves *val_D unchanged.
            if (Math.Abs(val_B) < 1e-05)
            {
                return 1;
            }

            result = val_A / val_B;
        }
        else
        {
            double smaller;
            if (op1 == 4)
            {
                double larger;
                if (val_A > val_B)
                {
                    larger = val_A;
                }
                else
                {
                    larger = val_B;
                }

                result = larger;
            }
            else if (op1 == 5)
            {
                if (val_A < val_B)
                {
                    smaller = val_A;
                }
                else
                {
                    smaller = val_B;
                }

                result = smaller;
            }
            else if (op1 == 6)
            {
                result = (val_A + val_B) * 0.5;
            }
        }

        *val_D = result;
        // op2 1 negates and 2 takes the absolute value after the operation; for A = 3, B = -5, op1
        // 4 and op2 1 the stored value is -3.
        if (op2 == 1)
        {
            *val_D = -result;
        }
        else if (op2 == 2)
        {
            *val_D = Math.Abs(result);
        }

        return 0;
    }
}
