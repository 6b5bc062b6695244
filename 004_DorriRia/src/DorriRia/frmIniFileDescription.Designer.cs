namespace DorriRia
{
    partial class frmIniFileDescription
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
            this.rtxFileValue = new System.Windows.Forms.RichTextBox();
            this.cmbFileName = new System.Windows.Forms.ComboBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelRtx = new System.Windows.Forms.Panel();
            this.panel内容 = new System.Windows.Forms.Panel();
            this.panel描述 = new System.Windows.Forms.Panel();
            this.labFileUses = new System.Windows.Forms.Label();
            this.btnSaveIniFile = new System.Windows.Forms.Button();
            this.panelButtom = new System.Windows.Forms.Panel();
            this.rtxPath = new System.Windows.Forms.RichTextBox();
            this.panelTop.SuspendLayout();
            this.panelRtx.SuspendLayout();
            this.panel内容.SuspendLayout();
            this.panel描述.SuspendLayout();
            this.panelButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxFileValue
            // 
            this.rtxFileValue.Location = new System.Drawing.Point(0, 0);
            this.rtxFileValue.Name = "rtxFileValue";
            this.rtxFileValue.ReadOnly = true;
            this.rtxFileValue.Size = new System.Drawing.Size(454, 499);
            this.rtxFileValue.TabIndex = 4;
            this.rtxFileValue.Text = "";
            // 
            // cmbFileName
            // 
            this.cmbFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileName.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbFileName.FormattingEnabled = true;
            this.cmbFileName.Location = new System.Drawing.Point(0, 0);
            this.cmbFileName.Name = "cmbFileName";
            this.cmbFileName.Size = new System.Drawing.Size(458, 29);
            this.cmbFileName.TabIndex = 1;
            this.cmbFileName.SelectionChangeCommitted += new System.EventHandler(this.cmbFileName_SelectionChangeCommitted);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.cmbFileName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(458, 33);
            this.panelTop.TabIndex = 5;
            // 
            // panelRtx
            // 
            this.panelRtx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelRtx.Controls.Add(this.panel内容);
            this.panelRtx.Controls.Add(this.panel描述);
            this.panelRtx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRtx.Location = new System.Drawing.Point(0, 33);
            this.panelRtx.Name = "panelRtx";
            this.panelRtx.Size = new System.Drawing.Size(458, 592);
            this.panelRtx.TabIndex = 6;
            // 
            // panel内容
            // 
            this.panel内容.Controls.Add(this.rtxFileValue);
            this.panel内容.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel内容.Location = new System.Drawing.Point(0, 57);
            this.panel内容.Name = "panel内容";
            this.panel内容.Size = new System.Drawing.Size(454, 531);
            this.panel内容.TabIndex = 8;
            // 
            // panel描述
            // 
            this.panel描述.Controls.Add(this.labFileUses);
            this.panel描述.Controls.Add(this.btnSaveIniFile);
            this.panel描述.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel描述.Location = new System.Drawing.Point(0, 0);
            this.panel描述.Name = "panel描述";
            this.panel描述.Size = new System.Drawing.Size(454, 57);
            this.panel描述.TabIndex = 7;
            // 
            // labFileUses
            // 
            this.labFileUses.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labFileUses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFileUses.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFileUses.Location = new System.Drawing.Point(0, 0);
            this.labFileUses.Name = "labFileUses";
            this.labFileUses.Size = new System.Drawing.Size(399, 57);
            this.labFileUses.TabIndex = 5;
            this.labFileUses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSaveIniFile
            // 
            this.btnSaveIniFile.BackgroundImage = global::DorriRia.Properties.Resources.保存INI;
            this.btnSaveIniFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSaveIniFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveIniFile.Location = new System.Drawing.Point(399, 0);
            this.btnSaveIniFile.Name = "btnSaveIniFile";
            this.btnSaveIniFile.Size = new System.Drawing.Size(55, 57);
            this.btnSaveIniFile.TabIndex = 6;
            this.btnSaveIniFile.UseVisualStyleBackColor = true;
            this.btnSaveIniFile.Click += new System.EventHandler(this.btnSaveIniFile_Click);
            // 
            // panelButtom
            // 
            this.panelButtom.Controls.Add(this.rtxPath);
            this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtom.Location = new System.Drawing.Point(0, 588);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(458, 37);
            this.panelButtom.TabIndex = 7;
            // 
            // rtxPath
            // 
            this.rtxPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxPath.Location = new System.Drawing.Point(0, 0);
            this.rtxPath.Name = "rtxPath";
            this.rtxPath.ReadOnly = true;
            this.rtxPath.Size = new System.Drawing.Size(458, 37);
            this.rtxPath.TabIndex = 0;
            this.rtxPath.Text = "";
            // 
            // frmIniFileDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 625);
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelRtx);
            this.Controls.Add(this.panelTop);
            this.Name = "frmIniFileDescription";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数文件说明";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIniFileDescription_FormClosing);
            this.Load += new System.EventHandler(this.frmIniFileDescription_Load);
            this.panelTop.ResumeLayout(false);
            this.panelRtx.ResumeLayout(false);
            this.panel内容.ResumeLayout(false);
            this.panel描述.ResumeLayout(false);
            this.panelButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RichTextBox rtxFileValue;
        
        private System.Windows.Forms.ComboBox cmbFileName;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelRtx;
        private System.Windows.Forms.Panel panelButtom;
        private System.Windows.Forms.RichTextBox rtxPath;        
        private System.Windows.Forms.Label labFileUses;        
        private System.Windows.Forms.Button btnSaveIniFile;
        private System.Windows.Forms.Panel panel内容;
        private System.Windows.Forms.Panel panel描述;
    }
}
