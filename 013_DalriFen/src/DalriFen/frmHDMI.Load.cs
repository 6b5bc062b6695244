/*
 * Fetches the shared HDMI settings first, since they supply the language id and the saved window
 * position.
 */
using System;
using System.Drawing;

namespace DalriFen
{
	public partial class frmHDMI
	{
		public unsafe void frmHDMI_Load(object sender, EventArgs e)
		{
			SV2000EPara* p = Module1.LoadParam();
			Language(Module1.g_LanguageID);
			InitVideoPropertyGUI();
			Location = new Point(p->HDMIWindowX, p->HDMIWindowY);
		}
	}
}
