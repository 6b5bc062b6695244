/*
 * Gathers MFC-style member functions as static methods that take the object as their first
 * argument. They cover dialog data exchange, message-map accessors, control enabling, resource
 * loading through AfxFindResourceHandle, an OpenGL zoom-to-extents, GL context teardown,
 * GCHandle-backed handle wrappers, app flag getters and document state. Several handlers read or
 * write the shared pView and pMainFrame globals. Some of them check view_create or null first;
 * others assume a view already exists. Change handlers call UpdateData(dialog, 1) before
 * recomputing control state, so the member fields hold the current control values when the update
 * logic reads them.
 */
using System;
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;
using static global::Module1;

namespace EvriRel
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// Fits the bounding box G_minx..G_maxx, G_miny..G_maxy into the client area with a
        /// 20-pixel margin. The box is divided by the client width and height, so it is in client
        /// pixels. num and num2 re-centre the view on the box midpoint using nRange before it is
        /// rescaled. For example, with width 800, cornerX 1, nRange 10 and x from 100 to 300: num =
        /// 10 - 200*2*10/800 = 5. With height 600 and y from 100 to 200, the scale is min(780/200,
        /// 580/100) = 3.9, so nRange becomes about 2.56.
        /// </summary>
        internal static void CDialog_opengl_ZoomToExtents(CDialog_opengl view)
        {
            hwt(view);

            // An inverted box, with min above max, means there is nothing to fit, so the view is
            // left unchanged.
            if (view.G_minx > view.G_maxx || view.G_miny > view.G_maxy)
                return;
            // A box that collapses to a single point would make both extents zero and divide by
            // zero below.
            if (view.G_maxx == view.G_minx && view.G_maxy == view.G_miny)
                return;

            int viewWidth = view.rt_client.right - view.rt_client.left;
            // Horizontal world offset: half the visible width (G_cornerX * nRange) minus the box
            // midpoint converted from pixels to world units by 2 * nRange * G_cornerX / width.
            double num = view.G_cornerX * Module1.nRange - ((double)view.G_maxx + (double)view.G_minx) * 0.5 * 2.0 * Module1.nRange * view.G_cornerX / (double)viewWidth;
            int viewHeight = view.rt_client.bottom - view.rt_client.top;
            // Vertical counterpart of num, without the G_cornerX aspect factor.
            double num2 = Module1.nRange - ((double)view.G_maxy + (double)view.G_miny) * 0.5 * 2.0 * Module1.nRange / (double)viewHeight;
            double num3 = (double)view.G_maxx - (double)view.G_minx;
            double num4 = (double)(viewHeight - 20) / ((double)view.G_maxy - (double)view.G_miny);
            double num5;
            // The smaller of the two pixels-per-unit ratios is chosen so the whole box fits on
            // both axes.
            if ((double)(viewWidth - 20) / num3 < num4)
            {
                num5 = ((double)(viewWidth - 20) / num3);
            }
            else
            {
                num5 = num4;
            }
            // Dividing the half-range by the fit scale zooms in when the box is small relative to
            // the window.
            Module1.nRange /= num5;
            // 5889 and 5888 are GL_PROJECTION and GL_MODELVIEW. The projection is rebuilt from the
            // new nRange, and G_cornerX keeps the horizontal extent in the window's aspect.
            glMatrixMode(5889u);
            glLoadIdentity();
            double num6 = view.G_cornerX * Module1.nRange;
            glOrtho(-num6, num6, -Module1.nRange, Module1.nRange, -800.0, 800.0);
            glMatrixMode(5888u);
            glLoadIdentity();
            // The offsets were computed in units from before the rescale and are added to the
            // current centre, not assigned to it.
            view.g_viewcenterXpos += (float)num;
            view.g_viewcenterYpos += (float)num2;
        }


        internal static int CMenu_ModifyMenu(CMenu menu, uint nPosition, uint nFlags, uint nIDNewItem, sbyte* lpszNewItem)
        {
            return ModifyMenuA(menu.m_hMenu, nPosition, nFlags, nIDNewItem, lpszNewItem);
        }


        internal static CMenu CMenu_GetSubMenu(CMenu menu, int nPos)
        {
            return MenuFromHandle(GetSubMenu(menu.m_hMenu, nPos));
        }


        /// <summary>
        /// The ID is cut to 16 bits because resource IDs are passed as MAKEINTRESOURCE values. Type
        /// 4 is RT_MENU, and the loaded handle is attached to the menu object through MenuAttach.
        /// </summary>
        internal static int CMenu_LoadMenu(CMenu menu, uint nIDResource)
        {
            ushort id = (ushort)nIDResource;
            return MenuAttach(menu, LoadMenuW(AfxFindResourceHandle(id, 4), id));
        }


        internal static CToolBarCtrl CToolBar_GetToolBarCtrl(CToolBar toolBar)
        {
            return (CToolBarCtrl)toolBar;
        }


        /// <summary>
        /// Loads the module lazily and caches it. An already-loaded module is taken from
        /// GetModuleHandleA without changing m_bLoadedDll. Only when none is found does
        /// LoadLibraryA run, and m_bLoadedDll records whether that load succeeded. If the load
        /// fails the cached handle stays zero, so the next call tries again.
        /// </summary>
        internal static IntPtr CDllIsolationWrapperBase_GetModuleHandle(CDllIsolationWrapperBase wrapper)
        {
            if (wrapper.m_hOriginalInstance == IntPtr.Zero)
            {
                IntPtr moduleHandle = GetModuleHandleA(ldi(wrapper.m_strOriginalDllPath));
                wrapper.m_hOriginalInstance = moduleHandle;
                if (moduleHandle == IntPtr.Zero)
                {
                    IntPtr intPtr = wrapper.m_hOriginalInstance = LoadLibraryA(ldi(wrapper.m_strOriginalDllPath));
                    wrapper.m_bLoadedDll = (sbyte)((intPtr != IntPtr.Zero) ? 1 : 0);
                }
            }
            return wrapper.m_hOriginalInstance;
        }


        internal static int CBitmap_LoadBitmap(CBitmap bitmap, uint nIDResource)
        {
            ushort id = (ushort)nIDResource;
            // Type 2 is RT_BITMAP. The GDI handle is attached to the CBitmap, and the result of
            // GdiObjectAttach is returned.
            return GdiObjectAttach(bitmap, LoadBitmapW(AfxFindResourceHandle(id, 2), id));
        }


        internal static HICON__* CWinApp_LoadIcon(CWinApp app, uint nIDResource)
        {
            ushort id = (ushort)nIDResource;
            // Type 14 is RT_GROUP_ICON, so the module that holds the icon group is searched before
            // LoadIconW runs.
            return LoadIconW(AfxFindResourceHandle(id, 14), id);
        }


        internal static float fabs(float _X)
        {
            return Math.Abs(_X);
        }


        internal static CRuntimeClass CDialog_operate_set_GetBaseClass()
        {
            return lab();
        }


        internal static void CDialog_operate_set_DoDataExchange(CDialog_operate_set dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1599, dialog.m_layer_combo);
            DDX_Control(pDX, 1602, dialog.m_object_combo);
        }


        internal static void CDialog_Option_Access_DoDataExchange(CDialog_Option_Access dialog, CDataExchange pDX)
        {
            // DDX_Radio takes the first button of a radio group and exchanges the zero-based index
            // of the checked button.
            DDX_Radio(pDX, 1507, dialog.m_coor_radio);
            DDX_Text(pDX, 1344, dialog.m_sCode);
            DDX_Text(pDX, 1340, dialog.m_sValue);
            DDX_Text(pDX, 1162, dialog.m_sValue_2);
        }


        internal static ATL.bm CDocument_GetTitle(CDocument document)
        {
            return document.m_strTitle;
        }


        internal static void CDialog_Option_Txt_DoDataExchange(CDialog_Option_Txt dialog, CDataExchange pDX)
        {
            DDX_Text(pDX, 1344, dialog.m_sHeadCode);
            DDX_Check(pDX, 1501, dialog.m_kuohao);
            DDX_Check(pDX, 1502, dialog.m_comma);
            DDX_Radio(pDX, 1145, dialog.m_newline_old);
            DDX_Check(pDX, 1503, dialog.m_2db);
            DDX_Radio(pDX, 1614, dialog.m_unit_cad);
        }


        internal static AFX_MSGMAP CDialog_Option_Txt_GetMessageMap(CDialog_Option_Txt dialog)
        {
            return CDialog_Option_Txt_GetThisMessageMap();
        }


        /// <summary>
        /// Enables and disables controls based on m_outCurveFormat, m_comma and m_unit_cad. When
        /// m_outCurveFormat is 1, 1501 and 1502 are disabled, and 1344 and 1346 are also disabled
        /// by the else branch below. For any other format, 1344 and 1346 follow m_comma, and 1501
        /// and 1502 are not touched here.
        /// </summary>
        internal static void CDialog_Option_Txt_UpdateControls(CDialog_Option_Txt dialog)
        {
            if (dialog.m_outCurveFormat == 1)
            {
                WndEnableWindow(GetDlgItem(dialog, 1501), 0);
                WndEnableWindow(GetDlgItem(dialog, 1502), 0);
            }
            if (dialog.m_outCurveFormat != 1 && dialog.m_comma != 0)
            {
                WndEnableWindow(GetDlgItem(dialog, 1344), 1);
                WndEnableWindow(GetDlgItem(dialog, 1346), 1);
            }
            else
            {
                WndEnableWindow(GetDlgItem(dialog, 1344), 0);
                WndEnableWindow(GetDlgItem(dialog, 1346), 0);
            }

            // The m_unit_cad radio index switches between two groups. Index 0 enables the ten
            // controls of the first group and disables the five of the second, and any other index
            // does the reverse.
            if (dialog.m_unit_cad == 0)
            {
                WndEnableWindow(GetDlgItem(dialog, 1064), 1);
                WndEnableWindow(GetDlgItem(dialog, 1065), 1);
                WndEnableWindow(GetDlgItem(dialog, 1117), 1);
                WndEnableWindow(GetDlgItem(dialog, 1612), 1);
                WndEnableWindow(GetDlgItem(dialog, 1613), 1);
                WndEnableWindow(GetDlgItem(dialog, 1610), 1);
                WndEnableWindow(GetDlgItem(dialog, 1611), 1);
                WndEnableWindow(GetDlgItem(dialog, 1607), 1);
                WndEnableWindow(GetDlgItem(dialog, 1608), 1);
                WndEnableWindow(GetDlgItem(dialog, 1609), 1);
                WndEnableWindow(GetDlgItem(dialog, 1118), 0);
                WndEnableWindow(GetDlgItem(dialog, 1137), 0);
                WndEnableWindow(GetDlgItem(dialog, 1618), 0);
                WndEnableWindow(GetDlgItem(dialog, 1616), 0);
                WndEnableWindow(GetDlgItem(dialog, 1617), 0);
            }
            else
            {
                WndEnableWindow(GetDlgItem(dialog, 1064), 0);
                WndEnableWindow(GetDlgItem(dialog, 1065), 0);
                WndEnableWindow(GetDlgItem(dialog, 1117), 0);
                WndEnableWindow(GetDlgItem(dialog, 1612), 0);
                WndEnableWindow(GetDlgItem(dialog, 1613), 0);
                WndEnableWindow(GetDlgItem(dialog, 1610), 0);
                WndEnableWindow(GetDlgItem(dialog, 1611), 0);
                WndEnableWindow(GetDlgItem(dialog, 1607), 0);
                WndEnableWindow(GetDlgItem(dialog, 1608), 0);
                WndEnableWindow(GetDlgItem(dialog, 1609), 0);
                WndEnableWindow(GetDlgItem(dialog, 1118), 1);
                WndEnableWindow(GetDlgItem(dialog, 1137), 1);
                WndEnableWindow(GetDlgItem(dialog, 1618), 1);
                WndEnableWindow(GetDlgItem(dialog, 1616), 1);
                WndEnableWindow(GetDlgItem(dialog, 1617), 1);
            }
        }


        internal static void CDialog_Option_Txt_OnChange1(CDialog_Option_Txt dialog)
        {
            // UpdateData with 1 copies the control values into the fields first, so UpdateControls
            // sees the state the user just set. The three change handlers are identical.
            UpdateData(dialog, 1);
            CDialog_Option_Txt_UpdateControls(dialog);
        }


        internal static void CDialog_Option_Txt_OnChange2(CDialog_Option_Txt dialog)
        {
            UpdateData(dialog, 1);
            CDialog_Option_Txt_UpdateControls(dialog);
        }


        internal static void CDialog_Option_Txt_OnChange3(CDialog_Option_Txt dialog)
        {
            UpdateData(dialog, 1);
            CDialog_Option_Txt_UpdateControls(dialog);
        }


        internal static void CDialog_Option_Txt_OnUnitClick1(CDialog_Option_Txt dialog)
        {
            hyy(dialog);
        }


        internal static void CDialog_Option_Txt_OnUnitClick2(CDialog_Option_Txt dialog)
        {
            hyy(dialog);
        }


        internal static void CDialog_probe_DoDataExchange(CDialog_probe dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1360, dialog.m_CS_combo);
            DDX_Control(pDX, 1359, dialog.m_staticDraw);
            DDX_Control(pDX, 1394, dialog.m_dyn_combo);
            DDX_Radio(pDX, 1145, dialog.m_xy);
            DDX_Text(pDX, 1403, dialog.m_rotstep_dyn);
            // DDV_MinMaxUInt checks the value just exchanged, so each DDV call follows its
            // DDX_Text. The accepted ranges are 500..9000 for rotstep, 100..10000 for speed and
            // 0.2..2.0 for scale.
            DDV_MinMaxUInt(pDX, dialog.m_rotstep_dyn, 500u, 9000u);
            DDX_Text(pDX, 1402, dialog.m_dynamicSpeed);
            DDV_MinMaxUInt(pDX, dialog.m_dynamicSpeed, 100u, 10000u);
            DDX_Text(pDX, 1404, dialog.m_view_scales);
            DDV_MinMaxDouble(pDX, dialog.m_view_scales, 0.2, 2.0);
        }


        internal static AFX_MSGMAP CDialog_probe_GetMessageMap(CDialog_probe dialog)
        {
            return CDialog_probe_GetThisMessageMap();
        }


        /// <summary>
        /// hzj runs on every timer tick whatever nIDEvent is, and then default processing follows.
        /// </summary>
        internal static void CDialog_probe_OnTimer(CDialog_probe dialog, uint nIDEvent)
        {
            hzj(dialog);
            WndDefault(dialog);
        }


        internal static int CDialog_probe_DestroyWindow(CDialog_probe dialog)
        {
            // The context is released from the thread before it is deleted. m_hglrc is then zeroed
            // so a second call skips this block.
            if (dialog.m_hglrc != 0)
            {
                wglMakeCurrent((IntPtr)0, (IntPtr)0);
                wglDeleteContext((IntPtr)dialog.m_hglrc);
                dialog.m_hglrc = 0;
            }

            uint dc = (uint)dialog.m_pDC;
            if (dc != 0 && ReleaseDC((IntPtr)dialog.m_pView_hWnd, (IntPtr)dc) == 0)
            {
                dialog.m_pDC = 0;
            }

            // Five display lists are freed, one per gllGroup entry, each with a range of 1.
            for (int i = 0; i < 5; i++)
                glDeleteLists((uint)(int)dialog.gllGroup[i], 1);
            DeleteObject((IntPtr)dialog.m_Brush_bg);
            return WndDestroyWindow(dialog);
        }


        /// <summary>
        /// Steps the Z rotation by 10 degrees and wraps it into 0..359, so 350 becomes 360 and then
        /// 0. A single subtraction is enough only while the value stays in range before the step.
        /// </summary>
        internal static void CDialog_probe_IncreaseRotation(CDialog_probe dialog)
        {
            dialog.g_probe_rotZ += 10;
            int num = dialog.g_probe_rotZ;
            if (num >= 360)
            {
                dialog.g_probe_rotZ = num - 360;
            }
        }


        /// <summary>
        /// Mirror of IncreaseRotation: 0 becomes -10 and then 350.
        /// </summary>
        internal static void CDialog_probe_DecreaseRotation(CDialog_probe dialog)
        {
            dialog.g_probe_rotZ -= 10;
            int num = dialog.g_probe_rotZ;
            if (num < 0)
            {
                dialog.g_probe_rotZ = num + 360;
            }
        }


        internal static void CDialog_probe_OnRadioFlip(CDialog_probe dialog)
        {
            // UpdateData runs first so that m_flip = 1 is not overwritten by the control values.
            // Show command 0 (SW_HIDE) hides control 1397.
            UpdateData(dialog, 1);
            dialog.m_flip = 1;
            WndShowWindow(GetDlgItem(dialog, 1397), 0);
        }


        internal static void CDialog_probe_OnRadioNormal(CDialog_probe dialog)
        {
            // Show command 5 (SW_SHOW) shows control 1397 again. m_flip is left as it is.
            UpdateData(dialog, 1);
            WndShowWindow(GetDlgItem(dialog, 1397), 5);
        }


        internal static void CDialog_probe_option_DoDataExchange(CDialog_probe_option dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1499, dialog.m_code_ctrl);
            DDX_Control(pDX, 1501, dialog.m_table_ctrl);
            DDX_Radio(pDX, 1145, dialog.m_co_type);
            DDX_Radio(pDX, 1147, dialog.m_table_style);
        }


        internal static AFX_MSGMAP CDialog_probe_option_GetMessageMap(CDialog_probe_option dialog)
        {
            return CDialog_probe_option_GetThisMessageMap();
        }


        internal static void CDialog_probe_option_OnCoType0(CDialog_probe_option dialog)
        {
            // The field is set directly, without UpdateData, before iaf runs. The four option
            // handlers follow this same pattern.
            dialog.m_co_type = 0;
            iaf(dialog);
        }


        internal static void CDialog_probe_option_OnCoType1(CDialog_probe_option dialog)
        {
            dialog.m_co_type = 1;
            iaf(dialog);
        }


        internal static void CDialog_probe_option_OnTableStyle0(CDialog_probe_option dialog)
        {
            dialog.m_table_style = 0;
            iaf(dialog);
        }


        internal static void CDialog_probe_option_OnTableStyle1(CDialog_probe_option dialog)
        {
            dialog.m_table_style = 1;
            iaf(dialog);
        }


        internal static CRuntimeClass CDialog_program_GetBaseClass()
        {
            return lab();
        }


        internal static void CDialog_program_DoDataExchange(CDialog_program dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1169, dialog.m_list);
            DDX_Control(pDX, 32860, dialog.m_opt);
            DDX_Control(pDX, 32859, dialog.m_vioper);
            DDX_Control(pDX, 32858, dialog.m_hpgl_do);
            DDX_Control(pDX, 32857, dialog.m_write);
            DDX_Control(pDX, 32856, dialog.m_read);
            DDX_Control(pDX, 32855, dialog.m_ruler);
            DDX_Control(pDX, 32862, dialog.m_pcb);
            DDX_Control(pDX, 1486, dialog.m_teach);
            DDX_Control(pDX, 1634, dialog.m_test);
            DDX_Control(pDX, 32866, dialog.m_marking);
            DDX_Control(pDX, 32864, dialog.m_probe);
            DDX_Control(pDX, 32863, dialog.m_PTH_code);
            DDX_Control(pDX, 35002, dialog.m_sddsk_list);
            DDX_Control(pDX, 35003, dialog.m_file_list);
        }


        internal static AFX_MSGMAP CDialog_program_GetMessageMap(CDialog_program dialog)
        {
            return CDialog_program_GetThisMessageMap();
        }


        internal static void CDialog_program_Handler1(CDialog_program dialog)
        {
        }


        internal static void CDialog_program_Handler2(CDialog_program dialog)
        {
        }


        internal static void CDialog_program_Handler3(CDialog_program dialog)
        {
        }


        /// <summary>
        /// When m_record11 is 3, the read-layer counter is incremented first and the new index is
        /// used as the slot. For example, m_ulay_read 2 becomes 3, and slot 3 gets id 3, mode 204
        /// and origin (0, 0), so slot 0 is never filled here. glq runs only when m_test_adjust is
        /// set, and gkm runs in every case.
        /// </summary>
        internal static void CDialog_program_OnNewLayer(CDialog_program dialog)
        {
            if (pView->m_record11 == 3)
            {
                pView->m_ulay_read++;
                ushort layer = pView->m_ulay_read;
                pView->m_lay_read[layer].m_id = layer;
                pView->m_lay_read[layer].m_mode = 204;
                pView->m_lay_read[layer].m_xini = 0;
                pView->m_lay_read[layer].m_yini = 0;
            }

            if (pView->m_test_adjust != 0)
            {
                glq(pView);
            }

            gkm(pView);
        }


        internal static int CDialog_program_PreTranslateMessage(CDialog_program dialog, tagMSG pMsg)
        {
            // Messages are relayed to the main frame's tooltip only after the view is created and
            // the frame window exists. The dialog's own base handling runs in every case.
            if (view_create != 0 && pMainFrame != null && pMainFrame->m_hWnd != 0)
            {
                PPToolTipRelayEvent(pMainFrame->m_toolTip, pMsg);
            }
            return DialogExPreTranslateMessage(dialog, pMsg);
        }


        internal static void CDialog_Program_List_DoDataExchange(CDialog_Program_List dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1492, dialog.m_output);
            DDX_Control(pDX, 1490, dialog.m_include);
            DDX_Control(pDX, 1491, dialog.m_exclude);
            DDX_Control(pDX, 1489, dialog.m_err);
            DDX_Control(pDX, 1488, dialog.m_ignore);
        }


        internal static AFX_MSGMAP CDialog_Program_List_GetMessageMap(CDialog_Program_List dialog)
        {
            return CDialog_Program_List_GetThisMessageMap();
        }


        /// <summary>
        /// Removes the first selected row of m_output. Message 4108 is LVM_GETNEXTITEM: starting
        /// from -1 with flag 2 (LVNI_SELECTED), it returns the first selected index or -1. Adding 1
        /// turns -1 into 0, so num == 0 means nothing is selected. Only one row is removed per
        /// call.
        /// </summary>
        internal static void CDialog_Program_List_DeleteSelected(CDialog_Program_List dialog)
        {
            uint num = (uint)(SendMessageA(dialog.m_output.m_hWnd, 4108u, uint.MaxValue, 2) + 1);
            if (num != 0)
            {
                uint num2 = num - 1;
                SendMessageA(dialog.m_output.m_hWnd, 4108u, num2, 2);
                // The index is checked against LVM_GETITEMCOUNT (4100) before LVM_DELETEITEM
                // (4104).
                if ((int)num2 >= 0 && (int)num2 < SendMessageA(dialog.m_output.m_hWnd, 4100u, 0u, 0))
                {
                    SendMessageA(dialog.m_output.m_hWnd, 4104u, num2, 0);
                    // LVM_SETCOLUMNWIDTH (4126) on column 0. The low word 65535 reads as -1, which
                    // is LVSCW_AUTOSIZE.
                    SendMessageA(dialog.m_output.m_hWnd, 4126u, 0u, 65535);
                }
            }
        }


        internal static void CShockwaveFlash_UpdateWindow(CShockwaveFlash flash)
        {
            kyz(flash);
        }


        internal static void CDialog_swf_DoDataExchange(CDialog_swf dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1461, dialog.m_shockwave);
        }


        /// <summary>
        /// Returning 1 stops the message from being dispatched. Key-down messages (256, 260),
        /// non-client button-downs (161, 164, 167) and the right- and middle-button-up messages
        /// (517, 520) call lai and are swallowed. WM_RBUTTONDOWN (516) is swallowed without calling
        /// lai. Every other message returns 0 and is dispatched normally.
        /// </summary>
        internal static int CDialog_swf_PreTranslateMessage(CDialog_swf dialog, tagMSG pMsg)
        {
            uint message = pMsg.message;
            switch (message)
            {
                case 256u:
                case 260u:
                case 161u:
                case 164u:
                case 167u:
                    lai(dialog);
                    return 1;
                case 520u:
                case 517u:
                    lai(dialog);
                    return 1;
                default:
                    return (message == 516) ? 1 : 0;
            }
        }


        internal static void CDialog_Tolerance_DoDataExchange(CDialog_Tolerance dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1428, dialog.m_edit);
            DDX_Check(pDX, 1431, dialog.m_in);
            DDX_Check(pDX, 1433, dialog.m_out);
        }


        internal static AFX_MSGMAP CDialog_Tolerance_GetMessageMap(CDialog_Tolerance dialog)
        {
            return CDialog_Tolerance_GetThisMessageMap();
        }


        internal static void CDialog_Tolerance_OnCheckIn(CDialog_Tolerance dialog)
        {
            // Both check handlers pull the check states into m_in and m_out before ict runs.
            UpdateData(dialog, 1);
            ict(dialog);
        }


        internal static void CDialog_Tolerance_OnCheckOut(CDialog_Tolerance dialog)
        {
            UpdateData(dialog, 1);
            ict(dialog);
        }


        internal static CRuntimeClass CDialog_toolbar_GetBaseClass()
        {
            return lab();
        }


        internal static void CDialog_toolbar_DoDataExchange(CDialog_toolbar dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1119, dialog.m_slid);
        }


        internal static AFX_MSGMAP CDialog_toolbar_GetMessageMap(CDialog_toolbar dialog)
        {
            return CDialog_toolbar_GetThisMessageMap();
        }


        internal static void CDialog_toolbar_OnDestroy(CDialog_toolbar dialog)
        {
            // The three CToolBar_ members go to lcv and the three m_il* members go to lcu, and
            // lat(dialog) runs last.
            lcv(dialog.CToolBar_m_animation);
            lcv(dialog.CToolBar_m_moving);
            lcv(dialog.CToolBar_m_point);
            lcu(dialog.m_ilon);
            lcu(dialog.m_ilon_mono);
            lcu(dialog.m_iloff_mono);
            lat(dialog);
        }


        internal static void CDialog_toolbar_RunAndClose(CDialog_toolbar dialog)
        {
            ixi(pMainFrame);
            lai(dialog);
        }


        internal static int CToolBarCtrl_SetState(CToolBarCtrl toolBarCtrl, int nID, uint nState)
        {
            // 1041 is TB_SETSTATE (WM_USER + 17). The state is cut to 16 bits because the message
            // carries it in the low word of lParam. The return value is that of SendMessageA.
            return SendMessageA(toolBarCtrl.m_hWnd, 1041u, (uint)nID, (ushort)nState);
        }


        internal static CRuntimeClass CDialog_tree_GetBaseClass()
        {
            return lab();
        }


        internal static void CDialog_tree_DoDataExchange(CDialog_tree dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1334, dialog.m_content);
            DDX_Control(pDX, 1335, dialog.m_tree);
        }


        internal static AFX_MSGMAP CDialog_tree_GetMessageMap(CDialog_tree dialog)
        {
            return CDialog_tree_GetThisMessageMap();
        }


        internal static void CDialog_tree_Handler1(CDialog_tree dialog)
        {
        }


        internal static void CDialog_tree_Handler2(CDialog_tree dialog)
        {
        }


        internal static int CDialog_tree_PreTranslateMessage(CDialog_tree dialog, tagMSG pMsg)
        {
            if (view_create != 0 && pMainFrame != null && pMainFrame->m_hWnd != 0)
            {
                PPToolTipRelayEvent(pMainFrame->m_toolTip, pMsg);
            }
            return DialogExPreTranslateMessage(dialog, pMsg);
        }


        /// <summary>
        /// A click only counts when it lands on a row at or above 1. Column 0 goes to iel. Any
        /// other column goes by pView-&gt;m_viewmode: mode 1 calls iee with the current step, mode
        /// 2 calls ieg, and other modes do nothing. A subItem outside 0..m_columnCount-1 leaves
        /// column at -1, which also takes the non-zero branch. An item outside the row range leaves
        /// row at -1, so the click is ignored.
        /// </summary>
        internal static void CDialog_tree_OnClickContent(CDialog_tree dialog, tagNMHDR* pNotifyStruct, int* pResult)
        {
            int row = -1;
            int column = -1;
            // iItem and iSubItem of the list-view activation record that follows the header
            int item = ((int*)pNotifyStruct)[3];
            int subItem = ((int*)pNotifyStruct)[4];

            if (item >= 0 && item < dialog.m_rowCount)
            {
                row = item;
            }

            if (subItem >= 0 && subItem < dialog.m_columnCount)
            {
                column = subItem;
            }

            if (row >= 1)
            {
                if (column == 0)
                {
                    iel(dialog, row);
                }
                else
                {
                    int viewMode = pView->m_viewmode;
                    if (viewMode == 1)
                    {
                        iee(dialog, pView->m_step, row, -1);
                    }
                    else if (viewMode == 2)
                    {
                        ieg(dialog);
                    }
                }
            }
        }


        internal static tolerance tolerance_Assign(tolerance target, tolerance source)
        {
            // The fields are copied one by one, with the name and text going through StringAssign. target
            // is returned for chaining.
            target.m_one = source.m_one;
            StringAssign(target.m_name, source.m_name);
            target.m_two = source.m_two;
            target.m_no_left = source.m_no_left;
            target.m_no_right = source.m_no_right;
            target.m_no_height = source.m_no_height;
            StringAssign(target.m_text, source.m_text);
            target.m_flag = source.m_flag;
            return target;
        }


        internal static void CDialog_tree_ActivateView(CDialog_tree dialog)
        {
            // Focus moves to the view only when one exists, and SPC_Dialog_SetFocus follows.
            if (pView != null)
            {
                WndSetFocus(pView);
                SPC_Dialog_SetFocus();
            }
        }


        internal static CRuntimeClass CDialog_video_GetBaseClass()
        {
            return lab();
        }


        internal static void CDialog_video_DoDataExchange(CDialog_video dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1401, dialog.m_dist);
        }


        internal static AFX_MSGMAP CDialog_video_GetMessageMap(CDialog_video dialog)
        {
            return CDialog_video_GetThisMessageMap();
        }


        internal static void CDialog_video_Handler1(CDialog_video dialog)
        {
        }


        internal static void CDialog_video_Handler2(CDialog_video dialog)
        {
        }


        internal static void CDialog_video_OnKeyDown(CDialog_video dialog, uint nChar, uint nRepCnt, uint nFlags)
        {
            // A key press sets m_suppress_zoom on the shared view before WndDefault runs.
            pView->m_suppress_zoom = 1;
            WndDefault(dialog);
        }


        internal static int CDialog_video_OnInitDialog(CDialog_video dialog)
        {
            // Returning 1 (TRUE) lets Windows give focus to the first tab-stop control, as MFC's
            // OnInitDialog convention requires.
            DialogOnInitDialog(dialog);
            return 1;
        }


        internal static int CDC_Polygon(CDC dc, tagPOINT* lpPoints, int nCount)
        {
            return Polygon(dc.m_hDC, lpPoints, nCount);
        }


        internal static CRuntimeClass CDialog_Video_Enhancement_GetBaseClass()
        {
            return lab();
        }


        internal static void CDialog_Video_Enhancement_DoDataExchange(CDialog_Video_Enhancement dialog, CDataExchange pDX)
        {
            DDX_Control(pDX, 1616, dialog.m_slider_low);
            DDX_Check(pDX, 1615, dialog.m_check_high);
            DDX_Check(pDX, 1617, dialog.m_check_low);
            DDX_Control(pDX, 32815, dialog.m_slider_high);
        }


        internal static AFX_MSGMAP CDialog_Video_Enhancement_GetMessageMap(CDialog_Video_Enhancement dialog)
        {
            return CDialog_Video_Enhancement_GetThisMessageMap();
        }


        /// <summary>
        /// Maps the 0..255 high and low values onto the dialog area, leaving 10 pixels on the left,
        /// 20 at the bottom and 45 pixels of total slack on each axis. Y is flipped so larger
        /// values sit higher. Multiplying before dividing keeps integer precision. For example,
        /// with cx = cy = 300 (span 255): high_x 255 gives x 265, high_y 0 gives y 280, and high_y
        /// 255 gives y 25.
        /// </summary>
        internal static void CDialog_Video_Enhancement_UpdatePoints(CDialog_Video_Enhancement dialog)
        {
            int num = dialog.m_size.cx - 45;
            dialog.m_high_point.x = pView->m_high_x * num / 255 + 10;
            int num2 = dialog.m_size.cy;
            int num3 = num2 - 45;
            dialog.m_high_point.y = num2 - pView->m_high_y * num3 / 255 - 20;
            dialog.m_low_point.x = pView->m_low_x * num / 255 + 10;
            dialog.m_low_point.y = num2 - pView->m_low_y * num3 / 255 - 20;
        }


        internal static void CDlg_tolinput_DoDataExchange(CDlg_tolinput dialog, CDataExchange pDX)
        {
            // Control 1339 is bound twice: as the m_editEmin control here and as text through
            // m_editEminValue below. m_CSPOINTES must be in 1..2000.
            DDX_Control(pDX, 1339, dialog.m_editEmin);
            DDX_Text(pDX, 1336, dialog.m_CSPOINTES);
            DDV_MinMaxUInt(pDX, dialog.m_CSPOINTES, 1u, 2000u);
            DDX_Text(pDX, 1339, dialog.m_editEminValue);
            DDX_Text(pDX, 1338, dialog.m_editEmaxValue);
            DDX_Text(pDX, 1337, dialog.m_proportionValue);
            DDX_Text(pDX, 1340, dialog.m_proportionValueStr);
        }


        internal static AFX_MSGMAP CDlg_tolinput_GetMessageMap(CDlg_tolinput dialog)
        {
            return CDlg_tolinput_GetThisMessageMap();
        }


        internal static int CDlg_tolinput_OnInitDialog(CDlg_tolinput dialog)
        {
            DialogOnInitDialog(dialog);
            g_SetDialogStrings(dialog, 265u);
            // The copy is taken after base initialisation and g_SetDialogStrings, so it holds the
            // value the dialog opened with.
            dialog.m_proportionValue_old = dialog.m_proportionValue;
            return 1;
        }


        internal static AFX_MSGMAP CEvriRelApp_GetMessageMap(CEvriRelApp app)
        {
            return CEvriRelApp_GetThisMessageMap();
        }


        internal static void CEvriRelApp_ForwardToBase(CEvriRelApp app)
        {
            lfd(app);
        }


        internal static int CEvriRelApp_ExitInstance(CEvriRelApp app)
        {
            // OLE is shut down and kid runs before the base ExitInstance, whose result becomes the
            // process exit code.
            AfxOleTerm(0);
            kid();
            return WinAppExitInstance(app);
        }


        internal static void CEvriRelApp_Handler1(CEvriRelApp app)
        {
        }


        internal static void CEvriRelApp_Handler2(CEvriRelApp app)
        {
        }


        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal static ref bp bp_SetTarget(ref bp handleRef, DalleVia t)
        {
            // m_handle stores the IntPtr form of a GCHandle. Converting it back and setting Target
            // changes the object the shared handle table entry points to, even though the struct
            // itself was copied. A zero m_handle makes the conversion throw
            // InvalidOperationException. The same ref is returned so calls can be chained.
            var copy = handleRef;
            GCHandle handle = (GCHandle)(new IntPtr(copy.m_handle));
            handle.Target = t;

            return ref handleRef;
        }


        [System.Security.SecuritySafeCritical]
        internal static SdkGUI it_GetTarget(ref it handleRef)
        {
            // The cast throws InvalidCastException if the target is not a SdkGUI. A null target
            // comes back as null.
            GCHandle handle = (GCHandle)(new IntPtr(handleRef.m_handle));
            return (SdkGUI)handle.Target;
        }


        [System.Diagnostics.DebuggerStepThrough]
        [System.Security.SecurityCritical]
        internal static ref iw iw_SetTarget(ref iw iwRef, PlugRulerLib t)
        {
            var copy = iwRef;
            GCHandle handle = (GCHandle)(new IntPtr(copy.m_handle));
            handle.Target = t;

            return ref iwRef;
        }


        [System.Security.SecuritySafeCritical]
        internal static PlugRulerLib iw_GetTarget(iw iwRef)
        {
            var copy = iwRef;
            // Works like it_GetTarget, but the struct is taken by value and the target is cast to
            // PlugRulerLib.
            GCHandle handle = (GCHandle)(new IntPtr(copy.m_handle));
            return (PlugRulerLib)handle.Target;
        }


        internal static void CWinAppEx_Handler(CWinAppEx app)
        {
        }


        internal static int CWinAppEx_OnMainWindow(CWinAppEx app, CWnd pMainWnd)
        {
            return 0;
        }


        internal static uint CWinApp_GetWaitTime(CWinApp app)
        {
            return 5000u;
        }


        internal static IntPtr CWinApp_GetNullHandle(CWinApp app)
        {
            return IntPtr.Zero;
        }


        internal static uint CWinApp_GetZero(CWinApp app)
        {
            return 0u;
        }


        /// <summary>
        /// Each flag getter returns the masked bit itself, not 0 or 1. For example, with
        /// m_nWinAppFlags = 48, this returns 32 and GetFlag16 returns 16.
        /// </summary>
        internal static int CWinApp_GetFlag32(CWinApp app)
        {
            return app.m_nWinAppFlags & 32;
        }


        internal static int CWinApp_GetFlag16(CWinApp app)
        {
            return app.m_nWinAppFlags & 16;
        }


        internal static int CWinApp_GetFlag8(CWinApp app)
        {
            return app.m_nWinAppFlags & 8;
        }


        internal static int CWinApp_GetFlag4(CWinApp app)
        {
            return app.m_nWinAppFlags & 4;
        }


        internal static int CWinApp_GetFlag2(CWinApp app)
        {
            return app.m_nWinAppFlags & 2;
        }


        internal static int CWinApp_GetFlag1(CWinApp app)
        {
            return app.m_nWinAppFlags & 1;
        }


        internal static void CWnd_DragAcceptFiles(CWnd wnd, int bAccept)
        {
            DragAcceptFiles((IntPtr)wnd.m_hWnd, bAccept);
        }


        internal static void CWnd_UpdateWindow(CWnd wnd)
        {
            UpdateWindow((IntPtr)wnd.m_hWnd);
        }


        /// <summary>
        /// Fills the tooltip info with default values and returns the same instance, so it can be
        /// used in an initialiser chain.
        /// </summary>
        internal static CMFCToolTipInfo CMFCToolTipInfo_Construct(CMFCToolTipInfo info)
        {
            info.m_bBalloon = 0;
            info.m_bBoldLabel = 1;
            info.m_bDrawDescription = 1;
            info.m_bRoundedCorners = 0;
            info.m_bDrawIcon = 1;
            info.m_bDrawSeparator = 1;
            info.m_bVisualTheme = 0;
            info.m_nMaxDescrWidth = 200;
            info.m_clrFill = -1;
            info.m_clrFillGradient = -1;
            info.m_nGradientAngle = -1;
            info.m_clrText = -1;
            info.m_clrBorder = -1;
            return info;
        }


        internal static CObject CEvriRelDoc_CreateObject()
        {
            var of = new CEvriRelDoc();
            if (of != null)
            {
                // The fresh document goes through ijo, and its result, not the raw object, is
                // returned as the created CObject.
                CEvriRelDoc ccd = ijo(of);
                return ccd;
            }
            return null;
        }


        internal static CRuntimeClass CEvriRelDoc_GetBaseClass()
        {
            return DocumentGetThisClass();
        }


        internal static void headpoint_Destruct(headpoint point)
        {
            StringDestroy(point.m_ecp);
        }


        /// <summary>
        /// Maintains a preview bounding box in which TOP is the smallest Y and BOTTOM the largest.
        /// Flag 1 inverts the box to +-50000 so the first flag-3 point replaces all four sides.
        /// Flag 2 seeds a 0.01-wide box at the point, and flag 3 grows the box to include the
        /// point. Any other flag leaves the box unchanged. For example, after flag 1, point (10, 5)
        /// with flag 3 gives left = right = 10 and top = bottom = 5.
        /// </summary>
        internal static void preview_updaterect(double X, double Y, int flag, ref double rectLEFT, ref double rectRIGHT, ref double rectTOP, ref double rectBOTTOM)
        {
            if (flag == 1)
            {
                rectTOP = 50000;
                rectLEFT = 50000;
                rectBOTTOM = -50000;
                rectRIGHT = -50000;
            }
            else if (flag == 2)
            {
                rectLEFT = X;
                rectRIGHT = X + 0.01;
                rectTOP = Y;
                rectBOTTOM = Y + 0.01;
            }
            else if (flag == 3)
            {
                if (X < rectLEFT)
                {
                    rectLEFT = X;
                }
                if (X > rectRIGHT)
                {
                    rectRIGHT = X;
                }
                if (Y < rectTOP)
                {
                    rectTOP = Y;
                }
                if (Y > rectBOTTOM)
                {
                    rectBOTTOM = Y;
                }
            }
        }


        internal static int CEvriRelDoc_OnOpenDocument(CEvriRelDoc document, sbyte* lpszPathName)
        {
            // If the base open fails, 0 is returned and the view's mode is left as it was.
            if (DocumentOnOpenDocument(document, lpszPathName) == 0)
            {
                return 0;
            }

            // A successful open resets the view's operate mode to 0, but only once the view has
            // been created.
            if (view_create != 0 && pView != null)
            {
                pView->m_operate_mode = 0;
            }
            return 1;
        }


        internal static void CDocument_Handler1(CDocument document)
        {
        }


        internal static void CDocument_Handler2(CDocument document)
        {
        }


        internal static void CDocument_Handler3(CDocument document)
        {
        }


        internal static void CDocument_Handler4(CDocument document)
        {
        }


        internal static void CDocument_Handler5(CDocument document)
        {
        }


        internal static void CDocument_SetModifiedFlag(CDocument document, int bModified)
        {
            document.m_bModified = bModified;
        }


        internal static int CDocument_IsModified(CDocument document)
        {
            return document.m_bModified;
        }
    }
}
