/*
 * Holds one unmanaged MvGigePara in g_MvGige and one camera handle in g_hDev for the process. The
 * first LoadParam call reads each adjustable feature's current value and range from the camera,
 * and lets a number in the [MvGige] section of the ini file replace that current value. It also
 * reads the flags, combo indexes and position from the file, then sends every value back to the
 * camera. Each call refreshes bHaveSignal. SaveParam writes the values back as invariant
 * round-trip doubles. GetFloatRange and GetIntRange turn the native float and uint results into
 * the double fields.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

// The settings of the Hikvision GigE camera window as the module keeps them. The Max/Mix pairs are the ranges the
// camera reports.
public struct MvGigePara
{
	/// <summary>
	/// Refreshed from MV_CC_IsDeviceConnected on every LoadParam call and by the form's label
	/// click; never saved.
	/// </summary>
	public int bHaveSignal;

	public int bReverseX;

	public int bReverseY;

	public int bReverseZ;

	public int iPositionX;

	public int iPositionY;

	public double dbShutter;

	/// <summary>
	/// The Max/Mix fields are filled only on the first LoadParam and are never written to the ini.
	/// </summary>
	public double dbShutterMax;

	public double dbShutterMix;

	public double dbGain;

	public double dbGainMax;

	public double dbGainMix;

	public double dbGamma;

	public double dbGammaMax;

	public double dbGammaMix;

	public double dbBright;

	public double dbBrightMax;

	public double dbBrightMix;

	public double dbSharpness;

	public double dbSharpnessMax;

	public double dbSharpnessMix;

	public double dbHue;

	public double dbHueMax;

	public double dbHueMix;

	public double dbSaturation;

	public double dbSaturationMax;

	public double dbSaturationMix;

	/// <summary>
	/// A double despite its prefix: GetIntRange widens the camera's uint, and LoadParam truncates
	/// it back to uint when sending it.
	/// </summary>
	public double uBalanceR;

	public double uBalanceMaxR;

	public double uBalanceMixR;

	public double uBalanceG;

	public double uBalanceMaxG;

	public double uBalanceMixG;

	public double uBalanceB;

	public double uBalanceMaxB;

	public double uBalanceMixB;

	// Combo indexes: exposure, gain and white balance Off/Once/Continuous; gamma User/sRGB.
	public int nExposureAuto;

	public int nGainAuto;

	/// <summary>
	/// 0 selects User and 1 sRGB; the camera receives the index plus one.
	/// </summary>
	public int nGammaSelector;

	/// <summary>
	/// The combo order differs from the camera's, so BalanceWhiteAutoValue converts it before
	/// sending.
	/// </summary>
	public int nBalanceWhiteAuto;

	/// <summary>
	/// 0 or nonzero in memory and in the file, sent to the camera as a bool.
	/// </summary>
	public int bGammaEnable;

	public int bHueEnable;

	public int bSaturationEnable;

	public int bSharpnessEnable;
}

/// <summary>
/// MV_CC_GetFloatValue fills this through a pointer, so the field order and the reserved words must
/// match what the native side writes.
/// </summary>
public struct MVCC_FLOATVALUE
{
	public float fCurValue;

	public float fMax;

	public float fMin;

	public unsafe fixed uint nReserved[4];
}

/// <summary>
/// MV_CC_GetIntValue fills this the same way; GetIntRange passes nInc on to nothing.
/// </summary>
public struct MVCC_INTVALUE
{
	public uint nCurValue;

	public uint nMax;

	public uint nMin;

	public uint nInc;

	public unsafe fixed uint nReserved[4];
}

// The globals and native functions of the MvGige module that frmMvGige uses.
public unsafe class Module1
{
	/// <summary>
	/// Null until the first LoadParam allocates it; the form's handlers and timer dereference it
	/// directly, so LoadParam must run first.
	/// </summary>
	public static MvGigePara* g_MvGige;

	/// <summary>
	/// Checked apart from g_MvGige, so a handle that is already open is reused rather than opened
	/// again.
	/// </summary>
	public static void* g_hDev;

	public static int g_LanguageID;

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* VidOpen(string model);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_IsDeviceConnected(void* handle);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetExposureTime(void* handle, float fValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetGain(void* handle, float fValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetGamma(void* handle, float fValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetBrightness(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetSharpness(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetHue(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetSaturation(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetBalanceRatioRed(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetBalanceRatioGreen(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetBalanceRatioBlue(void* handle, uint nValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetEnumValue(void* handle, string strKey, uint nValue);

	/// <summary>
	/// The I4 marshalling passes bValue as a 4-byte 1 or 0.
	/// </summary>
	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_SetBoolValue(void* handle, string strKey, [MarshalAs(UnmanagedType.I4)] bool bValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_GetFloatValue(void* handle, string strKey, MVCC_FLOATVALUE* pFloatValue);

	[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MV_CC_GetIntValue(void* handle, string strKey, MVCC_INTVALUE* pIntValue);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "GetPrivateProfileStringW")]
	internal static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

	[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "WritePrivateProfileStringW")]
	internal static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

	// In the Machine folder beside the module, which is the program's folder.
	public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\MvGige.ini";

	/// <summary>
	/// The default goes in as invariant round-trip text, so a missing key parses back to exactly
	/// dbDefault; text such as 1,5 fails to parse and also yields dbDefault.
	/// </summary>
	internal static double GetIniDouble(string key, double dbDefault)
	{
		StringBuilder sb = new StringBuilder(64);
		GetPrivateProfileString("MvGige", key, dbDefault.ToString("R", System.Globalization.CultureInfo.InvariantCulture), sb, 64, IniFileName);
		return double.TryParse(sb.ToString().Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double result) ? result : dbDefault;
	}

	internal static void SetIniDouble(string key, double value)
	{
		// Round-trip invariant text keeps the exact double, so GetIniDouble reads back the same
		// value.
		WritePrivateProfileString("MvGige", key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture), IniFileName);
	}

	// Reads one float value of the camera: its current value and its range.
	internal static double GetFloatRange(string key, double* pMax, double* pMix)
	{
		// Zeroed first, so when the call fills nothing the value and both bounds come out as 0.
		MVCC_FLOATVALUE v = default(MVCC_FLOATVALUE);
		MV_CC_GetFloatValue(g_hDev, key, &v);
		*pMax = v.fMax;
		*pMix = v.fMin;
		// The float widens to double; for example 0.1f becomes 0.100000001490116.
		return v.fCurValue;
	}

	internal static double GetIntRange(string key, double* pMax, double* pMix)
	{
		// Same pattern as GetFloatRange for integer features; a uint widens to double without
		// loss.
		MVCC_INTVALUE v = default(MVCC_INTVALUE);
		MV_CC_GetIntValue(g_hDev, key, &v);
		*pMax = v.nMax;
		*pMix = v.nMin;
		return v.nCurValue;
	}

	// Opens the camera and creates the settings the first time the window opens: the ranges come from the camera,
	// the values from MvGige.ini (the camera's own where the file has none), and are then set on the camera.
	public static MvGigePara* LoadParam()
	{
		// Only the first call builds the settings and pushes them to the camera; later calls reuse
		// them.
		if (g_MvGige == null)
		{
			if (g_hDev == null)
			{
				g_hDev = VidOpen("MvGige");
			}
			// AllocHGlobal memory is uninitialized, so the next line zeroes every field before the
			// reads below.
			MvGigePara* p = (MvGigePara*)Marshal.AllocHGlobal(sizeof(MvGigePara));
			*p = default(MvGigePara);
			// The camera read runs first, as the default argument, so the range fields are filled
			// even when the ini has a value; with dbShutter=5000 in the file, 5000 is used and the
			// camera's own reading only supplies the range.
			p->dbShutter = GetIniDouble("dbShutter", GetFloatRange("ExposureTime", &p->dbShutterMax, &p->dbShutterMix));
			p->dbGain = GetIniDouble("dbGain", GetFloatRange("Gain", &p->dbGainMax, &p->dbGainMix));
			p->dbGamma = GetIniDouble("dbGamma", GetFloatRange("Gamma", &p->dbGammaMax, &p->dbGammaMix));
			p->dbBright = GetIniDouble("dbBright", GetIntRange("Brightness", &p->dbBrightMax, &p->dbBrightMix));
			p->dbSharpness = GetIniDouble("dbSharpness", GetIntRange("Sharpness", &p->dbSharpnessMax, &p->dbSharpnessMix));
			p->dbHue = GetIniDouble("dbHue", GetIntRange("Hue", &p->dbHueMax, &p->dbHueMix));
			p->dbSaturation = GetIniDouble("dbSaturation", GetIntRange("Saturation", &p->dbSaturationMax, &p->dbSaturationMix));
			p->uBalanceR = GetIniDouble("uBalanceR", GetIntRange("BalanceRatioRed", &p->uBalanceMaxR, &p->uBalanceMixR));
			p->uBalanceG = GetIniDouble("uBalanceG", GetIntRange("BalanceRatioGreen", &p->uBalanceMaxG, &p->uBalanceMixG));
			p->uBalanceB = GetIniDouble("uBalanceB", GetIntRange("BalanceRatioBlue", &p->uBalanceMaxB, &p->uBalanceMixB));
			// Flags, indexes and positions are also read as doubles and truncated toward zero by
			// the cast, so 1.9 in the file gives 1.
			p->bReverseX = (int)GetIniDouble("bReverseX", 0);
			p->bReverseY = (int)GetIniDouble("bReverseY", 0);
			p->bReverseZ = (int)GetIniDouble("bReverseZ", 0);
			p->iPositionX = (int)GetIniDouble("iPositionX", 0);
			p->iPositionY = (int)GetIniDouble("iPositionY", 0);
			p->nExposureAuto = (int)GetIniDouble("nExposureAuto", 0);
			p->nGainAuto = (int)GetIniDouble("nGainAuto", 0);
			p->nGammaSelector = (int)GetIniDouble("nGammaSelector", 0);
			p->nBalanceWhiteAuto = (int)GetIniDouble("nBalanceWhiteAuto", 0);
			p->bGammaEnable = (int)GetIniDouble("bGammaEnable", 0);
			p->bHueEnable = (int)GetIniDouble("bHueEnable", 0);
			p->bSaturationEnable = (int)GetIniDouble("bSaturationEnable", 0);
			p->bSharpnessEnable = (int)GetIniDouble("bSharpnessEnable", 0);
			g_LanguageID = (int)GetIniDouble("LanguageID", 1);
			// Published before the Set calls, which then send every value just read to the camera
			// in this order.
			g_MvGige = p;
			// Values narrow to float for the three float features and are truncated to uint for
			// the rest, so a brightness of 100.7 is sent as 100.
			MV_CC_SetExposureTime(g_hDev, (float)p->dbShutter);
			MV_CC_SetGain(g_hDev, (float)p->dbGain);
			MV_CC_SetGamma(g_hDev, (float)p->dbGamma);
			MV_CC_SetBrightness(g_hDev, (uint)p->dbBright);
			MV_CC_SetSharpness(g_hDev, (uint)p->dbSharpness);
			MV_CC_SetHue(g_hDev, (uint)p->dbHue);
			MV_CC_SetSaturation(g_hDev, (uint)p->dbSaturation);
			MV_CC_SetBalanceRatioRed(g_hDev, (uint)p->uBalanceR);
			MV_CC_SetBalanceRatioGreen(g_hDev, (uint)p->uBalanceG);
			MV_CC_SetBalanceRatioBlue(g_hDev, (uint)p->uBalanceB);
			MV_CC_SetEnumValue(g_hDev, "ExposureAuto", (uint)p->nExposureAuto);
			MV_CC_SetEnumValue(g_hDev, "GainAuto", (uint)p->nGainAuto);
			// Gamma combo index 0 or 1 becomes camera value 1 or 2.
			MV_CC_SetEnumValue(g_hDev, "GammaSelector", (uint)(p->nGammaSelector + 1));
			MV_CC_SetEnumValue(g_hDev, "BalanceWhiteAuto", BalanceWhiteAutoValue(p->nBalanceWhiteAuto));
			MV_CC_SetBoolValue(g_hDev, "GammaEnable", p->bGammaEnable != 0);
			MV_CC_SetBoolValue(g_hDev, "HueEnable", p->bHueEnable != 0);
			MV_CC_SetBoolValue(g_hDev, "SaturationEnable", p->bSaturationEnable != 0);
			MV_CC_SetBoolValue(g_hDev, "SharpnessEnable", p->bSharpnessEnable != 0);
		}
		// Runs on every call, so reopening the window refreshes only the connection flag; values
		// in memory are not read again.
		g_MvGige->bHaveSignal = MV_CC_IsDeviceConnected(g_hDev);
		return g_MvGige;
	}

	// The camera's BalanceWhiteAuto values: Off 0, Continuous 1, Once 2 (the combo lists Off, Once, Continuous).
	public static uint BalanceWhiteAutoValue(int index)
	{
		// Swaps 1 and 2: combo Once (1) gives 2, Continuous (2) gives 1, and 0 or any other index
		// gives 0 (Off).
		return index == 1 ? 2u : (index == 2 ? 1u : 0u);
	}

	// Saves the settings when the window closes.
	public static void SaveParam(MvGigePara* p)
	{
		// Writes the values, flags, indexes and position, but not the ranges, bHaveSignal or
		// LanguageID; integers go through SetIniDouble, so a position of -8 is written as -8.
		SetIniDouble("dbShutter", p->dbShutter);
		SetIniDouble("dbGain", p->dbGain);
		SetIniDouble("dbGamma", p->dbGamma);
		SetIniDouble("dbBright", p->dbBright);
		SetIniDouble("dbSharpness", p->dbSharpness);
		SetIniDouble("dbHue", p->dbHue);
		SetIniDouble("dbSaturation", p->dbSaturation);
		SetIniDouble("uBalanceR", p->uBalanceR);
		SetIniDouble("uBalanceG", p->uBalanceG);
		SetIniDouble("uBalanceB", p->uBalanceB);
		SetIniDouble("bReverseX", p->bReverseX);
		SetIniDouble("bReverseY", p->bReverseY);
		SetIniDouble("bReverseZ", p->bReverseZ);
		SetIniDouble("iPositionX", p->iPositionX);
		SetIniDouble("iPositionY", p->iPositionY);
		SetIniDouble("nExposureAuto", p->nExposureAuto);
		SetIniDouble("nGainAuto", p->nGainAuto);
		SetIniDouble("nGammaSelector", p->nGammaSelector);
		SetIniDouble("nBalanceWhiteAuto", p->nBalanceWhiteAuto);
		SetIniDouble("bGammaEnable", p->bGammaEnable);
		SetIniDouble("bHueEnable", p->bHueEnable);
		SetIniDouble("bSaturationEnable", p->bSaturationEnable);
		SetIniDouble("bSharpnessEnable", p->bSharpnessEnable);
	}
}
