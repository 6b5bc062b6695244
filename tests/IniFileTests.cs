using System;
using System.IO;
using BribeTix;
using Xunit;

// BribeTix.IniFile over the kernel32 stand-in (stubs/kernel32, libkernel32.so beside the assemblies).
public class IniFileTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "IniFileTests_" + Guid.NewGuid().ToString("N"));

    public IniFileTests() { Directory.CreateDirectory(dir); }

    public void Dispose() { Directory.Delete(dir, true); }

    [Fact]
    public void WritesAndReadsBackStringIntAndDouble()
    {
        IniFile ini = new IniFile(Path.Combine(dir, "Setting.ini"));
        Assert.True(ini.WriteString("Light", "Name", "Ring light"));
        Assert.True(ini.WriteInt("Light", "Level", -42));
        Assert.True(ini.WriteDouble("Axis", "Pitch", 2.5));

        Assert.True(ini.ReadString("Light", "Name", "", out string name));
        Assert.Equal("Ring light", name);
        Assert.True(ini.ReadInt("Light", "Level", 0, out int level));
        Assert.Equal(-42, level);
        Assert.True(ini.ReadDouble("Axis", "Pitch", 0, out double pitch));
        Assert.Equal(2.5, pitch);
    }

    [Fact]
    public void SectionsAndKeysMatchWithoutCaseAndRewriteInPlace()
    {
        string path = Path.Combine(dir, "Par.ini");
        IniFile ini = new IniFile(path);
        ini.WriteInt("Motor", "Speed", 1);
        ini.WriteInt("Lens", "Zoom", 2);
        ini.WriteInt("MOTOR", "speed", 3);
        ini.WriteInt("motor", "Acc", 4);

        Assert.True(ini.ReadInt(" motor ", "SPEED ", 0, out int speed));
        Assert.Equal(3, speed);
        ini.ReadInt("Motor", "Acc", 0, out int acc);
        Assert.Equal(4, acc);
        ini.ReadInt("Lens", "Zoom", 0, out int zoom);
        Assert.Equal(2, zoom);
        // One Speed line, and Acc stays in its section above [Lens].
        string[] lines = File.ReadAllLines(path);
        Assert.Equal(new[] { "[Motor]", "speed=3", "Acc=4", "[Lens]", "Zoom=2" }, lines);
    }

    [Fact]
    public void MissingKeySectionOrFileGivesTheDefault()
    {
        IniFile ini = new IniFile(Path.Combine(dir, "Setting.ini"));
        ini.WriteString("Light", "Name", "Ring");

        Assert.True(ini.ReadString("Light", "Missing", "dflt", out string s));
        Assert.Equal("dflt", s);
        Assert.True(ini.ReadInt("NoSection", "Level", 7, out int i));
        Assert.Equal(7, i);
        Assert.True(new IniFile(Path.Combine(dir, "none.ini")).ReadDouble("A", "B", 1.25, out double d));
        Assert.Equal(1.25, d);
        // A missing key with an empty default copies nothing: ReadString reports false.
        Assert.False(ini.ReadString("Light", "Missing", "", out s));
        Assert.Equal("", s);
    }

    [Fact]
    public void PathWrittenWithBackslashesWorks()
    {
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        IniFile ini = new IniFile(dir + "\\sub\\xyc_1.ini");
        Assert.True(ini.WriteInt("Cal", "N", 5));

        Assert.True(File.Exists(Path.Combine(dir, "sub", "xyc_1.ini")));
        new IniFile(Path.Combine(dir, "sub", "xyc_1.ini")).ReadInt("Cal", "N", 0, out int n);
        Assert.Equal(5, n);
    }
}
