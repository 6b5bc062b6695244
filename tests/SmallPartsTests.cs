using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlveTia;
using BribeTix;
using DrariRen;
using FitCircle;
using Xunit;

// The control box (002), the DAM0404 relay board (009) and the circle fit (015). Their settings live in
// Application.StartupPath\Machine; under Mono no serial port opens, so the boards are followed up to the port.
static class SmallParts
{
    public static string Machine(string file)
    {
        string dir = Path.Combine(Application.StartupPath, "Machine");
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, file);
    }

    // Mono hands a form timer started on a thread without a message queue to the next thread that makes
    // one: each test that builds a form makes its own queue first.
    public static void OwnQueue()
    {
        Application.DoEvents();
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    // Runs the UI for ms milliseconds, so timers tick and shown forms load.
    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    // While a modal window runs its own loop, act on the first open form of type T.
    public static Timer OnOpen<T>(Action<T> act, Func<T, bool> which = null) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
            if (form == null) return;
            timer.Stop();
            act(form);
        };
        timer.Start();
        return timer;
    }
}

[Collection("DAM0404")]
public class DAM0404Tests
{
    static int Read(IniFile ini, string section, string key)
    {
        Assert.True(ini.ReadInt(section, key, -99, out int v));
        return v;
    }

    [Fact]
    public void WithoutIniTheBoardIsDisabledAndCloseSavesTheDefaults()
    {
        string path = SmallParts.Machine("DAM0404.ini");
        File.Delete(path);
        DAM0404 dam = DAM0404.Instance;
        dam.Open();
        Assert.Equal("没有启用DAM0404控制器!", dam.GetResult());
        Assert.False(dam.IsRadey);
        Assert.Equal(60000, dam.WatitMeasResult);
        // Disabled: commands only set the flags (green lamp 3, NG output 1) and report no success.
        dam.SetPilotLamp(true);
        Assert.Equal(new[] { false, false, true, false }, dam.OutputFlag.Skip(1).Take(4));
        Assert.False(dam.SetMeasResult(true));
        Assert.True(dam.OutputFlag[1]);
        Assert.False(dam.SetAllClose());
        Assert.DoesNotContain(true, dam.OutputFlag);
        dam.Close();

        IniFile ini = new IniFile(path);
        Assert.Equal(0, Read(ini, "DAM0404", "Enabled"));
        Assert.Equal(3, Read(ini, "DAM0404", "ComNo"));
        Assert.Equal(0, Read(ini, "DAM0404", "DeviceType"));
        Assert.Equal(new[] { 1, 2, 1, 2, 60 }, new[] { "NG_Out", "OK_Out", "NG_In", "OK_In", "WatitTimeResult" }.Select(k => Read(ini, "Manipulator", k)));
        Assert.Equal(2, Read(ini, "PilotLamp", "RedLampNo"));
        Assert.Equal(3, Read(ini, "PilotLamp", "GreenLampNo"));
    }

    [Fact]
    public void OutOfRangeSettingsAreClampedAndAFailedPortIsReported()
    {
        string path = SmallParts.Machine("DAM0404.ini");
        File.Delete(path);
        File.WriteAllText(path, "[DAM0404]\nEnabled=1\nComNo=25\nDeviceType=5\n[Manipulator]\nNG_Out=9\nOK_Out=0\nNG_In=-3\nOK_In=7\nWatitTimeResult=5\n[PilotLamp]\nRedLampNo=7\nGreenLampNo=0\n");
        DAM0404 dam = DAM0404.Instance;
        dam.Open();
        // Enabled, but no COM20 here: the port fails and the board is not ready.
        Assert.Equal("开启串口20失败", dam.GetResult());
        Assert.False(dam.IsRadey);
        Assert.Equal(1, dam.DeviceType);
        Assert.Equal(5000, dam.WatitMeasResult);
        dam.SetPilotLamp(false);
        Assert.Equal(new[] { false, false, false, true }, dam.OutputFlag.Skip(1).Take(4));
        dam.SetPilotLamp(true);
        Assert.Equal(new[] { true, false, false, false }, dam.OutputFlag.Skip(1).Take(4));
        dam.Close();

        IniFile ini = new IniFile(path);
        Assert.Equal(1, Read(ini, "DAM0404", "Enabled"));
        Assert.Equal(20, Read(ini, "DAM0404", "ComNo"));
        Assert.Equal(1, Read(ini, "DAM0404", "DeviceType"));
        Assert.Equal(new[] { 4, 1, 1, 4 }, new[] { "NG_Out", "OK_Out", "NG_In", "OK_In" }.Select(k => Read(ini, "Manipulator", k)));
        Assert.Equal(4, Read(ini, "PilotLamp", "RedLampNo"));
        Assert.Equal(1, Read(ini, "PilotLamp", "GreenLampNo"));
        File.Delete(path);
    }

