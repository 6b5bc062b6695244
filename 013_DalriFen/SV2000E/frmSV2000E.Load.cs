/*
 * On load, calls Module1.InitInc, applies the stored language, sets up the video controls and
 * moves the window to the stored position.
 */
using System;
using System.Drawing;

public partial class frmSV2000E
{
	public void frmSV2000E_Load(Object eventSender, EventArgs eventArgs)
	{
		Module1.InitInc();
		Language(Module1.g_LanguageID);
		InitVideoPropertyGUI();
		this.Location = new Point(Module1.g_SV2000E.WindowsPosition.x, Module1.g_SV2000E.WindowsPosition.y);
	}
}
