using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ControllerStandIn;
using DalleVia_Interface.CLR;
using DorriRia;
using Xunit;
using static ControllerTest;

// EvriRel (001): the start against the controller stand-in, its main window and the managed jobs of 001.
public sealed class EvriRelStart : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "EvriRelTests_" + Guid.NewGuid().ToString("N"));
    public readonly Controller Board;
    internal readonly MainFrame Frame;
    private readonly string savedSetting;
    private readonly int[] lockHandlers;
    private readonly object[] industryHandlers;

    // The controller stand-in on a free loopback port and the shipped settings pointed at it, then the start.
    public EvriRelStart()
    {
        Directory.CreateDirectory(Dir);
        Board = StartBoard(out savedSetting);
        // A new run of the program: the init form of an earlier Open is gone.
        typeof(ControlDevice).Assembly.GetType("frmHide").GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

        lockHandlers = LockHandlerLists().Select(l => l.Count).ToArray();
        industryHandlers = IndustryEvents().Select(e => e.Item2.GetValue(e.Item1)).ToArray();
        Frame = Program.Start(Dir);
        Frame.Show();
        Until(() => ControlDevice.Instance.ControlTypeVerInfo.IsReay && ControlDevice.Instance.g_Motor.Motor_All_Check_Done() == 1, 8000);
    }

    public void Dispose()
    {
        Frame.Close();
        ControlDevice.Instance.Close();
        Board.Dispose();
        File.WriteAllText(SettingIni, savedSetting);
        // The run is over: the lock handlers the start added (SdkGUI.Lock) go with it.
        List<Action>[] lists = LockHandlerLists();
        for (int i = 0; i < lists.Length; i++)
            lists[i].RemoveRange(lockHandlers[i], lists[i].Count - lockHandlers[i]);
        // So do its Industry 4.0 handlers (Program.JoinIndustryV4).
        var events = IndustryEvents();
        for (int i = 0; i < events.Length; i++)
            events[i].Item2.SetValue(events[i].Item1, industryHandlers[i]);
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }

    private static (object, FieldInfo)[] IndustryEvents()
    {
        const BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
        return new[] { (BELVOVEX.Convert.e2p.Instance as object, typeof(BELVOVEX.Convert.e2p).GetField("UploadEvent", f)),
            (BELVOVEX.Convert.e2p.Instance, typeof(BELVOVEX.Convert.e2p).GetField("DownloadEvent", f)),
            (BELVOVEX.Convert.e2d.Instance, typeof(BELVOVEX.Convert.e2d).GetField("UploadEvent", f)) };
    }

    private static List<Action>[] LockHandlerLists()
    {
        return new[] { "ls_OnLockDone", "ls_OnLockWarningDone" }.Select(n => (List<Action>)typeof(ControlDevice)
            .GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ControlDevice.Instance)).ToArray();
    }
}

[Collection("ControlDevice")]
public class EvriRelTests : IClassFixture<EvriRelStart>
{
    private readonly EvriRelStart start;

    public EvriRelTests(EvriRelStart start) { this.start = start; }

    private static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    private static void Key(MainFrame f, Keys key, bool down)
    {
        typeof(MainFrame).GetMethod(down ? "OnKeyDown" : "OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(f, new object[] { new KeyEventArgs(key) });
    }

    private void Menu(string text)
    {
        MenuStrip menu = (MenuStrip)start.Frame.MainMenuStrip;
        menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        Application.DoEvents();
    }

    // Clicks a button whose handler asks for a line of text, and answers the prompt.
    private static void ClickAnswering(Button button, string answer)
    {
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (prompt == null) return;
            t.Stop();
            prompt.Controls.OfType<TextBox>().Single().Text = answer;
            ((Button)prompt.AcceptButton).PerformClick();
        };
        t.Start();
        button.PerformClick();
        t.Dispose();
    }

