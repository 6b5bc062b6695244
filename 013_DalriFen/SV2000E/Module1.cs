using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

public struct SV2000E_STATUS
{
	// Nonzero while the card has an input signal.
	public int ismie;
}

public struct SV2000E_POINT
{
	public int x;

	public int y;
}

// The settings of the SV2000E capture card window as the module keeps them: the _Old fields are the live values,
// the plain ones the defaults.
public struct SV2000E_PARA
{
	public SV2000E_STATUS Status;

	public int nColorInvert;

	public int HFlip;

	public int VFlip;

	public int Brightness_Old;

	public int Contrast_Old;

	public int Hue_Old;

	public int Saturation_Old;

	public int Sharpness_Old;

	public int Brightness;

	public int Contrast;

	public int Hue;

	public int Saturation;

	public int Sharpness;

	public SV2000E_POINT WindowsPosition;
}

// The globals and native functions of the SV2000E module that frmSV2000E uses.
public class Module1
{
	public static SV2000E_PARA g_SV2000E;

	public static IntPtr SV2000E_CardHandle;

	public static int g_LanguageID;

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IntPtr VidOpen(string model);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VidSignal(IntPtr h);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXSetDisplayPara(IntPtr hCard, int nIndex, int nValue, int nReserved);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXMirrorVideo(IntPtr hCard, int bMirror);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DXFlipVideo(IntPtr hCard, int bFlip);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "GetPrivateProfileStringW")]
	internal static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "WritePrivateProfileStringW")]
	internal static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

	// In the Machine folder beside the module, which is the program's folder.
	public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\SV2000E.ini";

	internal static int GetIniInt(string key, int nDefault)
	{
		StringBuilder sb = new StringBuilder(64);
		GetPrivateProfileString("SV2000E", key, nDefault.ToString(), sb, 64, IniFileName);
		return int.TryParse(sb.ToString().Trim(), out int result) ? result : nDefault;
	}

	internal static void SetIniInt(string key, int value)
	{
		WritePrivateProfileString("SV2000E", key, value.ToString(), IniFileName);
	}

	// Opens the card and loads the settings from the [SV2000E] section of SV2000E.ini the first time the window
	// opens, then sets them on the card.
	public static void InitInc()
	{
		if (SV2000E_CardHandle == IntPtr.Zero)
		{
			SV2000E_CardHandle = VidOpen("SV2000E");
			SV2000E_PARA p = default(SV2000E_PARA);
			p.Brightness = GetIniInt("Brightness", 128);
			p.Contrast = GetIniInt("Contrast", 68);
			p.Hue = GetIniInt("Hue", 0);
			p.Saturation = GetIniInt("Saturation", 64);
			p.Sharpness = GetIniInt("Sharpness", 0);
			p.Brightness_Old = GetIniInt("Brightness_Old", p.Brightness);
			p.Contrast_Old = GetIniInt("Contrast_Old", p.Contrast);
			p.Hue_Old = GetIniInt("Hue_Old", p.Hue);
			p.Saturation_Old = GetIniInt("Saturation_Old", p.Saturation);
			p.Sharpness_Old = GetIniInt("Sharpness_Old", p.Sharpness);
			p.nColorInvert = GetIniInt("nColorInvert", 0);
			p.HFlip = GetIniInt("HFlip", 0);
			p.VFlip = GetIniInt("VFlip", 0);
			p.WindowsPosition.x = GetIniInt("WindowsPositionX", 0);
			p.WindowsPosition.y = GetIniInt("WindowsPositionY", 0);
			g_LanguageID = GetIniInt("LanguageID", 1);
			g_SV2000E = p;
			DXSetDisplayPara(SV2000E_CardHandle, 0, p.Brightness_Old, 0);
			DXSetDisplayPara(SV2000E_CardHandle, 1, p.Contrast_Old, 0);
			DXSetDisplayPara(SV2000E_CardHandle, 2, p.Saturation_Old, 0);
			DXSetDisplayPara(SV2000E_CardHandle, 3, p.Hue_Old, 0);
			DXSetDisplayPara(SV2000E_CardHandle, 4, p.Sharpness_Old, 0);
			DXMirrorVideo(SV2000E_CardHandle, p.HFlip);
			DXFlipVideo(SV2000E_CardHandle, p.VFlip);
		}
		g_SV2000E.Status.ismie = VidSignal(SV2000E_CardHandle);
	}

	// The settings with the defaults as live values; the picture is no longer mirrored or flipped.
	public static void InitVideo1(out SV2000E_PARA p)
	{
		SV2000E_PARA para = g_SV2000E;
		para.Brightness_Old = para.Brightness;
		para.Contrast_Old = para.Contrast;
		para.Hue_Old = para.Hue;
		para.Saturation_Old = para.Saturation;
		para.Sharpness_Old = para.Sharpness;
		para.HFlip = 0;
		para.VFlip = 0;
		p = para;
	}

	// Saves the settings when the window closes.
	public static void FreeInc(SV2000E_PARA p)
	{
		SetIniInt("Brightness_Old", p.Brightness_Old);
		SetIniInt("Contrast_Old", p.Contrast_Old);
		SetIniInt("Hue_Old", p.Hue_Old);
		SetIniInt("Saturation_Old", p.Saturation_Old);
		SetIniInt("Sharpness_Old", p.Sharpness_Old);
		SetIniInt("Brightness", p.Brightness);
		SetIniInt("Contrast", p.Contrast);
		SetIniInt("Hue", p.Hue);
		SetIniInt("Saturation", p.Saturation);
		SetIniInt("Sharpness", p.Sharpness);
		SetIniInt("nColorInvert", p.nColorInvert);
		SetIniInt("HFlip", p.HFlip);
		SetIniInt("VFlip", p.VFlip);
		SetIniInt("WindowsPositionX", p.WindowsPosition.x);
		SetIniInt("WindowsPositionY", p.WindowsPosition.y);
	}
}
