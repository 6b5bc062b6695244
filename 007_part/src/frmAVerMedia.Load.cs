/*
 * Fetches the settings, applies the language, builds the video controls, then moves the window to
 * their position.
 */
using System;
using System.Drawing;

public partial class frmAVerMedia
{
	public unsafe void frmAVerMedia_Load(object sender, EventArgs e)
	{
		AVerMediaPara* p = Module1.LoadParam();
		Language(Module1.g_LanguageID);
		InitVideoPropertyGUI();
		Location = new Point(p->iPositionX, p->iPositionY);
	}
}