    [Fact]
    public void StartOpensTheControllerAndTheMainWindow()
    {
        Assert.True(ControlDevice.Instance.ControlTypeVerInfo.IsReay);
        Assert.True(start.Frame.Visible);
        Assert.Equal(new[] { "SDK", "Home", "Plug gauge" },
            start.Frame.MainMenuStrip.Items.Cast<ToolStripItem>().Take(3).Select(i => i.Text));
        // 100 ms after it loads, the SDK window checks the home and opens frmHome modally when an axis has none
        // (it may open within the menu click): closed from another thread, as a user would.
        FieldInfo home = typeof(frmHome).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static);
        bool closed = false;
        Thread closer = new Thread(() =>
        {
            while (!closed)
            {
                Form f = (Form)home.GetValue(null);
                if (f != null && f.IsHandleCreated && f.Modal && f.Visible)
                {
                    f.BeginInvoke(new Action(f.Close));
                    closed = true;
                }
                Thread.Sleep(50);
            }
        }) { IsBackground = true };
        closer.Start();
        Menu("SDK");
        Form main = SdkGUI.Instance.ShowMainGUI();
        Assert.True(main.Visible);
        Assert.True(Until(() => closed && home.GetValue(null) == null, 3000));
        closed = true;
        main.Close();
    }

    [Fact]
    public void HomeFromTheMenuShowsTheHomeWindow()
    {
        Program.g_Home.home_dir[1] = 1;
        Module1.g_IsHomeDoing = true;
        Menu("Home");
        Assert.True(frmHome.Instance.Visible);
        Assert.Equal(15, frmHome.Instance.HomeAxis);
        Assert.False(Module1.g_IsHomeDoing);
        Assert.Equal(new int[4], Program.g_Home.home_dir);
        frmHome.Instance.Close();
    }

    [Fact]
    public void KeyboardJogMovesAnAxisAndStopsIt()
    {
        IMotor motor = ControlDevice.Instance.g_Motor;
        double[] real = ControlDevice.Instance.real_data;
        KeybordControlMotor kb = KeybordControlMotor.Instance;
        // Picked from the speed list: 1 mm/s, about 1 mm a second.
        kb.AddSpeedToMoveSpeedList(1);
        double x0 = real[0];
        Key(start.Frame, Keys.Right, true);
        Assert.True(Until(() => real[0] > x0 + 0.001));
        Assert.Equal(0, motor.Motor_Axis_Check_Done(0));
        double xa = real[0];
        Stopwatch watch = Stopwatch.StartNew();
        Thread.Sleep(1000);
        Assert.InRange((real[0] - xa) / watch.Elapsed.TotalSeconds, 0.7, 1.2);
        Key(start.Frame, Keys.Right, false);
        Assert.True(Until(() => motor.Motor_Axis_Check_Done(0) == 1));
        double x1 = real[0];
        Thread.Sleep(200);
        Assert.Equal(x1, real[0]);

        // A diagonal key drives two axes; Y runs negative for the up keys.
        double y0 = real[1];
        Key(start.Frame, Keys.Home, true);
        Assert.True(Until(() => real[0] < x1 - 0.001 && real[1] < y0 - 0.001));
        Key(start.Frame, Keys.Home, false);
        Assert.True(Until(() => motor.Motor_Axis_Check_Done(0) == 1 && motor.Motor_Axis_Check_Done(1) == 1));

        // Stepping instead of jogging: a press goes the selected distance (index 5: 1 mm), a release does nothing.
        kb.IsKeyPoingGo = true;
        kb.KeyGoDisIndex = 5;
        try
        {
            double z0 = real[2];
            Key(start.Frame, Keys.S, true);
            Key(start.Frame, Keys.S, false);
            Assert.True(Until(() => Math.Abs(real[2] - (z0 + 1.0)) < 1e-6 && motor.Motor_Axis_Check_Done(2) == 1));
        }
        finally
        {
            kb.IsKeyPoingGo = false;
            kb.KeyGoDisIndex = 0;
            kb.AddSpeedToMoveSpeedList(5);
        }
    }

    [Fact]
    public void PlugGaugeTableAddedSavedReloadedAndApplied()
    {
        Menu("Plug gauge");
        frmPlugRuler f = frmPlugRuler.Instance;
        Assert.True(f.Visible);
        ClickAnswering(Field<Button>(f, "btn增加材质表面"), "Steel");
        ClickAnswering(Field<Button>(f, "btn增加圆柱直径"), "10");
        ClickAnswering(Field<Button>(f, "btn增加圆柱直径"), "5");
        ClickAnswering(Field<Button>(f, "btn增加圆柱直径"), "0");
        Assert.Equal(3, f.dgv.Rows.Count);
        f.dgv.Rows[1].Cells[1].Value = "5.01";
        f.dgv.Rows[2].Cells[1].Value = "10.02";
        CheckBox on = Field<CheckBox>(f, "chbPlugRulerErrorEnabled");
        on.Checked = true;
        typeof(frmPlugRuler).GetMethod("chbPlugRulerErrorEnabled_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(f, new object[] { on, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        Field<Button>(f, "btn保存").PerformClick();
        f.Close();

        PlugRulerLib lib = PlugRulerLib.Instance;
        lib.data.Clear();
        lib.IsComp = false;
        lib.Load();
        Assert.True(lib.IsComp);
        Assert.Equal("Steel", lib.CompTableToName());
        Assert.Equal(new[] { 0.0, 5.0, 10.0 }, lib.data[0].data.Select(p => p.sVal));
        Assert.Equal(7.5, lib.Comp(7.515), 9);

        // The window shows the table again; a second material is added, and deleted.
        Menu("Plug gauge");
        f = frmPlugRuler.Instance;
        Assert.Equal(3, f.dgv.Rows.Count);
        ClickAnswering(Field<Button>(f, "btn增加材质表面"), "Alu");
        Assert.Equal(0, f.dgv.Rows.Count);
        Assert.Equal("Alu", lib.CompTableToName());
        Field<Button>(f, "btn删除材质表面").PerformClick();
        Assert.Equal("Steel", lib.CompTableToName());
        Assert.Equal(3, f.dgv.Rows.Count);
        f.Close();
    }

    [Fact]
    public void LogoSettingsReadAndWritten()
    {
        ZalnotixLogo logo = Program.g_Logo;
        Assert.Equal(705, logo.x_VerInfo);
        Assert.Equal(550, logo.y_Copyright);
        logo.Web = "http://127.0.0.1/";
        logo.x_Date = 12;
        logo.SerializeInit(true);

        ZalnotixLogo read = new ZalnotixLogo { path = start.Dir };
        read.SerializeInit(false);
        Assert.Equal("http://127.0.0.1/", read.Web);
        Assert.Equal(12, read.x_Date);
        Assert.Equal(38, read.y_Date);
    }
}