    [Fact]
    public void ShowGUIOpensTheWindowDisabledWithTheReason()
    {
        File.Delete(SmallParts.Machine("DAM0404.ini"));
        DAM0404.Instance.Open();
        SmallParts.OwnQueue();
        bool said = false;
        // Load tells why the board is not ready in a message box.
        Timer close = SmallParts.OnOpen<Form>(f => { said = true; f.Close(); },
            f => f.GetType().Name == "MessageBoxForm");
        DAM0404.Instance.ShowGUI();
        SmallParts.Pump(300);
        close.Dispose();
        Assert.True(said);
        frmDAM0404 form = frmDAM0404.Instance;
        Assert.True(form.Visible);
        Assert.All(form.Controls.Cast<Control>(), c => Assert.False(c.Enabled));
        form.Close();
        DAM0404.Instance.Close();
    }
}

[Collection("CoBx")]
public class CoBxTests
{
    [Fact]
    public void OpenReadsComBoxIniAndCloseWritesItBack()
    {
        string path = SmallParts.Machine("ComBox.INI");
        File.WriteAllText(path, "[ComBox]\nCOM=4\nMaxSpeed=180\n");
        CoBx box = CoBx.Instance;
        // Mono's SerialPort throws on ReceivedBytesThreshold, right after the settings are read.
        try { box.Open(); } catch (NotImplementedException) { }
        Assert.Equal(180, box.MaxSpeed);
        Assert.Equal(20, box.MinSpeed);
        box.MaxSpeed = 190;
        box.Close();

        IniFile ini = new IniFile(path);
        ini.ReadInt("ComBox", "COM", 0, out int com);
        ini.ReadInt("ComBox", "MaxSpeed", 0, out int max);
        ini.ReadInt("ComBox", "MinSpeed", 0, out int min);
        Assert.Equal(new[] { 4, 190, 20 }, new[] { com, max, min });
        File.Delete(path);
    }

    [Fact]
    public void GuiShowsNoFrameYetAndReportsTheFailedDevice()
    {
        File.Delete(SmallParts.Machine("ComBox.INI"));
        try { CoBx.Instance.Open(); } catch (NotImplementedException) { }
        SmallParts.OwnQueue();
        Form gui = CoBx.Instance.GUI;
        gui.Show();
        SmallParts.Pump(1300);
        Assert.Equal("Buf: 00 00 00 00 00 00 ", gui.Text);
        Assert.Equal("设备开启失败!", SmallParts.Find<Label>(gui, "labMsg").Text);
        Assert.False(SmallParts.Find<Label>(gui, "LabStop").Visible);
        gui.Close();
        CoBx.Instance.Close();
    }
}

[Collection("FitCircle")]
public class FitCircleTests
{
    static string Calc(frmMain form, params double[] xyr)
    {
        string[] names = { "txtX0", "txtY0", "txtR0", "txtX1", "txtY1", "txtR1", "txtX2", "txtY2", "txtR2" };
        for (int i = 0; i < 9; i++) SmallParts.Find<TextBox>(form, names[i]).Text = xyr[i].ToString();
        SmallParts.Find<Button>(form, "btnCalc").PerformClick();
        return SmallParts.Find<Label>(form, "labResult").Text;
    }

