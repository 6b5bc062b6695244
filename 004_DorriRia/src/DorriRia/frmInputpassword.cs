using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorriRia
{
    /// <summary>
    /// Asks for a password. strPassword holds the text after OK, empty after Cancel or a close.
    /// </summary>
    public class frmInputpassword : Form
    {
        public string strPassword = "";
        private TextBox txtPassword;

        public frmInputpassword()
        {
            txtPassword = new TextBox();
            txtPassword.PasswordChar = '*';
            txtPassword.SetBounds(10, 10, 200, 24);
            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(10, 42, 95, 26);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(115, 42, 95, 26);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(txtPassword);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(220, 78);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Password";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            strPassword = txtPassword.Text;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            strPassword = "";
            this.Close();
        }
    }
}
