using System;
using System.Drawing;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// Controller compensation: reads and writes one axis's compensation table of ICmpLib, its
    /// settings and its points (one per step).
    /// </summary>
    public class frmControlComp : Form
    {
        private static frmControlComp _Instance = null;
        public static frmControlComp Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmControlComp();
                }
                return _Instance;
            }
        }

        private NumericUpDown nudAxis;
        private TextBox txtNo, txtCmpLength, txtPitch, txtStep, txtBackSpace, txtRefStep, txtAbsZero;
        private DataGridView dgvPoint;
        private Label labMsg;
        private ICmpLib g_CmpLib;

        private frmControlComp()
        {
            FlowLayoutPanel panelPar = new FlowLayoutPanel();
            panelPar.Dock = DockStyle.Left;
            panelPar.Width = 230;
            panelPar.FlowDirection = FlowDirection.TopDown;
            nudAxis = new NumericUpDown();
            nudAxis.Maximum = 3;
            AddPar(panelPar, "axis", nudAxis);
            txtNo = AddPar(panelPar, "No", new TextBox());
            txtCmpLength = AddPar(panelPar, "CmpLength", new TextBox());
            txtPitch = AddPar(panelPar, "NoLinePitch", new TextBox());
            txtStep = AddPar(panelPar, "NoLineStep", new TextBox());
            txtBackSpace = AddPar(panelPar, "NoLineBackSpace", new TextBox());
            txtRefStep = AddPar(panelPar, "RefStep", new TextBox());
            txtAbsZero = AddPar(panelPar, "AbsZero", new TextBox());
            Button btnRead = new Button();
            btnRead.Text = "Read";
            btnRead.Click += new EventHandler(btnRead_Click);
            Button btnWrite = new Button();
            btnWrite.Text = "Write";
            btnWrite.Click += new EventHandler(btnWrite_Click);
            Button btnClear = new Button();
            btnClear.Text = "Clear points";
            btnClear.Click += new EventHandler(btnClear_Click);
            panelPar.Controls.Add(btnRead);
            panelPar.Controls.Add(btnWrite);
            panelPar.Controls.Add(btnClear);
            labMsg = new Label();
            labMsg.Dock = DockStyle.Bottom;

            dgvPoint = new DataGridView();
            dgvPoint.Dock = DockStyle.Fill;
            dgvPoint.AllowUserToAddRows = false;
            dgvPoint.Columns.Add("no", "no");
            dgvPoint.Columns.Add("CmpPoint", "CmpPoint");
            dgvPoint.Columns[0].ReadOnly = true;

            this.Controls.Add(dgvPoint);
            this.Controls.Add(panelPar);
            this.Controls.Add(labMsg);
            this.ClientSize = new Size(520, 560);
            this.Text = "Control compensation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += (sender, e) => { g_CmpLib = ControlDevice.Instance.g_CmpLib; };
            this.FormClosing += (sender, e) => { _Instance = null; };
        }

        private static TextBox AddPar(FlowLayoutPanel panel, string name, Control ctl)
        {
            Label lab = new Label();
            lab.Text = name;
            lab.AutoSize = true;
            panel.Controls.Add(lab);
            panel.Controls.Add(ctl);
            return ctl as TextBox;
        }

        /// <summary>
        /// Rows for the points 0 … step - 1.
        /// </summary>
        private void SetRows(int step)
        {
            dgvPoint.Rows.Clear();
            for (int i = 0; i < step; i++)
            {
                dgvPoint.Rows.Add(i, 0.0);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            int axis = (int)nudAxis.Value;
            UInt32 no;
            double length, pitch, back, abs;
            int step, ref_step;
            txtNo.Text = g_CmpLib.GetNo(axis, out no) ? no.ToString() : "";
            txtCmpLength.Text = g_CmpLib.GetCmpLength(axis, out length) ? length.ToString() : "";
            txtPitch.Text = g_CmpLib.GetNoLinePitch(axis, out pitch) ? pitch.ToString() : "";
            txtBackSpace.Text = g_CmpLib.GetNoLineBackSpace(axis, out back) ? back.ToString() : "";
            txtRefStep.Text = g_CmpLib.GetRefStep(axis, out ref_step) ? ref_step.ToString() : "";
            txtAbsZero.Text = g_CmpLib.GetAbsZero(axis, out abs) ? abs.ToString() : "";
            if (!g_CmpLib.GetNoLineStep(axis, out step))
            {
                txtStep.Text = "";
                SetRows(0);
                labMsg.Text = g_CmpLib.strMsg;
                return;
            }
            txtStep.Text = step.ToString();
            SetRows(step);
            for (int i = 0; i < step; i++)
            {
                double point;
                if (g_CmpLib.GetNoLineCmpPoint(axis, i, out point))
                {
                    dgvPoint.Rows[i].Cells[1].Value = point;
                }
            }
            labMsg.Text = g_CmpLib.strMsg;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            int axis = (int)nudAxis.Value;
            UInt32 no;
            double length, pitch, back, abs;
            int step, ref_step;
            // Each setting is written only when its text is a number.
            if (UInt32.TryParse(txtNo.Text, out no)) g_CmpLib.SetNo(axis, no);
            if (double.TryParse(txtCmpLength.Text, out length)) g_CmpLib.SetCmpLength(axis, length);
            if (double.TryParse(txtPitch.Text, out pitch)) g_CmpLib.SetNoLinePitch(axis, pitch);
            if (double.TryParse(txtBackSpace.Text, out back)) g_CmpLib.SetNoLineBackSpace(axis, back);
            if (int.TryParse(txtRefStep.Text, out ref_step)) g_CmpLib.SetRefStep(axis, ref_step);
            if (double.TryParse(txtAbsZero.Text, out abs)) g_CmpLib.SetAbsZero(axis, abs);
            if (int.TryParse(txtStep.Text, out step))
            {
                g_CmpLib.SetNoLineStep(axis, step);
                if (dgvPoint.Rows.Count != step)
                {
                    SetRows(step);
                }
                for (int i = 0; i < step; i++)
                {
                    double point;
                    if (double.TryParse(Convert.ToString(dgvPoint.Rows[i].Cells[1].Value), out point))
                    {
                        g_CmpLib.SetNoLineCmpPoint(axis, i, point);
                    }
                }
            }
            labMsg.Text = g_CmpLib.strMsg;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            g_CmpLib.ClearNoLineCmpPoint((int)nudAxis.Value);
            SetRows(dgvPoint.Rows.Count);
            labMsg.Text = g_CmpLib.strMsg;
        }
    }
}
