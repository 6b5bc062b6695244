extern alias AVerMedia;
extern alias MvGige;
extern alias SDK2500;
extern alias DalriFen;
extern alias SV2000E;

using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DalleVia_Interface.CLR;
using BELVOVEX.Convert;

[assembly: InternalsVisibleTo("Tests")]

/// <summary>
/// The start of EvriRel. It does what the native host did before its frame came up: read the
/// settings, open the controller, create the managed parts it held, then run the main window.
/// </summary>
internal static class Program
{
    internal static Home g_Home;
    internal static DalleVia g_DalleVia;
    internal static ZalnotixLogo g_Logo;

    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        MainFrame frm = Start(Application.StartupPath);
        Application.Run(frm);

        // A running Home's threads would keep the process: they end on its stop.
        RefHome.Instance.Stop(0);

        DrariRen.DAM0404.Instance.Close();
        AlveTia.CoBx.Instance.Close();

        ControlDevice.Instance.Close();
    }

    /// <summary>
    /// Everything up to the main window, with the program's folder as path.
    /// </summary>
    internal static MainFrame Start(string path)
    {
        // Open reads the shipped settings (DalleVia_Interface.ini beside the library) and opens the
        // link; the board's version and parameters follow on FindDone. Lock shows its lock warnings.
        ControlDevice.Instance.Open();
        SdkGUI.Instance.Lock();

        KeybordControlMotor.Instance.InitMoveSpeedList();
        g_Home = new Home();
        g_Home.home_dir = new int[4];
        // Its calls post to the native view and frame, which do not run here: nothing is hooked to it.
        g_DalleVia = new DalleVia();
        g_Logo = new ZalnotixLogo();
        g_Logo.path = path;
        g_Logo.SerializeInit(false);
        PlugRulerLib.Instance.path = Path.Combine(path, "PlugRuler");
        PlugRulerLib.Instance.Load();
        JoinIndustryV4();
        // Mono's SerialPort throws on ReceivedBytesThreshold, after ComBox.INI is read (README: serial ports).
        try { AlveTia.CoBx.Instance.Open(); } catch (NotImplementedException) { }
        DrariRen.DAM0404.Instance.Open();
        int lang = MachinePar.Instance.LanguageID;

        return new MainFrame(new (string, Action)[]
        {
            ("SDK", () => SdkGUI.Instance.ShowMainGUI(true)),
            ("Home", () => g_Home.GoHome(15)),
            ("Plug gauge", () => { frmPlugRuler f = frmPlugRuler.Instance; f.Show(); f.Focus(); }),
            ("AVerMedia", () => AVerMedia::frmAVerMedia.Instance.Show()),
            ("Dahua GigE", () => DravaNo.frmDahuaGige.Instance.Show()),
            ("MvGige", () => MvGige::frmMvGige.Instance.Show()),
            ("SDK2500", () => SDK2500::frmSDK2500.Instance.Show()),
            ("HDMI", () => DalriFen::DalriFen.frmHDMI.Instance.Show()),
            ("SDI", () => DalriFen::frmSDI.Instance.Show()),
            ("SV2000E", () => SV2000E::frmSV2000E.Instance.Show()),
            ("Control box", () => AlveTia.CoBx.Instance.GUI.Show()),
            ("DAM0404", () => DrariRen.DAM0404.Instance.ShowGUI()),
            ("Circle fit", () => FitCircle.Fit.Debug()),
            ("Industry 4.0", () => e2p.Instance.ShowIndustroy_GUI(lang)),
            ("Download e2p", () => e2p.Instance.ShowDownload_e2p_GUI(lang)),
            ("Upload e2p", () => { OpenFileDialog ofd = new OpenFileDialog(); if (ofd.ShowDialog() == DialogResult.OK) { IndustryV4.Instance.FilePathName = ofd.FileName; e2p.Instance.ShowUpload_e2p_GUI(lang); } }),
            ("Upload e2d", () => e2p.Instance.ShowManuallyUpload_e2d_GUI(lang)),
        });
    }

    /// <summary>
    /// Industry 4.0 (005): Init, then the e2p/e2d events handed on to Download/Upload with IndustryV4's
    /// run and ok flags and its FilePathName (the measuring program), as the native host did.
    /// </summary>
    internal static void JoinIndustryV4()
    {
        e2p g_e2p = e2p.Instance;
        e2d g_e2d = e2d.Instance;
        IndustryV4 v4 = IndustryV4.Instance;
        g_e2p.Init();
        g_e2p.DownloadEvent += () =>
        {
            byte[] buf;
            v4.is_e2p_DownLoad_run = true;
            v4.is_e2p_DownLoad_ok = g_e2p.Download(out buf);
            if (v4.is_e2p_DownLoad_ok && !string.IsNullOrEmpty(v4.FilePathName))
            {
                File.WriteAllBytes(v4.FilePathName, buf);
            }
            v4.is_e2p_DownLoad_run = false;
            v4.is_e2p_downlooad_done = true;
        };
        g_e2p.UploadEvent += () =>
        {
            v4.is_e2p_UpLoad_run = true;
            v4.is_e2p_UpLoad_ok = g_e2p.Upload(File.ReadAllBytes(v4.FilePathName));
            v4.is_e2p_UpLoad_run = false;
        };
        g_e2d.UploadEvent += () =>
        {
            v4.is_e2d_UpLoad_run = true;
            v4.is_e2d_UpLoad_ok = g_e2d.Upload();
            v4.is_e2d_UpLoad_run = false;
            g_e2d.IsUploadDoneOk = v4.is_e2d_UpLoad_ok;
            g_e2d.IsUploadDoing = false;
        };
    }
}
