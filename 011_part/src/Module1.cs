using System.Runtime.InteropServices;
using System.Security;
using System.Text;

public struct SDK2500Point
{
	public int X;

	public int Y;
}

// The settings of the SDK2500 capture window as the module keeps them: the live values and the defaults.
public unsafe struct SDK2500Para
{
	public void* hDevice;

	public int 是否有信号;

	public int 反色;

	public int 水平翻转;

	public int 垂直翻转;

	public int 亮度;

	public int 对比度;

	public int 色调;

	public int 饱和度;

	public int 锐度;

	public int 默认亮度;

	public int 默认对比度;

	public int 默认色调;

	public int 默认饱和度;

	public int 默认锐度;

	public SDK2500Point 窗口位置;
}

// The globals and native functions of the SDK2500 module that frmSDK2500 uses.
public unsafe class Module1
{
	public static SDK2500Para* g_SDK2500;

	public static int g_LanguageID;

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* VidOpen(string model);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VidSignal(void* h);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint VidSet(void* h, string key, double value);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "GetPrivateProfileStringW")]
	internal static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "WritePrivateProfileStringW")]
	internal static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

	// In the Machine folder beside the module, which is the program's folder.
	public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\SDK2500.ini";

	internal static int GetIniInt(string key, int nDefault)
	{
		StringBuilder sb = new StringBuilder(64);
		GetPrivateProfileString("SDK2500", key, nDefault.ToString(), sb, 64, IniFileName);
		return int.TryParse(sb.ToString().Trim(), out int result) ? result : nDefault;
	}

	internal static void SetIniInt(string key, int value)
	{
		WritePrivateProfileString("SDK2500", key, value.ToString(), IniFileName);
	}

	// Opens the capture device and creates the settings from SDK2500.ini the first time the window opens, then
	// sets them on the device.
	public static SDK2500Para* LoadParam()
	{
		if (g_SDK2500 == null)
		{
			SDK2500Para* p = (SDK2500Para*)Marshal.AllocHGlobal(sizeof(SDK2500Para));
			*p = default(SDK2500Para);
			p->hDevice = VidOpen("SDK2500");
			p->默认亮度 = GetIniInt("DefaultBrightness", 128);
			p->默认对比度 = GetIniInt("DefaultContrast", 68);
			p->默认色调 = GetIniInt("DefaultHue", 0);
			p->默认饱和度 = GetIniInt("DefaultSaturation", 64);
			p->默认锐度 = GetIniInt("DefaultSharpness", 0);
			p->亮度 = GetIniInt("Brightness", p->默认亮度);
			p->对比度 = GetIniInt("Contrast", p->默认对比度);
			p->色调 = GetIniInt("Hue", p->默认色调);
			p->饱和度 = GetIniInt("Saturation", p->默认饱和度);
			p->锐度 = GetIniInt("Sharpness", p->默认锐度);
			p->反色 = GetIniInt("Invert", 0);
			p->水平翻转 = GetIniInt("FlipH", 0);
			p->垂直翻转 = GetIniInt("FlipV", 0);
			p->窗口位置.X = GetIniInt("WindowX", 0);
			p->窗口位置.Y = GetIniInt("WindowY", 0);
			g_LanguageID = GetIniInt("LanguageID", 1);
			g_SDK2500 = p;
			SetAllParam(p);
		}
		g_SDK2500->是否有信号 = VidSignal(g_SDK2500->hDevice);
		return g_SDK2500;
	}

	// Sets one value on the device: brightness, contrast, hue, saturation, sharpness.
	public static void SetBrightness(SDK2500Para* p)
	{
		VidSet(p->hDevice, "Brightness", p->亮度);
	}

	public static void SetContrast(SDK2500Para* p)
	{
		VidSet(p->hDevice, "Contrast", p->对比度);
	}

	public static void SetHue(SDK2500Para* p)
	{
		VidSet(p->hDevice, "Hue", p->色调);
	}

	public static void SetSaturation(SDK2500Para* p)
	{
		VidSet(p->hDevice, "Saturation", p->饱和度);
	}

	public static void SetSharpness(SDK2500Para* p)
	{
		VidSet(p->hDevice, "Sharpness", p->锐度);
	}

	// Sets all values on the device.
	public static void SetAllParam(SDK2500Para* p)
	{
		SetBrightness(p);
		SetContrast(p);
		SetHue(p);
		SetSaturation(p);
		SetSharpness(p);
		VidSet(p->hDevice, "Mirror", p->水平翻转);
		VidSet(p->hDevice, "Flip", p->垂直翻转);
	}

	// Loads the defaults into the live values; the picture is no longer flipped.
	public static void LoadDefaultParam(SDK2500Para* p)
	{
		p->亮度 = p->默认亮度;
		p->对比度 = p->默认对比度;
		p->色调 = p->默认色调;
		p->饱和度 = p->默认饱和度;
		p->锐度 = p->默认锐度;
		p->水平翻转 = 0;
		p->垂直翻转 = 0;
	}

	// Saves the settings when the window closes.
	public static void SaveParam(SDK2500Para* p)
	{
		SetIniInt("Brightness", p->亮度);
		SetIniInt("Contrast", p->对比度);
		SetIniInt("Hue", p->色调);
		SetIniInt("Saturation", p->饱和度);
		SetIniInt("Sharpness", p->锐度);
		SetIniInt("DefaultBrightness", p->默认亮度);
		SetIniInt("DefaultContrast", p->默认对比度);
		SetIniInt("DefaultHue", p->默认色调);
		SetIniInt("DefaultSaturation", p->默认饱和度);
		SetIniInt("DefaultSharpness", p->默认锐度);
		SetIniInt("Invert", p->反色);
		SetIniInt("FlipH", p->水平翻转);
		SetIniInt("FlipV", p->垂直翻转);
		SetIniInt("WindowX", p->窗口位置.X);
		SetIniInt("WindowY", p->窗口位置.Y);
	}
}
