/*
 * Opens each camera property window through its Instance and Show, drives its controls by invoking
 * their protected On* event methods, and checks the result in two places: the part's Module1
 * parameter block and the device values read back through VidGet from camsdk. Each test closes its
 * window and then runs PositionSavedAndReadBack, which reopens the window after that part's
 * Module1 state is cleared. Controls and handlers are reached by name through reflection, so a
 * renamed control fails at run time, not at build time. The extern aliases keep the assemblies
 * apart, since several of them declare a Module1.
 */
extern alias AVerMedia;
extern alias MvGige;
extern alias SDK2500;
extern alias DalriFen;
extern alias SV2000E;

using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The camera property windows (007, 008, 010, 011, 013) opened as the start opens them (Instance.Show()), driven
// through their controls' own events, checked against their part's Module1 and the camera stand-in (libcamsdk.so).
[Collection("Module1")]
public unsafe class CameraTests
{
    /// <summary>
    /// Writes one named value to the device behind handle h, with the key marshalled as an ANSI
    /// string; the MvGige test uses it to change the exposure on the device side.
    /// </summary>
    [DllImport("camsdk", CharSet = CharSet.Ansi)]
    private static extern uint VidSet(void* h, string key, double value);

    /// <summary>
    /// Reads the current value and range of a named setting; Device treats a return of 0 as
    /// success.
    /// </summary>
    [DllImport("camsdk", CharSet = CharSet.Ansi)]
    private static extern uint VidGet(void* h, string key, out double cur, out double min, out double max);

    /// <summary>
    /// Only the current value is returned and the range is dropped; a nonzero status fails the test
    /// here, so every device check below also checks that the read succeeded.
    /// </summary>
    private static double Device(void* h, string key)
    {
        Assert.Equal(0u, VidGet(h, key, out double cur, out double min, out double max));
        return cur;
    }

    /// <summary>
    /// Reads a private instance field of the form by name, which is where the window keeps its
    /// controls; with a wrong name GetField returns null and GetValue throws
    /// NullReferenceException.
    /// </summary>
    private static T Ctl<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // Raises a control's event the way user input does (OnClick, OnScroll, OnKeyUp, OnSelectionChangeCommitted).
    private static void Raise(Control c, string onEvent, EventArgs e)
    {
        // Invoking the protected On* method runs every handler attached to that event, as real
        // input would; an exception inside a handler arrives wrapped in TargetInvocationException.
        c.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
    }

    /// <summary>
    /// A click with empty event data, raised through OnClick so the window's click handlers run.
    /// </summary>
    private static void Click(Form form, string name) => Raise(Ctl<Control>(form, name), "OnClick", EventArgs.Empty);

    private static void Scroll(Form form, string name, int value)
    {
        // Setting Value alone raises ValueChanged but not Scroll, which WinForms raises only for
        // user moves, so OnScroll is raised by hand afterwards.
        TrackBar trb = Ctl<TrackBar>(form, name);
        trb.Value = value;
        Raise(trb, "OnScroll", EventArgs.Empty);
    }

    private static void Type(Form form, string name, string text)
    {
        TextBox txt = Ctl<TextBox>(form, name);
        // The text goes in first, then a KeyUp that carries Keys.Return, as pressing Enter after
        // typing would.
        txt.Text = text;
        Raise(txt, "OnKeyUp", new KeyEventArgs(Keys.Return));
    }

    // Moves the window, closes it (its settings are saved), forgets the settings as a new start would, and opens it
    // again: it must come back at the same place.
    private static void PositionSavedAndReadBack(Func<Form> open, Action forget)
    {
        Form f = open();
        // A place other than the one it opened at (the settings file keeps the last run's).
        Point p = f.Location == new Point(123, 45) ? new Point(67, 89) : new Point(123, 45);
        // For example, a window that opened at (123, 45) is moved to (67, 89), so a read-back that
        // ignored the saved place cannot pass by chance.
        f.Location = p;
        f.Close();
        // forget clears the part's Module1 state, so the next open must read its settings again
        // instead of reusing the block already in memory.
        forget();
        f = open();
        try
        {
            Assert.Equal(p, f.Location);
        }
        finally
        {
            // Closed in finally, so a failed check still leaves no window open for the next test
            // in the Module1 collection.
            f.Close();
        }
    }

    /// <summary>
    /// Shows the window modeless, as the start does, and returns it, so a test can write
    /// Show(X.Instance) as one expression.
    /// </summary>
    private static Form Show(Form f)
    {
        f.Show();
        return f;
    }

