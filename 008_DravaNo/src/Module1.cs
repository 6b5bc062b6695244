/*
 * Keeps one unmanaged DahuaGigePara for the process in g_DahuaGige. The first fopen call allocates
 * it, opens the camera, and fills inversion, flips, window position and the language from the
 * [DahuaGige] section of the module's ini file. Every fopen call refreshes the signal flag. fclose
 * writes those five settings back, but not the language or the signal flag. GetIniInt and
 * SetIniInt wrap the kernel32 profile functions.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace DravaNo
{
	// The settings of the Dahua GigE camera window as the module keeps them.
	public unsafe struct DahuaGigePara
	{
		/// <summary>
		/// Handle returned by VidOpen; fopen passes it to VidSignal on each call.
		/// </summary>
		public void* hDevice;

		/// <summary>
		/// Refreshed by VidSignal on every fopen call and never written to the ini.
		/// </summary>
		public int s32SignalInput;

		public int s32Inversion;

		public int s32FlipH;

		public int s32FlipV;

		public int frmDahuaGige_X;

		public int frmDahuaGige_Y;
	}

	// The globals and native functions of the DravaNo module that frmDahuaGige uses.
	public unsafe class Module1
	{
		public enum enumLanguageType
		{
			langEN,
			langCN,
			langTW
		}

		/// <summary>
		/// Null until the first fopen, which allocates and fills it.
		/// </summary>
		public static DahuaGigePara* g_DahuaGige;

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
		public static string IniFileName => System.IO.Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "\\Machine\\DahuaGige.ini";

		internal static int GetIniInt(string key, int nDefault)
		{
			StringBuilder sb = new StringBuilder(64);
			// The default goes in as text, so a missing key gives back nDefault's digits; text
			// longer than 63 characters is cut.
			GetPrivateProfileString("DahuaGige", key, nDefault.ToString(), sb, 64, IniFileName);
			// For example " 12 " trims and parses to 12, while "abc" or an empty value falls back
			// to nDefault.
			return int.TryParse(sb.ToString().Trim(), out int result) ? result : nDefault;
		}

		internal static void SetIniInt(string key, int value)
		{
			WritePrivateProfileString("DahuaGige", key, value.ToString(), IniFileName);
		}

		// Creates the settings and opens the camera the first time the window opens.
		public static DahuaGigePara* fopen()
		{
			if (g_DahuaGige == null)
			{
				// AllocHGlobal memory is uninitialized, so the next line zeroes every field,
				// leaving s32SignalInput at 0 until the VidSignal call below.
				DahuaGigePara* p = (DahuaGigePara*)Marshal.AllocHGlobal(sizeof(DahuaGigePara));
				*p = default(DahuaGigePara);
				p->hDevice = VidOpen("DahuaGige");
				p->s32Inversion = GetIniInt("s32Inversion", 0);
				p->s32FlipH = GetIniInt("s32FlipH", 0);
				p->s32FlipV = GetIniInt("s32FlipV", 0);
				p->frmDahuaGige_X = GetIniInt("frmDahuaGige_X", 0);
				p->frmDahuaGige_Y = GetIniInt("frmDahuaGige_Y", 0);
				// LanguageID defaults to langCN, which is 1.
				g_LanguageID = GetIniInt("LanguageID", (int)enumLanguageType.langCN);
				g_DahuaGige = p;
			}
			// Runs on every call, so reopening the window refreshes the signal state while keeping
			// the settings already in memory.
			g_DahuaGige->s32SignalInput = VidSignal(g_DahuaGige->hDevice);
			return g_DahuaGige;
		}

		// Saves the settings when the window closes.
		public static void fclose(DahuaGigePara* p)
		{
			SetIniInt("s32Inversion", p->s32Inversion);
			SetIniInt("s32FlipH", p->s32FlipH);
			SetIniInt("s32FlipV", p->s32FlipV);
			SetIniInt("frmDahuaGige_X", p->frmDahuaGige_X);
			SetIniInt("frmDahuaGige_Y", p->frmDahuaGige_Y);
		}
	}
}
