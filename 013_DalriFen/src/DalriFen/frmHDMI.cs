/*
 * Runs a fixed-size, always-on-top settings window for the card's HDMI input. Its sliders and
 * check boxes edit the shared parameter struct reached through Module1.g_SV2000E and send each
 * change straight to the card through Module1's DX calls. Instance hands out a single form and
 * forgets it when that form closes, so the next access builds a new one. InitVideoPropertyGUI
 * copies the struct into the controls, trb_Scroll and btn_Click carry user edits back the other
 * way, and Language relabels the controls and fills the two prompts that btn_Click shows. The
 * window position is written into the struct on every move, and the whole struct is saved through
 * Module1.SaveParam when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DalriFen
{
	partial class frmHDMI : System.Windows.Forms.Form
	{

		//Form 重写 Dispose，以清理组件列表。
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// base.Dispose sits in finally so the form's own resources are released even if
			// disposing the component container throws.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		//Windows 窗体设计器所必需的
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The constructor is private so the form is only built through Instance; strLang gets ten
		/// slots, but Language fills only the first two, and those stay null until Language runs.
		/// </summary>
		private frmHDMI()
			: base()
		{

			//此调用是 Windows 窗体设计器所必需的。
			InitializeComponent();

			//在 InitializeComponent() 调用之后添加任何初始化代码
			strLang = new string[10];
		}

		private System.Windows.Forms.TrackBar trb锐度;
		private System.Windows.Forms.TrackBar trb饱和度;
		private System.Windows.Forms.TrackBar trb色调;
		private System.Windows.Forms.TrackBar trb对比度;
		private System.Windows.Forms.TrackBar trb亮度;
		private System.Windows.Forms.CheckBox chb垂直翻转;
		private System.Windows.Forms.CheckBox chb水平翻转;
		private System.Windows.Forms.CheckBox chb反色;
		private System.Windows.Forms.Label lab是否有信号;
		private System.Windows.Forms.Label txt锐度;
		private System.Windows.Forms.Label txt饱和度;
		private System.Windows.Forms.Label txt色调;
		private System.Windows.Forms.Label txt对比度;
		private System.Windows.Forms.Label lab锐度;
		private System.Windows.Forms.Label txt亮度;
		private System.Windows.Forms.Label lab饱和度;
		private System.Windows.Forms.Label lab色调;
		private System.Windows.Forms.Label lab对比度;
		private System.Windows.Forms.Label lab亮度;
		private System.Windows.Forms.Label lab视频信号;
		private System.Windows.Forms.Button btn将当前值设为默认值;
		private System.Windows.Forms.Button btn载入默认值;
		private System.Windows.Forms.Label lab红色增益;
		private System.Windows.Forms.Label lab绿色增益;
		private System.Windows.Forms.Label lab蓝色增益;
		private System.Windows.Forms.Label txt红色增益;
		private System.Windows.Forms.Label txt绿色增益;
		private System.Windows.Forms.Label txt蓝色增益;
		private System.Windows.Forms.TrackBar trb红色增益;
		private System.Windows.Forms.TrackBar trb绿色增益;
		private System.Windows.Forms.TrackBar trb蓝色增益;
		/// <summary>
		/// Localized confirmation texts: index 0 and index 1 are the two questions asked in turn
		/// before current values become the defaults.
		/// </summary>
		private string[] strLang;

		/// <summary>
		/// Holds the single form; frmHDMI_FormClosing resets it to null so a closed form is not
		/// handed out again.
		/// </summary>
		static frmHDMI _Instance = null;
		/// <summary>
		/// Creates the form lazily on first access; every later access returns the same object
		/// until that form closes.
		/// </summary>
		public static frmHDMI Instance {
			get {
				if (_Instance == null) {
					_Instance = new frmHDMI();
				}
				return _Instance;
			}
		}
		private void InitializeComponent()
		{
			this.trb锐度 = new System.Windows.Forms.TrackBar();
			this.trb饱和度 = new System.Windows.Forms.TrackBar();
			this.trb色调 = new System.Windows.Forms.TrackBar();
			this.trb对比度 = new System.Windows.Forms.TrackBar();
			this.trb亮度 = new System.Windows.Forms.TrackBar();
			this.chb垂直翻转 = new System.Windows.Forms.CheckBox();
			this.chb水平翻转 = new System.Windows.Forms.CheckBox();
			this.chb反色 = new System.Windows.Forms.CheckBox();
			this.lab是否有信号 = new System.Windows.Forms.Label();
			this.txt锐度 = new System.Windows.Forms.Label();
			this.txt饱和度 = new System.Windows.Forms.Label();
			this.txt色调 = new System.Windows.Forms.Label();
			this.txt对比度 = new System.Windows.Forms.Label();
			this.lab锐度 = new System.Windows.Forms.Label();
			this.txt亮度 = new System.Windows.Forms.Label();
			this.lab饱和度 = new System.Windows.Forms.Label();
			this.lab色调 = new System.Windows.Forms.Label();
			this.lab对比度 = new System.Windows.Forms.Label();
			this.lab亮度 = new System.Windows.Forms.Label();
			this.lab视频信号 = new System.Windows.Forms.Label();
			this.btn将当前值设为默认值 = new System.Windows.Forms.Button();
			this.btn载入默认值 = new System.Windows.Forms.Button();
			this.lab红色增益 = new System.Windows.Forms.Label();
			this.lab绿色增益 = new System.Windows.Forms.Label();
			this.lab蓝色增益 = new System.Windows.Forms.Label();
			this.txt红色增益 = new System.Windows.Forms.Label();
			this.txt绿色增益 = new System.Windows.Forms.Label();
			this.txt蓝色增益 = new System.Windows.Forms.Label();
			this.trb红色增益 = new System.Windows.Forms.TrackBar();
			this.trb绿色增益 = new System.Windows.Forms.TrackBar();
			this.trb蓝色增益 = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)this.trb锐度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb饱和度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb色调).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb对比度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb亮度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb红色增益).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb绿色增益).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.trb蓝色增益).BeginInit();
			this.SuspendLayout();
			// 
			// trb锐度
			// 
			this.trb锐度.AutoSize = false;
			this.trb锐度.Location = new System.Drawing.Point(136, 168);
			this.trb锐度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb锐度.Maximum = 7;
			this.trb锐度.Name = "trb锐度";
			this.trb锐度.Size = new System.Drawing.Size(498, 22);
			this.trb锐度.TabIndex = 48;
			this.trb锐度.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb锐度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// trb饱和度
			// 
			this.trb饱和度.AutoSize = false;
			this.trb饱和度.Location = new System.Drawing.Point(136, 137);
			this.trb饱和度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb饱和度.Maximum = 10000;
			this.trb饱和度.Name = "trb饱和度";
			this.trb饱和度.Size = new System.Drawing.Size(498, 22);
			this.trb饱和度.TabIndex = 47;
			this.trb饱和度.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb饱和度.Value = 64;
			this.trb饱和度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// trb色调
			// 
			this.trb色调.AutoSize = false;
			this.trb色调.Location = new System.Drawing.Point(136, 106);
			this.trb色调.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb色调.Maximum = 10000;
			this.trb色调.Name = "trb色调";
			this.trb色调.Size = new System.Drawing.Size(498, 22);
			this.trb色调.TabIndex = 49;
			this.trb色调.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb色调.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// trb对比度
			// 
			this.trb对比度.AutoSize = false;
			this.trb对比度.Location = new System.Drawing.Point(136, 75);
			this.trb对比度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb对比度.Maximum = 10000;
			this.trb对比度.Name = "trb对比度";
			this.trb对比度.Size = new System.Drawing.Size(498, 22);
			this.trb对比度.TabIndex = 51;
			this.trb对比度.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb对比度.Value = 68;
			this.trb对比度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// trb亮度
			// 
			this.trb亮度.AutoSize = false;
			this.trb亮度.Location = new System.Drawing.Point(136, 44);
			this.trb亮度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb亮度.Maximum = 10000;
			this.trb亮度.Name = "trb亮度";
			this.trb亮度.Size = new System.Drawing.Size(498, 22);
			this.trb亮度.TabIndex = 50;
			this.trb亮度.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb亮度.Value = 128;
			this.trb亮度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// chb垂直翻转
			// 
			this.chb垂直翻转.Location = new System.Drawing.Point(531, 14);
			this.chb垂直翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.chb垂直翻转.Name = "chb垂直翻转";
			this.chb垂直翻转.Size = new System.Drawing.Size(125, 25);
			this.chb垂直翻转.TabIndex = 44;
			this.chb垂直翻转.Text = "垂直翻转";
			this.chb垂直翻转.UseVisualStyleBackColor = true;
			this.chb垂直翻转.Click += new System.EventHandler(this.btn_Click);
			// 
			// chb水平翻转
			// 
			this.chb水平翻转.Location = new System.Drawing.Point(307, 14);
			this.chb水平翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.chb水平翻转.Name = "chb水平翻转";
			this.chb水平翻转.Size = new System.Drawing.Size(125, 25);
			this.chb水平翻转.TabIndex = 45;
			this.chb水平翻转.Text = "水平翻转";
			this.chb水平翻转.UseVisualStyleBackColor = true;
			this.chb水平翻转.Click += new System.EventHandler(this.btn_Click);
			// 
			// chb反色
			// 
			this.chb反色.Location = new System.Drawing.Point(132, 14);
			this.chb反色.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.chb反色.Name = "chb反色";
			this.chb反色.Size = new System.Drawing.Size(90, 25);
			this.chb反色.TabIndex = 46;
			this.chb反色.Text = "反色";
			this.chb反色.UseVisualStyleBackColor = true;
			this.chb反色.Click += new System.EventHandler(this.btn_Click);
			// 
			// lab是否有信号
			// 
			this.lab是否有信号.BorderStyle = BorderStyle.Fixed3D;
			this.lab是否有信号.Font = new System.Drawing.Font("宋体", 9f);
			this.lab是否有信号.Location = new System.Drawing.Point(264, 290);
			this.lab是否有信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab是否有信号.Name = "lab是否有信号";
			this.lab是否有信号.Size = new System.Drawing.Size(64, 22);
			this.lab是否有信号.TabIndex = 43;
			this.lab是否有信号.Text = "yes";
			this.lab是否有信号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt锐度
			// 
			this.txt锐度.BorderStyle = BorderStyle.Fixed3D;
			this.txt锐度.Font = new System.Drawing.Font("宋体", 9f);
			this.txt锐度.Location = new System.Drawing.Point(638, 168);
			this.txt锐度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt锐度.Name = "txt锐度";
			this.txt锐度.Size = new System.Drawing.Size(50, 20);
			this.txt锐度.TabIndex = 42;
			this.txt锐度.Text = "-5";
			this.txt锐度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt饱和度
			// 
			this.txt饱和度.BorderStyle = BorderStyle.Fixed3D;
			this.txt饱和度.Font = new System.Drawing.Font("宋体", 9f);
			this.txt饱和度.Location = new System.Drawing.Point(638, 137);
			this.txt饱和度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt饱和度.Name = "txt饱和度";
			this.txt饱和度.Size = new System.Drawing.Size(50, 20);
			this.txt饱和度.TabIndex = 41;
			this.txt饱和度.Text = "64";
			this.txt饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt色调
			// 
			this.txt色调.BorderStyle = BorderStyle.Fixed3D;
			this.txt色调.Font = new System.Drawing.Font("宋体", 9f);
			this.txt色调.Location = new System.Drawing.Point(638, 106);
			this.txt色调.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt色调.Name = "txt色调";
			this.txt色调.Size = new System.Drawing.Size(50, 20);
			this.txt色调.TabIndex = 34;
			this.txt色调.Text = "0";
			this.txt色调.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt对比度
			// 
			this.txt对比度.BorderStyle = BorderStyle.Fixed3D;
			this.txt对比度.Font = new System.Drawing.Font("宋体", 9f);
			this.txt对比度.Location = new System.Drawing.Point(638, 75);
			this.txt对比度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt对比度.Name = "txt对比度";
			this.txt对比度.Size = new System.Drawing.Size(50, 20);
			this.txt对比度.TabIndex = 35;
			this.txt对比度.Text = "68";
			this.txt对比度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab锐度
			// 
			this.lab锐度.Location = new System.Drawing.Point(6, 168);
			this.lab锐度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab锐度.Name = "lab锐度";
			this.lab锐度.Size = new System.Drawing.Size(125, 20);
			this.lab锐度.TabIndex = 32;
			this.lab锐度.Text = "锐度";
			this.lab锐度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt亮度
			// 
			this.txt亮度.BorderStyle = BorderStyle.Fixed3D;
			this.txt亮度.Font = new System.Drawing.Font("宋体", 9f);
			this.txt亮度.Location = new System.Drawing.Point(638, 44);
			this.txt亮度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt亮度.Name = "txt亮度";
			this.txt亮度.Size = new System.Drawing.Size(50, 20);
			this.txt亮度.TabIndex = 33;
			this.txt亮度.Text = "128";
			this.txt亮度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab饱和度
			// 
			this.lab饱和度.Location = new System.Drawing.Point(6, 138);
			this.lab饱和度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab饱和度.Name = "lab饱和度";
			this.lab饱和度.Size = new System.Drawing.Size(125, 20);
			this.lab饱和度.TabIndex = 36;
			this.lab饱和度.Text = "饱和度";
			this.lab饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab色调
			// 
			this.lab色调.Location = new System.Drawing.Point(6, 108);
			this.lab色调.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab色调.Name = "lab色调";
			this.lab色调.Size = new System.Drawing.Size(125, 20);
			this.lab色调.TabIndex = 39;
			this.lab色调.Text = "色调";
			this.lab色调.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab对比度
			// 
			this.lab对比度.Location = new System.Drawing.Point(6, 76);
			this.lab对比度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab对比度.Name = "lab对比度";
			this.lab对比度.Size = new System.Drawing.Size(125, 20);
			this.lab对比度.TabIndex = 40;
			this.lab对比度.Text = "对比度";
			this.lab对比度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab亮度
			// 
			this.lab亮度.Location = new System.Drawing.Point(6, 42);
			this.lab亮度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab亮度.Name = "lab亮度";
			this.lab亮度.Size = new System.Drawing.Size(125, 20);
			this.lab亮度.TabIndex = 37;
			this.lab亮度.Text = "亮度";
			this.lab亮度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab视频信号
			// 
			this.lab视频信号.Font = new System.Drawing.Font("宋体", 9f);
			this.lab视频信号.Location = new System.Drawing.Point(13, 291);
			this.lab视频信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab视频信号.Name = "lab视频信号";
			this.lab视频信号.Size = new System.Drawing.Size(249, 18);
			this.lab视频信号.TabIndex = 38;
			this.lab视频信号.Text = "视频源有信号输入";
			this.lab视频信号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btn将当前值设为默认值
			// 
			this.btn将当前值设为默认值.Font = new System.Drawing.Font("宋体", 9f);
			this.btn将当前值设为默认值.Location = new System.Drawing.Point(353, 289);
			this.btn将当前值设为默认值.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.btn将当前值设为默认值.Name = "btn将当前值设为默认值";
			this.btn将当前值设为默认值.Size = new System.Drawing.Size(197, 25);
			this.btn将当前值设为默认值.TabIndex = 30;
			this.btn将当前值设为默认值.Text = "将当前值设为默认值";
			this.btn将当前值设为默认值.UseVisualStyleBackColor = true;
			this.btn将当前值设为默认值.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn载入默认值
			// 
			this.btn载入默认值.Font = new System.Drawing.Font("宋体", 9f);
			this.btn载入默认值.Location = new System.Drawing.Point(562, 289);
			this.btn载入默认值.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.btn载入默认值.Name = "btn载入默认值";
			this.btn载入默认值.Size = new System.Drawing.Size(121, 27);
			this.btn载入默认值.TabIndex = 31;
			this.btn载入默认值.Text = "载入默认值";
			this.btn载入默认值.UseVisualStyleBackColor = true;
			this.btn载入默认值.Click += new System.EventHandler(this.btn_Click);
			// 
			// lab红色增益
			// 
			this.lab红色增益.Location = new System.Drawing.Point(6, 198);
			this.lab红色增益.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab红色增益.Name = "lab红色增益";
			this.lab红色增益.Size = new System.Drawing.Size(125, 20);
			this.lab红色增益.TabIndex = 39;
			this.lab红色增益.Text = "红色增益";
			this.lab红色增益.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab绿色增益
			// 
			this.lab绿色增益.Location = new System.Drawing.Point(6, 228);
			this.lab绿色增益.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab绿色增益.Name = "lab绿色增益";
			this.lab绿色增益.Size = new System.Drawing.Size(125, 20);
			this.lab绿色增益.TabIndex = 36;
			this.lab绿色增益.Text = "绿色增益";
			this.lab绿色增益.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab蓝色增益
			// 
			this.lab蓝色增益.Location = new System.Drawing.Point(6, 258);
			this.lab蓝色增益.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab蓝色增益.Name = "lab蓝色增益";
			this.lab蓝色增益.Size = new System.Drawing.Size(125, 20);
			this.lab蓝色增益.TabIndex = 32;
			this.lab蓝色增益.Text = "蓝色增益";
			this.lab蓝色增益.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt红色增益
			// 
			this.txt红色增益.BorderStyle = BorderStyle.Fixed3D;
			this.txt红色增益.Font = new System.Drawing.Font("宋体", 9f);
			this.txt红色增益.Location = new System.Drawing.Point(638, 196);
			this.txt红色增益.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt红色增益.Name = "txt红色增益";
			this.txt红色增益.Size = new System.Drawing.Size(50, 20);
			this.txt红色增益.TabIndex = 34;
			this.txt红色增益.Text = "64";
			this.txt红色增益.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt绿色增益
			// 
			this.txt绿色增益.BorderStyle = BorderStyle.Fixed3D;
			this.txt绿色增益.Font = new System.Drawing.Font("宋体", 9f);
			this.txt绿色增益.Location = new System.Drawing.Point(638, 227);
			this.txt绿色增益.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt绿色增益.Name = "txt绿色增益";
			this.txt绿色增益.Size = new System.Drawing.Size(50, 20);
			this.txt绿色增益.TabIndex = 41;
			this.txt绿色增益.Text = "64";
			this.txt绿色增益.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt蓝色增益
			// 
			this.txt蓝色增益.BorderStyle = BorderStyle.Fixed3D;
			this.txt蓝色增益.Font = new System.Drawing.Font("宋体", 9f);
			this.txt蓝色增益.Location = new System.Drawing.Point(638, 258);
			this.txt蓝色增益.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt蓝色增益.Name = "txt蓝色增益";
			this.txt蓝色增益.Size = new System.Drawing.Size(50, 20);
			this.txt蓝色增益.TabIndex = 42;
			this.txt蓝色增益.Text = "64";
			this.txt蓝色增益.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// trb红色增益
			// 
			this.trb红色增益.AutoSize = false;
			this.trb红色增益.Location = new System.Drawing.Point(136, 196);
			this.trb红色增益.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb红色增益.Maximum = 128;
			this.trb红色增益.Name = "trb红色增益";
			this.trb红色增益.Size = new System.Drawing.Size(498, 22);
			this.trb红色增益.TabIndex = 49;
			this.trb红色增益.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb红色增益.Value = 64;
			this.trb红色增益.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// trb绿色增益
			// 
			this.trb绿色增益.AutoSize = false;
			this.trb绿色增益.Location = new System.Drawing.Point(136, 227);
			this.trb绿色增益.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb绿色增益.Maximum = 128;
			this.trb绿色增益.Name = "trb绿色增益";
			this.trb绿色增益.Size = new System.Drawing.Size(498, 22);
			this.trb绿色增益.TabIndex = 47;
			this.trb绿色增益.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb绿色增益.Value = 64;
			this.trb绿色增益.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// trb蓝色增益
			// 
			this.trb蓝色增益.AutoSize = false;
			this.trb蓝色增益.Location = new System.Drawing.Point(136, 258);
			this.trb蓝色增益.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.trb蓝色增益.Maximum = 128;
			this.trb蓝色增益.Name = "trb蓝色增益";
			this.trb蓝色增益.Size = new System.Drawing.Size(498, 22);
			this.trb蓝色增益.TabIndex = 48;
			this.trb蓝色增益.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trb蓝色增益.Value = 64;
			this.trb蓝色增益.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// frmHDMI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(702, 323);
			this.Controls.Add(this.trb蓝色增益);
			this.Controls.Add(this.trb锐度);
			this.Controls.Add(this.trb绿色增益);
			this.Controls.Add(this.trb饱和度);
			this.Controls.Add(this.trb红色增益);
			this.Controls.Add(this.trb色调);
			this.Controls.Add(this.trb对比度);
			this.Controls.Add(this.trb亮度);
			this.Controls.Add(this.chb垂直翻转);
			this.Controls.Add(this.chb水平翻转);
			this.Controls.Add(this.chb反色);
			this.Controls.Add(this.txt蓝色增益);
			this.Controls.Add(this.lab是否有信号);
			this.Controls.Add(this.txt绿色增益);
			this.Controls.Add(this.txt锐度);
			this.Controls.Add(this.txt红色增益);
			this.Controls.Add(this.txt饱和度);
			this.Controls.Add(this.txt色调);
			this.Controls.Add(this.lab蓝色增益);
			this.Controls.Add(this.txt对比度);
			this.Controls.Add(this.lab锐度);
			this.Controls.Add(this.lab绿色增益);
			this.Controls.Add(this.txt亮度);
			this.Controls.Add(this.lab红色增益);
			this.Controls.Add(this.lab饱和度);
			this.Controls.Add(this.lab色调);
			this.Controls.Add(this.lab对比度);
			this.Controls.Add(this.lab亮度);
			this.Controls.Add(this.lab视频信号);
			this.Controls.Add(this.btn将当前值设为默认值);
			this.Controls.Add(this.btn载入默认值);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHDMI";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "HD200 HDMI";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHDMI_FormClosing);
			this.Load += new System.EventHandler(this.frmHDMI_Load);
			this.LocationChanged += new System.EventHandler(this.frmHDMI_LocationChanged);
			((System.ComponentModel.ISupportInitialize)this.trb锐度).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb饱和度).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb色调).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb对比度).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb亮度).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb红色增益).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb绿色增益).EndInit();
			((System.ComponentModel.ISupportInitialize)this.trb蓝色增益).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Relabels the controls for LanguageID 1 (Simplified Chinese) or 2 (Traditional Chinese),
		/// and uses English for any other value. It also reads HasInputSignal as of this call,
		/// treating any nonzero value as a signal, and shows yes or no in the chosen language.
		/// </summary>
		public unsafe void Language(int LanguageID)
		{
			string Value1 = null;
			string Value2 = null;

			switch (LanguageID) {
				case 1:
					btn载入默认值.Text = "载入默认值";
					btn将当前值设为默认值.Text = "将当前值设为默认值";
					lab视频信号.Text = "视频源有信号输入";
					if (Module1.g_SV2000E->HasInputSignal != 0) {
						Value1 = "是";
					} else {
						Value1 = "否";
					}
					lab是否有信号.Text = Value1;
					chb反色.Text = "反色";
					lab亮度.Text = "亮度";
					lab对比度.Text = "对比度";
					lab色调.Text = "色调";
					lab饱和度.Text = "饱和度";
					lab锐度.Text = "锐度";
					chb水平翻转.Text = "水平翻转";
					chb垂直翻转.Text = "垂直翻转";
					lab红色增益.Text = "红色增益";
					lab绿色增益.Text = "绿色增益";
					lab蓝色增益.Text = "蓝色增益";
					// These prompts must be set before the set-as-default button is used, because
					// btn_Click passes them straight to MessageBox.Show.
					strLang[0] = "当前参数是否为最优状态?\n是否将当前参数为默认参数?";
					strLang[1] = "是否继续将当前参数设为默认参数?";
					break;
				case 2:
					btn载入默认值.Text = "載入默認值";
					btn将当前值设为默认值.Text = "將當前值設為默認值";
					lab视频信号.Text = "視頻源有信號輸入";
					if (Module1.g_SV2000E->HasInputSignal != 0) {
						Value2 = "是";
					} else {
						Value2 = "否";
					}
					lab是否有信号.Text = Value2;
					chb反色.Text = "反色";
					lab亮度.Text = "亮度";
					lab对比度.Text = "對比度";
					lab色调.Text = "色調";
					lab饱和度.Text = "飽和度";
					lab锐度.Text = "銳度";
					chb水平翻转.Text = "水準翻轉";
					chb垂直翻转.Text = "垂直翻轉";
					lab红色增益.Text = "紅色增益 ";
					lab绿色增益.Text = "綠色增益 ";
					lab蓝色增益.Text = "藍色增益";
					strLang[0] = "當前參數是否為最優狀態?\n是否將當前參數為默認參數?";
					strLang[1] = "是否繼續將當前參數設為默認參數?";
					break;
				default:
					btn载入默认值.Text = "Loading defaults";
					btn将当前值设为默认值.Text = " Current To default";
					lab视频信号.Text = "Signal input the video";
					if (Module1.g_SV2000E->HasInputSignal != 0) {
						Value2 = "Yes";
					} else {
						Value2 = "No";
					}
					lab是否有信号.Text = Value2;
					chb反色.Text = "Invert color";
					lab亮度.Text = "Brightness";
					lab对比度.Text = "Contrast";
					lab色调.Text = "Hue";
					lab饱和度.Text = "Saturation";
					lab锐度.Text = "Sharpness";
					chb水平翻转.Text = "Flip Horizontal";
					chb垂直翻转.Text = "Flip Vertical";
					lab红色增益.Text = "Red Gain";
					lab绿色增益.Text = "Green Gain";
					lab蓝色增益.Text = "Blue Gain";
					strLang[0] = "The current argument is the optimal state ? \nif the current parameters of the default parameters??";
					strLang[1] = "whether to continue the current parameter set to the default parameters?";
					break;
			}

		}

		/// <summary>
		/// Copies every stored property from the struct into the controls: flags become check
		/// states (nonzero means checked), and numbers go to both the slider and its value label.
		/// Setting TrackBar.Value in code does not raise Scroll, so a refresh sends nothing to the
		/// card. A stored value outside a slider's range (0..7 for sharpness, 0..128 for gains,
		/// 0..10000 for the rest) makes the Value setter throw ArgumentOutOfRangeException.
		/// </summary>
		public unsafe void InitVideoPropertyGUI()
		{
			int bln =  0;
			int grn = 0;
			int IReg = 0;
			int IPhase = 0;

			IPhase = Module1.g_SV2000E->Invert;
			bln =  0;
			if (IPhase == 0)
				bln =  0;
			else
				bln =  1;
			chb反色.Checked = bln != 0;

			IPhase = Module1.g_SV2000E->Mirror;
			bln =  0;
			if (IPhase == 0)
				bln =  0;
			else
				bln  = 1;
			chb水平翻转.Checked = bln != 0;

			IPhase = Module1.g_SV2000E->Flip;
			bln =  0;
			if (IPhase == 0)
				bln =  0;
			else
				bln  = 1;
			chb垂直翻转.Checked = bln != 0;

			IPhase = Module1.g_SV2000E->Brightness;
			trb亮度.Value = IPhase;
			txt亮度.Text = IPhase.ToString("D0");

			IPhase = Module1.g_SV2000E->Contrast;
			trb对比度.Value = IPhase;
			txt对比度.Text = IPhase.ToString("D0");

			IPhase = Module1.g_SV2000E->Hue;
			trb色调.Value = IPhase;
			txt色调.Text = IPhase.ToString("D0");

			IPhase = Module1.g_SV2000E->Saturation;
			trb饱和度.Value = IPhase;
			txt饱和度.Text = IPhase.ToString("D0");

			IPhase = Module1.g_SV2000E->Sharpness;
			trb锐度.Value = IPhase;
			txt锐度.Text = IPhase.ToString("D0");

			IReg = Module1.g_SV2000E->RedGain;
			trb红色增益.Value = IReg;
			txt红色增益.Text = IReg.ToString("D0");

			grn = Module1.g_SV2000E->GreenGain;
			trb绿色增益.Value = grn;
			txt绿色增益.Text = grn.ToString("D0");

			// bln is reused here to carry the blue gain number, not a flag.
			bln = Module1.g_SV2000E->BlueGain;
			trb蓝色增益.Value = bln;
			txt蓝色增益.Text = bln.ToString("D0");

		}
		/// <summary>
		/// Records the final window position and clears the singleton so Instance builds a new form
		/// next time. It then saves the whole struct, including the position and any edited values.
		/// </summary>
		public unsafe void frmHDMI_FormClosing(object sender, FormClosingEventArgs e)
		{

			Point oriPoint = new Point();

			oriPoint = Location;
			Module1.g_SV2000E->HDMIWindowX = oriPoint.X;
			oriPoint = Location;
			Module1.g_SV2000E->HDMIWindowY = oriPoint.Y;

			_Instance = null;

			Module1.SaveParam(Module1.g_SV2000E);
		}

		/// <summary>
		/// Shared Click handler for the three check boxes and two buttons; it picks the action by
		/// comparing sender with each control.
		/// </summary>
		public unsafe void btn_Click(object sender, EventArgs e)
		{
			if ((chb反色 == sender)) {
				// Toggles the stored flag (any nonzero value becomes 0, and 0 becomes 1), then
				// forces Checked to match it so the box follows the struct rather than its own
				// toggle. For example, Invert 0 becomes 1 and the box ends up checked, and then
				// the new value goes to the card.
				Module1.g_SV2000E->Invert = Module1.g_SV2000E->Invert == 0 ? 1 : 0;
				byte bln;
				if (Module1.g_SV2000E->Invert == 0)
					bln =  0;
				else
					bln  = 1;
				chb反色.Checked = bln != 0;
				Module1.DXSetInvertHD(Module1.g_SV2000E->Invert);
			} else if ((chb水平翻转 == sender)) {
				Module1.g_SV2000E->Mirror = Module1.g_SV2000E->Mirror == 0 ? 1 : 0;
				byte bln;
				if (Module1.g_SV2000E->Mirror == 0)
					bln =  0;
				else
					bln  = 1;
				chb水平翻转.Checked = bln != 0;
				Module1.DXSetMirrorHD(Module1.SV2000E_CardHandle, Module1.g_SV2000E->Mirror);
			} else if ((chb垂直翻转 == sender)) {
				Module1.g_SV2000E->Flip = Module1.g_SV2000E->Flip == 0 ? 1 : 0;
				byte bln;
				if (Module1.g_SV2000E->Flip == 0)
					bln =  0;
				else
					bln  = 1;
				chb垂直翻转.Checked = bln != 0;
				Module1.DXSetFilpHD(Module1.SV2000E_CardHandle, Module1.g_SV2000E->Flip);
			} else if (btn载入默认值 == sender) {
				// Resets the struct to its defaults and pushes the display properties to the card
				// (indices 0 brightness, 1 contrast, 2 saturation, 3 hue, 4 sharpness, the same as
				// trb_Scroll). It also pushes mirror, flip and the three gains, then refreshes the
				// controls from the struct.
				Module1.LoadDefaultParam(Module1.g_SV2000E);
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 0, Module1.g_SV2000E->Brightness, 0);
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 1, Module1.g_SV2000E->Contrast, 0);
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 2, Module1.g_SV2000E->Saturation, 0);
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 3, Module1.g_SV2000E->Hue, 0);
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 4, Module1.g_SV2000E->Sharpness, 0);
				Module1.DXSetMirrorHD(Module1.SV2000E_CardHandle, Module1.g_SV2000E->Mirror);
				Module1.DXSetFilpHD(Module1.SV2000E_CardHandle, Module1.g_SV2000E->Flip);
				Module1.DXSetGainHD(Module1.SV2000E_CardHandle, 0, (byte)Module1.g_SV2000E->RedGain);
				Module1.DXSetGainHD(Module1.SV2000E_CardHandle, 1, (byte)Module1.g_SV2000E->GreenGain);
				Module1.DXSetGainHD(Module1.SV2000E_CardHandle, 2, (byte)Module1.g_SV2000E->BlueGain);
				InitVideoPropertyGUI();
			} else if (btn将当前值设为默认值 == sender && (MessageBox.Show(this, strLang[0], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 	MessageBoxDefaultButton.Button2) == DialogResult.Yes) && (MessageBox.Show(this, strLang[1], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)) {
				// Copies the slider positions into the struct's Default fields; nothing is written
				// to storage here, since SaveParam is called from frmHDMI_FormClosing.
				Module1.g_SV2000E->DefaultBrightness = trb亮度.Value;
				Module1.g_SV2000E->DefaultContrast = trb对比度.Value;
				Module1.g_SV2000E->DefaultSaturation = trb饱和度.Value;
				Module1.g_SV2000E->DefaultHue = trb色调.Value;
				Module1.g_SV2000E->DefaultSharpness = trb锐度.Value;
				Module1.g_SV2000E->DefaultRedGain = trb红色增益.Value;
				Module1.g_SV2000E->DefaultGreenGain = trb绿色增益.Value;
				Module1.g_SV2000E->DefaultBlueGain = trb蓝色增益.Value;
			}
		}

		/// <summary>
		/// Handles every slider: the new value is shown in its label, stored in the matching struct
		/// field and sent to the card at once, so dragging makes one device call per Scroll event.
		/// </summary>
		public unsafe void trb_Scroll(object sender, EventArgs e)
		{
			TrackBar trbScr = null;
			int Iprop = 0;

			trbScr = (TrackBar)sender;
			Iprop = trbScr.Value;

			if ((trbScr == trb亮度)) {
				txt亮度.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->Brightness = Iprop;
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 0, Iprop, 0);
			} else if ((trbScr == trb对比度)) {
				txt对比度.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->Contrast = Iprop;
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 1, Iprop, 0);
			} else if ((trbScr == trb饱和度)) {
				txt饱和度.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->Saturation = Iprop;
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 2, Iprop, 0);
			} else if ((trbScr == trb色调)) {
				txt色调.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->Hue = Iprop;
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 3, Iprop, 0);
			} else if ((trbScr == trb锐度)) {
				txt锐度.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->Sharpness = Iprop;
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 4, Iprop, 0);
			} else if ((trbScr == trb红色增益)) {
				txt红色增益.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->RedGain = Iprop;
				// Gains are cast to byte; the slider maximum of 128 keeps the value within a
				// byte's range.
				Module1.DXSetGainHD(Module1.SV2000E_CardHandle, 0, (byte)Iprop);
			} else if ((trbScr == trb绿色增益)) {
				txt绿色增益.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->GreenGain = Iprop;
				Module1.DXSetGainHD(Module1.SV2000E_CardHandle, 1, (byte)Iprop);
			} else if ((trbScr == trb蓝色增益)) {
				txt蓝色增益.Text = Iprop.ToString("D0");
				Module1.g_SV2000E->BlueGain = Iprop;
				Module1.DXSetGainHD(Module1.SV2000E_CardHandle, 2, (byte)Iprop);
			}

		}

		/// <summary>
		/// Keeps the struct's stored window position current while the user moves the form, so the
		/// latest position is held even before closing.
		/// </summary>
		public unsafe void frmHDMI_LocationChanged(object sender, System.EventArgs e)
		{
			Point oriPoint = new Point();
			oriPoint = Location;
			Module1.g_SV2000E->HDMIWindowX = oriPoint.X;
			oriPoint = Location;
			Module1.g_SV2000E->HDMIWindowY = oriPoint.Y;
		}
	}
}