    [Fact]
    public void AVerMediaFlipsChangeTheStructureAndPositionIsKept()
    {
        Form f = Show(AVerMedia::frmAVerMedia.Instance);
        try
        {
            // g_AVerMedia is read as raw bytes: the int at offset 92 must be 1 once the window is
            // open, and the int at offset 124 is the one the chb反色 click flips.
            byte* g = (byte*)AVerMedia::Module1.g_AVerMedia;
            Assert.Equal(1, *(int*)(g + 92));
            int invert = *(int*)(g + 124);
            Click(f, "chb反色");
            // Whatever the settings file left, the click must invert it: 0 becomes 1 and any other
            // value becomes 0, and the checkbox must follow.
            Assert.Equal(invert == 0 ? 1 : 0, *(int*)(g + 124));
            Assert.Equal(invert == 0, Ctl<CheckBox>(f, "chb反色").Checked);
            // Locked until timerChb fires.
            Assert.False(Ctl<CheckBox>(f, "chb水平翻转").Enabled);
        }
        finally
        {
            f.Close();
        }
        // Clearing g_AVerMedia is the forget step; the reopened window must rebuild it and take
        // its place from the settings file.
        PositionSavedAndReadBack(() => Show(AVerMedia::frmAVerMedia.Instance), () => AVerMedia::Module1.g_AVerMedia = null);
    }

    [Fact]
    public void DahuaGigeFlipsChangeTheStructureAndPositionIsKept()
    {
        Form f = Show(DravaNo.frmDahuaGige.Instance);
        try
        {
            // Same pattern with a typed block: s32SignalInput must be 1 after opening, and chb垂直翻转
            // toggles s32FlipV.
            DravaNo.DahuaGigePara* g = DravaNo.Module1.g_DahuaGige;
            Assert.Equal(1, g->s32SignalInput);
            int flipV = g->s32FlipV;
            Click(f, "chb垂直翻转");
            Assert.Equal(flipV == 0 ? 1 : 0, g->s32FlipV);
            Assert.Equal(flipV == 0, Ctl<CheckBox>(f, "chb垂直翻转").Checked);
        }
        finally
        {
            f.Close();
        }
        PositionSavedAndReadBack(() => Show(DravaNo.frmDahuaGige.Instance), () => DravaNo.Module1.g_DahuaGige = null);
    }

