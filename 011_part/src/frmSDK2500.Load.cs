/*
 * Loads the settings, applies the language, builds the video controls, and moves the window to
 * 窗口位置.
 */
using System;
using System.Drawing;

public partial class frmSDK2500
{
    public unsafe void frmSDK2500_Load(object sender, EventArgs e)
    {
        SDK2500Para* p = Module1.LoadParam();
        Language(Module1.g_LanguageID);
        InitVideoPropertyGUI();
        this.Location = new Point(p->窗口位置.X, p->窗口位置.Y);
    }
}
