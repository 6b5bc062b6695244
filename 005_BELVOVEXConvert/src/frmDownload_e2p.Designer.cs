namespace BELVOVEX.Convert
{
    partial class frmDownload_e2p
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
            this.btn_download_e2p = new System.Windows.Forms.Button();
            this.labWorkProcessNo = new System.Windows.Forms.Label();
            this.txtWorkProcessNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btn_download_e2p
            // 
            this.btn_download_e2p.Location = new System.Drawing.Point(15, 39);
            this.btn_download_e2p.Name = "btn_download_e2p";
            this.btn_download_e2p.Size = new System.Drawing.Size(290, 30);
            this.btn_download_e2p.TabIndex = 8;
            this.btn_download_e2p.Text = "download e2p";
            this.btn_download_e2p.UseVisualStyleBackColor = true;
            this.btn_download_e2p.Click += new System.EventHandler(this.btn_download_e2p_Click);
            // 
            // labWorkProcessNo
            // 
            this.labWorkProcessNo.Location = new System.Drawing.Point(13, 10);
            this.labWorkProcessNo.Name = "labWorkProcessNo";
            this.labWorkProcessNo.Size = new System.Drawing.Size(95, 20);
            this.labWorkProcessNo.TabIndex = 0;
            this.labWorkProcessNo.Text = "WorkProcessNo";
            this.labWorkProcessNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWorkProcessNo
            // 
            this.txtWorkProcessNo.Location = new System.Drawing.Point(112, 12);
            this.txtWorkProcessNo.Name = "txtWorkProcessNo";
            this.txtWorkProcessNo.Size = new System.Drawing.Size(193, 21);
            this.txtWorkProcessNo.TabIndex = 3;
            // 
            // frmDownload_e2p
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 74);
            this.Controls.Add(this.btn_download_e2p);
            this.Controls.Add(this.txtWorkProcessNo);
            this.Controls.Add(this.labWorkProcessNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownload_e2p";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Industry 4.0  Ver 1.0   ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConvert_FormClosing);
            this.Load += new System.EventHandler(this.frmConvert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_download_e2p;
        private System.Windows.Forms.Label labWorkProcessNo;
        private System.Windows.Forms.TextBox txtWorkProcessNo;
    }
}
