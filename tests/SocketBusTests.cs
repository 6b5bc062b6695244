/*
 * Drives SocketBus, through UdpSocketBus, against a Controller test board listening on a free
 * loopback port. The constructor starts the board and saves the current Machine\Setting.ini before
 * copying the shipped one over it; Dispose closes the bus if the test left it open, stops the
 * board and restores or deletes that file. Open resets both singletons by reflection, opens with
 * loopback addresses and waits for InitDone, so each test behaves like a new start of the program.
 * Until polls a condition for a few seconds while the board answers on its own threads.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BribeTix;
using ControllerStandIn;
using Xunit;
using static ControllerTest;

// 012 BribeTix SocketBus over UdpSocketBus against the controller stand-in (stubs/controller) on a free
// loopback port. Each test is one run of the program: fresh singletons, Open, the job, Close.
[CollectionDefinition("SocketBus")]
public class SocketBusCollection { }

/// <summary>
/// Tests run one at a time because they reset the singletons and rewrite the same Setting.ini.
/// </summary>
[Collection("SocketBus")]
public class SocketBusTests : IDisposable
{
    /// <summary>
    /// NonPublic and Static are needed to reach the private static _Instance fields.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    private readonly Controller board;
    private SocketBus bus;
    private readonly string settingIni = Path.Combine(Application.StartupPath, "Machine", "Setting.ini");
    /// <summary>
    /// Null means there was no file before the test, so Dispose deletes the one the test used.
    /// </summary>
    private readonly string savedSetting;

    public SocketBusTests()
    {
        // FreePort comes from ControllerTest through the static using.
        board = new Controller(IPAddress.Loopback, FreePort());
        board.Start();
        // The light settings live beside the started program (under the test host: its folder); each
        // test starts from the shipped file.
        Directory.CreateDirectory(Path.GetDirectoryName(settingIni));
        savedSetting = File.Exists(settingIni) ? File.ReadAllText(settingIni) : null;
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Machine", "Setting.ini"), settingIni, true);
    }

    public void Dispose()
    {
        // bus is null when the test closed it itself, so Close is not called twice.
        if (bus != null) bus.Close();
        board.Dispose();
        if (savedSetting == null) File.Delete(settingIni);
        else File.WriteAllText(settingIni, savedSetting);
    }

    // A new run of the program: the singletons start over, then Open as the program calls it.
    private SocketBus Open(int port)
    {
        // Clearing _Instance on both classes makes Instance build new objects, so nothing from an
        // earlier test carries over.
        typeof(SocketBus).GetField("_Instance", Any).SetValue(null, null);
        typeof(SocketBus).Assembly.GetType("BribeTix.UdpSocketBus").GetField("_Instance", Any).SetValue(null, null);
        bus = SocketBus.Instance;
        ManualResetEvent done = new ManualResetEvent(false);
        // Subscribed before Open so an InitDone raised during Open is not missed.
        bus.InitDone += () => done.Set();
        bus.Open(new SocketBusPar
        {
            PcIP = "127.0.0.1", PcPort = FreePort(), SocketBusIP = "127.0.0.1", SocketBusPort = port,
            BroadcastIP = "127.0.0.1", waite_time = 1.0
        });
        Assert.True(done.WaitOne(10000), "InitDone");
        return bus;
    }

    private SocketBus Open() { return Open(board.EndPoint.Port); }

    private static void Until(Func<bool> condition)
    {
        // Up to 500 tries of 10 ms, about five seconds; the condition is then asserted once more,
        // so a timeout fails the test.
        for (int i = 0; i < 500 && !condition(); i++) Thread.Sleep(10);
        Assert.True(condition());
    }

    [Fact]
    public void OpenPairsReadsVersionAndReferenceFlagsThenCloses()
    {
        // 0x0F marks all four axes homed, so Open sends none of them to its reference.
        board.RefFlag = 0x0F;
        board.RefLibFlag = 0x0F;
        // 1000 counts read back as 0.1, at 0.0001 per count.
        board.Count[0] = board.Target[0] = 1000;
        Open();

        Assert.True(bus.IsReady);
        Assert.Equal('2', bus.ControllerType);
        Assert.Equal(1.0, bus.ControllerVer);
        // The lens-ready byte clears the lens homed bit, so only the lens goes to its reference.
        Assert.Equal(0x07, bus.RefFlag);
        Assert.Equal(0x0F, bus.RefLibFlag);
        Until(() => bus.real_data[0] > 0);
        Assert.Equal(0.1, bus.real_data[0], 6);
        // Open starts the board's position stream and Close stops it.
        Assert.True(board.Streaming);

        bus.Close();
        // Cleared so Dispose does not close the bus again.
        bus = null;
        Assert.False(board.Streaming);
    }

    [Fact]
    public void OpenWithNoControllerReportsNotReady()
    {
        // Nothing listens on this port: InitDone still fires, but the bus is not ready and no
        // version was read.
        Open(FreePort());
        Assert.False(bus.IsReady);
        Assert.Equal(0.0, bus.ControllerVer);
    }

    [Fact]
    public void HomeBringsTheAxesToTheirReference()
    {
        // Non-zero counts with the default reference flags, so homing has to move all three axes
        // to 0.
        board.Count[0] = board.Target[0] = 12345;
        board.Count[1] = board.Target[1] = -6789;
        board.Count[2] = board.Target[2] = 4321;
        // Unhomed at power-up: Open homes X, Y and Z.
        Open();
        Until(() => bus.real_data[0] == 0 && bus.real_data[1] == 0 && bus.real_data[2] == 0 && bus.CheckAllMotorDone());
        Assert.Equal(new[] { true, true, true, true }, bus.CheckRef());

        bus.GoPos(1, 2, 3);
        // Waits for the last axis to reach 3 before homing again.
        Until(() => Math.Abs(bus.real_data[2] - 3) < 1e-9 && bus.CheckAllMotorDone());
        bus.Home();
        Until(() => bus.real_data[0] == 0 && bus.real_data[1] == 0 && bus.real_data[2] == 0 && bus.CheckAllMotorDone());
    }

    [Fact]
    public void GoPosMovesToThePositionAndRealDataFollows()
    {
        Open();
        Until(() => bus.CheckAllMotorDone());
        bus.GoPos(1.5, -2.25, 0.00016);
        Until(() => Math.Abs(bus.real_data[0] - 1.5) < 1e-9 && bus.CheckAllMotorDone());
        Assert.Equal(1.5, bus.real_data[0], 6);
        Assert.Equal(-2.25, bus.real_data[1], 6);
        // 0.00016 / 0.0001 = 1.6 counts, rounded to 2.
        Assert.Equal(2, board.Count[2]);
        Assert.Equal(0.0002, bus.real_data[2], 6);
    }

    [Fact]
    public void JogRunsUntilStopOrLimit()
    {
        Open();
        Until(() => bus.CheckAllMotorDone());
        bus.AMove(0, 1, 100000, 20000);
        Until(() => !bus.CheckMotorDone(0) && bus.real_data[0] > 0);
        // After StopAll(0) the axis reports done and its position no longer changes over 100 ms.
        bus.StopAll(0);
        Until(() => bus.CheckMotorDone(0));
        double x = bus.real_data[0];
        Thread.Sleep(100);
        Assert.Equal(x, bus.real_data[0]);

        // Any direction but 1 jogs backwards; Ve stops it as VE does.
        bus.AMove(2, 0, 100000, 20000);
        Until(() => bus.real_data[2] < 0);
        bus.StopAll(500000);
        Until(() => bus.CheckMotorDone(2));

        // Jogging into the travel limit stops there and shows the limit.
        board.MinCount[1] = -3000;
        bus.AMove(1, -1, 100000, 20000);
        Until(() => bus.CheckMotorLimit(1) == -1 && bus.CheckMotorDone(1));
        Assert.Equal(-0.3, bus.real_data[1], 6);
        // An axis away from its limits reports 0.
        Assert.Equal(0, bus.CheckMotorLimit(0));
    }

    [Fact]
    public void LensReferenceGoAndMove()
    {
        Open();
        // Open sent the lens to its reference (the lens-ready byte) and read the lens range.
        Until(() => (board.RefFlag & 0x08) == 0x08);
        Assert.Equal(19910, bus.camera_pos_list[11]);
        Assert.Equal(1810, bus.camera_pos_list[1]);

        bus.LensGo(5000);
        Until(() => bus.real_data[3] == 5000 && bus.CheckMotorDone(3));
        // LensMove runs until StopAll halts it.
        bus.LensMove(1);
        Until(() => bus.real_data[3] > 5000);
        bus.StopAll(0);
        Until(() => bus.CheckMotorDone(3));
        bus.LensRef();
        Until(() => bus.real_data[3] == 0 && bus.CheckMotorDone(3));
    }

    [Fact]
    public void LampsAreSetAndTheirSettingsStored()
    {
        Open();
        bus.SetLightUp(true, 2000);
        // 2000 is clamped to 1023; an open lamp adds the 0x8000 bit.
        Assert.Equal(0x8000 | 1023, board.UpLight);
        bus.SetLightDown(false, 300);
        // A lamp set off is sent without 0x8000, and -5 on the coaxial lamp becomes 0.
        Assert.Equal(300, board.DownLight);
        bus.SetLightCoaxial(true, -5);
        Assert.Equal(0x8000, board.CoaxialLight);
        bus.SetLightLaser(true);
        Assert.Equal(0x8000, board.LaserLight);

        bus.IsUpLightOpen = true;
        bus.UpLightValue = 700;
        bus.IsCoxLightOpen = true;
        bus.CoxLightValue = 2000;
        // SetLightAll sends all four lamps from the properties; down and laser were never opened
        // here, so they go out.
        bus.SetLightAll();
        Assert.Equal(0x8000 | 700, board.UpLight);
        Assert.Equal(0, board.DownLight);
        Assert.Equal(0, board.LaserLight);
        // The clamp applies on the wire only: 2000 is still stored at Close, and the next Open
        // clamps it to 1023.
        Assert.Equal(0x8000 | 1023, board.CoaxialLight);

        // Close keeps the settings in Machine\Setting.ini; the next run reads them and sets the lamps.
        bus.Close();
        bus = null;
        new IniFile(settingIni).ReadInt("Light", "CoxLightValue", 0, out int cox);
        Assert.Equal(2000, cox);
        board.UpLight = board.CoaxialLight = 0;
        Open();
        Assert.Equal(1023, bus.CoxLightValue);
        Assert.Equal(0x8000 | 700, board.UpLight);
        Assert.Equal(0x8000 | 1023, board.CoaxialLight);
    }

    [Fact]
    public void ParameterWindowReadsSavesLoadsAndWritesParameters()
    {
        Open();
        frmSocketBusPar form = frmSocketBusPar.Instance;
        form.Show();
        try
        {
            // The window's private read and write parameter sets, reached by reflection.
            ControlerPar read = (ControlerPar)typeof(frmSocketBusPar).GetField("read_ini_file", Any).GetValue(form);
            ControlerPar write = (ControlerPar)typeof(frmSocketBusPar).GetField("write_ini_file", Any).GetValue(form);
            string ini = Path.Combine(Path.GetTempPath(), "SocketBusPar_" + Guid.NewGuid().ToString("N") + ".ini");

            // Read from the controller.
            Click(form, "btn读取INI文件");
            Assert.Equal(500000, read.xy_go_speed);
            Assert.Equal(18330, read.z_motor_pulse, 2);
            Assert.Equal(800000, read.xyz_go_acc);
            Assert.Equal(0.1, read.go_stop_time, 6);
            Assert.True(read.i_MotorExist);
            Assert.False(read.i_abs_flag);

            // Save to an INI file.
            Click(form, "btn保存INI文件", ini);
            IniFile file = new IniFile(ini);
            // The section names end in a space, as they are stored in the file.
            file.ReadInt("MachineGoSpeed ", "go_xy_speed", 0, out int speed);
            Assert.Equal(500000, speed);
            file.ReadDouble("MotorControlMode ", "z_motor_pulse", 0, out double pulse);
            Assert.Equal(18330, pulse, 2);

            // Load an INI file and write it to the controller.
            file.WriteInt("MachineGoSpeed ", "go_xy_speed", 250000);
            file.WriteInt("GoAccuracy ", "x_error", 3);
            file.WriteInt("MotorExist ", "i_motor_exist", 0);
            Click(form, "btn加载INI文件", ini);
            Assert.Equal(250000, write.xy_go_speed);
            write.i_encoder_resolution_index = 2;
            Click(form, "btn写入INI文件");
            // The written block holds xy_go_speed as an Int32 at byte 55, the encoder index at 10
            // and x_error at 91.
            Assert.Equal(250000, BitConverter.ToInt32(board.Par, 55));
            Assert.Equal(2, board.Par[10]);
            Assert.Equal(3, board.Par[91]);
            Assert.Equal(0x07, board.Par[18]);

            // A second read from the controller proves the loaded values reached it.
            Click(form, "btn读取INI文件");
            Assert.Equal(250000, read.xy_go_speed);
            Assert.Equal(3, read.x_go_error);
            Assert.False(read.i_MotorExist);
            File.Delete(ini);
        }
        finally
        {
            // Closed in finally so a failed check leaves no window for later tests.
            form.Close();
        }
    }

    [Fact]
    public void UnansweredCommandIsResentAndReturns()
    {
        Open();
        int port = board.EndPoint.Port;
        // Disposing the board frees its port, so the silent client can bind there and receive
        // without answering.
        board.Dispose();
        int copies = 0;
        using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
        {
            DateTime start = DateTime.Now;
            bus.GoPos(1, 1, 1);
            double ms = (DateTime.Now - start).TotalMilliseconds;
            // GoPos gives up within three seconds although nothing answers.
            Assert.True(ms < 3000, ms + " ms");
            Thread.Sleep(100);
            IPEndPoint from = null;
            // Every copy of the command counts; more than one means it was resent.
            while (silent.Available > 0) { silent.Receive(ref from); copies++; }
        }
        Assert.True(copies > 1, copies + " copies");
        // A reference query nobody answers leaves the defaults: only the lens counts as homed.
        Assert.Equal(new[] { false, false, false, true }, bus.CheckRef());
    }

    // The button clicked as the user does: the timer answers the dialog it opens, a file dialog with the
    // given path (typed into its file name box, then its Open/Save button), a message box with OK.
    private static void Click(frmSocketBusPar form, string name, string path = null)
    {
        // A WinForms timer ticks inside the modal dialog's message loop.
        System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
        answer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                // Skips the parameter window and non-modal forms, so the first modal form is the
                // dialog that the click opened.
                if (f == form || !f.Modal) continue;
                answer.Stop();
                foreach (Control c in f.Controls)
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                        c.Text = path;
                foreach (Control c in f.Controls)
                    if (c is Button && (c.Text == "Open" || c.Text == "Save" || c.Text == "OK"))
                        ((Button)c).PerformClick();
                break;
            }
        };
        answer.Start();
        ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        // The click returns only once the modal dialog is closed, so the timer can be disposed
        // here.
        answer.Dispose();
    }
}