    [Fact]
    public void MvGigeSettingsReachTheCamera()
    {
        Form f = Show(MvGige::frmMvGige.Instance);
        try
        {
            MvGige::MvGigePara* g = MvGige::Module1.g_MvGige;
            void* h = MvGige::Module1.g_hDev;
            // Values other than the ones it opened with (the settings file keeps the last run's).
            int gain = g->dbGain == 5.5 ? 650 : 550;
            Scroll(f, "trb增益", gain);
            Assert.Equal(gain / 100.0, g->dbGain);
            Assert.Equal(gain / 100.0, Device(h, "Gain"), 3);
            // Blue balance goes to the device unscaled: a trackbar value of 2000 reads back as
            // 2000.
            int blue = g->uBalanceB == 2000 ? 3000 : 2000;
            Scroll(f, "trb白平衡蓝", blue);
            Assert.Equal(blue, Device(h, "BalanceRatioBlue"));

            ComboBox cmb = Ctl<ComboBox>(f, "cmb白平衡");
            // Setting SelectedIndex does not raise SelectionChangeCommitted, so that event is
            // raised by hand. Index 1 must store 1 in nBalanceWhiteAuto but 2 in the device's
            // BalanceWhiteAuto.
            cmb.SelectedIndex = 1;
            Raise(cmb, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(1, g->nBalanceWhiteAuto);
            Assert.Equal(2, Device(h, "BalanceWhiteAuto"));

            // With automatic exposure the camera sets the time itself; the timer shows what it reached.
            cmb = Ctl<ComboBox>(f, "cmb曝光");
            cmb.SelectedIndex = 2;
            Raise(cmb, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(2, Device(h, "ExposureAuto"));
            // The device value is changed outside the window, and the tick handler is then called
            // directly instead of waiting for the timer.
            VidSet(h, "ExposureTime", 2500);
            ((MvGige::frmMvGige)f).timerUpdata_Tick(null, EventArgs.Empty);
            // An exposure of 2500 lands in dbShutter unchanged and on the trackbar multiplied by
            // 100, which gives 250000.
            Assert.Equal(2500, g->dbShutter);
            Assert.Equal(250000, Ctl<TrackBar>(f, "trb曝光").Value);
            // Index 0 is selected again before the gamma and flip steps, so they run with the
            // exposure mode changed back.
            cmb.SelectedIndex = 0;
            Raise(cmb, "OnSelectionChangeCommitted", EventArgs.Empty);

            int gammaEnable = g->bGammaEnable;
            Click(f, "chb伽马");
            Assert.Equal(gammaEnable == 0 ? 1 : 0, g->bGammaEnable);
            // The device's GammaEnable must equal the new flag, whichever way it was toggled.
            Assert.Equal(g->bGammaEnable, Device(h, "GammaEnable"));

            int reverseX = g->bReverseX;
            Click(f, "chb水平翻转");
            Assert.Equal(reverseX == 0 ? 1 : 0, g->bReverseX);
        }
        finally
        {
            f.Close();
        }
        PositionSavedAndReadBack(() => Show(MvGige::frmMvGige.Instance), () => MvGige::Module1.g_MvGige = null);
    }

    [Fact]
    public void MvGigeTypedValueIsClampedToTheCameraRange()
    {
        Form f = Show(MvGige::frmMvGige.Instance);
        try
        {
            MvGige::MvGigePara* g = MvGige::Module1.g_MvGige;
            void* h = MvGige::Module1.g_hDev;
            // The range comes from the opened device: 10000000 is the upper exposure that the next
            // step is clamped to.
            Assert.Equal(10000000, g->dbShutterMax);
            // 99999999 is above the range, so it must be stored as dbShutterMax, shown on the
            // trackbar at 100 times that (1000000000), and sent to the device as 10000000.
            Type(f, "txt曝光", "99999999");
            Assert.Equal(g->dbShutterMax, g->dbShutter);
            Assert.Equal(1000000000, Ctl<TrackBar>(f, "trb曝光").Value);
            Assert.Equal(10000000, Device(h, "ExposureTime"));

            // A negative saturation is clamped up to 0, and the box text is rewritten to the
            // clamped value.
            Type(f, "txt饱和度", "-7");
            Assert.Equal(0, g->dbSaturation);
            Assert.Equal("0", Ctl<TextBox>(f, "txt饱和度").Text);
            Assert.Equal(0, Device(h, "Saturation"));

            // Hue takes whole numbers only: "12.5" changes nothing.
            Type(f, "txt色调", "40");
            Type(f, "txt色调", "12.5");
            // 40 is accepted first, so the rejected input has a known value to leave in place.
            Assert.Equal(40, g->dbHue);
            Assert.Equal(40, Device(h, "Hue"));
        }
        finally
        {
            f.Close();
        }
    }

    [Fact]
    public void SDK2500SettingsReachTheDeviceAndDefaultsRestoreThem()
    {
        Form f = Show(SDK2500::frmSDK2500.Instance);
        try
        {
            SDK2500::SDK2500Para* g = SDK2500::Module1.g_SDK2500;
            // Brightness 200 must appear both in the Module1 block and on the device; hue -100 is
            // checked on the device only.
            Scroll(f, "trb亮度", 200);
            Scroll(f, "trb色调", -100);
            Assert.Equal(200, g->亮度);
            Assert.Equal(200, Device(g->hDevice, "Brightness"));
            Assert.Equal(-100, Device(g->hDevice, "Hue"));
            // The flip is forced on, whatever the settings file left, so that loading the defaults
            // has something to turn off.
            if (g->水平翻转 == 0)
            {
                Click(f, "chb水平翻转");
            }
            Assert.Equal(1, g->水平翻转);

            // The defaults button must reset the struct, the device, the checkbox and the trackbar
            // together: brightness goes back to 默认亮度 and the flip goes to 0.
            Click(f, "btn载入默认值");
            Assert.Equal(g->默认亮度, g->亮度);
            Assert.Equal(g->默认色调, Device(g->hDevice, "Hue"));
            Assert.Equal(0, g->水平翻转);
            Assert.False(Ctl<CheckBox>(f, "chb水平翻转").Checked);
            Assert.Equal(0, Device(g->hDevice, "Mirror"));
            Assert.Equal(g->默认亮度, Ctl<TrackBar>(f, "trb亮度").Value);
        }
        finally
        {
            f.Close();
        }
        PositionSavedAndReadBack(() => Show(SDK2500::frmSDK2500.Instance), () => SDK2500::Module1.g_SDK2500 = null);
    }

    [Fact]
    public void HDMISettingsReachTheCardAndDefaultsRestoreThem()
    {
        // DXSetInvertHD takes no handle and goes to the card opened last: open this one anew.
        DalriFen::DalriFen.Module1.g_SV2000E = null;
        DalriFen::DalriFen.Module1.SV2000E_CardHandle = null;
        Form f = Show(DalriFen::DalriFen.frmHDMI.Instance);
        try
        {
            DalriFen::DalriFen.SV2000EPara* g = DalriFen::DalriFen.Module1.g_SV2000E;
            void* h = DalriFen::DalriFen.Module1.SV2000E_CardHandle;
            // Saturation 5000 must reach the card as Para2, and blue gain 100 as Gain2.
            Scroll(f, "trb饱和度", 5000);
            Scroll(f, "trb蓝色增益", 100);
            Assert.Equal(5000, Device(h, "Para2"));
            Assert.Equal(100, Device(h, "Gain2"));
            int invert = g->Invert;
            Click(f, "chb反色");
            Assert.Equal(invert == 0 ? 1 : 0, g->Invert);
            Assert.Equal(g->Invert, Device(h, "Invert"));
            // The vertical flip is forced on, so the defaults below must be what turns it off on
            // both the card and the checkbox.
            if (g->Flip == 0)
            {
                Click(f, "chb垂直翻转");
            }
            Assert.Equal(1, Device(h, "Flip"));

            Click(f, "btn载入默认值");
            Assert.Equal(g->DefaultSaturation, g->Saturation);
            Assert.Equal(g->DefaultSaturation, Device(h, "Para2"));
            Assert.Equal(g->DefaultBlueGain, Device(h, "Gain2"));
            Assert.Equal(0, g->Flip);
            Assert.Equal(0, Device(h, "Flip"));
            Assert.False(Ctl<CheckBox>(f, "chb垂直翻转").Checked);
        }
        finally
        {
            f.Close();
        }
        // Only g_SV2000E is cleared here; unlike at the start of the test, the card handle is
        // kept.
        PositionSavedAndReadBack(() => Show(DalriFen::DalriFen.frmHDMI.Instance), () => DalriFen::DalriFen.Module1.g_SV2000E = null);
    }

    [Fact]
    public void SDISettingsReachTheCardAndDefaultsRestoreThem()
    {
        Form f = Show(DalriFen::frmSDI.Instance);
        try
        {
            DalriFen::SDIPara* g = DalriFen::Module1.g_SV2000E;
            void* h = DalriFen::Module1.SV2000E_CardHandle;
            // Red gain 30 must show in RedG and on the card as Gain0.
            Scroll(f, "trb红色增益", 30);
            Assert.Equal(30, g->RedG);
            Assert.Equal(30, Device(h, "Gain0"));
            // The mirror is forced on, so that btn载入默认值 must clear it on both the block and the
            // card.
            if (g->DoMirrorH == 0)
            {
                Click(f, "chb水平翻转");
            }
            Assert.Equal(1, Device(h, "Mirror"));

            Click(f, "btn载入默认值");
            Assert.Equal(g->RedGDf, g->RedG);
            Assert.Equal(g->RedGDf, Device(h, "Gain0"));
            Assert.Equal(0, g->DoMirrorH);
            Assert.Equal(0, Device(h, "Mirror"));
        }
        finally
        {
            f.Close();
        }
        PositionSavedAndReadBack(() => Show(DalriFen::frmSDI.Instance), () => DalriFen::Module1.g_SV2000E = null);
    }

    [Fact]
    public void SV2000ESettingsReachTheCardAndDefaultsRestoreThem()
    {
        Form f = Show(SV2000E::frmSV2000E.Instance);
        try
        {
            // Here the handle is an IntPtr cast to a pointer, and g_SV2000E is a struct read by
            // value, so each check reads the field afresh.
            void* h = (void*)SV2000E::Module1.SV2000E_CardHandle;
            Scroll(f, "_trb对比度", 7000);
            Assert.Equal(7000, SV2000E::Module1.g_SV2000E.Contrast_Old);
            Assert.Equal(7000, Device(h, "Para1"));
            if (SV2000E::Module1.g_SV2000E.HFlip == 0)
            {
                Click(f, "chb水平翻转");
            }
            Assert.Equal(1, Device(h, "Mirror"));

            // _btn恢复默认值 must copy Contrast into Contrast_Old, send it to the card as Para1, and
            // clear the horizontal flip.
            Click(f, "_btn恢复默认值");
            Assert.Equal(SV2000E::Module1.g_SV2000E.Contrast, SV2000E::Module1.g_SV2000E.Contrast_Old);
            Assert.Equal(SV2000E::Module1.g_SV2000E.Contrast, Device(h, "Para1"));
            Assert.Equal(0, SV2000E::Module1.g_SV2000E.HFlip);
            Assert.Equal(0, Device(h, "Mirror"));
        }
        finally
        {
            f.Close();
        }
        // The forget step clears the card handle to IntPtr.Zero instead of the parameter block.
        PositionSavedAndReadBack(() => Show(SV2000E::frmSV2000E.Instance), () => SV2000E::Module1.SV2000E_CardHandle = IntPtr.Zero);
    }
}
