/*
 * Fetches the shared SDI settings first, which also sets g_LanguageID, then applies the language,
 * video controls and saved position.
 */
using System;
using System.Drawing;
using static Module1;

public partial class frmSDI
{
    public unsafe void frmSDI_Load(object sender, EventArgs e)
    {
        SDIPara* p = LoadParam();
        this.Language(g_LanguageID);
        this.InitVideoPropertyGUI();
        this.Location = new Point(p->FormLoadPointX, p->FormLoadPointY);
    }
}
