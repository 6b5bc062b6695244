namespace BELVOVEX.Convert
{
    partial class frmInputSerialNo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn产生时间戳序列号 = new System.Windows.Forms.Button();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.labSerialNo = new System.Windows.Forms.Label();
            this.txtProductNo = new System.Windows.Forms.TextBox();
            this.labProductNo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn产生时间戳序列号
            // 
            this.btn产生时间戳序列号.Location = new System.Drawing.Point(17, 66);
            this.btn产生时间戳序列号.Name = "btn产生时间戳序列号";
            this.btn产生时间戳序列号.Size = new System.Drawing.Size(292, 29);
            this.btn产生时间戳序列号.TabIndex = 3;
            this.btn产生时间戳序列号.Text = "generate timestamp serial number";
            this.btn产生时间戳序列号.UseVisualStyleBackColor = true;
            this.btn产生时间戳序列号.Click += new System.EventHandler(this.btn产生时间戳序列号_Click);
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Location = new System.Drawing.Point(110, 39);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new System.Drawing.Size(193, 21);
            this.txtSerialNo.TabIndex = 0;
            this.txtSerialNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerialNo_KeyUp);
            // 
            // labSerialNo
            // 
            this.labSerialNo.Location = new System.Drawing.Point(11, 36);
            this.labSerialNo.Name = "labSerialNo";
            this.labSerialNo.Size = new System.Drawing.Size(95, 20);
            this.labSerialNo.TabIndex = 21;
            this.labSerialNo.Text = "SerialNo";
            this.labSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProductNo
            // 
            this.txtProductNo.Location = new System.Drawing.Point(110, 12);
            this.txtProductNo.Name = "txtProductNo";
            this.txtProductNo.Size = new System.Drawing.Size(193, 21);
            this.txtProductNo.TabIndex = 1;
            this.txtProductNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtProductNo_KeyUp);
            // 
            // labProductNo
            // 
            this.labProductNo.Location = new System.Drawing.Point(11, 11);
            this.labProductNo.Name = "labProductNo";
            this.labProductNo.Size = new System.Drawing.Size(95, 20);
            this.labProductNo.TabIndex = 22;
            this.labProductNo.Text = "ProductNo";
            this.labProductNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(209, 102);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 29);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Client);
            // 
            // frmInputSerialNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 136);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btn产生时间戳序列号);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.labSerialNo);
            this.Controls.Add(this.txtProductNo);
            this.Controls.Add(this.labProductNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputSerialNo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmInputSerialNo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn产生时间戳序列号;
        private System.Windows.Forms.TextBox txtSerialNo;
        private System.Windows.Forms.Label labSerialNo;
        private System.Windows.Forms.TextBox txtProductNo;
        private System.Windows.Forms.Label labProductNo;
        private System.Windows.Forms.Button btnOk;
    }
}
