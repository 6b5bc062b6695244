/*
 * Calls fopen first, because it creates the settings and the language the later steps read, then
 * restores the window position.
 */
using System;
using System.Drawing;

namespace DravaNo
{
    public partial class frmDahuaGige
    {
        public unsafe void frmDahuaGige_Load(object sender, EventArgs e)
        {
            DahuaGigePara* p = Module1.fopen();
            Language(Module1.g_LanguageID);
            InitVideoPropertyGUI();
            this.Location = new Point(p->frmDahuaGige_X, p->frmDahuaGige_Y);
        }
    }
}
