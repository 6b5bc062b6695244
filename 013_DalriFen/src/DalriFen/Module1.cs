/*
 * Keeps the HDMI card's picture settings in one unmanaged SV2000EPara block that all callers share
 * through the static pointer g_SV2000E, and keeps the card handle from VidOpen. LoadParam must run
 * before anything else reads the block. Its first call allocates the block, reads defaults and
 * live values from the [HDMI] section through GetIniInt, reads the language id and sends the
 * values to the card through the camsdk calls. Every call refreshes the input-signal flag.
 * LoadDefaultParam copies the defaults into the live fields, and SaveParam writes the fields back
 * through SetIniInt.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace DalriFen
{
	// The settings of the HD200 HDMI capture card window as the module keeps them: the live values and the defaults.
	public struct SV2000EPara
	{
		/// <summary>
		/// Holds VidSignal's result, refreshed on every LoadParam call; it is never read from or
		/// saved to the ini.
		/// </summary>
		public int HasInputSignal;

		/// <summary>
		/// Invert, Mirror and Flip are passed unchanged as int flags to the DXSet calls;
		/// LoadDefaultParam zeroes Mirror and Flip but leaves Invert alone.
		/// </summary>
		public int Invert;

		public int Mirror;

		public int Flip;

		public int Brightness;

		public int Contrast;

		public int Hue;

		public int Saturation;

		public int Sharpness;

		public int RedGain;

		public int GreenGain;

		public int BlueGain;

		/// <summary>
		/// The defaults are saved and reloaded like the live values, so edits to them persist.
		/// </summary>
		public int DefaultBrightness;

		public int DefaultContrast;

		public int DefaultHue;

		public int DefaultSaturation;

		public int DefaultSharpness;

		public int DefaultRedGain;

		public int DefaultGreenGain;

		public int DefaultBlueGain;

		public int HDMIWindowX;

		public int HDMIWindowY;
	}

	// The globals and native functions of the DalriFen module that frmHDMI uses.
	public unsafe class Module1
	{
		/// <summary>
		/// Null until LoadParam's first call; that null test alone decides whether first-time setup
		/// runs.
		/// </summary>
		public static SV2000EPara* g_SV2000E;

		public static void* SV2000E_CardHandle;

		/// <summary>
		/// Set only by LoadParam from the LanguageID key (default 1); SaveParam writes no
		/// LanguageID key.
		/// </summary>
		public static int g_LanguageID;

		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		public static extern void* VidOpen(string model);

		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		public static extern int VidSignal(void* h);

		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		public static extern int DXSetDisplayPara(void* hCard, int nIndex, int nValue, int nReserved);

		/// <summary>
		/// Takes the gain as a byte; callers cast from int, so a stored 300 reaches the card as 44.
		/// </summary>
		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		public static extern int DXSetGainHD(void* hCard, int nChannel, byte nValue);

		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		public static extern int DXSetMirrorHD(void* hCard, int bMirror);

		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		public static extern int DXSetFilpHD(void* hCard, int bFlip);

		/// <summary>
		/// Unlike the other setters, this one takes no card handle.
		/// </summary>
		[DllImport("camsdk", CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		public static extern int DXSetInvertHD(int bInvert);

		/// <summary>
		/// The W entry point with Unicode marshalling; when the file or key is missing, the Win32
		/// call copies lpDefault into the buffer.
		/// </summary>
		[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "GetPrivateProfileStringW")]
		internal static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

		[DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "WritePrivateProfileStringW")]
		internal static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

		// In the Machine folder beside the module, which is the program's folder.
		public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\SV2000E.ini";

		/// <summary>
		/// Reads the key under [HDMI] as text, with the default's own text as the fallback, into a
		/// 64-character buffer. The text is trimmed and parsed, so " 150 " gives 150, while "abc"
		/// gives nDefault.
		/// </summary>
		internal static int GetIniInt(string key, int nDefault)
		{
			StringBuilder sb = new StringBuilder(64);
			GetPrivateProfileString("HDMI", key, nDefault.ToString(), sb, 64, IniFileName);
			return int.TryParse(sb.ToString().Trim(), out int result) ? result : nDefault;
		}

		/// <summary>
		/// Writes the value as decimal text under [HDMI], replacing any earlier value of that key.
		/// </summary>
		internal static void SetIniInt(string key, int value)
		{
			WritePrivateProfileString("HDMI", key, value.ToString(), IniFileName);
		}

		// Opens the card and creates the settings from the [HDMI] section of SV2000E.ini the first time the window
		// opens, then sets them on the card.
		public static SV2000EPara* LoadParam()
		{
			if (g_SV2000E == null)
			{
				// The handle is opened only while null, so later first-time paths reuse it.
				if (SV2000E_CardHandle == null)
				{
					SV2000E_CardHandle = VidOpen("HDMI");
				}
				// AllocHGlobal memory is not zeroed, so the next line clears every field;
				// HasInputSignal stays 0 until the signal read below.
				SV2000EPara* p = (SV2000EPara*)Marshal.AllocHGlobal(sizeof(SV2000EPara));
				*p = default(SV2000EPara);
				// The defaults are read before the live values because they serve as their
				// fallbacks: with DefaultBrightness=100 and no Brightness key, Brightness becomes
				// 100.
				p->DefaultBrightness = GetIniInt("DefaultBrightness", 128);
				p->DefaultContrast = GetIniInt("DefaultContrast", 68);
				p->DefaultHue = GetIniInt("DefaultHue", 0);
				p->DefaultSaturation = GetIniInt("DefaultSaturation", 64);
				p->DefaultSharpness = GetIniInt("DefaultSharpness", 0);
				p->DefaultRedGain = GetIniInt("DefaultRedGain", 64);
				p->DefaultGreenGain = GetIniInt("DefaultGreenGain", 64);
				p->DefaultBlueGain = GetIniInt("DefaultBlueGain", 64);
				p->Brightness = GetIniInt("Brightness", p->DefaultBrightness);
				p->Contrast = GetIniInt("Contrast", p->DefaultContrast);
				p->Hue = GetIniInt("Hue", p->DefaultHue);
				p->Saturation = GetIniInt("Saturation", p->DefaultSaturation);
				p->Sharpness = GetIniInt("Sharpness", p->DefaultSharpness);
				p->RedGain = GetIniInt("RedGain", p->DefaultRedGain);
				p->GreenGain = GetIniInt("GreenGain", p->DefaultGreenGain);
				p->BlueGain = GetIniInt("BlueGain", p->DefaultBlueGain);
				p->Invert = GetIniInt("Invert", 0);
				p->Mirror = GetIniInt("Mirror", 0);
				p->Flip = GetIniInt("Flip", 0);
				p->HDMIWindowX = GetIniInt("HDMIWindowX", 0);
				p->HDMIWindowY = GetIniInt("HDMIWindowY", 0);
				// Read here, so the load handlers must call LoadParam before Language.
				g_LanguageID = GetIniInt("LanguageID", 1);
				// Published before the card calls, so the block is in place even if a card call
				// fails.
				g_SV2000E = p;
				// Card indices: 0 brightness, 1 contrast, 2 saturation, 3 hue, 4 sharpness;
				// saturation comes before hue here, unlike the field order.
				DXSetDisplayPara(SV2000E_CardHandle, 0, p->Brightness, 0);
				DXSetDisplayPara(SV2000E_CardHandle, 1, p->Contrast, 0);
				DXSetDisplayPara(SV2000E_CardHandle, 2, p->Saturation, 0);
				DXSetDisplayPara(SV2000E_CardHandle, 3, p->Hue, 0);
				DXSetDisplayPara(SV2000E_CardHandle, 4, p->Sharpness, 0);
				// Channels 0, 1 and 2 are red, green and blue; the byte cast keeps only the low 8
				// bits.
				DXSetGainHD(SV2000E_CardHandle, 0, (byte)p->RedGain);
				DXSetGainHD(SV2000E_CardHandle, 1, (byte)p->GreenGain);
				DXSetGainHD(SV2000E_CardHandle, 2, (byte)p->BlueGain);
				DXSetMirrorHD(SV2000E_CardHandle, p->Mirror);
				DXSetFilpHD(SV2000E_CardHandle, p->Flip);
				DXSetInvertHD(p->Invert);
			}
			// Runs on every call, not only the first, so each window load sees the current signal
			// state.
			g_SV2000E->HasInputSignal = VidSignal(SV2000E_CardHandle);
			return g_SV2000E;
		}

		// Loads the defaults into the live values; the picture is no longer mirrored or flipped.
		public static void LoadDefaultParam(SV2000EPara* p)
		{
			// Changes only the block; no card call is made here.
			p->Brightness = p->DefaultBrightness;
			p->Contrast = p->DefaultContrast;
			p->Hue = p->DefaultHue;
			p->Saturation = p->DefaultSaturation;
			p->Sharpness = p->DefaultSharpness;
			p->RedGain = p->DefaultRedGain;
			p->GreenGain = p->DefaultGreenGain;
			p->BlueGain = p->DefaultBlueGain;
			p->Mirror = 0;
			p->Flip = 0;
		}

		// Saves the settings when the window closes.
		public static void SaveParam(SV2000EPara* p)
		{
			// Writes every field except HasInputSignal, one key per call.
			SetIniInt("Brightness", p->Brightness);
			SetIniInt("Contrast", p->Contrast);
			SetIniInt("Hue", p->Hue);
			SetIniInt("Saturation", p->Saturation);
			SetIniInt("Sharpness", p->Sharpness);
			SetIniInt("RedGain", p->RedGain);
			SetIniInt("GreenGain", p->GreenGain);
			SetIniInt("BlueGain", p->BlueGain);
			SetIniInt("DefaultBrightness", p->DefaultBrightness);
			SetIniInt("DefaultContrast", p->DefaultContrast);
			SetIniInt("DefaultHue", p->DefaultHue);
			SetIniInt("DefaultSaturation", p->DefaultSaturation);
			SetIniInt("DefaultSharpness", p->DefaultSharpness);
			SetIniInt("DefaultRedGain", p->DefaultRedGain);
			SetIniInt("DefaultGreenGain", p->DefaultGreenGain);
			SetIniInt("DefaultBlueGain", p->DefaultBlueGain);
			SetIniInt("Invert", p->Invert);
			SetIniInt("Mirror", p->Mirror);
			SetIniInt("Flip", p->Flip);
			SetIniInt("HDMIWindowX", p->HDMIWindowX);
			SetIniInt("HDMIWindowY", p->HDMIWindowY);
		}
	}
}
