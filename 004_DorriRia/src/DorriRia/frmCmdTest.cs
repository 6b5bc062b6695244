using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorriRia
{
    /// <summary>
    /// The layout the three basic command test windows share: the inputs (axis, direction and two
    /// values), one button per command and a log of the commands sent and what they returned.
    /// </summary>
    public class frmCmdTest : Form
    {
        protected NumericUpDown nudAxis;
        protected NumericUpDown nudDir;
        protected TextBox txtValue1;
        protected TextBox txtValue2;
        protected RichTextBox rtxResult;
        private FlowLayoutPanel panelCmd;

        protected frmCmdTest()
        {
            FlowLayoutPanel panelPar = new FlowLayoutPanel();
            panelPar.Dock = DockStyle.Top;
            panelPar.Height = 34;
            nudAxis = new NumericUpDown();
            // Axis 0..3 matches the MOTOR_AXIS indexes X, Y, Z and TanFeng.
            nudAxis.Maximum = 3;
            nudAxis.Width = 50;
            nudDir = new NumericUpDown();
            // Direction may be -1, 0 or 1, and it starts at 1.
            nudDir.Minimum = -1;
            nudDir.Maximum = 1;
            nudDir.Value = 1;
            nudDir.Width = 50;
            txtValue1 = new TextBox();
            txtValue1.Text = "10000";
            txtValue2 = new TextBox();
            txtValue2.Text = "40000";
            AddPar(panelPar, "axis", nudAxis);
            AddPar(panelPar, "dir", nudDir);
            AddPar(panelPar, "v1", txtValue1);
            AddPar(panelPar, "v2", txtValue2);

            panelCmd = new FlowLayoutPanel();
            panelCmd.Dock = DockStyle.Left;
            panelCmd.Width = 210;
            panelCmd.FlowDirection = FlowDirection.TopDown;
            panelCmd.AutoScroll = true;

            rtxResult = new RichTextBox();
            rtxResult.Dock = DockStyle.Fill;
            rtxResult.ReadOnly = true;

            // Docking runs in reverse order of adding. panelPar takes the top, panelCmd the left,
            // and rtxResult, added first, fills what remains.
            this.Controls.Add(rtxResult);
            this.Controls.Add(panelCmd);
            this.Controls.Add(panelPar);
            this.ClientSize = new Size(620, 460);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private static void AddPar(FlowLayoutPanel panel, string name, Control ctl)
        {
            Label lab = new Label();
            lab.Text = name;
            lab.AutoSize = true;
            panel.Controls.Add(lab);
            panel.Controls.Add(ctl);
        }

        protected int Axis { get { return (int)nudAxis.Value; } }
        protected int Dir { get { return (int)nudDir.Value; } }
        /// <summary>
        /// Text that does not parse gives 0, because TryParse sets v to 0 on failure. Parsing
        /// follows the current culture's number format.
        /// </summary>
        protected double Value1 { get { double v; double.TryParse(txtValue1.Text, out v); return v; } }
        protected double Value2 { get { double v; double.TryParse(txtValue2.Text, out v); return v; } }

        /// <summary>
        /// A button that runs cmd and logs its name and the text it returns.
        /// </summary>
        protected void AddCmd(string name, Func<string> cmd)
        {
            Button btn = new Button();
            btn.Text = name;
            btn.Width = 190;
            // cmd runs on the UI thread, so the window does not respond until the command returns.
            btn.Click += (sender, e) =>
            {
                string result;
                try
                {
                    result = cmd();
                }
                catch (Exception ex)
                {
                    result = ex.Message;
                }
                rtxResult.AppendText(name + " : " + result + "\n");
            };
            panelCmd.Controls.Add(btn);
        }
    }
}
