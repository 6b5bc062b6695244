namespace DorriRia
{
    partial class frmLockWarning
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container();
            this.labTitle = new System.Windows.Forms.Label();
            this.rtxMsg = new System.Windows.Forms.RichTextBox();
            this.rtxInfo = new System.Windows.Forms.RichTextBox();
            this.labStep1 = new System.Windows.Forms.Label();
            this.labStep2 = new System.Windows.Forms.Label();
            this.lab开锁密匙高4位 = new System.Windows.Forms.Label();
            this.lab开锁密匙低4位 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labStep3 = new System.Windows.Forms.Label();
            this.labKeyCode = new System.Windows.Forms.Label();
            this.txt开锁密码Key高四位 = new System.Windows.Forms.TextBox();
            this.txt开锁密码Key低四位 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt开锁密码time高四位 = new System.Windows.Forms.TextBox();
            this.txt开锁密码time低四位 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rtxButton = new System.Windows.Forms.RichTextBox();
            this.btn跳过 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn开锁 = new System.Windows.Forms.Button();
            this.labUnLockSatateMsg = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btn保存为JPG = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("黑体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.Yellow;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(1011, 61);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "温  馨  提  示";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtxMsg
            // 
            this.rtxMsg.BackColor = System.Drawing.SystemColors.Info;
            this.rtxMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxMsg.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxMsg.ForeColor = System.Drawing.Color.Purple;
            this.rtxMsg.Location = new System.Drawing.Point(6, 64);
            this.rtxMsg.Name = "rtxMsg";
            this.rtxMsg.ReadOnly = true;
            this.rtxMsg.Size = new System.Drawing.Size(1005, 163);
            this.rtxMsg.TabIndex = 1;
            this.rtxMsg.Tag = "";
            this.rtxMsg.Text = "尊敬的";
            // 
            // rtxInfo
            // 
            this.rtxInfo.BackColor = System.Drawing.Color.White;
            this.rtxInfo.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rtxInfo.Location = new System.Drawing.Point(6, 228);
            this.rtxInfo.Name = "rtxInfo";
            this.rtxInfo.ReadOnly = true;
            this.rtxInfo.Size = new System.Drawing.Size(1014, 195);
            this.rtxInfo.TabIndex = 1;
            this.rtxInfo.Tag = "";
            this.rtxInfo.Text = "尊敬的";
            // 
            // labStep1
            // 
            this.labStep1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStep1.ForeColor = System.Drawing.Color.Purple;
            this.labStep1.Location = new System.Drawing.Point(3, 426);
            this.labStep1.Name = "labStep1";
            this.labStep1.Size = new System.Drawing.Size(1012, 34);
            this.labStep1.TabIndex = 2;
            this.labStep1.Text = "授权步骤如下: ";
            this.labStep1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labStep2
            // 
            this.labStep2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStep2.ForeColor = System.Drawing.Color.Purple;
            this.labStep2.Location = new System.Drawing.Point(15, 456);
            this.labStep2.Name = "labStep2";
            this.labStep2.Size = new System.Drawing.Size(358, 55);
            this.labStep2.TabIndex = 2;
            this.labStep2.Text = "1) 请阁下向授权人提供此开锁密匙";
            this.labStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab开锁密匙高4位
            // 
            this.lab开锁密匙高4位.BackColor = System.Drawing.Color.Blue;
            this.lab开锁密匙高4位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab开锁密匙高4位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.lab开锁密匙高4位.ForeColor = System.Drawing.Color.Yellow;
            this.lab开锁密匙高4位.Location = new System.Drawing.Point(402, 461);
            this.lab开锁密匙高4位.Name = "lab开锁密匙高4位";
            this.lab开锁密匙高4位.Size = new System.Drawing.Size(93, 34);
            this.lab开锁密匙高4位.TabIndex = 2;
            this.lab开锁密匙高4位.Text = "FD9E";
            this.lab开锁密匙高4位.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab开锁密匙低4位
            // 
            this.lab开锁密匙低4位.BackColor = System.Drawing.Color.Blue;
            this.lab开锁密匙低4位.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab开锁密匙低4位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.lab开锁密匙低4位.ForeColor = System.Drawing.Color.Yellow;
            this.lab开锁密匙低4位.Location = new System.Drawing.Point(523, 462);
            this.lab开锁密匙低4位.Name = "lab开锁密匙低4位";
            this.lab开锁密匙低4位.Size = new System.Drawing.Size(103, 34);
            this.lab开锁密匙低4位.TabIndex = 2;
            this.lab开锁密匙低4位.Text = "A31D";
            this.lab开锁密匙低4位.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Purple;
            this.label4.Location = new System.Drawing.Point(365, 567);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 66);
            this.label4.TabIndex = 2;
            this.label4.Text = "-";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labStep3
            // 
            this.labStep3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStep3.ForeColor = System.Drawing.Color.Purple;
            this.labStep3.Location = new System.Drawing.Point(15, 511);
            this.labStep3.Name = "labStep3";
            this.labStep3.Size = new System.Drawing.Size(1000, 61);
            this.labStep3.TabIndex = 2;
            this.labStep3.Text = "2) 授权人会向阁下提供开锁密码。如果继续本软件的使用授权，请输入";
            this.labStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labKeyCode
            // 
            this.labKeyCode.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labKeyCode.ForeColor = System.Drawing.Color.Black;
            this.labKeyCode.Location = new System.Drawing.Point(19, 574);
            this.labKeyCode.Name = "labKeyCode";
            this.labKeyCode.Size = new System.Drawing.Size(248, 34);
            this.labKeyCode.TabIndex = 2;
            this.labKeyCode.Text = "开锁密码";
            this.labKeyCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt开锁密码Key高四位
            // 
            this.txt开锁密码Key高四位.BackColor = System.Drawing.Color.White;
            this.txt开锁密码Key高四位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt开锁密码Key高四位.ForeColor = System.Drawing.Color.Blue;
            this.txt开锁密码Key高四位.Location = new System.Drawing.Point(266, 576);
            this.txt开锁密码Key高四位.MaxLength = 4;
            this.txt开锁密码Key高四位.Name = "txt开锁密码Key高四位";
            this.txt开锁密码Key高四位.Size = new System.Drawing.Size(100, 41);
            this.txt开锁密码Key高四位.TabIndex = 0;
            this.txt开锁密码Key高四位.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt开锁密码Key高四位.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt开锁密码_KeyUp);
            // 
            // txt开锁密码Key低四位
            // 
            this.txt开锁密码Key低四位.BackColor = System.Drawing.Color.White;
            this.txt开锁密码Key低四位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt开锁密码Key低四位.ForeColor = System.Drawing.Color.Blue;
            this.txt开锁密码Key低四位.Location = new System.Drawing.Point(389, 576);
            this.txt开锁密码Key低四位.MaxLength = 4;
            this.txt开锁密码Key低四位.Name = "txt开锁密码Key低四位";
            this.txt开锁密码Key低四位.Size = new System.Drawing.Size(100, 41);
            this.txt开锁密码Key低四位.TabIndex = 1;
            this.txt开锁密码Key低四位.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt开锁密码Key低四位.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt开锁密码_KeyUp);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Purple;
            this.label5.Location = new System.Drawing.Point(485, 573);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 68);
            this.label5.TabIndex = 2;
            this.label5.Text = "-";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt开锁密码time高四位
            // 
            this.txt开锁密码time高四位.BackColor = System.Drawing.Color.White;
            this.txt开锁密码time高四位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt开锁密码time高四位.ForeColor = System.Drawing.Color.Blue;
            this.txt开锁密码time高四位.Location = new System.Drawing.Point(510, 576);
            this.txt开锁密码time高四位.MaxLength = 4;
            this.txt开锁密码time高四位.Name = "txt开锁密码time高四位";
            this.txt开锁密码time高四位.Size = new System.Drawing.Size(100, 41);
            this.txt开锁密码time高四位.TabIndex = 2;
            this.txt开锁密码time高四位.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt开锁密码time高四位.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt开锁密码_KeyUp);
            // 
            // txt开锁密码time低四位
            // 
            this.txt开锁密码time低四位.BackColor = System.Drawing.Color.White;
            this.txt开锁密码time低四位.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txt开锁密码time低四位.ForeColor = System.Drawing.Color.Blue;
            this.txt开锁密码time低四位.Location = new System.Drawing.Point(630, 577);
            this.txt开锁密码time低四位.MaxLength = 4;
            this.txt开锁密码time低四位.Name = "txt开锁密码time低四位";
            this.txt开锁密码time低四位.Size = new System.Drawing.Size(100, 41);
            this.txt开锁密码time低四位.TabIndex = 3;
            this.txt开锁密码time低四位.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt开锁密码time低四位.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt开锁密码_KeyUp);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Purple;
            this.label6.Location = new System.Drawing.Point(610, 572);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 61);
            this.label6.TabIndex = 2;
            this.label6.Text = "-";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtxButton
            // 
            this.rtxButton.BackColor = System.Drawing.Color.White;
            this.rtxButton.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxButton.ForeColor = System.Drawing.Color.Black;
            this.rtxButton.Location = new System.Drawing.Point(6, 659);
            this.rtxButton.Name = "rtxButton";
            this.rtxButton.ReadOnly = true;
            this.rtxButton.Size = new System.Drawing.Size(921, 82);
            this.rtxButton.TabIndex = 1;
            this.rtxButton.Tag = "";
            this.rtxButton.Text = "尊敬的";
            // 
            // btn跳过
            // 
            this.btn跳过.BackColor = System.Drawing.Color.Cyan;
            this.btn跳过.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn跳过.ForeColor = System.Drawing.Color.Black;
            this.btn跳过.Location = new System.Drawing.Point(927, 659);
            this.btn跳过.Name = "btn跳过";
            this.btn跳过.Size = new System.Drawing.Size(94, 81);
            this.btn跳过.TabIndex = 5;
            this.btn跳过.Text = "跳过";
            this.btn跳过.UseVisualStyleBackColor = false;
            this.btn跳过.Click += new System.EventHandler(this.btn跳过_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Purple;
            this.label7.Location = new System.Drawing.Point(497, 456);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 66);
            this.label7.TabIndex = 2;
            this.label7.Text = "-";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Purple;
            this.label8.Location = new System.Drawing.Point(368, 456);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 66);
            this.label8.TabIndex = 2;
            this.label8.Text = "→";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btn开锁
            // 
            this.btn开锁.BackColor = System.Drawing.Color.Yellow;
            this.btn开锁.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn开锁.ForeColor = System.Drawing.Color.Black;
            this.btn开锁.Location = new System.Drawing.Point(734, 576);
            this.btn开锁.Name = "btn开锁";
            this.btn开锁.Size = new System.Drawing.Size(159, 44);
            this.btn开锁.TabIndex = 4;
            this.btn开锁.Text = "开锁";
            this.btn开锁.UseVisualStyleBackColor = false;
            this.btn开锁.Click += new System.EventHandler(this.btn开始锁_Click);
            // 
            // labUnLockSatateMsg
            // 
            this.labUnLockSatateMsg.BackColor = System.Drawing.Color.Lime;
            this.labUnLockSatateMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labUnLockSatateMsg.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labUnLockSatateMsg.ForeColor = System.Drawing.Color.Blue;
            this.labUnLockSatateMsg.Location = new System.Drawing.Point(8, 622);
            this.labUnLockSatateMsg.Name = "labUnLockSatateMsg";
            this.labUnLockSatateMsg.Size = new System.Drawing.Size(1012, 34);
            this.labUnLockSatateMsg.TabIndex = 2;
            this.labUnLockSatateMsg.Text = "2) 授权人会向阁下提供开锁密码。如果继续本软件的使用授权，请输入";
            this.labUnLockSatateMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // btn保存为JPG
            // 
            this.btn保存为JPG.BackColor = System.Drawing.Color.Yellow;
            this.btn保存为JPG.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn保存为JPG.ForeColor = System.Drawing.Color.Black;
            this.btn保存为JPG.Location = new System.Drawing.Point(633, 460);
            this.btn保存为JPG.Name = "btn保存为JPG";
            this.btn保存为JPG.Size = new System.Drawing.Size(180, 38);
            this.btn保存为JPG.TabIndex = 4;
            this.btn保存为JPG.Text = "保存为JPG";
            this.btn保存为JPG.UseVisualStyleBackColor = false;
            this.btn保存为JPG.Click += new System.EventHandler(this.btn保存为JPG_Click);
            // 
            // frmLockWarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(1011, 732);
            this.Controls.Add(this.labUnLockSatateMsg);
            this.Controls.Add(this.btn保存为JPG);
            this.Controls.Add(this.btn开锁);
            this.Controls.Add(this.btn跳过);
            this.Controls.Add(this.txt开锁密码time低四位);
            this.Controls.Add(this.txt开锁密码time高四位);
            this.Controls.Add(this.txt开锁密码Key低四位);
            this.Controls.Add(this.txt开锁密码Key高四位);
            this.Controls.Add(this.lab开锁密匙低4位);
            this.Controls.Add(this.lab开锁密匙高4位);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labStep3);
            this.Controls.Add(this.labKeyCode);
            this.Controls.Add(this.labStep2);
            this.Controls.Add(this.labStep1);
            this.Controls.Add(this.rtxButton);
            this.Controls.Add(this.rtxInfo);
            this.Controls.Add(this.rtxMsg);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLockWarning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLockWarning_FormClosing);
            this.Load += new System.EventHandler(this.frmLockWarning_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.RichTextBox rtxMsg;
        private System.Windows.Forms.RichTextBox rtxInfo;
        private System.Windows.Forms.Label labStep1;
        private System.Windows.Forms.Label labStep2;
        private System.Windows.Forms.Label lab开锁密匙高4位;
        private System.Windows.Forms.Label lab开锁密匙低4位;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labStep3;
        private System.Windows.Forms.Label labKeyCode;
        private System.Windows.Forms.TextBox txt开锁密码Key高四位;
        private System.Windows.Forms.TextBox txt开锁密码Key低四位;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt开锁密码time高四位;
        private System.Windows.Forms.TextBox txt开锁密码time低四位;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RichTextBox rtxButton;
        private System.Windows.Forms.Button btn跳过;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btn开锁;        

        private System.Windows.Forms.Label labUnLockSatateMsg;


        private System.Windows.Forms.Timer timer;

        private System.Windows.Forms.Button btn保存为JPG;

    }
}
