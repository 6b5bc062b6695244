/*
 * A one-button form that starts the automatic e2d upload. On load it binds to the e2p and e2d
 * instances and sets its texts; the button text depends on e2p.IsDbOk. A click marks the upload as
 * running on e2d, starts the poll timer, raises e2d.UploadEvent and closes the form. Closing saves
 * the position and clears the instance, so the next Instance access builds a new form.
 */
using BELVOVEX.DB;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOVEX.Convert
{
	internal class frmAutoUpload_e2d : Form
	{
		private IContainer components;

		private Button btn_upload_e2d;

		private Timer timerUplod;

		private e2p g_e2p;

		private e2d g_e2d;

		private SerialzationFormPos SeriFormPos;

		public int LangeID;

		private static frmAutoUpload_e2d _Instance;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			btn_upload_e2d = new System.Windows.Forms.Button();
			timerUplod = new System.Windows.Forms.Timer(components);
			SuspendLayout();
			btn_upload_e2d.Location = new System.Drawing.Point(5, 3);
			btn_upload_e2d.Name = "btn_upload_e2d";
			btn_upload_e2d.Size = new System.Drawing.Size(292, 29);
			btn_upload_e2d.TabIndex = 3;
			btn_upload_e2d.Text = "upload e2d";
			btn_upload_e2d.UseVisualStyleBackColor = true;
			btn_upload_e2d.Click += new System.EventHandler(btn_upload_e2d_Click);
			timerUplod.Tick += new System.EventHandler(timerUplod_Tick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(298, 34);
			base.Controls.Add(btn_upload_e2d);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmAutoUpload_e2d";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmRunPragma_FormClosing);
			base.Load += new System.EventHandler(frmRunPragma_Load);
			ResumeLayout(false);
		}

		private string[] strLang = new string[10];

		private frmAutoUpload_e2d()
		{
			InitializeComponent();
			string filename = System.Windows.Forms.Application.StartupPath + "\\\\ES.DB\\\\frmAutoUpload_e2d.xml";
			// Position and size come back from SerialzationFormPos, which is given the settings
			// file path and these numbers.
			SeriFormPos = new SerialzationFormPos(filename, 100, 100, 309, 131);
			SeriFormPos.Init();
			Location = SeriFormPos.Location;
			base.ClientSize = SeriFormPos.ClientSize;
		}

		public static frmAutoUpload_e2d Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new frmAutoUpload_e2d();
				}
				return _Instance;
			}
		}

		private void frmRunPragma_FormClosing(object sender, FormClosingEventArgs e)
		{
			SeriFormPos.Location = Location;
			SeriFormPos.ClientSize = base.ClientSize;
			SeriFormPos.UnInit();
			// Clearing _Instance makes Instance build a fresh form next time instead of returning
			// the closed one.
			_Instance = null;
		}

		private void frmRunPragma_Load(object sender, EventArgs e)
		{
			g_e2p = e2p.Instance;
			g_e2d = e2d.Instance;
			GUI();
		}

		private void btn_upload_e2d_Click(object sender, EventArgs e)
		{
			btn_upload_e2d.Enabled = false;
			g_e2d.IsUploadDoing = true;
			g_e2d.IsUploadDoneOk = false;
			timerUplod.Enabled = true;
			g_e2d.DoUpload();
			base.Close();
		}

		private void timerUplod_Tick(object sender, EventArgs e)
		{
			// Once e2d reports the upload finished, polling stops; the form closes only if it
			// finished successfully.
			if (!g_e2d.IsUploadDoing)
			{
				timerUplod.Enabled = false;
				if (g_e2d.IsUploadDoneOk)
				{
					base.Close();
				}
			}
		}

		private void GUI()
		{
			bool isDbOk = g_e2p.IsDbOk;
			// LangeID values other than 0, 1 and 2 leave the designer texts unchanged.
			switch (LangeID)
			{
				default:
				return;
				case 0:
					Text = "Industry 4.0";
					btn_upload_e2d.Text = (isDbOk ? "upload_e2d" : "save e2d(xml)");
					strLang[0] = "Failure generate global serial number";
					strLang[1] = "Failure generate timestamp serial number";
					return;
				case 1:
					Text = "工业测量 4.0";
					btn_upload_e2d.Text = (isDbOk ? "上传e2d" : "保存e2d(xml)");
					strLang[0] = "产生时间戳序列号失败";
					strLang[1] = "产生全局序列号失败";
					return;
				case 2:
					Text = "工業測量 4.0";
					btn_upload_e2d.Text = (isDbOk ? "上傳e2d" : "保存e2d(xml)");
					strLang[0] = "產生時間戳序列號失败";
					strLang[1] = "产生全局序列号失败";
					return;
			}
		}
	}
}
