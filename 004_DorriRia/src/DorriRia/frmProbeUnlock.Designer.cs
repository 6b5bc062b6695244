namespace DorriRia
{
    partial class frmProbeUnlock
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lab开锁密匙低4位 = new System.Windows.Forms.Label();
            this.lab开锁密匙高4位 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab开锁密匙 = new System.Windows.Forms.Label();
            this.txt开锁密码Key低四位 = new System.Windows.Forms.TextBox();
            this.txt开锁密码Key高四位 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lab开锁密码 = new System.Windows.Forms.Label();
            this.lab机床编号 = new System.Windows.Forms.Label();
            this.txt机床编号 = new System.Windows.Forms.Label();
            this.txt板卡类型 = new System.Windows.Forms.Label();
            this.lab板卡型号 = new System.Windows.Forms.Label();
            this.txt机床型号 = new System.Windows.Forms.Label();
            this.txt机床尺寸 = new System.Windows.Forms.Label();
            this.lab机床型号 = new System.Windows.Forms.Label();
            this.lab机床尺寸 = new System.Windows.Forms.Label();
            this.btn开锁 = new System.Windows.Forms.Button();
            this.btn保存JPG = new System.Windows.Forms.Button();
            this.labUnLockSatateMsg = new System.Windows.Forms.Label();
            this.timer初始化 = new System.Windows.Forms.Timer(this.components);
            this.timer开锁 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lab开锁密匙低4位
            // 
            this.lab开锁密匙低4位.BackColor = System.Drawing.Color.Blue;
            this.lab开锁密匙低4位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab开锁密匙低4位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.lab开锁密匙低4位.ForeColor = System.Drawing.Color.Yellow;
            this.lab开锁密匙低4位.Location = new System.Drawing.Point(280, 215);
            this.lab开锁密匙低4位.Name = "lab开锁密匙低4位";
            this.lab开锁密匙低4位.Size = new System.Drawing.Size(103, 42);
            this.lab开锁密匙低4位.TabIndex = 3;
            this.lab开锁密匙低4位.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab开锁密匙高4位
            // 
            this.lab开锁密匙高4位.BackColor = System.Drawing.Color.Blue;
            this.lab开锁密匙高4位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab开锁密匙高4位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.lab开锁密匙高4位.ForeColor = System.Drawing.Color.Yellow;
            this.lab开锁密匙高4位.Location = new System.Drawing.Point(160, 215);
            this.lab开锁密匙高4位.Name = "lab开锁密匙高4位";
            this.lab开锁密匙高4位.Size = new System.Drawing.Size(93, 42);
            this.lab开锁密匙高4位.TabIndex = 4;
            this.lab开锁密匙高4位.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Purple;
            this.label7.Location = new System.Drawing.Point(251, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 34);
            this.label7.TabIndex = 5;
            this.label7.Text = "-";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lab开锁密匙
            // 
            this.lab开锁密匙.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab开锁密匙.ForeColor = System.Drawing.Color.Purple;
            this.lab开锁密匙.Location = new System.Drawing.Point(7, 218);
            this.lab开锁密匙.Name = "lab开锁密匙";
            this.lab开锁密匙.Size = new System.Drawing.Size(150, 34);
            this.lab开锁密匙.TabIndex = 6;
            this.lab开锁密匙.Text = "开锁密匙";
            this.lab开锁密匙.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt开锁密码Key低四位
            // 
            this.txt开锁密码Key低四位.BackColor = System.Drawing.Color.White;
            this.txt开锁密码Key低四位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt开锁密码Key低四位.ForeColor = System.Drawing.Color.Blue;
            this.txt开锁密码Key低四位.Location = new System.Drawing.Point(279, 268);
            this.txt开锁密码Key低四位.MaxLength = 4;
            this.txt开锁密码Key低四位.Name = "txt开锁密码Key低四位";
            this.txt开锁密码Key低四位.Size = new System.Drawing.Size(104, 41);
            this.txt开锁密码Key低四位.TabIndex = 8;
            this.txt开锁密码Key低四位.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt开锁密码Key低四位.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt开锁密码_KeyUp);
            // 
            // txt开锁密码Key高四位
            // 
            this.txt开锁密码Key高四位.BackColor = System.Drawing.Color.White;
            this.txt开锁密码Key高四位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt开锁密码Key高四位.ForeColor = System.Drawing.Color.Blue;
            this.txt开锁密码Key高四位.Location = new System.Drawing.Point(159, 266);
            this.txt开锁密码Key高四位.MaxLength = 4;
            this.txt开锁密码Key高四位.Name = "txt开锁密码Key高四位";
            this.txt开锁密码Key高四位.Size = new System.Drawing.Size(93, 41);
            this.txt开锁密码Key高四位.TabIndex = 7;
            this.txt开锁密码Key高四位.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt开锁密码Key高四位.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt开锁密码_KeyUp);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Purple;
            this.label4.Location = new System.Drawing.Point(254, 264);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 38);
            this.label4.TabIndex = 9;
            this.label4.Text = "-";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab开锁密码
            // 
            this.lab开锁密码.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab开锁密码.ForeColor = System.Drawing.Color.Green;
            this.lab开锁密码.Location = new System.Drawing.Point(7, 266);
            this.lab开锁密码.Name = "lab开锁密码";
            this.lab开锁密码.Size = new System.Drawing.Size(150, 34);
            this.lab开锁密码.TabIndex = 10;
            this.lab开锁密码.Text = "Unlock password";
            this.lab开锁密码.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab机床编号
            // 
            this.lab机床编号.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab机床编号.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lab机床编号.Location = new System.Drawing.Point(7, 15);
            this.lab机床编号.Name = "lab机床编号";
            this.lab机床编号.Size = new System.Drawing.Size(150, 34);
            this.lab机床编号.TabIndex = 6;
            this.lab机床编号.Text = "机床编号";
            this.lab机床编号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt机床编号
            // 
            this.txt机床编号.BackColor = System.Drawing.SystemColors.Info;
            this.txt机床编号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt机床编号.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt机床编号.ForeColor = System.Drawing.Color.Green;
            this.txt机床编号.Location = new System.Drawing.Point(160, 14);
            this.txt机床编号.Name = "txt机床编号";
            this.txt机床编号.Size = new System.Drawing.Size(223, 42);
            this.txt机床编号.TabIndex = 4;
            this.txt机床编号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt板卡类型
            // 
            this.txt板卡类型.BackColor = System.Drawing.SystemColors.Info;
            this.txt板卡类型.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt板卡类型.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt板卡类型.ForeColor = System.Drawing.Color.Green;
            this.txt板卡类型.Location = new System.Drawing.Point(161, 162);
            this.txt板卡类型.Name = "txt板卡类型";
            this.txt板卡类型.Size = new System.Drawing.Size(223, 42);
            this.txt板卡类型.TabIndex = 4;
            this.txt板卡类型.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab板卡型号
            // 
            this.lab板卡型号.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab板卡型号.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lab板卡型号.Location = new System.Drawing.Point(8, 166);
            this.lab板卡型号.Name = "lab板卡型号";
            this.lab板卡型号.Size = new System.Drawing.Size(150, 34);
            this.lab板卡型号.TabIndex = 6;
            this.lab板卡型号.Text = "Unlock key";
            this.lab板卡型号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt机床型号
            // 
            this.txt机床型号.BackColor = System.Drawing.SystemColors.Info;
            this.txt机床型号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt机床型号.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt机床型号.ForeColor = System.Drawing.Color.Green;
            this.txt机床型号.Location = new System.Drawing.Point(160, 62);
            this.txt机床型号.Name = "txt机床型号";
            this.txt机床型号.Size = new System.Drawing.Size(223, 42);
            this.txt机床型号.TabIndex = 4;
            this.txt机床型号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt机床尺寸
            // 
            this.txt机床尺寸.BackColor = System.Drawing.SystemColors.Info;
            this.txt机床尺寸.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt机床尺寸.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt机床尺寸.ForeColor = System.Drawing.Color.Green;
            this.txt机床尺寸.Location = new System.Drawing.Point(160, 112);
            this.txt机床尺寸.Name = "txt机床尺寸";
            this.txt机床尺寸.Size = new System.Drawing.Size(223, 42);
            this.txt机床尺寸.TabIndex = 4;
            this.txt机床尺寸.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab机床型号
            // 
            this.lab机床型号.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab机床型号.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lab机床型号.Location = new System.Drawing.Point(7, 63);
            this.lab机床型号.Name = "lab机床型号";
            this.lab机床型号.Size = new System.Drawing.Size(150, 34);
            this.lab机床型号.TabIndex = 6;
            this.lab机床型号.Text = "机床型号";
            this.lab机床型号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab机床尺寸
            // 
            this.lab机床尺寸.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab机床尺寸.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lab机床尺寸.Location = new System.Drawing.Point(7, 114);
            this.lab机床尺寸.Name = "lab机床尺寸";
            this.lab机床尺寸.Size = new System.Drawing.Size(150, 34);
            this.lab机床尺寸.TabIndex = 6;
            this.lab机床尺寸.Text = "机床尺寸";
            this.lab机床尺寸.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn开锁
            // 
            this.btn开锁.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn开锁.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold);
            this.btn开锁.ForeColor = System.Drawing.Color.Blue;
            this.btn开锁.Location = new System.Drawing.Point(229, 322);
            this.btn开锁.Name = "btn开锁";
            this.btn开锁.Size = new System.Drawing.Size(154, 38);
            this.btn开锁.TabIndex = 11;
            this.btn开锁.Text = "开锁";
            this.btn开锁.UseVisualStyleBackColor = false;
            this.btn开锁.Click += new System.EventHandler(this.btn开锁_Click);
            // 
            // btn保存JPG
            // 
            this.btn保存JPG.BackColor = System.Drawing.Color.Yellow;
            this.btn保存JPG.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn保存JPG.ForeColor = System.Drawing.Color.Black;
            this.btn保存JPG.Location = new System.Drawing.Point(43, 322);
            this.btn保存JPG.Name = "btn保存JPG";
            this.btn保存JPG.Size = new System.Drawing.Size(180, 38);
            this.btn保存JPG.TabIndex = 12;
            this.btn保存JPG.Text = "保存JPG";
            this.btn保存JPG.UseVisualStyleBackColor = false;
            this.btn保存JPG.Click += new System.EventHandler(this.btn保存为JPG_Click);
            // 
            // labUnLockSatateMsg
            // 
            this.labUnLockSatateMsg.BackColor = System.Drawing.SystemColors.Info;
            this.labUnLockSatateMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labUnLockSatateMsg.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.labUnLockSatateMsg.ForeColor = System.Drawing.Color.Green;
            this.labUnLockSatateMsg.Location = new System.Drawing.Point(0, 370);
            this.labUnLockSatateMsg.Name = "labUnLockSatateMsg";
            this.labUnLockSatateMsg.Size = new System.Drawing.Size(412, 35);
            this.labUnLockSatateMsg.TabIndex = 10;
            this.labUnLockSatateMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer初始化
            // 
            this.timer初始化.Interval = 30;
            this.timer初始化.Tick += new System.EventHandler(this.timer初始化_Tick);
            // 
            // timer开锁
            // 
            this.timer开锁.Interval = 30;
            this.timer开锁.Tick += new System.EventHandler(this.timer开锁_Tick);
            // 
            // frmProbeUnlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 405);
            this.Controls.Add(this.btn保存JPG);
            this.Controls.Add(this.btn开锁);
            this.Controls.Add(this.txt开锁密码Key低四位);
            this.Controls.Add(this.txt开锁密码Key高四位);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labUnLockSatateMsg);
            this.Controls.Add(this.lab开锁密码);
            this.Controls.Add(this.lab机床尺寸);
            this.Controls.Add(this.lab板卡型号);
            this.Controls.Add(this.lab机床型号);
            this.Controls.Add(this.lab机床编号);
            this.Controls.Add(this.lab开锁密匙);
            this.Controls.Add(this.txt机床尺寸);
            this.Controls.Add(this.lab开锁密匙低4位);
            this.Controls.Add(this.txt机床型号);
            this.Controls.Add(this.txt板卡类型);
            this.Controls.Add(this.txt机床编号);
            this.Controls.Add(this.lab开锁密匙高4位);
            this.Controls.Add(this.label7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProbeUnlock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "探针开锁";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProbeUnlock_FormClosing);
            this.Load += new System.EventHandler(this.frmProbeUnlock_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lab开锁密匙低4位;
        private System.Windows.Forms.Label lab开锁密匙高4位;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab开锁密匙;
        private System.Windows.Forms.TextBox txt开锁密码Key低四位;
        private System.Windows.Forms.TextBox txt开锁密码Key高四位;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab开锁密码;
        private System.Windows.Forms.Label lab机床编号;
        private System.Windows.Forms.Label txt机床编号;
        private System.Windows.Forms.Label txt板卡类型;
        private System.Windows.Forms.Label lab板卡型号;
        private System.Windows.Forms.Label txt机床型号;
        private System.Windows.Forms.Label txt机床尺寸;
        private System.Windows.Forms.Label lab机床型号;
        private System.Windows.Forms.Label lab机床尺寸;
        private System.Windows.Forms.Button btn开锁;
        private System.Windows.Forms.Button btn保存JPG;
        private System.Windows.Forms.Label labUnLockSatateMsg;
        private System.Windows.Forms.Timer timer初始化;
        private System.Windows.Forms.Timer timer开锁;
    }
}
