namespace FitCircle
{
    partial class frmMain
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
            this.labX = new System.Windows.Forms.Label();
            this.labY = new System.Windows.Forms.Label();
            this.labR = new System.Windows.Forms.Label();
            this.labNo0 = new System.Windows.Forms.Label();
            this.txtX0 = new System.Windows.Forms.TextBox();
            this.txtY0 = new System.Windows.Forms.TextBox();
            this.txtR0 = new System.Windows.Forms.TextBox();
            this.labNo1 = new System.Windows.Forms.Label();
            this.txtX1 = new System.Windows.Forms.TextBox();
            this.txtY1 = new System.Windows.Forms.TextBox();
            this.txtR1 = new System.Windows.Forms.TextBox();
            this.labNo2 = new System.Windows.Forms.Label();
            this.txtX2 = new System.Windows.Forms.TextBox();
            this.txtY2 = new System.Windows.Forms.TextBox();
            this.txtR2 = new System.Windows.Forms.TextBox();
            this.btnType = new System.Windows.Forms.Button();
            this.labType = new System.Windows.Forms.Label();
            this.btnCalc = new System.Windows.Forms.Button();
            this.labResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labX
            // 
            this.labX.AutoSize = true;
            this.labX.Location = new System.Drawing.Point(70, 52);
            this.labX.Name = "labX";
            this.labX.Size = new System.Drawing.Size(11, 12);
            this.labX.TabIndex = 0;
            this.labX.Text = "X";
            // 
            // labY
            // 
            this.labY.AutoSize = true;
            this.labY.Location = new System.Drawing.Point(160, 52);
            this.labY.Name = "labY";
            this.labY.Size = new System.Drawing.Size(11, 12);
            this.labY.TabIndex = 1;
            this.labY.Text = "Y";
            // 
            // labR
            // 
            this.labR.AutoSize = true;
            this.labR.Location = new System.Drawing.Point(250, 52);
            this.labR.Name = "labR";
            this.labR.Size = new System.Drawing.Size(11, 12);
            this.labR.TabIndex = 2;
            this.labR.Text = "R";
            // 
            // labNo0
            // 
            this.labNo0.AutoSize = true;
            this.labNo0.Location = new System.Drawing.Point(12, 76);
            this.labNo0.Name = "labNo0";
            this.labNo0.Size = new System.Drawing.Size(11, 12);
            this.labNo0.TabIndex = 3;
            this.labNo0.Text = "1";
            // 
            // txtX0
            // 
            this.txtX0.Location = new System.Drawing.Point(36, 72);
            this.txtX0.Name = "txtX0";
            this.txtX0.Size = new System.Drawing.Size(80, 21);
            this.txtX0.TabIndex = 4;
            this.txtX0.Text = "0";
            // 
            // txtY0
            // 
            this.txtY0.Location = new System.Drawing.Point(126, 72);
            this.txtY0.Name = "txtY0";
            this.txtY0.Size = new System.Drawing.Size(80, 21);
            this.txtY0.TabIndex = 5;
            this.txtY0.Text = "0";
            // 
            // txtR0
            // 
            this.txtR0.Location = new System.Drawing.Point(216, 72);
            this.txtR0.Name = "txtR0";
            this.txtR0.Size = new System.Drawing.Size(80, 21);
            this.txtR0.TabIndex = 6;
            this.txtR0.Text = "0";
            // 
            // labNo1
            // 
            this.labNo1.AutoSize = true;
            this.labNo1.Location = new System.Drawing.Point(12, 104);
            this.labNo1.Name = "labNo1";
            this.labNo1.Size = new System.Drawing.Size(11, 12);
            this.labNo1.TabIndex = 7;
            this.labNo1.Text = "2";
            // 
            // txtX1
            // 
            this.txtX1.Location = new System.Drawing.Point(36, 100);
            this.txtX1.Name = "txtX1";
            this.txtX1.Size = new System.Drawing.Size(80, 21);
            this.txtX1.TabIndex = 8;
            this.txtX1.Text = "0";
            // 
            // txtY1
            // 
            this.txtY1.Location = new System.Drawing.Point(126, 100);
            this.txtY1.Name = "txtY1";
            this.txtY1.Size = new System.Drawing.Size(80, 21);
            this.txtY1.TabIndex = 9;
            this.txtY1.Text = "0";
            // 
            // txtR1
            // 
            this.txtR1.Location = new System.Drawing.Point(216, 100);
            this.txtR1.Name = "txtR1";
            this.txtR1.Size = new System.Drawing.Size(80, 21);
            this.txtR1.TabIndex = 10;
            this.txtR1.Text = "0";
            // 
            // labNo2
            // 
            this.labNo2.AutoSize = true;
            this.labNo2.Location = new System.Drawing.Point(12, 132);
            this.labNo2.Name = "labNo2";
            this.labNo2.Size = new System.Drawing.Size(11, 12);
            this.labNo2.TabIndex = 11;
            this.labNo2.Text = "3";
            // 
            // txtX2
            // 
            this.txtX2.Location = new System.Drawing.Point(36, 128);
            this.txtX2.Name = "txtX2";
            this.txtX2.Size = new System.Drawing.Size(80, 21);
            this.txtX2.TabIndex = 12;
            this.txtX2.Text = "0";
            // 
            // txtY2
            // 
            this.txtY2.Location = new System.Drawing.Point(126, 128);
            this.txtY2.Name = "txtY2";
            this.txtY2.Size = new System.Drawing.Size(80, 21);
            this.txtY2.TabIndex = 13;
            this.txtY2.Text = "0";
            // 
            // txtR2
            // 
            this.txtR2.Location = new System.Drawing.Point(216, 128);
            this.txtR2.Name = "txtR2";
            this.txtR2.Size = new System.Drawing.Size(80, 21);
            this.txtR2.TabIndex = 14;
            this.txtR2.Text = "0";
            // 
            // btnType
            // 
            this.btnType.Location = new System.Drawing.Point(12, 12);
            this.btnType.Size = new System.Drawing.Size(75, 23);
            this.btnType.Name = "btnType";
            this.btnType.TabIndex = 15;
            this.btnType.Text = "拟合方式";
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new System.Drawing.Point(100, 17);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(65, 12);
            this.labType.TabIndex = 16;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(12, 160);
            this.btnCalc.Size = new System.Drawing.Size(75, 23);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.TabIndex = 17;
            this.btnCalc.Text = "计算";
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // labResult
            // 
            this.labResult.AutoSize = true;
            this.labResult.Location = new System.Drawing.Point(100, 165);
            this.labResult.Name = "labResult";
            this.labResult.Size = new System.Drawing.Size(0, 12);
            this.labResult.TabIndex = 18;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.Controls.Add(this.labX);
            this.Controls.Add(this.labY);
            this.Controls.Add(this.labR);
            this.Controls.Add(this.labNo0);
            this.Controls.Add(this.txtX0);
            this.Controls.Add(this.txtY0);
            this.Controls.Add(this.txtR0);
            this.Controls.Add(this.labNo1);
            this.Controls.Add(this.txtX1);
            this.Controls.Add(this.txtY1);
            this.Controls.Add(this.txtR1);
            this.Controls.Add(this.labNo2);
            this.Controls.Add(this.txtX2);
            this.Controls.Add(this.txtY2);
            this.Controls.Add(this.txtR2);
            this.Controls.Add(this.btnType);
            this.Controls.Add(this.labType);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.labResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拟合圆";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labX;
        private System.Windows.Forms.Label labY;
        private System.Windows.Forms.Label labR;
        private System.Windows.Forms.Label labNo0;
        private System.Windows.Forms.TextBox txtX0;
        private System.Windows.Forms.TextBox txtY0;
        private System.Windows.Forms.TextBox txtR0;
        private System.Windows.Forms.Label labNo1;
        private System.Windows.Forms.TextBox txtX1;
        private System.Windows.Forms.TextBox txtY1;
        private System.Windows.Forms.TextBox txtR1;
        private System.Windows.Forms.Label labNo2;
        private System.Windows.Forms.TextBox txtX2;
        private System.Windows.Forms.TextBox txtY2;
        private System.Windows.Forms.TextBox txtR2;
        private System.Windows.Forms.Button btnType;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Label labResult;
    }
}
