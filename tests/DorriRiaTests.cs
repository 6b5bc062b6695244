/*
 * Drives the DorriRia SDK windows end to end: each test opens ControlDevice.Instance over the
 * controller board on loopback, then runs SdkGUI's own Open, and most tests work through the main
 * window returned by ShowMainGUI. Menu, button and mouse handlers are called by name through
 * reflection, private fields are read with Get, and modal dialogs are answered by a UI timer in
 * WhenModal and Answer, which lets a handler blocked in ShowDialog finish. Results are checked in
 * the windows' controls, in MachinePar and the helper singletons, and in the board's counts, flags
 * and parameter bytes. Files the tests write are deleted afterwards, and Dispose stops running
 * jobs and disposes every open form.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using DalleVia_Interface.CLR;
using DorriRia;
using Xunit;

// 004 DorriRia: the SDK window and the forms and helpers it opens, as frmSdkDebugApp joins them, over
// ControlDevice.Instance against the controller stand-in (stubs/controller) on a free loopback port.
[Collection("ControlDevice")]
public class DorriRiaTests : ControllerTest
{
    /// <summary>
    /// Covers public and private, instance and static members, so Get and Call can reach both form
    /// fields and static fields.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public DorriRiaTests()
    {
        // Homed and reference library good: the SDK window's start-up home check has nothing to ask.
        board.RefFlag = 0x0F;
        // Runs after the base constructor, so the board is already started; LanguageID 0 gives the
        // English texts the checks below expect, such as Find Home.
        MachinePar.Instance.LanguageID = 0;
    }

    public override void Dispose()
    {
        // The RefHome and PulseCompute runs are stopped before the forms go; base.Dispose then
        // closes the device, stops the board and restores the settings file.
        RefHome.Instance.Stop(0);
        PulseCompute.Instance.Stop(0);
        // Application.OpenForms is copied into a list first, because disposing a form removes it
        // from that collection and would break an enumeration over it.
        foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast()))
            f.Dispose();
        base.Dispose();
    }

    // Open as the program calls it, then the SDK's own Open.
    protected override void Open()
    {
        base.Open();
        SdkGUI.Instance.Open();
    }

    private static T Get<T>(object o, string name)
    {
        // o may be an object or a Type. For a Type the field is read as static with a null target;
        // otherwise it is read from the object's runtime type.
        Type t = o as Type ?? o.GetType();
        return (T)t.GetField(name, Any).GetValue(o is Type ? null : o);
    }

    private static object Call(object o, string name, params object[] args)
    {
        Type t = o as Type ?? o.GetType();
        // The method is looked up by name alone, so an overloaded name makes GetMethod throw
        // AmbiguousMatchException; as in Get, a Type means a static call.
        return t.GetMethod(name, Any).Invoke(o is Type ? null : o, args);
    }

    // A menu or button handler run as a click.
    private static void Click(object form, string handler)
    {
        // Handlers take (sender, EventArgs) and sender is passed as null; tests whose handler
        // looks at its sender use Call with the control instead.
        Call(form, handler, null, EventArgs.Empty);
    }

    // Runs act; onModal gets the first modal window it opens.
    private static void WhenModal(Action act, Action<Form> onModal)
    {
        // A Windows Forms timer ticks on this thread's message loop. While act is blocked inside
        // ShowDialog, the modal loop keeps pumping, so the tick still reaches the dialog.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Modal || !f.Visible) continue;
                // Stopped before onModal runs, so only the first visible modal form is handled,
                // even if onModal opens another.
                timer.Stop();
                onModal(f);
                break;
            }
        };
        timer.Start();
        act();
        // If act never opened a modal window, the timer is just disposed and onModal never runs.
        timer.Dispose();
    }

    // Runs act, answering the modal window it opens: a file dialog gets text typed into its name box,
    // a dialog its text box; then the button named answer is clicked.
    private static void Answer(Action act, string answer, string text = null)
    {
        WhenModal(act, f =>
        {
            // The text goes into every TextBox and every editable ComboBox in the dialog, so a
            // dialog with several boxes gets the same text in each.
            if (text != null)
                foreach (Control c in All(f))
                    if (c is TextBox || (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown))
                        c.Text = text;
            // The first button in depth-first order whose text equals answer exactly is clicked;
            // with no such button the dialog stays open.
            foreach (Control c in All(f))
                if (c is Button && c.Text == answer)
                {
                    ((Button)c).PerformClick();
                    break;
                }
        });
    }

    private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
    {
        // Yields every descendant in pre-order: each control comes before its children, and
        // siblings come in Controls order.
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    private Form MainWindow()
    {
        // The returned window is waited on until it is visible and its private x_have_home is
        // true, for up to 2 s; tests then call its handlers directly.
        Form main = SdkGUI.Instance.ShowMainGUI(true);
        // 100 ms after it loads, the window runs its home check through Invoke: it must still be open then.
        Assert.True(Until(() => main.Visible && Get<bool>(main, "x_have_home"), 2000));
        return main;
    }

    [Fact]
    public void MainWindowShowsTheControllerAndLivePositions()
    {
        Open();
        Form main = MainWindow();
        Assert.Contains("Network Controller version", Get<RichTextBox>(main, "rtxTypeVer").Text);
        // A closed-cycle move to (1.5, -2.25, 0.5); rtxRealData must show each position to four
        // decimals, such as 1.5000 and -2.2500.
        dev.g_MotorLine.G01_Closed_Cycle(1.5, -2.25, 0.5, false);
        RichTextBox real = Get<RichTextBox>(main, "rtxRealData");
        Assert.True(Until(() => real.Text.Contains("1.5000") && real.Text.Contains("-2.2500") && real.Text.Contains("0.5000"), 5000), real.Text);
        // rtxMotorState must then contain a line that starts with All:.
        Assert.True(Until(() => Get<RichTextBox>(main, "rtxMotorState").Text.Contains("\nAll:"), 1000));
        main.Close();
    }

    [Fact]
    public void StopHaltsAMovingAxis()
    {
        Open();
        Form main = MainWindow();
        // Starts axis 0 moving; Motor_Axis_Check_Done(0) reading 0 confirms it is moving before
        // Stop is pressed.
        dev.g_Motor.Motor_Axis_AMove(0, 1, 50000, 100000);
        Assert.True(Until(() => dev.g_Motor.Motor_Axis_Check_Done(0) == 0, 2000));
        Click(main, "btnStop_Click");
        Assert.True(Until(() => dev.g_Motor.Motor_Axis_Check_Done(0) == 1, 2000));
        // A position unchanged after 100 ms shows the axis really stopped, not only that its done
        // flag was set.
        double stopped = dev.real_data[0];
        Thread.Sleep(100);
        Assert.Equal(stopped, dev.real_data[0]);
        main.Close();
    }
    [Fact]
    public void CommandRecordIsSavedToTheFileChosen()
    {
        Open();
        Form main = MainWindow();
        string file = Path.Combine(Path.GetTempPath(), "dorria_cmd.txt");
        // Deleted first, so the later read can only see this save.
        File.Delete(file);
        // The record menu turns recording on; the lamp, move and stop commands after it are what
        // the saved file must hold.
        Click(main, "tsm命令记录_Click");
        dev.g_Lamp.SetUp(true, 100);
        dev.g_MotorLine.G01_Closed_Cycle(1, 1, 1, false);
        dev.g_Motor.Motor_All_Stop();
        // The view handler opens a modal save dialog, where the file name is typed and Save
        // clicked.
        Answer(() => Click(main, "tsm命令查看_Click"), "Save", file);
        // Read as UTF-16; there must be at least three lines, and one must start with the stop's
        // 56-45.
        string[] lines = System.IO.File.ReadAllLines(file, System.Text.Encoding.Unicode);
        Assert.True(lines.Length >= 3, string.Join("|", lines));
        Assert.Contains(lines, l => l.StartsWith("56-45"));      // "VE", the stop
        File.Delete(file);
        main.Close();
    }

    [Fact]
    public void LanguageMenuSwitchesTheTexts()
    {
        Open();
        Form main = MainWindow();
        // The same menu item object is kept, so its text can be checked again after each switch.
        ToolStripMenuItem home = Get<ToolStripMenuItem>(main, "tsm找原点");
        Assert.Equal("Find Home", home.Text);
        // The handler gets the Chinese menu item as sender; LanguageID becomes 1, and the texts,
        // including the version box, must change.
        Call(main, "ChooseLanguage_Click", Get<ToolStripMenuItem>(main, "zhCNToolStripMenuItem"), EventArgs.Empty);
        Assert.Equal(1, MachinePar.Instance.LanguageID);
        Assert.NotEqual("Find Home", home.Text);
        Assert.Contains("网络控制器版本信息", Get<RichTextBox>(main, "rtxTypeVer").Text);
        // Switching back through the English item must restore the original text on the same item.
        Call(main, "ChooseLanguage_Click", Get<ToolStripMenuItem>(main, "englishEnToolStripMenuItem"), EventArgs.Empty);
        Assert.Equal("Find Home", home.Text);
        main.Close();
    }

    [Fact]
    public void AboutShowsTheWelcomeAndItsPasswordSavesTheMacList()
    {
        Open();
        Form main = MainWindow();
        Image shown = null;
        string seen = "";
        // The welcome window is closed from the timer after its background image and type name are
        // taken; the name only serves as the failure message.
        WhenModal(() => Click(main, "menu关于_Click"), f => { seen = f.GetType().Name; shown = f.BackgroundImage; f.Close(); });
        Assert.True(shown != null, seen);
        // The welcome window's right click asks for a password; cmd_mac saves this machine's MAC list.
        Lock l = Lock.GetInstance("");
        // The MAC file is deleted first, so whatever is read below can only have been written by
        // the password.
        string file = l.GetMacFileName();
        File.Delete(file);
        // MouseRightClick opens the password dialog; cmd_mac is typed and OK clicked.
        Answer(() => Call(main, "MouseRightClick"), "OK", "cmd_mac");
        string[] saved = File.ReadAllLines(file);
        // The file must hold exactly one line: the MAC list joined with underscores.
        Assert.Equal(new[] { string.Join("_", l.GetMacList()) }, saved);
        File.Delete(file);
        main.Close();
    }

    [Fact]
    public void HomeWindowHomesTheChosenAxesThroughRefHome()
    {
        // RefFlag is cleared before Open, so the home window has both chosen axes to find.
        board.RefFlag = 0;
        Open();
        frmHome home = frmHome.Instance;
        home.HomeAxis = 0x3;            // X and Y
        home.Show();
        Label result = Get<Label>(home, "labResult");
        // Stopped as soon as it starts, the run ends without the table moved.
        Click(home, "btnStart_Click");
        // Stopping right after starting must end the run as failed for both chosen axes, with the
        // label reading XY Find ref failed.
        Click(home, "btnStop_Click");
        Assert.True(Until(() => result.Text == "XY Find ref failed", 5000), result.Text);
        // Cleared again, so the second run also starts from nothing found.
        board.RefFlag = 0;
        Click(home, "btnStart_Click");
        // A manual table: the scales are armed at their marks, then the operator moves the table off.
        Assert.True(Until(() => (board.RefFlag & 0x3) == 0x3, 5000));
        // Targets of 30000 and -30000 counts take X and Y off their marks, as the operator would.
        board.Target[0] = 30000;
        board.Target[1] = -30000;
        Assert.True(Until(() => result.Text.Contains("OK") || result.Text.Contains("fail"), 10000), result.Text);
        Assert.Equal("Find ref OK", result.Text);
        Assert.True(RefHome.Instance.IsFindRefOk);
        home.Close();
    }

    [Fact]
    public void HomeFindsAllFourAxesFromTheShippedSettingsTwice()
    {
        // The home speeds, distances and times come from the shipped Machine\Machine.ini.
        Open();
        frmHome home = frmHome.Instance;
        // 0xF chooses all four axes, against 0x3 in the test above.
        home.HomeAxis = 0xF;
        home.Show();
        Label result = Get<Label>(home, "labResult");
        // Two runs in a row check that a finished home can start again from the same window;
        // RefFlag is cleared before each run.
        for (int run = 0; run < 2; run++)
        {
            board.RefFlag = 0;
            Click(home, "btnStart_Click");
            // The camera first; then X and Y are armed at their marks and the operator moves the table off.
            Assert.True(Until(() => (board.RefFlag & 0x3) == 0x3, 20000));
            board.Target[0] = 30000;
            board.Target[1] = -30000;
            Assert.True(Until(() => result.Text != "...", 20000), result.Text);
            Assert.Equal("Find ref OK", result.Text);
            // The low four bits of RefFlag must all be set after each run.
            Assert.Equal(0x0F, board.RefFlag & 0x0F);
        }
        home.Close();
    }

    [Theory]
    [InlineData(0x00)]  // incremental scales: each axis to its deceleration switch, then back across its mark
    [InlineData(0x07)]  // absolute scales: X, Y and Z off their marks in one move
    public void MotorisedTableHomesAllFourAxesWithoutTheTableMovedByHand(byte absFlags)
    {
        // A motorised table in the Machine.ini beside the program; the axes start off their marks.
        string ini = Path.Combine(Path.GetDirectoryName(SettingIni), "Machine", "Machine.ini");
        string saved = File.ReadAllText(ini);
        // m_worktable_model 2 is written for this test only; the whole file is restored in
        // finally.
        new IniFile(ini).WriteInt("Machine", "m_worktable_model", 2);
        try
        {
            // Par[12] is set from the theory data; 0x00 and 0x07 are the two cases described
            // beside it.
            board.Par[12] = absFlags;
            board.RefFlag = 0;
            // X, Y and Z get a travel of -30000 to 30000 counts, and both count and target start
            // at 15000.
            for (int a = 0; a < 3; a++) { board.MinCount[a] = -30000; board.MaxCount[a] = 30000; board.Count[a] = board.Target[a] = 15000; }
            Open();
            frmHome home = frmHome.Instance;
            home.HomeAxis = 0xF;
            home.Show();
            Click(home, "btnStart_Click");
            Label result = Get<Label>(home, "labResult");
            // Up to 30 s for the label to change from its running text.
            Assert.True(Until(() => result.Text != "...", 30000), result.Text);
            Assert.Equal("Find ref OK", result.Text);
            Assert.Equal(0x0F, board.RefFlag & 0x0F);
            home.Close();
        }
        finally
        {
            File.WriteAllText(ini, saved);
        }
    }

    [Fact]
    public void PulseComputeMeasuresTheMotorPulsesOfTheChosenAxis()
    {
        Open();
        // The board turns 10000 pulses into one 10 mm pitch; the PC believes 9000.
        MachinePar.Instance.par.x_motor_pulse = 9000;
        frmMotorPulseCompute form = frmMotorPulseCompute.Instance;
        form.Show();
        // Only the first axis box is ticked, so only X is measured.
        Get<CheckBox[]>(form, "chbAxis")[0].Checked = true;
        Click(form, "btnStart_Click");
        Label result = Get<Label>(form, "labResult");
        Assert.True(Until(() => result.Text.StartsWith("OK") || result.Text.StartsWith("Failed"), 30000), result.Text);
        Assert.StartsWith("OK", result.Text);
        // The measured 10000 replaces the 9000 the PC held, and the label reports X : 10000.
        Assert.Equal(10000.0, MachinePar.Instance.par.x_motor_pulse);
        Assert.Contains("X : 10000", result.Text);
        // Sent on to the controller's parameter block.
        Assert.True(Until(() => BitConverter.ToSingle(board.Par, 39) == 10000f, 2000));
        form.Close();
    }

    [Fact]
    public void SoftLimitsAutoImportFindsTheTravelEnds()
    {
        // Travel in counts for each axis. As the checks below take it, 10000 counts make one unit,
        // so X runs from -2 to 4 with its middle at 1, and Y runs from -1 to 3.
        board.MinCount[0] = -20000; board.MaxCount[0] = 40000;
        board.MinCount[1] = -10000; board.MaxCount[1] = 30000;
        board.MinCount[2] = -30000; board.MaxCount[2] = 10000;
        Open();
        // The move speeds the host program sets.
        MachinePar mp = MachinePar.Instance;
        mp.move_xy_speed = 100000; mp.move_xy_acc = 400000;
        mp.move_z_up_speed = 100000; mp.move_z_up_acc = 400000;
        mp.move_z_down_speed = 100000; mp.move_z_down_acc = 400000;
        // IsGoMidPos sends the run to the middle of the found travel at its end, which the
        // real_data check below waits for.
        mp.limt_pos.IsGoMidPos = true;
        frmLimtPos form = frmLimtPos.Instance;
        form.Show();
        Assert.True(Until(() => form.Visible, 1000));
        // Stopped on the way out, the form is usable again once the run has ended.
        Answer(() => Click(form, "btnAutoImport_Click"), "Yes");
        // IsStop turning false shows the run has begun before Stop is pressed.
        Assert.True(Until(() => !form.IsStop, 2000));
        Click(form, "btnStop_Click");
        // A condition that never holds makes this a 500 ms wait that keeps pumping messages, so
        // the ending run's Invoked refresh can arrive.
        Until(() => false, 500);
        Assert.True(Get<Button>(form, "btnOk").Enabled);
        Answer(() => Click(form, "btnAutoImport_Click"), "Yes");
        Assert.True(Until(() => !form.IsStop, 2000));
        // Ended: the last refresh, Invoked after IsStop, turns the buttons back on.
        Assert.True(Until(() => form.IsStop && Get<Button>(form, "btnOk").Enabled, 30000));
        // Back in the middle, then OK keeps what the boxes show.
        Assert.True(Until(() => Math.Abs(dev.real_data[0] - 1.0) < 1e-6, 5000), dev.real_data[0].ToString());
        // X's upper end of 40000 counts shows as 4.0000; OK then stores the boxes into limt_pos.
        Assert.Equal("4.0000", Get<TextBox>(form, "txt_x_p_limt_pos").Text);
        Click(form, "btnOk_Click");
        Assert.Equal(4.0, MachinePar.Instance.limt_pos.x_p_pos, 6);
        Assert.Equal(-2.0, MachinePar.Instance.limt_pos.x_n_pos, 6);
        Assert.Equal(3.0, MachinePar.Instance.limt_pos.y_p_pos, 6);
        Assert.Equal(-1.0, MachinePar.Instance.limt_pos.y_n_pos, 6);
        form.Close();
    }

    [Fact]
    public void ProbeTestStrikesTheTypedPointUntilEnded()
    {
        Open();
        frmProbeTest form = frmProbeTest.Instance;
        form.Show();
        // The target is typed into the boxes directly; btn_Click is shared and learns which button
        // was pressed from its sender.
        Get<TextBox>(form, "txt_x_go_pos").Text = "1.25";
        Get<TextBox>(form, "txt_y_go_pos").Text = "-0.5";
        Call(form, "btn_Click", Get<Button>(form, "btnThreeAxisGo"), EventArgs.Empty);
        // Go stays disabled while the probe run is going.
        Assert.False(Get<Button>(form, "btnThreeAxisGo").Enabled);
        // The -0.5 target is checked as real_data[1] + 0.5 being near zero.
        Assert.True(Until(() => Math.Abs(dev.real_data[0] - 1.25) < 1e-9 && Math.Abs(dev.real_data[1] + 0.5) < 1e-9, 5000));
        // End must enable Go again and reset probe_step to 0.
        Call(form, "btn_Click", Get<Button>(form, "btnEnd"), EventArgs.Empty);
        Assert.True(Get<Button>(form, "btnThreeAxisGo").Enabled);
        Assert.Equal(0, Get<int>(form, "probe_step"));
        form.Close();
    }

    [Fact]
    public void LensMotorTestHomesAndMovesTheLens()
    {
        Open();
        frmLensMotorTest form = frmLensMotorTest.Instance;
        // Showing the window brings up a modal message, which is answered with OK.
        Answer(() => form.Show(), "OK");
        Click(form, "btnRef_Click");
        // btnRef must set bit 3 (0x8) of the board's RefFlag within 5 s.
        Assert.True(Until(() => (board.RefFlag & 0x8) == 0x8, 5000));
        Get<TextBox>(form, "txt_pos").Text = "1200";
        Click(form, "BtnGo_Click");
        // 1200 typed in the box must become the board's Count[3] exactly, and then appear in the
        // live label.
        Assert.True(Until(() => board.Count[3] == 1200, 5000));
        Label live = Get<Label>(form, "lab_i_real_data");
        Assert.True(Until(() => live.Text == "1200", 2000), live.Text);
        form.Close();
    }

    [Fact]
    public void LightsComeFromTheirSettingsAndReachTheBoard()
    {
        Open();
        string machine = Path.Combine(Application.StartupPath, "Machine");
        Directory.CreateDirectory(machine);
        string light44 = Path.Combine(machine, "Light45Value.INI"), lightAll = Path.Combine(machine, "LightAllValue.INI");
        // Both light settings files are deleted first, so the only value that can be read is the
        // one written here.
        File.Delete(light44);
        File.Delete(lightAll);
        // Only UpAllValue = 700 is written; once the window opens, the board's UpLight must become
        // 0x8000 | 700.
        new IniFile(light44).WriteInt("LightValue", "UpAllValue", 700);
        // 44-zone lights: the settings are read and sent on the first open.
        Form main = MainWindow();
        // With is_uart_8_to_4 false the light menu opens frm44LightGUI; set to true below, it
        // opens frmAllLight.
        MachinePar.Instance.is_uart_8_to_4 = false;
        Click(main, "tsm光源整体控制GUI_Click");
        Assert.True(Until(() => board.UpLight == (0x8000 | 700), 2000), board.UpLight.ToString("X"));
        Assert.True(frm44LightGUI.Instance.Visible);
        frm44LightGUI.Instance.Close();
        main.Close();
        // The 2B/2C road lights: switched and set in their window, kept in their settings file.
        main = MainWindow();
        MachinePar.Instance.is_uart_8_to_4 = true;
        Click(main, "tsm光源整体控制GUI_Click");
        frmAllLight form = frmAllLight.Instance;
        Assert.True(form.Visible);
        // Slider 4 is set to 300 and box 4 is ticked; the board's DownLight must become 0x8000 |
        // 300.
        Get<TrackBar[]>(form, "trbValue")[4].Value = 300;
        Get<CheckBox[]>(form, "chbOpen")[4].Checked = true;
        Assert.True(Until(() => board.DownLight == (0x8000 | 300), 2000), board.DownLight.ToString("X"));
        form.Close();
        // The value in memory is zeroed and LightValueSerialize(true) is called; the checks then
        // require 300 and open again, so they must have come from the file.
        frmAllLight.Val[4].RealValue = 0;
        frmAllLight.LightValueSerialize(true);
        Assert.Equal(300, frmAllLight.Val[4].RealValue);
        Assert.True(frmAllLight.Val[4].IsOpen);
        MachinePar.Instance.is_uart_8_to_4 = false;
        main.Close();
        File.Delete(light44);
        File.Delete(lightAll);
    }

    [Fact]
    public void LightWindowRoadModeReachesItsInnerCellsAndTheLaser()
    {
        Open();
        Form main = MainWindow();
        MachinePar.Instance.is_uart_8_to_4 = false;
        Click(main, "tsm光源整体控制GUI_Click");
        frm44LightGUI form = frm44LightGUI.Instance;
        Call(form, "btnSelectMode_Click", Get<Button>(form, "btnRoadMode"), EventArgs.Empty);
        // The laser button switches the laser, not road 3.
        frm44LightGUI.LaserRoadValue.IsOpen = false;
        board.LaserLight = 0;
        // Road 3's entry, or -1 if the board has none, is kept to show that the laser button
        // leaves it alone.
        int road3 = board.Lamp.ContainsKey('H') ? board.Lamp['H'] : -1;
        Call(form, "btnSelectMode_Click", Get<Button>(form, "btnLaser"), EventArgs.Empty);
        Assert.True(Until(() => board.LaserLight == 0x8000, 2000));
        Assert.Equal(road3, board.Lamp.ContainsKey('H') ? board.Lamp['H'] : -1);
        // Row 0, sector 0 (road 4, 'E' + 4) and row 4, sector 4 (road 40) clicked open, then the slider;
        // the dial has seven bands of width/14 around its centre. All 50 entries go, the laser's (44) too.
        frm44LightGUI.InSideRoadValue[0][0].IsOpen = frm44LightGUI.InSideRoadValue[4][4].IsOpen = false;
        // For example, a picture 280 pixels wide gives c = 140 and band = 20, so the two clicks
        // below land at (30, 120) and (170, 145).
        int c = Get<PictureBox>(form, "picLight").Width / 2, band = c / 7;
        // The centre spot switches the lamp below.
        frm44LightGUI.DownAllValue.IsOpen = false;
        // A click on the exact centre, (c, c).
        Call(form, "picLight_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, c, c, 0));
        Assert.True(frm44LightGUI.DownAllValue.IsOpen);
        Call(form, "picLight_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, c - 11 * band / 2, c - band, 0));
        Call(form, "picLight_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, c + 3 * band / 2, c + band / 4, 0));
        // The slider at 600 goes to the opened cells: 'm' is 'E' + 40 (road 40) and 'I' is 'E' + 4
        // (road 4), and each must read 0x8000 | 600; 'E' + 49 is the last of the 50 entries.
        Get<TrackBar>(form, "trbValue").Value = 600;
        Call(form, "trbValue_Scroll", null, EventArgs.Empty);
        Assert.True(Until(() => board.Lamp.ContainsKey((char)('E' + 49)) && board.Lamp['m'] == (0x8000 | 600) && board.Lamp['I'] == (0x8000 | 600), 5000));
        // The laser keeps the value its own button gave it.
        Assert.Equal(0x8000, board.LaserLight);
        form.Close();
        main.Close();
        File.Delete(Path.Combine(Application.StartupPath, "Machine", "Light45Value.INI"));
    }

    [Fact]
    public void ControllerParametersAreReadSavedLoadedAndWritten()
    {
        Open();
        Form main = MainWindow();
        Click(main, "tsm控制器参数读写_Click");
        Form form = null;
        // The parameter window is found by its type name among the open forms; if there were
        // several, the last one would win.
        foreach (Form f in Application.OpenForms) if (f.GetType().Name == "frmSocketBusPar") form = f;
        Assert.NotNull(form);
        string file = Path.Combine(Path.GetTempPath(), "dorria_par.ini");
        File.Delete(file);
        // Reading is answered with OK, then the table is saved to a temp file through the save
        // dialog.
        Answer(() => Click(form, "btn读取INI文件_Click"), "OK");
        Answer(() => Click(form, "btn保存INI文件_Click"), "Save", file);
        Assert.True(File.Exists(file));
        // The saved file, changed, loaded and written to the controller.
        new IniFile(file).WriteDouble("MotorControlMode ", "x_motor_pulse", 12345.0);
        Answer(() => Click(form, "btn加载INI文件_Click"), "Open", file);
        Answer(() => Click(form, "btn写入INI文件_Click"), "OK");
        // After loading and writing, the float at byte 39 of board.Par must become 12345 within 2
        // s.
        Assert.True(Until(() => BitConverter.ToSingle(board.Par, 39) == 12345f, 2000));
        File.Delete(file);
        form.Close();
        main.Close();
    }

    [Fact]
    public void IniHelpViewerShowsTheExplainedFileAndSavesItWithoutComments()
    {
        Open();
        string help = Path.Combine(Application.StartupPath, "Machine", "Help");
        Directory.CreateDirectory(help);
        string explained = Path.Combine(help, "Machine_EN.ini");
        // The help file holds a comment line, a section, a key with a trailing comment, and a
        // blank line.
        File.WriteAllLines(explained, new[] { "; machine parameters", "[Light]", "UpLightValue=0 ;0..1023", "" });
        Form main = MainWindow();
        Click(main, "menu参数文件说明_Click");
        frmIniFileDescription form = frmIniFileDescription.Instance;
        Assert.True(Until(() => form.Visible, 1000));
        // The viewer shows the file with its comments kept.
        Assert.Contains("UpLightValue=0 ;0..1023", Get<RichTextBox>(form, "rtxFileValue").Text);
        string file = Path.Combine(Path.GetTempPath(), "dorria_machine.ini");
        File.Delete(file);
        Answer(() => Click(form, "btnSaveIniFile_Click"), "Save", file);
        // Saving drops the comment line, the blank line and everything from ';' on, but keeps the
        // space before it: UpLightValue=0 ;0..1023 becomes UpLightValue=0 with its trailing space.
        Assert.Equal(new[] { "[Light]", "UpLightValue=0 " }, File.ReadAllLines(file));
        File.Delete(file);
        File.Delete(explained);
        form.Close();
        main.Close();
    }

    [Fact]
    public void LaserCompensationTableIsCheckedSavedLoadedAndBurnt()
    {
        Open();
        string name = "dorria_test_surface";
        string saved = Path.Combine(Application.StartupPath, "Machine", "LaserDataCmp", name + ".txt");
        // Any earlier save under this name is removed, so File.Exists below proves this save.
        File.Delete(saved);
        Form main = MainWindow();
        Click(main, "tsm激光补偿_Click");
        frmLaserCmpData form = frmLaserCmpData.Instance;
        DataGridView grid = Get<DataGridView>(form, "dgvData");
        Label msg = Get<Label>(form, "labMsg");
        // All L equal: the check refuses the table and nothing is saved.
        Click(form, "btnSave_Click");
        Assert.Equal("Data error: L and no must rise row by row", msg.Text);
        // Eleven rows: L runs from 1000 to 2000 in steps of 100 and the value from 0 to 2.5 in
        // steps of 0.25, so row 10 holds 2000 and 2.5.
        for (int i = 0; i < 11; i++)
        {
            grid.Rows[i].Cells[1].Value = 1000 + 100 * i;
            grid.Rows[i].Cells[2].Value = 0.25 * i;
        }
        // Save asks for a name; the name is typed and Ok clicked.
        Answer(() => Click(form, "btnSave_Click"), "Ok", name);
        Assert.Equal("Saved", msg.Text);
        Assert.True(File.Exists(saved));
        // A new table named other clears the values, so row 10's value reads 0.
        Answer(() => Click(form, "btnNew_Click"), "Ok", "other");
        Assert.Equal(0.0, Convert.ToDouble(grid.Rows[10].Cells[2].Value));
        // Loading by name must bring back row 10's 2.5 and 2000.
        Answer(() => Click(form, "btnLoad_Click"), "Ok", name);
        Assert.Equal(2.5, Convert.ToDouble(grid.Rows[10].Cells[2].Value));
        Assert.Equal(2000.0, Convert.ToDouble(grid.Rows[10].Cells[1].Value));
        // Burning sends the table to the board; all 11 rows must arrive in board.LaserCmp within
        // 15 s.
        Click(form, "btnBurn_Click");
        Assert.True(Until(() => msg.Text == "Burn done", 15000), msg.Text);
        Assert.Equal(11, board.LaserCmp.Count);
        File.Delete(saved);
        form.Close();
        main.Close();
    }

    [Fact]
    public void CameraCalibrationParametersSaveAndLoadForEveryMotorType()
    {
        Open();
        AutoProofResolver proof = AutoProofResolver.Instance;
        // Each camera motor type from 0 to 3 has its own file, xyc_<type>.ini; a Load with that
        // file deleted must still give 12 items.
        for (int type = 0; type <= 3; type++)
        {
            MachinePar.Instance.par.m_camera_motor_type = type;
            string file = Path.Combine(Application.StartupPath, "Machine", "xyc_" + type + ".ini");
            File.Delete(file);
            proof.Load();
            Assert.Equal(12, proof.item.Length);
            proof.x_base_center = 123.5 + type;
            proof.item[11].scale_X = 0.75;
            proof.Save();
            // Zeroed before Load, so a passing check can only come from the file.
            proof.x_base_center = 0;
            proof.Load();
            Assert.Equal(123.5 + type, proof.x_base_center);
            Assert.Equal(0.75, proof.item[11].scale_X);
            File.Delete(file);
        }
        // The linear motor takes its positions from the PMS motor: as many as it lists.
        MachinePar.Instance.par.m_camera_motor_type = 2;
        proof.Load();
        // camera_min_pos and camera_max_pos must equal the first and last entries of the PMS list,
        // truncated to int.
        double[] pms = PmsMotor.Instance.pms_motot_go_pos_list;
        Assert.Equal((int)pms[0], proof.camera_min_pos);
        Assert.Equal((int)pms[pms.Length - 1], proof.camera_max_pos);
        MachinePar.Instance.par.m_camera_motor_type = 0;
        File.Delete(Path.Combine(Application.StartupPath, "Machine", "xyc_2.ini"));
    }

    [Fact]
    public void LockWarningAndProbeUnlockRefuseAKey()
    {
        Open();
        frmLockWarning warning = frmLockWarning.Instance;
        // IsLockDone is a static field, set through reflection before Show.
        typeof(frmLockWarning).GetField("IsLockDone", Any).SetValue(null, true);
        warning.Show();
        Get<TextBox>(warning, "txt开锁密码Key高四位").Text = "1234";
        Get<TextBox>(warning, "txt开锁密码Key低四位").Text = "ABCD";
        Get<TextBox>(warning, "txt开锁密码time高四位").Text = "0001";
        Get<TextBox>(warning, "txt开锁密码time低四位").Text = "0002";
        // The key halves and time halves are typed; starting must mark an unlock as in progress.
        Click(warning, "btn开始锁_Click");
        Assert.True(Get<bool>(warning, "IsUnLockDoing"));
        // A taken key would show success within 1.2 s.
        Assert.False(Until(() => Get<Label>(warning, "labUnLockSatateMsg").Text == "unlock success!", 2000));
        // Locked: the window stays until an unlock succeeds.
        warning.Close();
        Assert.True(warning.Visible);
        // IsCloseEnabled on the instance lets the second Close go through.
        typeof(frmLockWarning).GetField("IsCloseEnabled", Any).SetValue(warning, true);
        warning.Close();

        frmProbeUnlock probe = frmProbeUnlock.Instance;
        probe.Show();
        // The machine number label must match the board's MachineNo within 3 s.
        Assert.True(Until(() => Get<Label>(probe, "txt机床编号").Text == board.MachineNo.ToString(), 3000));
        Get<TextBox>(probe, "txt开锁密码Key高四位").Text = "1234";
        Get<TextBox>(probe, "txt开锁密码Key低四位").Text = "ABCD";
        Click(probe, "btn开锁_Click");
        Label state = Get<Label>(probe, "labUnLockSatateMsg");
        // The same key is refused here too, and IsUnLockOk stays false.
        Assert.True(Until(() => state.Text == "unlock Failed!", 3000), state.Text);
        Assert.False(Get<bool>(probe, "IsUnLockOk"));
    }

    [Fact]
    public void StartUpHomeCheckTellsWhatIsMissing()
    {
        Open();
        RefHome home = RefHome.Instance;
        bool[] have = new bool[4], lib = new bool[4];
        ControlDevice d = dev;
        MachinePar mp = MachinePar.Instance;
        // All homed, library good.
        SetRefFlags(0x0F, 0);
        Assert.Equal(0, home.StartFirstCheckHome(have, lib));
        // Y not homed: manual machine 3, motorised 2.
        SetRefFlags(0x0D, 0);
        mp.par.m_worktable_model = 0;
        Assert.Equal(3, home.StartFirstCheckHome(have, lib));
        Assert.Equal(new[] { true, false, true, true }, have);
        mp.par.m_worktable_model = 2;
        Assert.Equal(2, home.StartFirstCheckHome(have, lib));
        // A library bit wins over the missing home; without absolute scales it is not read.
        SetRefFlags(0x0D, 0x4);
        Assert.Equal(1, home.StartFirstCheckHome(have, lib));
        Assert.Equal(new[] { true, true, false, true }, lib);
        // The three abs flags are saved, cleared so the library bits go unread, and restored at
        // the end.
        bool abs = mp.par.x_abs_flag, yabs = mp.par.y_abs_flag, zabs = mp.par.z_abs_flag;
        mp.par.x_abs_flag = mp.par.y_abs_flag = mp.par.z_abs_flag = false;
        Assert.Equal(2, home.StartFirstCheckHome(have, lib));
        // An axis without a scale counts as homed.
        mp.par.y_LineScaleExit = false;
        Assert.Equal(0, home.StartFirstCheckHome(have, lib));
        mp.par.y_LineScaleExit = true;
        mp.par.x_abs_flag = abs; mp.par.y_abs_flag = yabs; mp.par.z_abs_flag = zabs;
        mp.par.m_worktable_model = 0;
    }

    private void SetRefFlags(byte refFlag, byte libFlag)
    {
        // Sets both flags on the board, has the device fetch them with UpdateRefFlag, and checks
        // that dev.RefFlag took the new value before the home check reads it.
        board.RefFlag = refFlag;
        board.RefLibFlag = libFlag;
        dev.g_LineScale.UpdateRefFlag();
        Assert.Equal(refFlag, dev.RefFlag);
    }

    [Fact]
    public void LaserTableCheckWantsRisingLAndNoAndLoadRejectsForeignFiles()
    {
        Open();
        LaserCmpDataLibItem item = new LaserCmpDataLibItem();
        // L from 0 to 1000 in steps of 100 rises row by row, so Check passes.
        for (int i = 0; i < 11; i++) item.CmpData[i].L = 100 * i;
        Assert.True(item.Check());
        // Row 5 equal to row 4 breaks the rise, so Check fails.
        item.CmpData[5].L = item.CmpData[4].L;
        Assert.False(item.Check());
        item.CmpData[5].L = 450;
        // With L rising again, a no of 5 in row 6 also fails; 6 makes the table pass again.
        item.CmpData[6].no = 5;
        Assert.False(item.Check());
        item.CmpData[6].no = 6;
        string dir = Path.Combine(Application.StartupPath, "Machine", "LaserDataCmp");
        Directory.CreateDirectory(dir);
        item.FileName = "dorria_a";
        item.FilterValue = 7;
        // Saved under Machine\LaserDataCmp with filter 7; a fresh item with the same name must
        // load both values back.
        item.Save();
        LaserCmpDataLibItem back = new LaserCmpDataLibItem { FileName = "dorria_a" };
        Assert.True(back.Load());
        Assert.Equal(7, back.FilterValue);
        Assert.Equal(450.0, back.CmpData[5].L);
        // A file whose name line names another table, an index past 10 or a missing file: refused.
        File.Copy(Path.Combine(dir, "dorria_a.txt"), Path.Combine(dir, "dorria_b.txt"), true);
        Assert.False(new LaserCmpDataLibItem { FileName = "dorria_b" }.Load());
        // A single data line with index 11.
        File.WriteAllLines(Path.Combine(dir, "dorria_b.txt"), new[] { "N, dorria_b", "D, 11 , 100 , 0.5" }, System.Text.Encoding.Unicode);
        Assert.False(new LaserCmpDataLibItem { FileName = "dorria_b" }.Load());
        Assert.False(new LaserCmpDataLibItem { FileName = "dorria_none" }.Load());
        File.Delete(Path.Combine(dir, "dorria_a.txt"));
        File.Delete(Path.Combine(dir, "dorria_b.txt"));
    }

    [Fact]
    public void FormsOfTheMainWindowOpenAndDoTheirWork()
    {
        Open();
        Form main = MainWindow();
        // Machine control: go to a typed position, shown live.
        Click(main, "tsm机台控制_Click");
        frmMachineControl control = frmMachineControl.Instance;
        TextBox[] go = Get<TextBox[]>(control, "txtGoPos");
        // X 2.5, Y 1 and Z -1; the live label must show 2.5000 and -1.0000.
        go[0].Text = "2.5"; go[1].Text = "1"; go[2].Text = "-1";
        Click(control, "btnGo_Click");
        Label pos = Get<Label>(control, "labPos");
        Assert.True(Until(() => pos.Text.Contains("2.5000") && pos.Text.Contains("-1.0000"), 5000), pos.Text);
        control.Close();
        // Dynamic test: three moves between two points.
        Click(main, "tsm马达动态测试_Click");
        frmDynamiMotorTest dynamic = frmDynamiMotorTest.Instance;
        TextBox[][] p = Get<TextBox[][]>(dynamic, "txtPos");
        // The two points differ in X only; after three runs, X must read 0.5.
        p[0][0].Text = "0.5"; p[1][0].Text = "-0.5";
        Get<NumericUpDown>(dynamic, "nudTimes").Value = 3;
        Click(dynamic, "btnStart_Click");
        Assert.True(Until(() => Get<Label>(dynamic, "labCount").Text == "3", 10000));
        Assert.Equal(0.5, dev.real_data[0], 9);
        dynamic.Close();
        // Basic command tests (shown by the cmd_test password): a command and a check.
        Answer(() => Call(main, "MouseRightClick"), "OK", "cmd_test");
        // The shared handler opens a different test window for each menu item passed as sender.
        Call(main, "tsm基本命令测试_Click", Get<ToolStripMenuItem>(main, "tsm马达基本命令测试"), EventArgs.Empty);
        frmMotorCmdTest motor = frmMotorCmdTest.Instance;
        Button done = null;
        // The test button is found by its text; with no match, done stays null and the click
        // throws.
        foreach (Control c in All(motor)) if (c.Text == "Motor_All_Check_Done") done = (Button)c;
        done.PerformClick();
        Assert.Contains("Motor_All_Check_Done : 1", Get<RichTextBox>(motor, "rtxResult").Text);
        motor.Close();
        Call(main, "tsm基本命令测试_Click", Get<ToolStripMenuItem>(main, "tsm电子尺基本命令测试"), EventArgs.Empty);
        Assert.True(frmLineSaceCmdTest.Instance.Visible);
        frmLineSaceCmdTest.Instance.Close();
        Call(main, "tsm基本命令测试_Click", Get<ToolStripMenuItem>(main, "tsmZ轴激光命令"), EventArgs.Empty);
        Assert.True(frmZLaserCmdTest.Instance.Visible);
        frmZLaserCmdTest.Instance.Close();
        // The controller compensation table (control_comp password): written and read back.
        Answer(() => Call(main, "MouseRightClick"), "OK", "control_comp");
        frmControlComp comp = frmControlComp.Instance;
        Assert.True(comp.Visible);
        // A step of 3 and a write give a three-row table. Row 2's 0.0042 is then written, set to 0
        // in the grid, and must come back from the read.
        Get<TextBox>(comp, "txtStep").Text = "3";
        Click(comp, "btnWrite_Click");
        DataGridView points = Get<DataGridView>(comp, "dgvPoint");
        points.Rows[2].Cells[1].Value = "0.0042";
        Click(comp, "btnWrite_Click");
        points.Rows[2].Cells[1].Value = "0";
        Click(comp, "btnRead_Click");
        Assert.Equal(3, points.Rows.Count);
        Assert.Equal(0.0042, Convert.ToDouble(points.Rows[2].Cells[1].Value), 9);
        comp.Close();
        // The ASCII table, the road lights and the lock warning open from their menus.
        Click(main, "tsm字母表_Click");
        // The row for code 65: decimal 65, hex 41, character A.
        Assert.Contains(" 65 41  A", frmASSCII.Instance.Controls[0].Text);
        frmASSCII.Instance.Close();
        Click(main, "tsn路光_Click");
        Assert.True(frmAllLight.Instance.Visible);
        frmAllLight.Instance.Close();
        File.Delete(Path.Combine(Application.StartupPath, "Machine", "LightAllValue.INI"));
        Click(main, "tsmLock预警_Click");
        Assert.True(frmLockWarning.Instance.Visible);
        frmLockWarning.Instance.Close();
        main.Close();
    }
}

/// <summary>
/// Turns FormCollection, which enumerates untyped, into a typed sequence, so Dispose can copy the
/// open forms into a List&lt;Form&gt;.
/// </summary>
internal static class FormsExtensions
{
    public static System.Collections.Generic.IEnumerable<Form> Cast(this FormCollection forms)
    {
        // Deferred: the forms are read only when the sequence is walked, here by the List
        // constructor before any form is disposed.
        foreach (Form f in forms) yield return f;
    }
}