    // Picks a fit type in frmCalcMethod through the main window's button, as the user does.
    static void Choose(frmMain form, string radio, string button)
    {
        using (SmallParts.OnOpen<frmCalcMethod>(d =>
        {
            SmallParts.Find<RadioButton>(d, radio).Checked = true;
            SmallParts.Find<Button>(d, button).PerformClick();
        }))
            SmallParts.Find<Button>(form, "btnType").PerformClick();
    }

    [Fact]
    public void DebugWindowFitsThreePointsAndThreeCirclesOfTheChosenType()
    {
        SmallParts.OwnQueue();
        Fit.Debug();
        frmMain form = frmMain.Instance;
        SmallParts.Pump(100);
        Assert.Equal("X = 1.0000  Y = 1.0000  R = 1.4142", Calc(form, 0, 0, 0, 2, 0, 0, 0, 2, 0));
        Assert.Equal("无解", Calc(form, 0, 0, 0, 1, 1, 0, 2, 2, 0));

        Choose(form, "rbOutside", "btnOk");
        Assert.Equal("三圆外切圆", SmallParts.Find<Label>(form, "labType").Text);
        Assert.Equal("X = 2.0000  Y = 2.0000  R = 1.8284", Calc(form, 0, 0, 1, 4, 0, 1, 0, 4, 1));
        // Cancel keeps the type in force.
        Choose(form, "rbPoint", "btnCancel");
        Assert.Equal("三圆外切圆", SmallParts.Find<Label>(form, "labType").Text);
        Choose(form, "rbInside", "btnOk");
        Assert.Equal("X = 2.0000  Y = 2.0000  R = 3.8284", Calc(form, 0, 0, 1, 4, 0, 1, 0, 4, 1));

        SmallParts.Find<TextBox>(form, "txtX0").Text = "a";
        SmallParts.Find<Button>(form, "btnCalc").PerformClick();
        Assert.Equal("输入数据有误!", SmallParts.Find<Label>(form, "labResult").Text);
        form.Close();
    }

    [Fact]
    public void FitTypeReturnsTheChoiceSeedsTheNextDialogAndCancelGivesMinusOne()
    {
        SmallParts.OwnQueue();
        int seeded = -1;
        using (SmallParts.OnOpen<frmCalcMethod>(d => { SmallParts.Find<RadioButton>(d, "rbInside").Checked = true; SmallParts.Find<Button>(d, "btnOk").PerformClick(); }))
            Assert.Equal(2, Fit.FitType);
        using (SmallParts.OnOpen<frmCalcMethod>(d => { seeded = d.fit_type; SmallParts.Find<RadioButton>(d, "rbPoint").Checked = true; SmallParts.Find<Button>(d, "btnCancel").PerformClick(); }))
            Assert.Equal(-1, Fit.FitType);
        Assert.Equal(2, seeded);
        using (SmallParts.OnOpen<frmCalcMethod>(d => { seeded = d.fit_type; SmallParts.Find<Button>(d, "btnOk").PerformClick(); }))
            Assert.Equal(2, Fit.FitType);
        Assert.Equal(2, seeded);
    }

    [Fact]
    public void CalcTouchesEachCircleOutsideOrInsideAndRejectsCollinearCentres()
    {
        double[] c = { 0, 0, 1, 6, 0, 2, 0, 8, 3 };
        foreach (int type in new[] { 1, 2 })
        {
            double x = 0, y = 0, R = 0;
            Assert.True(Fit.Calc(type, c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], ref x, ref y, ref R));
            Assert.True(R > 0);
            for (int i = 0; i < 9; i += 3)
            {
                double d = Math.Sqrt((x - c[i]) * (x - c[i]) + (y - c[i + 1]) * (y - c[i + 1]));
                Assert.Equal(type == 1 ? R + c[i + 2] : R - c[i + 2], d, 6);
            }
        }
        double a = 0, b = 0, r = 0;
        Assert.False(Fit.Calc(0, 0, 0, 0, 1, 0, 0, 3, 0, 0, ref a, ref b, ref r));
        Assert.False(Fit.Calc(2, 0, 0, 1, 1, 0, 1, 3, 0, 1, ref a, ref b, ref r));
    }
}
