namespace DorriRia
{
    partial class frmLimtPos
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
            this.chbGoMidPos = new System.Windows.Forms.CheckBox();
            this.chbLimtEable = new System.Windows.Forms.CheckBox();
            this.btnI2 = new System.Windows.Forms.Button();
            this.btnI1 = new System.Windows.Forms.Button();
            this.btnZ2 = new System.Windows.Forms.Button();
            this.btnZ1 = new System.Windows.Forms.Button();
            this.btnY2 = new System.Windows.Forms.Button();
            this.btnY1 = new System.Windows.Forms.Button();
            this.btnX2 = new System.Windows.Forms.Button();
            this.btnX1 = new System.Windows.Forms.Button();
            this.panlimtPos = new System.Windows.Forms.Panel();
            this.lab_p_limt_pos = new System.Windows.Forms.Label();
            this.lab_n_limt_pos = new System.Windows.Forms.Label();
            this.txt_x_p_limt_pos = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_y_p_limt_pos = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_x_n_limt_pos = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_y_n_limt_pos = new System.Windows.Forms.TextBox();
            this.txt_z_p_limt_pos = new System.Windows.Forms.TextBox();
            this.txt_z_n_limt_pos = new System.Windows.Forms.TextBox();
            this.txt_i_n_limt_pos = new System.Windows.Forms.TextBox();
            this.txt_i_p_limt_pos = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.timMsg = new System.Windows.Forms.Timer(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAutoImport = new System.Windows.Forms.Button();
            this.timGo = new System.Windows.Forms.Timer(this.components);
            this.panlimtPos.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbGoMidPos
            // 
            this.chbGoMidPos.AutoSize = true;
            this.chbGoMidPos.Location = new System.Drawing.Point(169, 159);
            this.chbGoMidPos.Name = "chbGoMidPos";
            this.chbGoMidPos.Size = new System.Drawing.Size(96, 16);
            this.chbGoMidPos.TabIndex = 13;
            this.chbGoMidPos.Text = "回到中间位置";
            this.chbGoMidPos.UseVisualStyleBackColor = true;
            this.chbGoMidPos.Click += new System.EventHandler(this.chb回到中间位置_Click);
            // 
            // chbLimtEable
            // 
            this.chbLimtEable.AutoSize = true;
            this.chbLimtEable.Location = new System.Drawing.Point(14, 158);
            this.chbLimtEable.Name = "chbLimtEable";
            this.chbLimtEable.Size = new System.Drawing.Size(84, 16);
            this.chbLimtEable.TabIndex = 12;
            this.chbLimtEable.Text = "启用软限位";
            this.chbLimtEable.UseVisualStyleBackColor = true;
            this.chbLimtEable.Click += new System.EventHandler(this.chbLimtEable_Click);
            // 
            // btnI2
            // 
            this.btnI2.Location = new System.Drawing.Point(111, 102);
            this.btnI2.Name = "btnI2";
            this.btnI2.Size = new System.Drawing.Size(56, 23);
            this.btnI2.TabIndex = 4;
            this.btnI2.Text = "导入";
            this.btnI2.UseVisualStyleBackColor = true;
            this.btnI2.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnI1
            // 
            this.btnI1.Location = new System.Drawing.Point(262, 101);
            this.btnI1.Name = "btnI1";
            this.btnI1.Size = new System.Drawing.Size(56, 23);
            this.btnI1.TabIndex = 4;
            this.btnI1.Text = "导入";
            this.btnI1.UseVisualStyleBackColor = true;
            this.btnI1.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnZ2
            // 
            this.btnZ2.Location = new System.Drawing.Point(111, 77);
            this.btnZ2.Name = "btnZ2";
            this.btnZ2.Size = new System.Drawing.Size(56, 23);
            this.btnZ2.TabIndex = 4;
            this.btnZ2.Text = "导入";
            this.btnZ2.UseVisualStyleBackColor = true;
            this.btnZ2.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnZ1
            // 
            this.btnZ1.Location = new System.Drawing.Point(262, 76);
            this.btnZ1.Name = "btnZ1";
            this.btnZ1.Size = new System.Drawing.Size(56, 23);
            this.btnZ1.TabIndex = 4;
            this.btnZ1.Text = "导入";
            this.btnZ1.UseVisualStyleBackColor = true;
            this.btnZ1.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnY2
            // 
            this.btnY2.Location = new System.Drawing.Point(111, 50);
            this.btnY2.Name = "btnY2";
            this.btnY2.Size = new System.Drawing.Size(56, 23);
            this.btnY2.TabIndex = 4;
            this.btnY2.Text = "导入";
            this.btnY2.UseVisualStyleBackColor = true;
            this.btnY2.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnY1
            // 
            this.btnY1.Location = new System.Drawing.Point(262, 49);
            this.btnY1.Name = "btnY1";
            this.btnY1.Size = new System.Drawing.Size(56, 23);
            this.btnY1.TabIndex = 4;
            this.btnY1.Text = "导入";
            this.btnY1.UseVisualStyleBackColor = true;
            this.btnY1.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnX2
            // 
            this.btnX2.Location = new System.Drawing.Point(111, 22);
            this.btnX2.Name = "btnX2";
            this.btnX2.Size = new System.Drawing.Size(56, 23);
            this.btnX2.TabIndex = 4;
            this.btnX2.Text = "导入";
            this.btnX2.UseVisualStyleBackColor = true;
            this.btnX2.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnX1
            // 
            this.btnX1.Location = new System.Drawing.Point(262, 21);
            this.btnX1.Name = "btnX1";
            this.btnX1.Size = new System.Drawing.Size(56, 23);
            this.btnX1.TabIndex = 4;
            this.btnX1.Text = "导入";
            this.btnX1.UseVisualStyleBackColor = true;
            this.btnX1.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // panlimtPos
            // 
            this.panlimtPos.Controls.Add(this.btnI2);
            this.panlimtPos.Controls.Add(this.btnI1);
            this.panlimtPos.Controls.Add(this.btnZ2);
            this.panlimtPos.Controls.Add(this.btnZ1);
            this.panlimtPos.Controls.Add(this.btnY2);
            this.panlimtPos.Controls.Add(this.btnY1);
            this.panlimtPos.Controls.Add(this.btnX2);
            this.panlimtPos.Controls.Add(this.btnX1);
            this.panlimtPos.Controls.Add(this.lab_p_limt_pos);
            this.panlimtPos.Controls.Add(this.lab_n_limt_pos);
            this.panlimtPos.Controls.Add(this.txt_x_p_limt_pos);
            this.panlimtPos.Controls.Add(this.label1);
            this.panlimtPos.Controls.Add(this.label5);
            this.panlimtPos.Controls.Add(this.txt_y_p_limt_pos);
            this.panlimtPos.Controls.Add(this.label4);
            this.panlimtPos.Controls.Add(this.txt_x_n_limt_pos);
            this.panlimtPos.Controls.Add(this.label3);
            this.panlimtPos.Controls.Add(this.txt_y_n_limt_pos);
            this.panlimtPos.Controls.Add(this.txt_z_p_limt_pos);
            this.panlimtPos.Controls.Add(this.txt_z_n_limt_pos);
            this.panlimtPos.Controls.Add(this.txt_i_n_limt_pos);
            this.panlimtPos.Controls.Add(this.txt_i_p_limt_pos);
            this.panlimtPos.Location = new System.Drawing.Point(12, 12);
            this.panlimtPos.Name = "panlimtPos";
            this.panlimtPos.Size = new System.Drawing.Size(333, 138);
            this.panlimtPos.TabIndex = 11;
            // 
            // lab_p_limt_pos
            // 
            this.lab_p_limt_pos.AutoSize = true;
            this.lab_p_limt_pos.Location = new System.Drawing.Point(196, 5);
            this.lab_p_limt_pos.Name = "lab_p_limt_pos";
            this.lab_p_limt_pos.Size = new System.Drawing.Size(41, 12);
            this.lab_p_limt_pos.TabIndex = 0;
            this.lab_p_limt_pos.Text = "正限位";
            // 
            // lab_n_limt_pos
            // 
            this.lab_n_limt_pos.AutoSize = true;
            this.lab_n_limt_pos.Location = new System.Drawing.Point(46, 6);
            this.lab_n_limt_pos.Name = "lab_n_limt_pos";
            this.lab_n_limt_pos.Size = new System.Drawing.Size(41, 12);
            this.lab_n_limt_pos.TabIndex = 0;
            this.lab_n_limt_pos.Text = "负限位";
            // 
            // txt_x_p_limt_pos
            // 
            this.txt_x_p_limt_pos.Location = new System.Drawing.Point(178, 24);
            this.txt_x_p_limt_pos.Name = "txt_x_p_limt_pos";
            this.txt_x_p_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_x_p_limt_pos.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "I";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(5, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 21);
            this.label5.TabIndex = 3;
            this.label5.Text = "Z";
            // 
            // txt_y_p_limt_pos
            // 
            this.txt_y_p_limt_pos.Location = new System.Drawing.Point(178, 51);
            this.txt_y_p_limt_pos.Name = "txt_y_p_limt_pos";
            this.txt_y_p_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_y_p_limt_pos.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(5, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 21);
            this.label4.TabIndex = 3;
            this.label4.Text = "Y";
            // 
            // txt_x_n_limt_pos
            // 
            this.txt_x_n_limt_pos.Location = new System.Drawing.Point(30, 26);
            this.txt_x_n_limt_pos.Name = "txt_x_n_limt_pos";
            this.txt_x_n_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_x_n_limt_pos.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(5, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "X";
            // 
            // txt_y_n_limt_pos
            // 
            this.txt_y_n_limt_pos.Location = new System.Drawing.Point(30, 52);
            this.txt_y_n_limt_pos.Name = "txt_y_n_limt_pos";
            this.txt_y_n_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_y_n_limt_pos.TabIndex = 1;
            // 
            // txt_z_p_limt_pos
            // 
            this.txt_z_p_limt_pos.Location = new System.Drawing.Point(178, 78);
            this.txt_z_p_limt_pos.Name = "txt_z_p_limt_pos";
            this.txt_z_p_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_z_p_limt_pos.TabIndex = 1;
            // 
            // txt_z_n_limt_pos
            // 
            this.txt_z_n_limt_pos.Location = new System.Drawing.Point(30, 79);
            this.txt_z_n_limt_pos.Name = "txt_z_n_limt_pos";
            this.txt_z_n_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_z_n_limt_pos.TabIndex = 1;
            // 
            // txt_i_n_limt_pos
            // 
            this.txt_i_n_limt_pos.Location = new System.Drawing.Point(31, 105);
            this.txt_i_n_limt_pos.Name = "txt_i_n_limt_pos";
            this.txt_i_n_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_i_n_limt_pos.TabIndex = 1;
            // 
            // txt_i_p_limt_pos
            // 
            this.txt_i_p_limt_pos.Location = new System.Drawing.Point(179, 104);
            this.txt_i_p_limt_pos.Name = "txt_i_p_limt_pos";
            this.txt_i_p_limt_pos.Size = new System.Drawing.Size(79, 21);
            this.txt_i_p_limt_pos.TabIndex = 1;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(127, 183);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(96, 41);
            this.btnStop.TabIndex = 10;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(246, 183);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(96, 41);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAutoImport
            // 
            this.btnAutoImport.Location = new System.Drawing.Point(13, 183);
            this.btnAutoImport.Name = "btnAutoImport";
            this.btnAutoImport.Size = new System.Drawing.Size(96, 41);
            this.btnAutoImport.TabIndex = 9;
            this.btnAutoImport.Text = "自动导入";
            this.btnAutoImport.UseVisualStyleBackColor = true;
            this.btnAutoImport.Click += new System.EventHandler(this.btnAutoImport_Click);
            // 
            // timGo
            // 
            this.timGo.Interval = 2000;
            // 
            // frmLimtPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 231);
            this.Controls.Add(this.chbGoMidPos);
            this.Controls.Add(this.chbLimtEable);
            this.Controls.Add(this.panlimtPos);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAutoImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLimtPos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLimtPos_FormClosing);
            this.Load += new System.EventHandler(this.frmLimtPos_Load);
            this.panlimtPos.ResumeLayout(false);
            this.panlimtPos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbGoMidPos;
        private System.Windows.Forms.CheckBox chbLimtEable;
        private System.Windows.Forms.Button btnI2;
        private System.Windows.Forms.Button btnI1;
        private System.Windows.Forms.Button btnZ2;
        private System.Windows.Forms.Button btnZ1;
        private System.Windows.Forms.Button btnY2;
        private System.Windows.Forms.Button btnY1;
        private System.Windows.Forms.Button btnX2;
        private System.Windows.Forms.Button btnX1;
        private System.Windows.Forms.Panel panlimtPos;
        private System.Windows.Forms.Label lab_p_limt_pos;
        private System.Windows.Forms.Label lab_n_limt_pos;
        private System.Windows.Forms.TextBox txt_x_p_limt_pos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_y_p_limt_pos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_x_n_limt_pos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_y_n_limt_pos;
        private System.Windows.Forms.TextBox txt_z_p_limt_pos;
        private System.Windows.Forms.TextBox txt_z_n_limt_pos;
        private System.Windows.Forms.TextBox txt_i_n_limt_pos;
        private System.Windows.Forms.TextBox txt_i_p_limt_pos;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer timMsg;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAutoImport;
        private System.Windows.Forms.Timer timGo;
        private System.Windows.Forms.Label label1;
    }
}
