namespace DrariRen
{
    partial class frmDAM0404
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.labIn1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labIn2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labIn3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labIn4 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.labOut1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labOut3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labOut2 = new System.Windows.Forms.Label();
            this.labOut4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timerOP = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "In1";
            // 
            // labIn1
            // 
            this.labIn1.AutoEllipsis = true;
            this.labIn1.AutoSize = true;
            this.labIn1.BackColor = System.Drawing.Color.Black;
            this.labIn1.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labIn1.ForeColor = System.Drawing.Color.Red;
            this.labIn1.Location = new System.Drawing.Point(59, 62);
            this.labIn1.Name = "labIn1";
            this.labIn1.Size = new System.Drawing.Size(32, 21);
            this.labIn1.TabIndex = 3;
            this.labIn1.Text = "●";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(12, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 21);
            this.label4.TabIndex = 3;
            this.label4.Text = "In2";
            // 
            // labIn2
            // 
            this.labIn2.AutoEllipsis = true;
            this.labIn2.AutoSize = true;
            this.labIn2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labIn2.ForeColor = System.Drawing.Color.Red;
            this.labIn2.Location = new System.Drawing.Point(59, 110);
            this.labIn2.Name = "labIn2";
            this.labIn2.Size = new System.Drawing.Size(32, 21);
            this.labIn2.TabIndex = 3;
            this.labIn2.Text = "●";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.Yellow;
            this.label6.Location = new System.Drawing.Point(12, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 21);
            this.label6.TabIndex = 3;
            this.label6.Text = "In3";
            // 
            // labIn3
            // 
            this.labIn3.AutoEllipsis = true;
            this.labIn3.AutoSize = true;
            this.labIn3.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labIn3.ForeColor = System.Drawing.Color.Red;
            this.labIn3.Location = new System.Drawing.Point(59, 161);
            this.labIn3.Name = "labIn3";
            this.labIn3.Size = new System.Drawing.Size(32, 21);
            this.labIn3.TabIndex = 3;
            this.labIn3.Text = "●";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Yellow;
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 21);
            this.label8.TabIndex = 3;
            this.label8.Text = "In4";
            // 
            // labIn4
            // 
            this.labIn4.AutoEllipsis = true;
            this.labIn4.AutoSize = true;
            this.labIn4.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labIn4.ForeColor = System.Drawing.Color.Red;
            this.labIn4.Location = new System.Drawing.Point(59, 211);
            this.labIn4.Name = "labIn4";
            this.labIn4.Size = new System.Drawing.Size(32, 21);
            this.labIn4.TabIndex = 3;
            this.labIn4.Text = "●";
            // 
            // timer
            // 
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(148, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "Out1";
            // 
            // labOut1
            // 
            this.labOut1.AutoEllipsis = true;
            this.labOut1.AutoSize = true;
            this.labOut1.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labOut1.ForeColor = System.Drawing.Color.Red;
            this.labOut1.Location = new System.Drawing.Point(204, 62);
            this.labOut1.Name = "labOut1";
            this.labOut1.Size = new System.Drawing.Size(32, 21);
            this.labOut1.TabIndex = 3;
            this.labOut1.Text = "●";
            this.labOut1.Click += new System.EventHandler(this.chbOut_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Yellow;
            this.label7.Location = new System.Drawing.Point(148, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 21);
            this.label7.TabIndex = 3;
            this.label7.Text = "Out3";
            // 
            // labOut3
            // 
            this.labOut3.AutoEllipsis = true;
            this.labOut3.AutoSize = true;
            this.labOut3.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labOut3.ForeColor = System.Drawing.Color.Red;
            this.labOut3.Location = new System.Drawing.Point(204, 161);
            this.labOut3.Name = "labOut3";
            this.labOut3.Size = new System.Drawing.Size(32, 21);
            this.labOut3.TabIndex = 3;
            this.labOut3.Text = "●";
            this.labOut3.Click += new System.EventHandler(this.chbOut_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.Yellow;
            this.label10.Location = new System.Drawing.Point(148, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 21);
            this.label10.TabIndex = 3;
            this.label10.Text = "Out2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.Yellow;
            this.label11.Location = new System.Drawing.Point(148, 211);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(58, 21);
            this.label11.TabIndex = 3;
            this.label11.Text = "Out4";
            // 
            // labOut2
            // 
            this.labOut2.AutoEllipsis = true;
            this.labOut2.AutoSize = true;
            this.labOut2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labOut2.ForeColor = System.Drawing.Color.Red;
            this.labOut2.Location = new System.Drawing.Point(204, 110);
            this.labOut2.Name = "labOut2";
            this.labOut2.Size = new System.Drawing.Size(32, 21);
            this.labOut2.TabIndex = 3;
            this.labOut2.Text = "●";
            this.labOut2.Click += new System.EventHandler(this.chbOut_Click);
            // 
            // labOut4
            // 
            this.labOut4.AutoEllipsis = true;
            this.labOut4.AutoSize = true;
            this.labOut4.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.labOut4.ForeColor = System.Drawing.Color.Red;
            this.labOut4.Location = new System.Drawing.Point(204, 211);
            this.labOut4.Name = "labOut4";
            this.labOut4.Size = new System.Drawing.Size(32, 21);
            this.labOut4.TabIndex = 3;
            this.labOut4.Text = "●";
            this.labOut4.Click += new System.EventHandler(this.chbOut_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(254, 47);
            this.label1.TabIndex = 1;
            this.label1.Text = "DAM0404控制器";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerOP
            // 
            this.timerOP.Interval = 1500;
            this.timerOP.Tick += new System.EventHandler(this.timerOP_Tick);
            // 
            // frmDAM0404
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(254, 246);
            this.Controls.Add(this.labOut4);
            this.Controls.Add(this.labIn4);
            this.Controls.Add(this.labOut2);
            this.Controls.Add(this.labIn2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labOut3);
            this.Controls.Add(this.labIn3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labOut1);
            this.Controls.Add(this.labIn1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDAM0404";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labIn1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labIn2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labIn3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labIn4;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labOut1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labOut3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labOut2;
        private System.Windows.Forms.Label labOut4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerOP;
    }
}
