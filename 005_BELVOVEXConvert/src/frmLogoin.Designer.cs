namespace BELVOVEX.Convert
{
    partial class frmLogoin
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lab帐户名 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lab密码 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btn登录 = new System.Windows.Forms.Button();
            this.labTitle = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lab帐户名
            // 
            this.lab帐户名.Location = new System.Drawing.Point(12, 46);
            this.lab帐户名.Name = "lab帐户名";
            this.lab帐户名.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lab帐户名.Size = new System.Drawing.Size(87, 18);
            this.lab帐户名.TabIndex = 0;
            this.lab帐户名.Text = "授权经理帐户";
            this.lab帐户名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(105, 43);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 0;
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            // 
            // lab密码
            // 
            this.lab密码.Location = new System.Drawing.Point(12, 83);
            this.lab密码.Name = "lab密码";
            this.lab密码.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lab密码.Size = new System.Drawing.Size(76, 18);
            this.lab密码.TabIndex = 0;
            this.lab密码.Text = "登录密码";
            this.lab密码.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(105, 80);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(220, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyUp);
            // 
            // btn登录
            // 
            this.btn登录.Location = new System.Drawing.Point(12, 110);
            this.btn登录.Name = "btn登录";
            this.btn登录.Size = new System.Drawing.Size(313, 40);
            this.btn登录.TabIndex = 2;
            this.btn登录.Text = "登录";
            this.btn登录.UseVisualStyleBackColor = true;
            this.btn登录.Click += new System.EventHandler(this.btn登录_Click);
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labTitle.Size = new System.Drawing.Size(333, 36);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "程序步骤上传权限管控";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmLogoin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 157);
            this.Controls.Add(this.btn登录);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lab密码);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.lab帐户名);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogoin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogoin_FormClosing);
            this.Load += new System.EventHandler(this.frmLogoin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab帐户名;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lab密码;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btn登录;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Timer timer;
    }
}
