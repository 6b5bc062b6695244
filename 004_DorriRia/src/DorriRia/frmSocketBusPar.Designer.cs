namespace DorriRia
{
    partial class frmSocketBusPar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn加载INI文件 = new System.Windows.Forms.Button();
            this.btn保存INI文件 = new System.Windows.Forms.Button();
            this.btn写入INI文件 = new System.Windows.Forms.Button();
            this.btn读取INI文件 = new System.Windows.Forms.Button();
            this.rtxProbeInfo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btn加载INI文件
            // 
            this.btn加载INI文件.Location = new System.Drawing.Point(11, 16);
            this.btn加载INI文件.Name = "btn加载INI文件";
            this.btn加载INI文件.Size = new System.Drawing.Size(109, 23);
            this.btn加载INI文件.TabIndex = 0;
            this.btn加载INI文件.Text = "加载INI文件";
            this.btn加载INI文件.UseVisualStyleBackColor = true;
            this.btn加载INI文件.Click += new System.EventHandler(this.btn加载INI文件_Click);
            // 
            // btn保存INI文件
            // 
            this.btn保存INI文件.Location = new System.Drawing.Point(126, 16);
            this.btn保存INI文件.Name = "btn保存INI文件";
            this.btn保存INI文件.Size = new System.Drawing.Size(109, 23);
            this.btn保存INI文件.TabIndex = 0;
            this.btn保存INI文件.Text = " 保存INI文件";
            this.btn保存INI文件.UseVisualStyleBackColor = true;
            this.btn保存INI文件.Click += new System.EventHandler(this.btn保存INI文件_Click);
            // 
            // btn写入INI文件
            // 
            this.btn写入INI文件.Location = new System.Drawing.Point(11, 54);
            this.btn写入INI文件.Name = "btn写入INI文件";
            this.btn写入INI文件.Size = new System.Drawing.Size(109, 23);
            this.btn写入INI文件.TabIndex = 0;
            this.btn写入INI文件.Text = "写入INI文件";
            this.btn写入INI文件.UseVisualStyleBackColor = true;
            this.btn写入INI文件.Click += new System.EventHandler(this.btn写入INI文件_Click);
            // 
            // btn读取INI文件
            // 
            this.btn读取INI文件.Location = new System.Drawing.Point(126, 54);
            this.btn读取INI文件.Name = "btn读取INI文件";
            this.btn读取INI文件.Size = new System.Drawing.Size(109, 23);
            this.btn读取INI文件.TabIndex = 0;
            this.btn读取INI文件.Text = "读取INI文件";
            this.btn读取INI文件.UseVisualStyleBackColor = true;
            this.btn读取INI文件.Click += new System.EventHandler(this.btn读取INI文件_Click);
            // 
            // rtxProbeInfo
            // 
            this.rtxProbeInfo.Location = new System.Drawing.Point(12, 83);
            this.rtxProbeInfo.Name = "rtxProbeInfo";
            this.rtxProbeInfo.ReadOnly = true;
            this.rtxProbeInfo.Size = new System.Drawing.Size(222, 92);
            this.rtxProbeInfo.TabIndex = 1;
            this.rtxProbeInfo.Text = "";
            // 
            // frmSocketBusPar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 174);
            this.Controls.Add(this.rtxProbeInfo);
            this.Controls.Add(this.btn保存INI文件);
            this.Controls.Add(this.btn读取INI文件);
            this.Controls.Add(this.btn写入INI文件);
            this.Controls.Add(this.btn加载INI文件);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSocketBusPar";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSocketBusPar_FormClosing);
            this.Load += new System.EventHandler(this.frmSocketBusPar_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn加载INI文件;
        private System.Windows.Forms.Button btn保存INI文件;
        private System.Windows.Forms.Button btn写入INI文件;
        private System.Windows.Forms.Button btn读取INI文件;
        private System.Windows.Forms.RichTextBox rtxProbeInfo;
    }
}
