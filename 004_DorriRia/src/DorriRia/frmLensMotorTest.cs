/*
 * A test and setup window for a lens motor. It jogs the lens, runs a reference move, sends it to a
 * typed or preset position, and shows the live TanFeng axis value every 50 ms. It also edits lens
 * parameters, which go through AccessParPcb: true before the fields are read back, false after
 * they are set. Load must run first because it fetches the motor and parameter objects the
 * handlers use. Calculate, Read and Write then set limt_pos to 0..LensRange and rebuild the twelve
 * presets from that range, which is the same range Load uses the next time the form opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DorriRia.Properties;
using DalleVia_Interface.CLR;

namespace DorriRia
{
    public class frmLensMotorTest : Form
    {
        /// <summary>
        /// Cached form for Instance. FormClosing sets it back to null so that the next access
        /// builds a new form instead of returning the closed one.
        /// </summary>
        private static frmLensMotorTest _Instance = null;
        /// <summary>
        /// Creates the form on first access and returns that same object until FormClosing clears
        /// the cache.
        /// </summary>
        public static frmLensMotorTest Instance
        {
            get
            {
                if (null == _Instance)
                {
                    _Instance = new frmLensMotorTest();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Twelve preset lens positions filled by CalcPosList. A combo box index maps directly to
        /// an entry here, because the combo holds these values in the same order.
        /// </summary>
        private int[] camera_pos_list = new int[12];

        /// <summary>
        /// Only the controls are built here. g_LensMotor, g_Motor and g_ConPar are assigned in
        /// Load, so the event handlers depend on Load having run.
        /// </summary>
        public frmLensMotorTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so it is shared by every instance of the form. The lens init check therefore
        /// runs only once per process, even if the form is closed and opened again.
        /// </summary>
        private static bool first = true;

        /// <summary>
        /// Takes the device and parameter objects, runs the one-time init check, then builds the
        /// presets from the stored limits.
        /// </summary>
        private void frmLensMotorTest_Load(object sender, EventArgs e)
        {
            g_LensMotor = ControlDevice.Instance.g_LensMotor;
            g_Motor = ControlDevice.Instance.g_Motor;
            g_ConPar = MachinePar.Instance;

            if (true == first)
            {
                first = false;
                String sReason = "";
                // A result of 1 or more shows the reason text returned by the check. Lower results
                // show nothing.
                if (g_LensMotor.IsLensInitOk(out sReason) >= 1)
                {
                    MessageBox.Show(sReason);
                }
            }
            // Span between the stored limits. For example, i_p_pos 5000 and i_n_pos 0 give a range
            // of 5000.
            int lenRange = (int)(g_ConPar.limt_pos.i_p_pos - g_ConPar.limt_pos.i_n_pos);
            CalcPosList(lenRange);
        }

        private void frmLensMotorTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Instance = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lab手动正移动 = new System.Windows.Forms.Label();
            this.lab手动负移动 = new System.Windows.Forms.Label();
            this.btn手动找尺中 = new System.Windows.Forms.Button();
            this.btn回退定位 = new System.Windows.Forms.Button();
            this.txt_pos = new System.Windows.Forms.TextBox();
            this.lab_i_real_data = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lab负向原始位置 = new System.Windows.Forms.Label();
            this.txt负向原始位置 = new System.Windows.Forms.Label();
            this.lab正向原始位置 = new System.Windows.Forms.Label();
            this.txt正向原始位置 = new System.Windows.Forms.Label();
            this.lab负向收缩距离 = new System.Windows.Forms.Label();
            this.lab正向收缩距离 = new System.Windows.Forms.Label();
            this.txt负向收缩距离 = new System.Windows.Forms.TextBox();
            this.lab自动初始化 = new System.Windows.Forms.Label();
            this.txt正向收缩距离 = new System.Windows.Forms.TextBox();
            this.lab尺中位置 = new System.Windows.Forms.Label();
            this.txt尺中位置 = new System.Windows.Forms.TextBox();
            this.lab总行程 = new System.Windows.Forms.Label();
            this.txt总行程 = new System.Windows.Forms.TextBox();
            this.lab定位回退距离 = new System.Windows.Forms.Label();
            this.txt定位回退距离 = new System.Windows.Forms.TextBox();
            this.lab找零回退距离 = new System.Windows.Forms.Label();
            this.txt找零回退距离 = new System.Windows.Forms.TextBox();
            this.btn复位 = new System.Windows.Forms.Button();
            this.btn计算 = new System.Windows.Forms.Button();
            this.btn写入 = new System.Windows.Forms.Button();
            this.cmbPosList = new System.Windows.Forms.ComboBox();
            this.btn读取 = new System.Windows.Forms.Button();
            this.grb总行程 = new System.Windows.Forms.GroupBox();
            this.txt自动初始化 = new System.Windows.Forms.TextBox();
            this.grb总行程.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab手动正移动
            // 
            this.lab手动正移动.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab手动正移动.Image = global::DorriRia.Properties.Resources.ico_add;
            this.lab手动正移动.Location = new System.Drawing.Point(80, 60);
            this.lab手动正移动.Name = "lab手动正移动";
            this.lab手动正移动.Size = new System.Drawing.Size(30, 39);
            this.lab手动正移动.TabIndex = 0;
            this.lab手动正移动.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseDown);
            this.lab手动正移动.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseUp);
            // 
            // lab手动负移动
            // 
            this.lab手动负移动.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab手动负移动.Image = global::DorriRia.Properties.Resources.ico_sub;
            this.lab手动负移动.Location = new System.Drawing.Point(5, 60);
            this.lab手动负移动.Name = "lab手动负移动";
            this.lab手动负移动.Size = new System.Drawing.Size(31, 39);
            this.lab手动负移动.TabIndex = 0;
            this.lab手动负移动.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseDown);
            this.lab手动负移动.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labMove_MouseUp);
            // 
            // btn手动找尺中
            // 
            this.btn手动找尺中.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn手动找尺中.Location = new System.Drawing.Point(41, 63);
            this.btn手动找尺中.Name = "btn手动找尺中";
            this.btn手动找尺中.Size = new System.Drawing.Size(33, 37);
            this.btn手动找尺中.TabIndex = 2;
            this.btn手动找尺中.Text = "Ref";
            this.btn手动找尺中.UseVisualStyleBackColor = true;
            this.btn手动找尺中.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btn回退定位
            // 
            this.btn回退定位.Location = new System.Drawing.Point(219, 69);
            this.btn回退定位.Name = "btn回退定位";
            this.btn回退定位.Size = new System.Drawing.Size(52, 23);
            this.btn回退定位.TabIndex = 2;
            this.btn回退定位.Text = "Go";
            this.btn回退定位.UseVisualStyleBackColor = true;
            this.btn回退定位.Click += new System.EventHandler(this.BtnGo_Click);
            // 
            // txt_pos
            // 
            this.txt_pos.Location = new System.Drawing.Point(135, 70);
            this.txt_pos.Name = "txt_pos";
            this.txt_pos.Size = new System.Drawing.Size(82, 21);
            this.txt_pos.TabIndex = 1;
            // 
            // lab_i_real_data
            // 
            this.lab_i_real_data.BackColor = System.Drawing.SystemColors.Info;
            this.lab_i_real_data.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_i_real_data.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_i_real_data.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_i_real_data.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lab_i_real_data.Location = new System.Drawing.Point(0, 0);
            this.lab_i_real_data.Name = "lab_i_real_data";
            this.lab_i_real_data.Size = new System.Drawing.Size(276, 50);
            this.lab_i_real_data.TabIndex = 5;
            this.lab_i_real_data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lab负向原始位置
            // 
            this.lab负向原始位置.Location = new System.Drawing.Point(6, 19);
            this.lab负向原始位置.Name = "lab负向原始位置";
            this.lab负向原始位置.Size = new System.Drawing.Size(181, 23);
            this.lab负向原始位置.TabIndex = 6;
            this.lab负向原始位置.Text = "Negative to raw position";
            this.lab负向原始位置.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt负向原始位置
            // 
            this.txt负向原始位置.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt负向原始位置.Location = new System.Drawing.Point(188, 21);
            this.txt负向原始位置.Name = "txt负向原始位置";
            this.txt负向原始位置.Size = new System.Drawing.Size(71, 21);
            this.txt负向原始位置.TabIndex = 6;
            this.txt负向原始位置.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txt负向原始位置.DoubleClick += new System.EventHandler(this.txt负向原始位置_DoubleClick);
            // 
            // lab正向原始位置
            // 
            this.lab正向原始位置.Location = new System.Drawing.Point(6, 56);
            this.lab正向原始位置.Name = "lab正向原始位置";
            this.lab正向原始位置.Size = new System.Drawing.Size(181, 23);
            this.lab正向原始位置.TabIndex = 6;
            this.lab正向原始位置.Text = "Positive to raw position";
            this.lab正向原始位置.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt正向原始位置
            // 
            this.txt正向原始位置.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt正向原始位置.Location = new System.Drawing.Point(188, 58);
            this.txt正向原始位置.Name = "txt正向原始位置";
            this.txt正向原始位置.Size = new System.Drawing.Size(71, 21);
            this.txt正向原始位置.TabIndex = 6;
            this.txt正向原始位置.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txt正向原始位置.DoubleClick += new System.EventHandler(this.txt正向原始位置_DoubleClick);
            // 
            // lab负向收缩距离
            // 
            this.lab负向收缩距离.Location = new System.Drawing.Point(6, 88);
            this.lab负向收缩距离.Name = "lab负向收缩距离";
            this.lab负向收缩距离.Size = new System.Drawing.Size(181, 23);
            this.lab负向收缩距离.TabIndex = 6;
            this.lab负向收缩距离.Text = "Negative contraction distance";
            this.lab负向收缩距离.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab正向收缩距离
            // 
            this.lab正向收缩距离.Location = new System.Drawing.Point(6, 122);
            this.lab正向收缩距离.Name = "lab正向收缩距离";
            this.lab正向收缩距离.Size = new System.Drawing.Size(181, 23);
            this.lab正向收缩距离.TabIndex = 6;
            this.lab正向收缩距离.Text = "Positive contraction distance";
            this.lab正向收缩距离.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt负向收缩距离
            // 
            this.txt负向收缩距离.Location = new System.Drawing.Point(188, 92);
            this.txt负向收缩距离.Name = "txt负向收缩距离";
            this.txt负向收缩距离.Size = new System.Drawing.Size(71, 21);
            this.txt负向收缩距离.TabIndex = 7;
            // 
            // lab自动初始化
            // 
            this.lab自动初始化.Location = new System.Drawing.Point(6, 155);
            this.lab自动初始化.Name = "lab自动初始化";
            this.lab自动初始化.Size = new System.Drawing.Size(181, 23);
            this.lab自动初始化.TabIndex = 6;
            this.lab自动初始化.Text = "Automatic initialization";
            this.lab自动初始化.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt正向收缩距离
            // 
            this.txt正向收缩距离.Location = new System.Drawing.Point(188, 122);
            this.txt正向收缩距离.Name = "txt正向收缩距离";
            this.txt正向收缩距离.Size = new System.Drawing.Size(71, 21);
            this.txt正向收缩距离.TabIndex = 7;
            // 
            // lab尺中位置
            // 
            this.lab尺中位置.Location = new System.Drawing.Point(6, 187);
            this.lab尺中位置.Name = "lab尺中位置";
            this.lab尺中位置.Size = new System.Drawing.Size(181, 23);
            this.lab尺中位置.TabIndex = 6;
            this.lab尺中位置.Text = "Ref Pos";
            this.lab尺中位置.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt尺中位置
            // 
            this.txt尺中位置.Location = new System.Drawing.Point(188, 188);
            this.txt尺中位置.Name = "txt尺中位置";
            this.txt尺中位置.Size = new System.Drawing.Size(71, 21);
            this.txt尺中位置.TabIndex = 7;
            // 
            // lab总行程
            // 
            this.lab总行程.Location = new System.Drawing.Point(6, 214);
            this.lab总行程.Name = "lab总行程";
            this.lab总行程.Size = new System.Drawing.Size(181, 23);
            this.lab总行程.TabIndex = 6;
            this.lab总行程.Text = "Lens Range";
            this.lab总行程.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt总行程
            // 
            this.txt总行程.Location = new System.Drawing.Point(188, 215);
            this.txt总行程.Name = "txt总行程";
            this.txt总行程.Size = new System.Drawing.Size(71, 21);
            this.txt总行程.TabIndex = 7;
            // 
            // lab定位回退距离
            // 
            this.lab定位回退距离.Location = new System.Drawing.Point(6, 241);
            this.lab定位回退距离.Name = "lab定位回退距离";
            this.lab定位回退距离.Size = new System.Drawing.Size(181, 23);
            this.lab定位回退距离.TabIndex = 6;
            this.lab定位回退距离.Text = "Pos Over Tanvel";
            this.lab定位回退距离.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt定位回退距离
            // 
            this.txt定位回退距离.Location = new System.Drawing.Point(188, 242);
            this.txt定位回退距离.Name = "txt定位回退距离";
            this.txt定位回退距离.Size = new System.Drawing.Size(71, 21);
            this.txt定位回退距离.TabIndex = 7;
            // 
            // lab找零回退距离
            // 
            this.lab找零回退距离.Location = new System.Drawing.Point(6, 272);
            this.lab找零回退距离.Name = "lab找零回退距离";
            this.lab找零回退距离.Size = new System.Drawing.Size(181, 23);
            this.lab找零回退距离.TabIndex = 6;
            this.lab找零回退距离.Text = "Ref Over Tanvel";
            this.lab找零回退距离.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt找零回退距离
            // 
            this.txt找零回退距离.Location = new System.Drawing.Point(188, 272);
            this.txt找零回退距离.Name = "txt找零回退距离";
            this.txt找零回退距离.Size = new System.Drawing.Size(71, 21);
            this.txt找零回退距离.TabIndex = 7;
            // 
            // btn复位
            // 
            this.btn复位.Location = new System.Drawing.Point(7, 302);
            this.btn复位.Name = "btn复位";
            this.btn复位.Size = new System.Drawing.Size(52, 38);
            this.btn复位.TabIndex = 2;
            this.btn复位.Text = "Reset";
            this.btn复位.UseVisualStyleBackColor = true;
            this.btn复位.Click += new System.EventHandler(this.btn复位_Click);
            // 
            // btn计算
            // 
            this.btn计算.Location = new System.Drawing.Point(69, 302);
            this.btn计算.Name = "btn计算";
            this.btn计算.Size = new System.Drawing.Size(70, 38);
            this.btn计算.TabIndex = 2;
            this.btn计算.Text = "Calculate";
            this.btn计算.UseVisualStyleBackColor = true;
            this.btn计算.Click += new System.EventHandler(this.btn计算_Click);
            // 
            // btn写入
            // 
            this.btn写入.Location = new System.Drawing.Point(211, 302);
            this.btn写入.Name = "btn写入";
            this.btn写入.Size = new System.Drawing.Size(52, 38);
            this.btn写入.TabIndex = 2;
            this.btn写入.Text = "Write";
            this.btn写入.UseVisualStyleBackColor = true;
            this.btn写入.Click += new System.EventHandler(this.btn写入_Click);
            // 
            // cmbPosList
            // 
            this.cmbPosList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosList.FormattingEnabled = true;
            this.cmbPosList.Items.AddRange(new object[] {
            "0",
            "10",
            "20"});
            this.cmbPosList.Location = new System.Drawing.Point(4, 106);
            this.cmbPosList.Name = "cmbPosList";
            this.cmbPosList.Size = new System.Drawing.Size(267, 20);
            this.cmbPosList.TabIndex = 8;
            this.cmbPosList.SelectionChangeCommitted += new System.EventHandler(this.cmbPosList_SelectionChangeCommitted);
            // 
            // btn读取
            // 
            this.btn读取.Location = new System.Drawing.Point(149, 302);
            this.btn读取.Name = "btn读取";
            this.btn读取.Size = new System.Drawing.Size(52, 38);
            this.btn读取.TabIndex = 2;
            this.btn读取.Text = "Read";
            this.btn读取.UseVisualStyleBackColor = true;
            this.btn读取.Click += new System.EventHandler(this.btn读取_Click);
            // 
            // grb总行程
            // 
            this.grb总行程.Controls.Add(this.txt找零回退距离);
            this.grb总行程.Controls.Add(this.txt定位回退距离);
            this.grb总行程.Controls.Add(this.txt总行程);
            this.grb总行程.Controls.Add(this.txt尺中位置);
            this.grb总行程.Controls.Add(this.txt自动初始化);
            this.grb总行程.Controls.Add(this.txt正向收缩距离);
            this.grb总行程.Controls.Add(this.lab找零回退距离);
            this.grb总行程.Controls.Add(this.txt负向收缩距离);
            this.grb总行程.Controls.Add(this.lab定位回退距离);
            this.grb总行程.Controls.Add(this.lab总行程);
            this.grb总行程.Controls.Add(this.lab自动初始化);
            this.grb总行程.Controls.Add(this.lab尺中位置);
            this.grb总行程.Controls.Add(this.txt正向原始位置);
            this.grb总行程.Controls.Add(this.lab正向收缩距离);
            this.grb总行程.Controls.Add(this.lab正向原始位置);
            this.grb总行程.Controls.Add(this.lab负向收缩距离);
            this.grb总行程.Controls.Add(this.txt负向原始位置);
            this.grb总行程.Controls.Add(this.lab负向原始位置);
            this.grb总行程.Controls.Add(this.btn读取);
            this.grb总行程.Controls.Add(this.btn写入);
            this.grb总行程.Controls.Add(this.btn计算);
            this.grb总行程.Controls.Add(this.btn复位);
            this.grb总行程.Location = new System.Drawing.Point(4, 140);
            this.grb总行程.Name = "grb总行程";
            this.grb总行程.Size = new System.Drawing.Size(267, 344);
            this.grb总行程.TabIndex = 9;
            this.grb总行程.TabStop = false;
            this.grb总行程.Text = "Lens Range";
            // 
            // txt自动初始化
            // 
            this.txt自动初始化.Location = new System.Drawing.Point(188, 157);
            this.txt自动初始化.Name = "txt自动初始化";
            this.txt自动初始化.Size = new System.Drawing.Size(71, 21);
            this.txt自动初始化.TabIndex = 7;
            // 
            // frmLensMotorTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 487);
            this.Controls.Add(this.grb总行程);
            this.Controls.Add(this.cmbPosList);
            this.Controls.Add(this.txt_pos);
            this.Controls.Add(this.btn回退定位);
            this.Controls.Add(this.btn手动找尺中);
            this.Controls.Add(this.lab手动负移动);
            this.Controls.Add(this.lab_i_real_data);
            this.Controls.Add(this.lab手动正移动);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLensMotorTest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新镜头3";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLensMotorTest_FormClosing);
            this.Load += new System.EventHandler(this.frmLensMotorTest_Load);
            this.grb总行程.ResumeLayout(false);
            this.grb总行程.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lab手动正移动;
        private System.Windows.Forms.Label lab手动负移动;
        private System.Windows.Forms.Button btn手动找尺中;
        private System.Windows.Forms.Button btn回退定位;
        private System.Windows.Forms.TextBox txt_pos;
        private System.Windows.Forms.Label lab_i_real_data;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lab负向原始位置;
        private System.Windows.Forms.Label txt负向原始位置;
        private System.Windows.Forms.Label lab正向原始位置;
        private System.Windows.Forms.Label txt正向原始位置;
        private System.Windows.Forms.Label lab负向收缩距离;
        private System.Windows.Forms.Label lab正向收缩距离;
        private System.Windows.Forms.TextBox txt负向收缩距离;
        private System.Windows.Forms.Label lab自动初始化;
        private System.Windows.Forms.TextBox txt正向收缩距离;
        private System.Windows.Forms.Label lab尺中位置;
        private System.Windows.Forms.TextBox txt尺中位置;
        private System.Windows.Forms.Label lab总行程;
        private System.Windows.Forms.TextBox txt总行程;
        private System.Windows.Forms.Label lab定位回退距离;
        private System.Windows.Forms.TextBox txt定位回退距离;
        private System.Windows.Forms.Label lab找零回退距离;
        private System.Windows.Forms.TextBox txt找零回退距离;
        private System.Windows.Forms.Button btn复位;
        private System.Windows.Forms.Button btn计算;
        private System.Windows.Forms.Button btn写入;
        private System.Windows.Forms.ComboBox cmbPosList;
        private System.Windows.Forms.Button btn读取;
        private System.Windows.Forms.GroupBox grb总行程;
        private System.Windows.Forms.TextBox txt自动初始化;
        #endregion

        /// <summary>
        /// Lens interface used for jog, Ref, Go and the parameter properties. It is set in Load.
        /// </summary>
        private ILensMotor g_LensMotor;
        /// <summary>
        /// General motor object, used here only to stop motion when a jog label is released.
        /// </summary>
        private IMotor g_Motor;
        /// <summary>
        /// Machine parameters. Their limt_pos fields are rewritten by Calculate, Read and Write.
        /// </summary>
        private MachinePar g_ConPar;

        private void btnRef_Click(object sender, EventArgs e)
        {
            g_LensMotor.Ref();   
        }

        /// <summary>
        /// If the text box is empty or not a whole number, TryParse fails and no move is sent.
        /// </summary>
        private void BtnGo_Click(object sender, EventArgs e)
        {
            Int32 pos = 0;
            if(!Int32.TryParse(txt_pos.Text, out pos))
            {
                return;
            }
            g_LensMotor.Go(pos);
        }

        /// <summary>
        /// Both jog labels share this handler. Both borders are cleared first so that only the
        /// pressed label shows a sunken border. The positive label sends Move(1) and the negative
        /// one Move(-1). Nothing here stops the motion; the stop comes from MouseUp.
        /// </summary>
        private void labMove_MouseDown(object sender, MouseEventArgs e)
        {
            lab手动正移动.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lab手动负移动.BorderStyle = System.Windows.Forms.BorderStyle.None;

            if (lab手动正移动 == sender)
            {
                lab手动正移动.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                g_LensMotor.Move(1);
                return;
            }
            if (lab手动负移动 == sender)
            {
                lab手动负移动.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                g_LensMotor.Move(-1);
            }
        }

        private void labMove_MouseUp(object sender, MouseEventArgs e)
        {
            lab手动正移动.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lab手动负移动.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The stop goes through g_Motor's all-stop call, so it is sent whichever label was
            // released.
            g_Motor.Motor_All_Stop(); 
        }

        /// <summary>
        /// SelectedIndex is -1 after CalcPosList clears the selection. Otherwise it indexes
        /// camera_pos_list, whose twelve entries match the combo items, replacing the three
        /// designer items.
        /// </summary>
        private void cmbPosList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int idx = cmbPosList.SelectedIndex;
            if(idx <= -1)
            {
                return;
            }
            int camera_pos = camera_pos_list[idx];          
            g_LensMotor.Go(camera_pos);
        }

        /// <summary>
        /// LanguageID 0, 1 and 2 select English, Simplified and Traditional Chinese. Any other
        /// value leaves every text unchanged. The jog, Ref and Go controls keep their designer
        /// texts in all cases.
        /// </summary>
        public void Language()
        {
            switch (MachinePar.Instance.LanguageID)
            {
                case 0://英语
                    this.Text = "New lens 3 ";
                    grb总行程.Text = "Lens Range";
                    lab负向原始位置.Text = "Negative to raw Pos";
                    lab正向原始位置.Text = "Positive to raw Pos";
                    lab负向收缩距离.Text = "Negative contraction distance";
                    lab正向收缩距离.Text = "Positive contraction distance";
                    lab自动初始化.Text = "Automatic initialization";
                    lab尺中位置.Text = "Ref Pos";
                    lab总行程.Text = "Lens Range";
                    lab定位回退距离.Text = "Pos Over Tanvel";
                    lab找零回退距离.Text = "Ref Over Tanvel";
                    btn复位.Text = "Reset";
                    btn计算.Text = "Calculate";
                    btn写入.Text = "Write";
                    btn读取.Text = "Read";
                    break;
                case 1://简体中文
                    this.Text = "新镜头3";
                    this.grb总行程.Text = "总行程";
                    this.lab负向原始位置.Text = "负向原始位置";
                    this.lab正向原始位置.Text = "正向原始位置";
                    this.lab负向收缩距离.Text = "负向收缩距离";
                    this.lab正向收缩距离.Text = "正向收缩距离";
                    this.lab自动初始化.Text = "自动初始化";
                    this.lab尺中位置.Text = "尺中位置";
                    this.lab总行程.Text = "总行程";
                    this.lab定位回退距离.Text = "定位回退距离";
                    this.lab找零回退距离.Text = "找零回退距离";
                    this.btn复位.Text = "复位";
                    this.btn计算.Text = "计算";
                    this.btn写入.Text = "写入";
                    this.btn读取.Text = "读取";
                    break;
                case 2://繁体中文
                    this.Text = "新鏡頭3";
                    this.grb总行程.Text = "總行程";
                    this.lab负向原始位置.Text = "負向原始位置";
                    this.lab正向原始位置.Text = "正向原始位置";
                    this.lab负向收缩距离.Text = "負向收縮距離";
                    this.lab正向收缩距离.Text = "正向收縮距離";
                    this.lab自动初始化.Text = "自動初始化";
                    this.lab尺中位置.Text = "尺中位置";
                    this.lab总行程.Text = "總行程";
                    this.lab定位回退距离.Text = "定位回退距離";
                    this.lab找零回退距离.Text = "找零回退距離";
                    this.btn复位.Text = "復位";
                    this.btn计算.Text = "計算";
                    this.btn写入.Text = "寫入";
                    this.btn读取.Text = "讀取";
                    break;
            }
            return;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Shows the live TanFeng value with no decimals. A minimum width of 1 means there is
            // no padding.
            lab_i_real_data.Text = String.Format("{0,1:F0}", ControlDevice.Instance.real_data[(Int32)MOTOR_AXIS.TanFeng]);
        }

        /// <summary>
        /// The step is the range divided over eleven gaps and rounded down to a multiple of 10. The
        /// cast applies to space_f before the multiplication by 10. For example, Range 5000 gives
        /// 5000/11/10 = 45.45, which truncates to 45, so the step is 450 and the presets are 0,
        /// 450, … 4950. A range below 110 gives a step of 0, so every preset is 0. A negative range
        /// gives negative steps.
        /// </summary>
        private void CalcPosList(int Range)
        {
            Int32 max_idx = camera_pos_list.Length - 1;
            double space_f = (double)Range / max_idx / 10;
            Int32 space = (Int32)space_f * 10;
            Int32 idx = 0;
            Int32 pos = 0;
            while (idx <= max_idx)
            {
                camera_pos_list[idx] = pos;
                idx++;
                pos += space;
            }
            // The combo is rebuilt from the array so that the indexes keep matching. The selection
            // is cleared, so no preset appears active until the user picks one.
            cmbPosList.Items.Clear();
            foreach (Int32 value in camera_pos_list)
            {
                cmbPosList.Items.Add(value);
            }
            cmbPosList.SelectedIndex = -1;
        }

        /// <summary>
        /// The raw fields are Labels, not TextBoxes, so double-clicking is the only way to fill
        /// them. Each double-click copies the current live position, formatted the same way as the
        /// timer display.
        /// </summary>
        private void txt负向原始位置_DoubleClick(object sender, EventArgs e)
        {
            txt负向原始位置.Text = String.Format("{0,1:F0}", ControlDevice.Instance.real_data[(Int32)MOTOR_AXIS.TanFeng]);
        }

        private void txt正向原始位置_DoubleClick(object sender, EventArgs e)
        {
            txt正向原始位置.Text = String.Format("{0,1:F0}", ControlDevice.Instance.real_data[(Int32)MOTOR_AXIS.TanFeng]);
        }

        /// <summary>
        /// Puts default values in the text boxes and writes matching values to the lens through
        /// AccessParPcb(false). The contraction distances only reach the text boxes, and limt_pos
        /// and the presets are not updated here.
        /// </summary>
        private void btn复位_Click(object sender, EventArgs e)
        {
            txt负向收缩距离.Text = "500";
            txt正向收缩距离.Text = "500";
            txt定位回退距离.Text = "200";
            txt找零回退距离.Text = "1600";
            txt自动初始化.Text = "0";
            txt尺中位置.Text = "0";
            txt总行程.Text = "0";

            g_LensMotor.IsLenAutoStep = false;
            g_LensMotor.RefPos = 0;
            g_LensMotor.LensRange = 0;
            g_LensMotor.PosOverTanvel = 200;
            g_LensMotor.RefOverTanvel = 1600;
            g_LensMotor.AccessParPcb(false);
        }

        private void btn计算_Click(object sender, EventArgs e)
        {
            // Both raw ends are pulled inward by their contraction distance. For example, raw
            // -3000 and +3000 with 500 each give -2500 and 2500. That makes RefPos 2500 and
            // LensRange 5000. The raw labels must first be filled by double-click; if any of the
            // four values is empty or non-numeric, nothing is calculated.
            int negRaw, negShrink, posRaw, posShrink;
            if (!Int32.TryParse(txt负向原始位置.Text, out negRaw) || !Int32.TryParse(txt负向收缩距离.Text, out negShrink)
                || !Int32.TryParse(txt正向原始位置.Text, out posRaw) || !Int32.TryParse(txt正向收缩距离.Text, out posShrink))
            {
                return;
            }
            int negPos = negRaw + negShrink;
            int posPos = posRaw - posShrink;

            g_LensMotor.RefPos = Math.Abs(negPos);
            g_LensMotor.LensRange = posPos - negPos;

            // The limits become 0..LensRange, so the next Load rebuilds the same presets from this
            // range.
            g_ConPar.limt_pos.i_p_pos = g_LensMotor.LensRange;
            g_ConPar.limt_pos.i_n_pos = 0;

            txt尺中位置.Text = g_LensMotor.RefPos.ToString();
            txt总行程.Text = g_LensMotor.LensRange.ToString();

            CalcPosList(g_LensMotor.LensRange);
        }

        /// <summary>
        /// Calls AccessParPcb(true) first and then copies the lens properties into the text boxes.
        /// An automatic step shows as 1 or 0. The raw and contraction fields stay as they were.
        /// </summary>
        private void btn读取_Click(object sender, EventArgs e)
        {
            g_LensMotor.AccessParPcb(true);
            txt自动初始化.Text = g_LensMotor.IsLenAutoStep ? "1" : "0";
            txt尺中位置.Text = g_LensMotor.RefPos.ToString();
            txt总行程.Text = g_LensMotor.LensRange.ToString();
            txt定位回退距离.Text = g_LensMotor.PosOverTanvel.ToString();
            txt找零回退距离.Text = g_LensMotor.RefOverTanvel.ToString();

            g_ConPar.limt_pos.i_p_pos = g_LensMotor.LensRange;
            g_ConPar.limt_pos.i_n_pos = 0;

            CalcPosList(g_LensMotor.LensRange);
        }

        /// <summary>
        /// All five fields must parse as whole numbers; if any fails, nothing is written. The
        /// automatic initialization field sets IsLenAutoStep to true only when it is exactly 1, and
        /// any other number gives false. The properties are set before AccessParPcb(false), and
        /// then the limits and presets follow the new range.
        /// </summary>
        private void btn写入_Click(object sender, EventArgs e)
        {
            int autoStep, refPos, lensRange, posOver, refOver;
            if (!Int32.TryParse(txt自动初始化.Text, out autoStep) || !Int32.TryParse(txt尺中位置.Text, out refPos)
                || !Int32.TryParse(txt总行程.Text, out lensRange) || !Int32.TryParse(txt定位回退距离.Text, out posOver)
                || !Int32.TryParse(txt找零回退距离.Text, out refOver))
            {
                return;
            }
            g_LensMotor.IsLenAutoStep = (1 == autoStep) ;
            g_LensMotor.RefPos = refPos;
            g_LensMotor.LensRange = lensRange;
            g_LensMotor.PosOverTanvel = posOver;
            g_LensMotor.RefOverTanvel = refOver;
            g_LensMotor.AccessParPcb(false);

            g_ConPar.limt_pos.i_p_pos = g_LensMotor.LensRange;
            g_ConPar.limt_pos.i_n_pos = 0;
            CalcPosList(g_LensMotor.LensRange);
        }
    }
}
