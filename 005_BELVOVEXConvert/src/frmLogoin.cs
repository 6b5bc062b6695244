/*
 * Asks for a manager account and password and checks them on a background thread with
 * DB.Api.get_upload_power. The click handler validates the input, disables every top-level
 * control, sets IsDoing and starts a timer. The worker waits one second, stores the result in the
 * static IsLoginOk and clears IsDoing. The timer's Tick runs on the UI thread, waits until IsDoing
 * drops, re-enables the controls, and then either stores the name as e2p.ManagerNo and closes or
 * shows the failure text. Window geometry is saved and restored through SerialzationFormPos.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace BELVOVEX.Convert
{
    public partial class frmLogoin : Form
    {

        private SerialzationFormPos SeriFormPos = null;

        private e2p g_e2p = null;
        private e2d g_e2d = null;

        public int LangeID = 0;

        /// <summary>
        /// Private, so the only way to get a form is the Instance property.
        /// </summary>
        private frmLogoin()
        {
            InitializeComponent();

            g_e2p = e2p.Instance;
            g_e2d = e2d.Instance;

            string path = System.Windows.Forms.Application.StartupPath + @"\\ES.DB\\frmLogoin.xml";
            SeriFormPos = new SerialzationFormPos(path, 100, 100, 447, 157);
            SeriFormPos.Init();

            this.Location = SeriFormPos.Location;
            this.ClientSize = SeriFormPos.ClientSize;

            IsLoginOk = false;

            // ManagerNo starts empty and is set again only in timer_Tick after a successful check.
            g_e2p.ManagerNo = "";
        }

        private static frmLogoin _Instance = null;
        public static frmLogoin Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmLogoin();
                }
                return _Instance;
            }
        }

        private void frmLogoin_FormClosing(object sender, FormClosingEventArgs e)
        {
            SeriFormPos.Location = this.Location;
            SeriFormPos.ClientSize = this.ClientSize;
            SeriFormPos.UnInit();
            _Instance = null;
        }

        private void frmLogoin_Load(object sender, EventArgs e)
        {
            IsLoginOk = false;
            GUI();
        }

        string strName = "";
        string strPassword = "";
        string[] strLang = new string[10];

        /// <summary>
        /// Static, so other code can read the result after this form has closed; it is reset at
        /// construction, on load and at the start of each attempt.
        /// </summary>
        public static bool IsLoginOk = false;

        private void btn登录_Click(object sender, EventArgs e)
        {
            // Reset first, so an attempt that fails validation or throws in the worker ends with
            // false.
            IsLoginOk = false;

            strName = txtName.Text.Trim();
            if (string.IsNullOrWhiteSpace(strName))
            {
                MessageBox.Show(strLang[1]);
                txtName.SelectAll();
                txtName.Focus();
                return;
            }

            strPassword = txtPassword.Text.Trim();
            if (string.IsNullOrWhiteSpace(strPassword))
            {
                MessageBox.Show(strLang[2]);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }

            // Disabling the controls blocks a second attempt while the worker thread is still
            // running.
            foreach (Control c in this.Controls)
            {
                c.Enabled = false;
            }

            // IsDoing is set before the timer starts, so no tick can mistake the new attempt for a
            // finished one.
            IsDoing = true;
            timer.Enabled = true;

            // The worker reads the strName and strPassword fields filled in above.
            new Thread(this.Run认证).Start();
        }

        /// <summary>
        /// Set by the UI thread before the worker starts, cleared by the worker, polled by
        /// timer_Tick.
        /// </summary>
        private bool IsDoing = false;

        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Enter with a non-blank name moves focus to the password box; a blank name does
            // nothing.
            string strName = txtName.Text.Trim();
            if (string.IsNullOrWhiteSpace(strName))
            {
                return;
            }

            txtPassword.SelectAll();
            txtPassword.Focus();
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            string strPassword = txtPassword.Text.Trim();
            if (string.IsNullOrWhiteSpace(strPassword))
            {
                return;
            }

            btn登录.Focus();
            // Enter with a non-blank password submits by calling the click handler directly; the
            // handler ignores its arguments, so null is fine.
            btn登录_Click(null, null);
        }

        /// <summary>
        /// Polls at the Windows Forms Timer's default interval of 100 ms until the worker clears
        /// IsDoing.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (IsDoing)
            {
                return;
            }
            timer.Enabled = false;

            foreach (Control c in this.Controls)
            {
                c.Enabled = true;
            }

            if (IsLoginOk)
            {
                g_e2p.ManagerNo = strName;
                this.Close();
            }
            else
            {
                MessageBox.Show(strLang[0]);
            }
        }

        private void Run认证()
        {
            Thread.Sleep(1000);
            try
            {
                // Any exception is swallowed; IsLoginOk then stays false from the reset in the
                // click handler and is reported as authentication failure.
                IsLoginOk = DB.Api.get_upload_power(strName, strPassword);
            }
            catch
            {
            }

            // Cleared on every path, success, failure or exception, so the timer always finishes
            // the attempt.
            IsDoing = false;
        }

        /// <summary>
        /// strLang index 0 is the failure text, 1 the empty-name text, 2 the empty-password text;
        /// this form defaults to English (0).
        /// </summary>
        public void GUI()
        {
            switch (LangeID)
            {
                case 0://英文
                    this.Text = "Industry 4.0";
                    labTitle.Text = "procedural steps to upload permissions control";
                    lab帐户名.Text = "User name";
                    lab密码.Text = "password";
                    btn登录.Text = "Login";

                    strLang[0] = "authentication failed ";
                    strLang[1] = " user name can not be an empty string ";
                    strLang[2] = " password may not be empty string ";

                    break;

                case 1://简体中文
                    this.Text = "工业 4.0";
                    labTitle.Text = "程序步骤上传权限管控";
                    lab帐户名.Text = "授权经理帐户";
                    lab密码.Text = "登录密码";
                    btn登录.Text = "登录";

                    strLang[0] = "身份认证失败";
                    strLang[1] = "用户名不可以为空字符串";
                    strLang[2] = "密码不可以为空字符串";

                    break;

                case 2://繁体中文
                    this.Text = "工业 4.0";
                    labTitle.Text = "程序步驟上傳權限管控";
                    lab帐户名.Text = "授權經理帳戶";
                    lab密码.Text = "登錄密碼";
                    btn登录.Text = "登錄";

                    strLang[0] = "身份認證失敗";
                    strLang[1] = "用戶名不可以為空字符串";
                    strLang[2] = "密碼不可以為空字符串";

                    break;

                default:
                    return;
            }
        }

    }
}
