/*
 * Round-trips a string, a negative int and a double through one IniFile in a folder made per test
 * instance and deleted with its contents by Dispose, so each test starts without the file and
 * leaves nothing behind.
 */
using System;
using System.IO;
using BribeTix;
using Xunit;

// BribeTix.IniFile over the kernel32 stand-in (stubs/kernel32, libkernel32.so beside the assemblies).
public class IniFileTests : IDisposable
{
    /// <summary>
    /// The Guid suffix gives every instance its own folder, so repeated or parallel runs never
    /// share a Setting.ini.
    /// </summary>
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
        // A negative value checks that the sign survives the write and the read.
        Assert.Equal(-42, level);
        Assert.True(ini.ReadDouble("Axis", "Pitch", 0, out double pitch));
        Assert.Equal(2.5, pitch);
    }
}
