/*
 * A single-instance dialog that takes a work-process number and, after a successful login, starts
 * the upload through the shared e2p object. The window's position and size are restored from an
 * XML file when the form is built and saved back when it closes. On load, the box is filled from
 * e2p's stored number, and every control is disabled if e2p is off or its database is not ready.
 * Clicking the button stores the trimmed number, shows the login dialog, uploads and closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BELVOVEX.Convert
{
    public class frmUpload_e2p : Form
    {
        /// <summary>
        /// The default of 1 selects the second language branch in GUI. Set it before the form
        /// loads, because Load applies it and it is passed on to the login dialog.
        /// </summary>
        public int LangeID = 1;
        /// <summary>
        /// Only index 0 is used: it holds the message shown for an empty entry and is filled by
        /// GUI.
        /// </summary>
        string[] strLang = new string[10];


        #region "Windows Form Designer generated code "
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnUpload_e2p;
        private System.Windows.Forms.TextBox txtWorkProcessNo;
        private System.Windows.Forms.Label labWorkProcessNo;
        private SerialzationFormPos SeriFormPos;

        private frmUpload_e2p()
        {
            InitializeComponent();

            string filePosName = Application.StartupPath + "\\\\ES.DB\\\\frmUpload_e2p.xml";
            // The last two numbers match the designer's client size of 328 by 95.
            SeriFormPos = new SerialzationFormPos(filePosName, 100, 100, 328, 95);

            SeriFormPos.Init();
            this.Location = SeriFormPos.Location;
            this.ClientSize = SeriFormPos.ClientSize;

            g_e2p = e2p.Instance;
            g_e2d = e2d.Instance;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnUpload_e2p = new System.Windows.Forms.Button();
            this.txtWorkProcessNo = new System.Windows.Forms.TextBox();
            this.labWorkProcessNo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // btnUpload_e2p
            //
            this.btnUpload_e2p.Location = new System.Drawing.Point(16, 52);
            this.btnUpload_e2p.Name = "btnUpload_e2p";
            this.btnUpload_e2p.Size = new System.Drawing.Size(290, 30);
            this.btnUpload_e2p.TabIndex = 11;
            this.btnUpload_e2p.Text = "upload e2p";
            this.btnUpload_e2p.UseVisualStyleBackColor = true;
            this.btnUpload_e2p.Click += new System.EventHandler(this.btnUpload_e2p_Click);
            //
            // txtWorkProcessNo
            //
            this.txtWorkProcessNo.Location = new System.Drawing.Point(115, 21);
            this.txtWorkProcessNo.Name = "txtWorkProcessNo";
            this.txtWorkProcessNo.Size = new System.Drawing.Size(193, 21);
            this.txtWorkProcessNo.TabIndex = 10;
            //
            // labWorkProcessNo
            //
            this.labWorkProcessNo.Location = new System.Drawing.Point(16, 19);
            this.labWorkProcessNo.Name = "labWorkProcessNo";
            this.labWorkProcessNo.Size = new System.Drawing.Size(95, 20);
            this.labWorkProcessNo.TabIndex = 9;
            this.labWorkProcessNo.Text = "WorkProcessNo";
            this.labWorkProcessNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // frmUpload_e2p
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 95);
            this.Controls.Add(this.btnUpload_e2p);
            this.Controls.Add(this.txtWorkProcessNo);
            this.Controls.Add(this.labWorkProcessNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpload_e2p";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpload_e2p_FormClosing);
            this.Load += new System.EventHandler(this.frmUpload_e2p_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region "Upgrade Support "
        private e2p g_e2p;
        private e2d g_e2d;
        private static frmUpload_e2p _Instance;
        public static frmUpload_e2p Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new frmUpload_e2p();
                return _Instance;
            }
        }

        #endregion
        private void frmUpload_e2p_Load(System.Object sender,
                                        System.EventArgs e)
        {
            txtWorkProcessNo.Text = g_e2p.workProcessNo;

            // Disabling all controls, including the button, leaves no way to upload.
            if ((!g_e2p.IsEnabled) || (!g_e2p.IsDbOk))
            {
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    this.Controls[i].Enabled = false;
                }
            }
            this.GUI();
        }


        private void frmUpload_e2p_FormClosing(Object eventSender,
                                               FormClosingEventArgs eventArgs)
        {

            SeriFormPos.Location = this.Location;
            SeriFormPos.ClientSize = this.ClientSize;
            SeriFormPos.UnInit();

            g_e2p.UnInit();
        }

        private void btnUpload_e2p_Click(System.Object sender,
                                         System.EventArgs e)
        {
            string s = this.txtWorkProcessNo.Text.Trim();
            // The text is trimmed first, so an entry of only spaces counts as empty.
            if (string.IsNullOrWhiteSpace(s))
            {
                MessageBox.Show(strLang[0]);
                this.txtWorkProcessNo.SelectAll();
                this.txtWorkProcessNo.Focus();
                return;
            }

            g_e2p.workProcessNo = s;
            var f = frmLogoin.Instance;
            f.LangeID = this.LangeID;
            f.ShowDialog();
            // Nothing is uploaded unless the login dialog sets its static flag.
            if (frmLogoin.IsLoginOk == false)
            {
                return;
            }

            g_e2p.DoUpload();
            // Closing runs FormClosing, which saves the window position and calls e2p's UnInit
            // after the upload.
            this.Close();
        }

        public void GUI()
        {
            // Any value other than 0, 1 or 2 keeps the designer's captions and leaves strLang[0]
            // unset.
            switch (LangeID)
            {
                case 0:
                    this.Text = "Industry 4.0";
                    this.labWorkProcessNo.Text = "WorkProcessNo";
                    this.btnUpload_e2p.Text = "upload e2p";

                    strLang[0] = " Enter the wrong WorkProcessNo";
                    break;

                case 1:
                    this.Text = "工业 4.0";
                    this.labWorkProcessNo.Text = "工序号";
                    this.btnUpload_e2p.Text = "上传e2p";

                    strLang[0] = "工序号输入错误";
                    break;

                case 2:
                    this.Text = "工業 4.0";
                    this.labWorkProcessNo.Text = "工序號";
                    this.btnUpload_e2p.Text = "上传e2p";

                    strLang[0] = "工序號輸入錯誤";
                    break;
            }

        }
    }

}
