using System.Runtime.InteropServices;
using System.Security;
using System.Text;

// The settings of the AVerMedia capture window as the module keeps them; frmAVerMedia reads them by offset.
[StructLayout(LayoutKind.Explicit, Size = 128)]
public unsafe struct AVerMediaPara
{
	[FieldOffset(0)]
	public void* hCaptureObject;

	[FieldOffset(92)]
	public int bHaveSignal;

	[FieldOffset(108)]
	public int iPositionX;

	[FieldOffset(112)]
	public int iPositionY;

	[FieldOffset(116)]
	public int bFlipH;

	[FieldOffset(120)]
	public int bFlipV;

	[FieldOffset(124)]
	public int bInvert;
}

// The globals and native functions of the AVerMedia module that frmAVerMedia uses.
public unsafe class Module1
{
	public static AVerMediaPara* g_AVerMedia;

	public static int g_LanguageID;

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* VidOpen(string model);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VidSignal(void* h);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "GetPrivateProfileStringW")]
	internal static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "WritePrivateProfileStringW")]
	internal static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

	// In the Machine folder beside the module, which is the program's folder.
	public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\AVerMedia.ini";

	internal static int GetIniInt(string key, int nDefault)
	{
		StringBuilder sb = new StringBuilder(64);
		GetPrivateProfileString("AVerMedia", key, nDefault.ToString(), sb, 64, IniFileName);
		return int.TryParse(sb.ToString().Trim(), out int result) ? result : nDefault;
	}

	internal static void SetIniInt(string key, int value)
	{
		WritePrivateProfileString("AVerMedia", key, value.ToString(), IniFileName);
	}

	// Creates the settings and opens the capture device the first time the window opens.
	public static AVerMediaPara* LoadParam()
	{
		if (g_AVerMedia == null)
		{
			AVerMediaPara* p = (AVerMediaPara*)Marshal.AllocHGlobal(sizeof(AVerMediaPara));
			*p = default(AVerMediaPara);
			p->hCaptureObject = VidOpen("AVerMedia");
			p->iPositionX = GetIniInt("iPositionX", 0);
			p->iPositionY = GetIniInt("iPositionY", 0);
			p->bFlipH = GetIniInt("bFlipH", 0);
			p->bFlipV = GetIniInt("bFlipV", 0);
			p->bInvert = GetIniInt("bInvert", 0);
			g_LanguageID = GetIniInt("LanguageID", 1);
			g_AVerMedia = p;
		}
		g_AVerMedia->bHaveSignal = VidSignal(g_AVerMedia->hCaptureObject);
		return g_AVerMedia;
	}

	// Saves the settings when the window closes.
	public static void SaveParam(AVerMediaPara* p)
	{
		SetIniInt("iPositionX", p->iPositionX);
		SetIniInt("iPositionY", p->iPositionY);
		SetIniInt("bFlipH", p->bFlipH);
		SetIniInt("bFlipV", p->bFlipV);
		SetIniInt("bInvert", p->bInvert);
	}
}
