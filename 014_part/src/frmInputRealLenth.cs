using System;
using System.Windows.Forms;

/// <summary>
/// Asks for the real length of the measured standard (proof dialog, double click). OK keeps the
/// number in RealLenth; a text that is no number keeps the dialog open.
/// </summary>
internal class frmInputRealLenth : Form
{
	internal static double RealLenth;

	private TextBox txtLenth;

	internal frmInputRealLenth()
	{
		this.Text = "Real length";
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.ClientSize = new System.Drawing.Size(220, 70);
		this.txtLenth = new TextBox { Left = 10, Top = 10, Width = 200, Text = RealLenth.ToString() };
		Button btnOk = new Button { Text = "OK", Left = 54, Top = 38, Width = 75 };
		Button btnCancel = new Button { Text = "Cancel", Left = 135, Top = 38, Width = 75, DialogResult = DialogResult.Cancel };
		btnOk.Click += new EventHandler(this.btnOk_Click);
		this.Controls.Add(this.txtLenth);
		this.Controls.Add(btnOk);
		this.Controls.Add(btnCancel);
		this.AcceptButton = btnOk;
		this.CancelButton = btnCancel;
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		double value;
		if (double.TryParse(this.txtLenth.Text, out value))
		{
			RealLenth = value;
			this.DialogResult = DialogResult.OK;
		}
	}
}
