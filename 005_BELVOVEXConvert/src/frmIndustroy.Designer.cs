namespace BELVOVEX.Convert
{
    partial class frmIndustroy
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
            this.chbIndustroy = new System.Windows.Forms.CheckBox();
            this.txtMachineNo = new System.Windows.Forms.TextBox();
            this.labMachineNo = new System.Windows.Forms.Label();
            this.txtOperateNo = new System.Windows.Forms.TextBox();
            this.labOperateNo = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.lab程序步骤路径 = new System.Windows.Forms.Label();
            this.txt_e2p_down_load_path = new System.Windows.Forms.TextBox();
            this.btn_e2p_down_load_path = new System.Windows.Forms.Button();
            this.lab测量数据路径 = new System.Windows.Forms.Label();
            this.txt_e2d_up_load_path = new System.Windows.Forms.TextBox();
            this.btn_e2d_up_load_path = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chbIndustroy
            // 
            this.chbIndustroy.AutoSize = true;
            this.chbIndustroy.Location = new System.Drawing.Point(34, 27);
            this.chbIndustroy.Name = "chbIndustroy";
            this.chbIndustroy.Size = new System.Drawing.Size(144, 16);
            this.chbIndustroy.TabIndex = 13;
            this.chbIndustroy.Text = "Enabled Industry 4.0";
            this.chbIndustroy.UseVisualStyleBackColor = true;
            // 
            // txtMachineNo
            // 
            this.txtMachineNo.Location = new System.Drawing.Point(180, 57);
            this.txtMachineNo.Name = "txtMachineNo";
            this.txtMachineNo.Size = new System.Drawing.Size(324, 21);
            this.txtMachineNo.TabIndex = 11;
            // 
            // labMachineNo
            // 
            this.labMachineNo.Location = new System.Drawing.Point(24, 56);
            this.labMachineNo.Name = "labMachineNo";
            this.labMachineNo.Size = new System.Drawing.Size(148, 20);
            this.labMachineNo.TabIndex = 9;
            this.labMachineNo.Text = "MachineNo";
            this.labMachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOperateNo
            // 
            this.txtOperateNo.Location = new System.Drawing.Point(180, 86);
            this.txtOperateNo.Name = "txtOperateNo";
            this.txtOperateNo.Size = new System.Drawing.Size(324, 21);
            this.txtOperateNo.TabIndex = 26;
            // 
            // labOperateNo
            // 
            this.labOperateNo.Location = new System.Drawing.Point(24, 85);
            this.labOperateNo.Name = "labOperateNo";
            this.labOperateNo.Size = new System.Drawing.Size(148, 20);
            this.labOperateNo.TabIndex = 25;
            this.labOperateNo.Text = "OperateNo";
            this.labOperateNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(14, 183);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(521, 29);
            this.btnSetting.TabIndex = 27;
            this.btnSetting.Text = "setting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btn设置_Click);
            // 
            // lab程序步骤路径
            // 
            this.lab程序步骤路径.Location = new System.Drawing.Point(11, 117);
            this.lab程序步骤路径.Name = "lab程序步骤路径";
            this.lab程序步骤路径.Size = new System.Drawing.Size(160, 20);
            this.lab程序步骤路径.TabIndex = 25;
            this.lab程序步骤路径.Text = "测量数据";
            this.lab程序步骤路径.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_e2p_down_load_path
            // 
            this.txt_e2p_down_load_path.Location = new System.Drawing.Point(177, 118);
            this.txt_e2p_down_load_path.Name = "txt_e2p_down_load_path";
            this.txt_e2p_down_load_path.Size = new System.Drawing.Size(327, 21);
            this.txt_e2p_down_load_path.TabIndex = 26;
            // 
            // btn_e2p_down_load_path
            // 
            this.btn_e2p_down_load_path.Location = new System.Drawing.Point(509, 116);
            this.btn_e2p_down_load_path.Name = "btn_e2p_down_load_path";
            this.btn_e2p_down_load_path.Size = new System.Drawing.Size(26, 27);
            this.btn_e2p_down_load_path.TabIndex = 27;
            this.btn_e2p_down_load_path.Text = "..";
            this.btn_e2p_down_load_path.UseVisualStyleBackColor = true;
            this.btn_e2p_down_load_path.Click += new System.EventHandler(this.btn_e2p_down_load_path_Click);
            // 
            // lab测量数据路径
            // 
            this.lab测量数据路径.Location = new System.Drawing.Point(12, 151);
            this.lab测量数据路径.Name = "lab测量数据路径";
            this.lab测量数据路径.Size = new System.Drawing.Size(160, 20);
            this.lab测量数据路径.TabIndex = 25;
            this.lab测量数据路径.Text = "测量数据";
            this.lab测量数据路径.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_e2d_up_load_path
            // 
            this.txt_e2d_up_load_path.Location = new System.Drawing.Point(178, 152);
            this.txt_e2d_up_load_path.Name = "txt_e2d_up_load_path";
            this.txt_e2d_up_load_path.Size = new System.Drawing.Size(327, 21);
            this.txt_e2d_up_load_path.TabIndex = 26;
            // 
            // btn_e2d_up_load_path
            // 
            this.btn_e2d_up_load_path.Location = new System.Drawing.Point(510, 150);
            this.btn_e2d_up_load_path.Name = "btn_e2d_up_load_path";
            this.btn_e2d_up_load_path.Size = new System.Drawing.Size(26, 27);
            this.btn_e2d_up_load_path.TabIndex = 27;
            this.btn_e2d_up_load_path.Text = "..";
            this.btn_e2d_up_load_path.UseVisualStyleBackColor = true;
            this.btn_e2d_up_load_path.Click += new System.EventHandler(this.btn_e2d_up_load_path_Click);
            // 
            // frmIndustroy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 218);
            this.Controls.Add(this.btn_e2d_up_load_path);
            this.Controls.Add(this.btn_e2p_down_load_path);
            this.Controls.Add(this.txt_e2d_up_load_path);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.lab测量数据路径);
            this.Controls.Add(this.txt_e2p_down_load_path);
            this.Controls.Add(this.lab程序步骤路径);
            this.Controls.Add(this.txtOperateNo);
            this.Controls.Add(this.labOperateNo);
            this.Controls.Add(this.chbIndustroy);
            this.Controls.Add(this.txtMachineNo);
            this.Controls.Add(this.labMachineNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIndustroy";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmIndustroy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIndustroy_FormClosing);
            this.Load += new System.EventHandler(this.frmIndustroy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbIndustroy;
        private System.Windows.Forms.TextBox txtMachineNo;
        private System.Windows.Forms.Label labMachineNo;
        private System.Windows.Forms.TextBox txtOperateNo;
        private System.Windows.Forms.Label labOperateNo;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Label lab程序步骤路径;
        private System.Windows.Forms.TextBox txt_e2p_down_load_path;
        private System.Windows.Forms.Button btn_e2p_down_load_path;
        private System.Windows.Forms.Label lab测量数据路径;
        private System.Windows.Forms.TextBox txt_e2d_up_load_path;
        private System.Windows.Forms.Button btn_e2d_up_load_path;
    }
}