// PlugRulerLib.Comp: the compensation rules between and outside the table points (the singleton is shared
// with the start above, hence the same collection).
[Collection("ControlDevice")]
public class PlugRulerCompTests
{
    private static PlugRulerLib Lib(params double[] sm)
    {
        PlugRulerLib lib = PlugRulerLib.Instance;
        lib.data.Clear();
        lib.IsDirectComp = false;
        lib.MaxError = 0;
        PlugRulerLibItem item = new PlugRulerLibItem { FileName = "t" };
        for (int i = 0; i < sm.Length; i += 2)
        {
            item.data.Add(new PlugRulerItem { sVal = sm[i], mVal = sm[i + 1] });
        }
        lib.data.Add(item);
        lib.current_index = 0;
        return lib;
    }

    [Fact]
    public void CompBetweenAndOutsideThePoints()
    {
        PlugRulerLib lib = Lib(1, 1.01, 5, 5.01, 10, 10.02);
        Assert.Equal(7.5, lib.Comp(7.515), 9);               // between two points
        Assert.Equal(3.0, lib.Comp(3.01), 9);                // first segment
        Assert.Equal(0.49, lib.Comp(0.5), 9);                // below the first point: first segment extended
        Assert.Equal(10.03, lib.Comp(10.05), 9);             // past the last point: its offset kept
        Assert.Equal(10.0, lib.Comp(10.022), 9);             // at the last point
        Assert.Equal(-2.0, lib.Comp(-2.0));                  // negative values pass
        Assert.Equal(0.003, lib.Comp(0.003));                // and values near zero
    }

    [Fact]
    public void CompPassesValuesWithoutAUsableTable()
    {
        PlugRulerLib lib = Lib(5, 5.01);
        Assert.Equal(7.0, lib.Comp(7.0));                    // one point only
        lib = Lib(5, 5.01, 5.001, 8, 10, 10.02);
        Assert.Equal(7.0, lib.Comp(7.0));                    // a near-flat segment
        lib = Lib(5, 5.01, 10, 10.02, 20, 20.04);
        lib.NameToCompTable("none");
        Assert.Equal(-1, lib.current_index);
        Assert.Equal(12.0, lib.Comp(12.0));                  // no table selected
        lib.IsDirectComp = true;
        lib.MaxError = 0.05;
        lib.NameToCompTable("t");
        Assert.Equal(9.991, lib.Comp(10.011), 9);            // direct: the offset of the first point within MaxError
    }
}
