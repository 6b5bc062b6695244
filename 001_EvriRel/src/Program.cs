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
        });
    }
}
