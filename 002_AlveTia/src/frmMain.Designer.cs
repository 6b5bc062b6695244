using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveTia
{
    partial class frmMain : System.Windows.Forms.Form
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panel = new System.Windows.Forms.Panel();
            this.btn补偿 = new System.Windows.Forms.Button();
            this.LabSpeed = new System.Windows.Forms.Label();
            this.LabStop = new System.Windows.Forms.Label();
            this.LabFoucs = new System.Windows.Forms.Label();
            this.LabMoveUp = new System.Windows.Forms.Label();
            this.LabMoveDown = new System.Windows.Forms.Label();
            this.LabProbDown = new System.Windows.Forms.Label();
            this.LabProbUp = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timerInit = new System.Windows.Forms.Timer(this.components);
            this.labMsg = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackgroundImage = global::AlveTia.Properties.Resources.控制盒转;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.LabSpeed);
            this.panel.Controls.Add(this.LabStop);
            this.panel.Controls.Add(this.LabFoucs);
            this.panel.Controls.Add(this.LabMoveUp);
            this.panel.Controls.Add(this.LabMoveDown);
            this.panel.Controls.Add(this.LabProbDown);
            this.panel.Controls.Add(this.LabProbUp);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(297, 680);
            this.panel.TabIndex = 0;
            // 
            // btn补偿
            // 
            this.btn补偿.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn补偿.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn补偿.ForeColor = System.Drawing.Color.Blue;
            this.btn补偿.Location = new System.Drawing.Point(0, 681);
            this.btn补偿.Name = "btn补偿";
            this.btn补偿.Size = new System.Drawing.Size(52, 23);
            this.btn补偿.TabIndex = 2;
            this.btn补偿.Text = "补偿";
            this.btn补偿.UseVisualStyleBackColor = false;
            this.btn补偿.Click += new System.EventHandler(this.btn补偿_Click);
            // 
            // LabSpeed
            // 
            this.LabSpeed.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabSpeed.ForeColor = System.Drawing.Color.Blue;
            this.LabSpeed.Image = global::AlveTia.Properties.Resources.Speed;
            this.LabSpeed.Location = new System.Drawing.Point(90, 21);
            this.LabSpeed.Name = "LabSpeed";
            this.LabSpeed.Size = new System.Drawing.Size(120, 116);
            this.LabSpeed.TabIndex = 1;
            this.LabSpeed.Text = "255";
            this.LabSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabStop
            // 
            this.LabStop.Image = global::AlveTia.Properties.Resources.Light;
            this.LabStop.Location = new System.Drawing.Point(133, 527);
            this.LabStop.Name = "LabStop";
            this.LabStop.Size = new System.Drawing.Size(34, 34);
            this.LabStop.TabIndex = 0;
            // 
            // LabFoucs
            // 
            this.LabFoucs.Image = global::AlveTia.Properties.Resources.Light;
            this.LabFoucs.Location = new System.Drawing.Point(133, 420);
            this.LabFoucs.Name = "LabFoucs";
            this.LabFoucs.Size = new System.Drawing.Size(34, 34);
            this.LabFoucs.TabIndex = 0;
            // 
            // LabMoveUp
            // 
            this.LabMoveUp.Image = global::AlveTia.Properties.Resources.Light;
            this.LabMoveUp.Location = new System.Drawing.Point(64, 326);
            this.LabMoveUp.Name = "LabMoveUp";
            this.LabMoveUp.Size = new System.Drawing.Size(34, 34);
            this.LabMoveUp.TabIndex = 0;
            // 
            // LabMoveDown
            // 
            this.LabMoveDown.Image = global::AlveTia.Properties.Resources.Light;
            this.LabMoveDown.Location = new System.Drawing.Point(203, 326);
            this.LabMoveDown.Name = "LabMoveDown";
            this.LabMoveDown.Size = new System.Drawing.Size(34, 34);
            this.LabMoveDown.TabIndex = 0;
            // 
            // LabProbDown
            // 
            this.LabProbDown.Image = global::AlveTia.Properties.Resources.Light;
            this.LabProbDown.Location = new System.Drawing.Point(203, 220);
            this.LabProbDown.Name = "LabProbDown";
            this.LabProbDown.Size = new System.Drawing.Size(34, 34);
            this.LabProbDown.TabIndex = 0;
            // 
            // LabProbUp
            // 
            this.LabProbUp.Image = global::AlveTia.Properties.Resources.Light;
            this.LabProbUp.Location = new System.Drawing.Point(64, 220);
            this.LabProbUp.Name = "LabProbUp";
            this.LabProbUp.Size = new System.Drawing.Size(34, 34);
            this.LabProbUp.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timerInit
            // 
            this.timerInit.Interval = 1000;
            this.timerInit.Tick += new System.EventHandler(this.timerInit_Tick);
            // 
            // labMsg
            // 
            this.labMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labMsg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMsg.ForeColor = System.Drawing.Color.Blue;
            this.labMsg.Location = new System.Drawing.Point(0, 681);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(297, 22);
            this.labMsg.TabIndex = 3;
            this.labMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(297, 703);
            this.Controls.Add(this.btn补偿);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.labMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label LabProbUp;
        private System.Windows.Forms.Label LabStop;
        private System.Windows.Forms.Label LabFoucs;
        private System.Windows.Forms.Label LabMoveUp;
        private System.Windows.Forms.Label LabMoveDown;
        private System.Windows.Forms.Label LabProbDown;
        private System.Windows.Forms.Label LabSpeed;
        private Timer timer;
        private Timer timerInit;
        private Button btn补偿;
        private Label labMsg;


    }
}
