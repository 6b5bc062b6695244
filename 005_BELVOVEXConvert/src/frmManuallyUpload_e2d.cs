/*
 * Lets a user load an e2d XML file written by e2d.Upload and send its data to the database by
 * hand. ResolveXML reads the file into ds, takes the five header values from its "e2d_upload"
 * table, removes that table, and shows the values in read-only boxes. The upload button is enabled
 * only after a file with all five values non-blank has been read. A click checks for existing
 * data, asks before overwriting, uploads ds and reports the result. The form is shared through
 * Instance and takes its position and size from SerialzationFormPos.
 */
using BELVOVEX.DB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOVEX.Convert
{
	public class frmManuallyUpload_e2d : Form
	{
		/// <summary>
		/// Header values set by ResolveXML and passed to both database calls in
		/// btn_upload_e2d_Click.
		/// </summary>
		private string my_productNo;

		private string my_workProcessNo;

		private string my_serialNo;

		private string my_machineNo;

		private string my_OperateWorkerNo;

		private e2p g_e2p;

		private e2d g_e2d;

		/// <summary>
		/// Element tables of the loaded file; the header table is removed from it before any
		/// upload.
		/// </summary>
		private DataSet ds = new DataSet();

		private static frmManuallyUpload_e2d _Instance;

		private SerialzationFormPos SeriFormPos;

		public int LangeID = 1;

		private string[] strLang = new string[10];

		private IContainer components;

		private TextBox txt产平型号;

		private Label labSerialNo;

		private TextBox txt测量员;

		private Label labProductNo;

		private Button btn_upload_e2d;

		private Label label1;

		private TextBox txt测量文件;

		private Button btn_e2d_upload_file;

		private Label label2;

		private TextBox txt工序号;

		private Label label3;

		private TextBox txt机床号;

		private Label label4;

		private TextBox txt流水号;

		private Label label5;

		private frmManuallyUpload_e2d()
		{
			InitializeComponent();
			string filename = System.Windows.Forms.Application.StartupPath + "\\\\ES.DB\\\\frmManuallyUpload_e2d.xml";
			SeriFormPos = new SerialzationFormPos(filename, 100, 100, 512, 228);
			SeriFormPos.Init();
			Location = SeriFormPos.Location;
			base.ClientSize = SeriFormPos.ClientSize;
			g_e2p = e2p.Instance;
			g_e2d = e2d.Instance;
		}

		public static frmManuallyUpload_e2d Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new frmManuallyUpload_e2d();
				}
				return _Instance;
			}
		}

		private void frmManuallyUpload_e2d_Load(object sender, EventArgs e)
		{
			btn_upload_e2d.Enabled = false;
			GUI();
		}

		private void frmManuallyUpload_e2d_FormClosing(object sender, FormClosingEventArgs e)
		{
			SeriFormPos.Location = Location;
			SeriFormPos.ClientSize = base.ClientSize;
			SeriFormPos.UnInit();
			// Besides saving the position, closing calls UnInit on the shared e2p instance.
			g_e2p.UnInit();
		}

		/// <summary>
		/// Cancelling the dialog keeps the previous file. Otherwise the boxes are cleared and
		/// upload is disabled before parsing, so a failed parse cannot leave an earlier file's
		/// values ready to send.
		/// </summary>
		private void btn_e2d_upload_file_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "xml files (*.xml)|*.xml";
			openFileDialog.InitialDirectory = g_e2p.e2d_upload_path;
			if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			string filename = openFileDialog.FileName;
			txt工序号.Text = "";
			txt机床号.Text = "";
			txt测量员.Text = "";
			txt产平型号.Text = "";
			txt流水号.Text = "";
			txt测量文件.Text = filename;
			btn_upload_e2d.Enabled = false;
			ResolveXML(filename);
		}

		/// <summary>
		/// The reader settings refuse a DOCTYPE; that, unreadable XML, or any blank header value
		/// ends with strLang[0] shown and the upload button left disabled. Indexes 0 to 4 follow
		/// the order e2d.Upload writes: product, work process, serial, machine, operator.
		/// </summary>
		private void ResolveXML(string SrcFileName)
		{
			bool headerValid = false;
			ds.Tables.Clear();
			try
			{
				System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
				settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(SrcFileName, settings))
				{
					ds.ReadXml(reader);
				}
				// A missing table or row throws here and is handled like a blank field: headerValid stays
				// false.
				DataRow dataRow = ds.Tables["e2d_upload"].Rows[0];
				my_productNo = dataRow[0].ToString().Trim();
				my_workProcessNo = dataRow[1].ToString().Trim();
				my_serialNo = dataRow[2].ToString().Trim();
				my_machineNo = dataRow[3].ToString().Trim();
				my_OperateWorkerNo = dataRow[4].ToString().Trim();
				// Dropping the header table leaves ds with the same tables that e2d.Upload's
				// database pass sends.
				ds.Tables.Remove("e2d_upload");
				headerValid = !string.IsNullOrWhiteSpace(my_workProcessNo) && !string.IsNullOrWhiteSpace(my_productNo) && !string.IsNullOrWhiteSpace(my_serialNo) && !string.IsNullOrWhiteSpace(my_machineNo) && !string.IsNullOrWhiteSpace(my_OperateWorkerNo);
			}
			catch
			{
			}
			if (!headerValid)
			{
				System.Windows.Forms.MessageBox.Show(strLang[0]);
				txt测量文件.SelectAll();
				txt测量文件.Focus();
				return;
			}
			txt工序号.Text = my_workProcessNo;
			txt机床号.Text = my_machineNo;
			txt测量员.Text = my_OperateWorkerNo;
			txt产平型号.Text = my_productNo;
			txt流水号.Text = my_serialNo;
			btn_upload_e2d.Enabled = true;
		}

		/// <summary>
		/// If data already exists and the user does not answer Yes, the method returns with no
		/// result message, and the button stays disabled until another file is loaded. An exception
		/// from either database call leaves result false and shows the failure message.
		/// </summary>
		private void btn_upload_e2d_Click(object sender, EventArgs e)
		{
			btn_upload_e2d.Enabled = false;
			bool result = false;
			try
			{
				if (BELVOVEX.DB.Api.e2d_data_IsExist(my_productNo, my_workProcessNo, my_serialNo) && System.Windows.Forms.MessageBox.Show(strLang[1], Text, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				result = BELVOVEX.DB.Api.e2d_data_upload(my_productNo, my_workProcessNo, my_serialNo, my_machineNo, my_OperateWorkerNo, ds, true);
			}
			catch
			{
			}
			System.Windows.Forms.MessageBox.Show(result ? strLang[2] : strLang[3]);
		}

		/// <summary>
		/// Messages set here are read by ResolveXML (index 0) and by btn_upload_e2d_Click (indexes
		/// 1 to 3).
		/// </summary>
		private void GUI()
		{
			switch (LangeID)
			{
			case 1:
				Text = "工业测量 4.0";
				labProductNo.Text = "产品号";
				labSerialNo.Text = "序列号";
				btn_e2d_upload_file.Text = "载入e2d(xml)文件";
				btn_upload_e2d.Text = "上传e2d";
				strLang[0] = "文件解析失败!";
				strLang[1] = "当前产品号、工序号、流水好对应的测量数据已经存在,是否覆盖?";
				strLang[2] = "上传测量数据成功";
				strLang[3] = "上传测量数据失败";
				break;
			case 2:
				Text = "工業測量 4.0";
				labProductNo.Text = "產品號";
				labSerialNo.Text = "序列號";
				btn_e2d_upload_file.Text = "载入e2d(xml)文件";
				btn_upload_e2d.Text = "上傳e2d";
				strLang[1] = "产生全局序列号失败";
				break;
			case 0:
				Text = "Industry 4.0";
				labProductNo.Text = "ProductNo";
				labSerialNo.Text = "SerialNo";
				btn_upload_e2d.Text = "upload_e2d";
				btn_e2d_upload_file.Text = "load e2d(ml)";
				strLang[0] = "Failure generate global serial number";
				strLang[1] = "Failure generate timestamp serial number";
				break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The five header boxes are read-only, so their values come only from a loaded file. The
		/// path box is only shown and focused, and loading always goes through the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			txt产平型号 = new System.Windows.Forms.TextBox();
			labSerialNo = new System.Windows.Forms.Label();
			txt测量员 = new System.Windows.Forms.TextBox();
			labProductNo = new System.Windows.Forms.Label();
			btn_upload_e2d = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			txt测量文件 = new System.Windows.Forms.TextBox();
			btn_e2d_upload_file = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			txt工序号 = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			txt机床号 = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			txt流水号 = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			base.SuspendLayout();
			txt产平型号.Location = new System.Drawing.Point(118, 111);
			txt产平型号.Name = "txt产平型号";
			txt产平型号.ReadOnly = true;
			txt产平型号.Size = new System.Drawing.Size(358, 21);
			txt产平型号.TabIndex = 18;
			labSerialNo.Location = new System.Drawing.Point(19, 108);
			labSerialNo.Name = "labSerialNo";
			labSerialNo.Size = new System.Drawing.Size(95, 20);
			labSerialNo.TabIndex = 19;
			labSerialNo.Text = "产品号";
			labSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txt测量员.Location = new System.Drawing.Point(118, 83);
			txt测量员.Name = "txt测量员";
			txt测量员.ReadOnly = true;
			txt测量员.Size = new System.Drawing.Size(358, 21);
			txt测量员.TabIndex = 21;
			labProductNo.Location = new System.Drawing.Point(19, 82);
			labProductNo.Name = "labProductNo";
			labProductNo.Size = new System.Drawing.Size(95, 20);
			labProductNo.TabIndex = 20;
			labProductNo.Text = "测量员";
			labProductNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btn_upload_e2d.Location = new System.Drawing.Point(279, 196);
			btn_upload_e2d.Name = "btn_upload_e2d";
			btn_upload_e2d.Size = new System.Drawing.Size(197, 29);
			btn_upload_e2d.TabIndex = 2;
			btn_upload_e2d.Text = "upload e2d";
			btn_upload_e2d.UseVisualStyleBackColor = true;
			btn_upload_e2d.Click += new System.EventHandler(btn_upload_e2d_Click);
			label1.Location = new System.Drawing.Point(19, 166);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(95, 20);
			label1.TabIndex = 19;
			label1.Text = "测量文件";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txt测量文件.Location = new System.Drawing.Point(118, 169);
			txt测量文件.Name = "txt测量文件";
			txt测量文件.Size = new System.Drawing.Size(358, 21);
			txt测量文件.TabIndex = 0;
			btn_e2d_upload_file.Location = new System.Drawing.Point(58, 196);
			btn_e2d_upload_file.Name = "btn_e2d_upload_file";
			btn_e2d_upload_file.Size = new System.Drawing.Size(193, 27);
			btn_e2d_upload_file.TabIndex = 1;
			btn_e2d_upload_file.Text = "..";
			btn_e2d_upload_file.UseVisualStyleBackColor = true;
			btn_e2d_upload_file.Click += new System.EventHandler(btn_e2d_upload_file_Click);
			label2.Dock = System.Windows.Forms.DockStyle.Top;
			label2.Location = new System.Drawing.Point(0, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(488, 20);
			label2.TabIndex = 20;
			label2.Text = "手动上传测量数据";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			txt工序号.Location = new System.Drawing.Point(118, 28);
			txt工序号.Name = "txt工序号";
			txt工序号.ReadOnly = true;
			txt工序号.Size = new System.Drawing.Size(358, 21);
			txt工序号.TabIndex = 21;
			label3.Location = new System.Drawing.Point(19, 53);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(95, 20);
			label3.TabIndex = 19;
			label3.Text = "机床号";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txt机床号.Location = new System.Drawing.Point(118, 55);
			txt机床号.Name = "txt机床号";
			txt机床号.ReadOnly = true;
			txt机床号.Size = new System.Drawing.Size(358, 21);
			txt机床号.TabIndex = 18;
			label4.Location = new System.Drawing.Point(19, 138);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(95, 20);
			label4.TabIndex = 19;
			label4.Text = "流水号";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txt流水号.Location = new System.Drawing.Point(118, 140);
			txt流水号.Name = "txt流水号";
			txt流水号.ReadOnly = true;
			txt流水号.Size = new System.Drawing.Size(358, 21);
			txt流水号.TabIndex = 18;
			label5.Location = new System.Drawing.Point(19, 28);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(95, 20);
			label5.TabIndex = 19;
			label5.Text = "工序号";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(488, 228);
			base.Controls.Add(btn_e2d_upload_file);
			base.Controls.Add(btn_upload_e2d);
			base.Controls.Add(txt测量文件);
			base.Controls.Add(label1);
			base.Controls.Add(txt机床号);
			base.Controls.Add(txt流水号);
			base.Controls.Add(txt产平型号);
			base.Controls.Add(label4);
			base.Controls.Add(label5);
			base.Controls.Add(label3);
			base.Controls.Add(labSerialNo);
			base.Controls.Add(txt工序号);
			base.Controls.Add(label2);
			base.Controls.Add(txt测量员);
			base.Controls.Add(labProductNo);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmManuallyUpload_e2d";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmManuallyUpload_e2d_FormClosing);
			base.Load += new System.EventHandler(frmManuallyUpload_e2d_Load);
			base.ResumeLayout(false);
			PerformLayout();
		}
	}
}
