using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ControllerStandIn;
using DalleVia_Interface.CLR;
using Xunit;

// The controller stand-in (stubs/controller) on a free loopback port, the shipped settings file pointed at it, and
// ControlDevice.Instance opened over it as the program calls it: what the 003 and 004 tests share.
[CollectionDefinition("ControlDevice")]
public class ControlDeviceCollection { }

[Collection("ControlDevice")]
public abstract class ControllerTest : IDisposable
{
    protected readonly Controller board;
    protected readonly ControlDevice dev = ControlDevice.Instance;
    internal static readonly string SettingIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalleVia_Interface.ini");
    private readonly string savedSetting;
    private static int findDone;

    protected ControllerTest()
    {
        board = StartBoard(out savedSetting);
        new IniFile(SettingIni).WriteDouble("Communication", "waite_time", 2.0);
    }

    public virtual void Dispose()
    {
        dev.Close();
        board.Dispose();
        File.WriteAllText(SettingIni, savedSetting);
    }

    // The stand-in on a free loopback port and the shipped settings file pointed at it; savedSetting is the file as it was.
    internal static Controller StartBoard(out string savedSetting)
    {
        Controller board = new Controller(IPAddress.Loopback, FreePort());
        board.Start();
        savedSetting = File.ReadAllText(SettingIni);
        IniFile ini = new IniFile(SettingIni);
        ini.WriteInt("Communication", "SocketBusPort", board.EndPoint.Port);
        ini.WriteInt("Communication", "PcPort", FreePort());
        return board;
    }

    internal static int FreePort()
    {
        using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            return ((IPEndPoint)u.Client.LocalEndPoint).Port;
    }

    // Open as the program calls it; the init form lives on this thread, so pump until FindDone.
    protected virtual void Open()
    {
        typeof(ControlDevice).Assembly.GetType("frmHide").GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        if (findDone == 0)
            dev.FindDone += () => Interlocked.Increment(ref findDone);
        int before = findDone;
        dev.Open();
        Assert.True(Until(() => findDone > before, 8000), "FindDone");
        Assert.True(Until(() => dev.g_Motor.Motor_All_Check_Done() == 1 && board.Streaming, 2000));
    }

    // Waits for cond while this thread's window messages are pumped.
    internal static bool Until(Func<bool> cond, int ms = 5000)
    {
        for (int t = 0; t < ms; t += 10)
        {
            if (cond()) return true;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return cond();
    }
}
