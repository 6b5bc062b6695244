// Stand-in for EvriRel's native MFC main frame and view (CMainFrame, CEvriRelView).
// The native frame cannot run under Mono, so the start shows this plain window: a menu whose entries
// open the managed parts through their own entries, the view's keys handed to KeybordControlMotor, and its
// jog speed and step to choose. Nothing else.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal class MainFrame : Form
{
    private readonly MenuStrip menu = new MenuStrip();
    private readonly HashSet<int> keys_down = new HashSet<int>();

    /// <summary>
    /// One menu entry per (text, open) pair, in the order given.
    /// </summary>
    public MainFrame(IEnumerable<(string Text, Action Open)> entries)
    {
        foreach ((string Text, Action Open) entry in entries)
        {
            Action open = entry.Open;
            menu.Items.Add(new ToolStripMenuItem(entry.Text, null, (s, e) => open()));
        }
        // Entries wrap onto further rows as the list grows.
        menu.LayoutStyle = ToolStripLayoutStyle.Flow;
        Controls.Add(menu);
        MainMenuStrip = menu;
        // The jog choice of KeybordControlMotor along the bottom: the speed (mm/s) picked from its list, or added
        // from the field and deleted; stepping, and its distance (mm).
        KeybordControlMotor kb = KeybordControlMotor.Instance;
        ComboBox speeds = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        ComboBox distances = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        TextBox speed = new TextBox();
        Button add = new Button { Text = "Add" }, del = new Button { Text = "Delete" };
        CheckBox step = new CheckBox { Text = "Step", Checked = kb.IsKeyPoingGo };
        Action fill = () => { int i = kb.KeyMoveSpeedInex; speeds.Items.Clear(); foreach (double v in kb.KeyMoveSpeedList) speeds.Items.Add(v); speeds.SelectedIndex = i; };
        fill();
        foreach (double v in kb.KeyGoDisdList) distances.Items.Add(v);
        distances.SelectedIndex = kb.KeyGoDisIndex;
        speeds.SelectedIndexChanged += (s, e) => kb.KeyMoveSpeedInex = speeds.SelectedIndex;
        add.Click += (s, e) => { double v; if (double.TryParse(speed.Text, out v)) { kb.AddSpeedToMoveSpeedList(v); fill(); } };
        del.Click += (s, e) => { kb.DelSpeedFromMoveSpeedList(); fill(); };
        step.CheckedChanged += (s, e) => kb.IsKeyPoingGo = step.Checked;
        distances.SelectedIndexChanged += (s, e) => kb.KeyGoDisIndex = distances.SelectedIndex;
        FlowLayoutPanel jog = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        jog.Controls.AddRange(new Control[] { new Label { Text = "Speed (mm/s)", AutoSize = true }, speeds, speed, add, del, step, distances });
        Controls.Add(jog);
        Text = "EvriRel";
        Width = 800;
        Height = 600;
        KeyPreview = true;
    }

    // Under Mono a click on the window or its activation alone leaves the keys in the window that had them.
    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        Focus();
    }

    protected override void OnClick(EventArgs e)
    {
        base.OnClick(e);
        Focus();
    }

    // The view took every key itself, arrows included.
    protected override bool IsInputKey(Keys keyData)
    {
        return true;
    }

    // A held key repeats its key-down; the view handed on the first press and the release only.
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (keys_down.Add(e.KeyValue))
        {
            KeybordControlMotor.Instance.MotorMiniPreTranslateMessage(e.KeyValue, true);
        }
        // The keys are the view's: the jog choice's lists don't move with them.
        e.Handled = true;
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
        base.OnKeyUp(e);
        if (keys_down.Remove(e.KeyValue))
        {
            KeybordControlMotor.Instance.MotorMiniPreTranslateMessage(e.KeyValue, false);
        }
        e.Handled = true;
    }
}
