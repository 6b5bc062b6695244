// Stand-in for EvriRel's native MFC main frame and view (CMainFrame, CEvriRelView).
// The native frame cannot run under Mono, so the start shows this plain window: a menu whose entries
// open the managed parts through their own entries, and the view's keys handed to KeybordControlMotor.
// Nothing else.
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
        Text = "EvriRel";
        Width = 800;
        Height = 600;
        KeyPreview = true;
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
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
        base.OnKeyUp(e);
        if (keys_down.Remove(e.KeyValue))
        {
            KeybordControlMotor.Instance.MotorMiniPreTranslateMessage(e.KeyValue, false);
        }
    }
}
