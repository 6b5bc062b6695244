using System.Runtime.InteropServices;
using System.Security;
using System.Text;

// The settings of the HD200 SDI capture card window as the module keeps them: the live gains and their defaults.
public struct SDIPara
{
	public int SignalInputV;

	public int FlagHD;

	public int DoMirrorH;

	public int ModeVFlip;

	public int RedG;

	public int GreenG;

	public int BlueG;

	public int RedGDf;

	public int GreenGDf;

	public int BlueGDf;

	public int FormLoadPointX;

	public int FormLoadPointY;
}

// The globals and native functions of the module that frmSDI uses.
public unsafe class Module1
{
	public static SDIPara* g_SV2000E;

	public static void* SV2000E_CardHandle;

	public static int g_LanguageID;

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* VidOpen(string model);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VidSignal(void* h);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXSetGainHD(void* hCard, int nChannel, byte nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXSetMirrorHD(void* hCard, int bMirror);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXSetFilpHD(void* hCard, int bFlip);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXSetInvertHD(int bInvert);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "GetPrivateProfileStringW")]
	internal static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "WritePrivateProfileStringW")]
	internal static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

	// In the Machine folder beside the module, which is the program's folder.
	public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\SV2000E.ini";

	internal static int GetIniInt(string key, int nDefault)
	{
		StringBuilder sb = new StringBuilder(64);
		GetPrivateProfileString("SDI", key, nDefault.ToString(), sb, 64, IniFileName);
		return int.TryParse(sb.ToString().Trim(), out int result) ? result : nDefault;
	}

	internal static void SetIniInt(string key, int value)
	{
		WritePrivateProfileString("SDI", key, value.ToString(), IniFileName);
	}

	// Opens the card and creates the settings from the [SDI] section of SV2000E.ini the first time the window opens,
	// then sets them on the card.
	public static SDIPara* LoadParam()
	{
		if (g_SV2000E == null)
		{
			if (SV2000E_CardHandle == null)
			{
				SV2000E_CardHandle = VidOpen("SDI");
			}
			SDIPara* p = (SDIPara*)Marshal.AllocHGlobal(sizeof(SDIPara));
			*p = default(SDIPara);
			p->RedGDf = GetIniInt("RedGDf", 64);
			p->GreenGDf = GetIniInt("GreenGDf", 64);
			p->BlueGDf = GetIniInt("BlueGDf", 64);
			p->RedG = GetIniInt("RedG", p->RedGDf);
			p->GreenG = GetIniInt("GreenG", p->GreenGDf);
			p->BlueG = GetIniInt("BlueG", p->BlueGDf);
			p->FlagHD = GetIniInt("FlagHD", 0);
			p->DoMirrorH = GetIniInt("DoMirrorH", 0);
			p->ModeVFlip = GetIniInt("ModeVFlip", 0);
			p->FormLoadPointX = GetIniInt("FormLoadPointX", 0);
			p->FormLoadPointY = GetIniInt("FormLoadPointY", 0);
			g_LanguageID = GetIniInt("LanguageID", 1);
			g_SV2000E = p;
			DXSetGainHD(SV2000E_CardHandle, 0, (byte)p->RedG);
			DXSetGainHD(SV2000E_CardHandle, 1, (byte)p->GreenG);
			DXSetGainHD(SV2000E_CardHandle, 2, (byte)p->BlueG);
			DXSetMirrorHD(SV2000E_CardHandle, p->DoMirrorH);
			DXSetFilpHD(SV2000E_CardHandle, p->ModeVFlip);
			DXSetInvertHD(p->FlagHD);
		}
		g_SV2000E->SignalInputV = VidSignal(SV2000E_CardHandle);
		return g_SV2000E;
	}

	// Loads the default gains into the live ones; the picture is no longer mirrored or flipped.
	public static void LoadDefaultParam(SDIPara* p)
	{
		p->RedG = p->RedGDf;
		p->GreenG = p->GreenGDf;
		p->BlueG = p->BlueGDf;
		p->DoMirrorH = 0;
		p->ModeVFlip = 0;
	}

	// Saves the settings when the window closes.
	public static void SaveParam(SDIPara* p)
	{
		SetIniInt("RedG", p->RedG);
		SetIniInt("GreenG", p->GreenG);
		SetIniInt("BlueG", p->BlueG);
		SetIniInt("RedGDf", p->RedGDf);
		SetIniInt("GreenGDf", p->GreenGDf);
		SetIniInt("BlueGDf", p->BlueGDf);
		SetIniInt("FlagHD", p->FlagHD);
		SetIniInt("DoMirrorH", p->DoMirrorH);
		SetIniInt("ModeVFlip", p->ModeVFlip);
		SetIniInt("FormLoadPointX", p->FormLoadPointX);
		SetIniInt("FormLoadPointY", p->FormLoadPointY);
	}
}
