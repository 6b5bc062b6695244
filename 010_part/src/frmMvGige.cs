/*
 * Builds a fixed, top-most settings window for a network camera and keeps three things in step:
 * the on-screen controls, the shared settings struct reached through the pointer Module1.g_MvGige,
 * and the device handle Module1.g_hDev. Scrolling a trackbar or pressing Enter in a text box
 * writes the struct field, mirrors it into the partner control, then sends it to the camera
 * through a Module1 MV_CC_ setter. The flip and invert checkboxes only toggle flags in the struct,
 * and timerChb locks them for three seconds after each click. Instance serves one lazily created
 * form, and closing it stores the window position, clears that instance and saves the struct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class frmMvGige : Form
{
	private System.Windows.Forms.CheckBox chb垂直翻转;
	private System.Windows.Forms.CheckBox chb水平翻转;
	private System.Windows.Forms.CheckBox chb反色;
	private System.Windows.Forms.Label lab是否有信号;
	private System.Windows.Forms.Label lab视频信号;
	/// <summary>
	/// Runs at 3000 ms. btn_Click starts it and its own first tick stops it, so it re-enables the
	/// flip and invert boxes once rather than repeating.
	/// </summary>
	private System.Windows.Forms.Timer timerChb;
	private System.Windows.Forms.Label lab曝光;
	/// <summary>
	/// Range 1000 to 1000000000 in hundredths: trbVal_Scroll divides by 100, so the starting value
	/// 1000 becomes a shutter of 10.00 us, shown as "10.00".
	/// </summary>
	private System.Windows.Forms.TrackBar trb曝光;
	private System.Windows.Forms.TextBox txt曝光;
	private System.Windows.Forms.ComboBox cmb曝光;
	private System.Windows.Forms.Label lab增益;
	/// <summary>
	/// Maximum 1500 in hundredths of a dB, so the rightmost position gives a gain of 15.00.
	/// </summary>
	private System.Windows.Forms.TrackBar trb增益;
	private System.Windows.Forms.TextBox txt增益;
	private System.Windows.Forms.ComboBox cmb增益;
	private System.Windows.Forms.Label lab伽马;
	/// <summary>
	/// Maximum 400 in hundredths, so the slider sets gamma from 0.00 to 4.00.
	/// </summary>
	private System.Windows.Forms.TrackBar trb伽马;
	private System.Windows.Forms.TextBox txt伽马;
	private System.Windows.Forms.ComboBox cmb伽马;
	private System.Windows.Forms.Label lab色调;
	private System.Windows.Forms.TrackBar trb色调;
	private System.Windows.Forms.TextBox txt色调;
	private System.Windows.Forms.CheckBox chb色调;
	private System.Windows.Forms.Label lab饱和度;
	private System.Windows.Forms.TrackBar trb饱和度;
	private System.Windows.Forms.TextBox txt饱和度;
	private System.Windows.Forms.CheckBox chb饱和度;
	private System.Windows.Forms.Label lab白平衡红;
	private System.Windows.Forms.Label lab白平衡绿;
	private System.Windows.Forms.Label lab白平衡蓝;
	/// <summary>
	/// The three white balance sliders run from 1 to 4095 and map straight to the ratio with no
	/// scaling, unlike exposure, gain and gamma.
	/// </summary>
	private System.Windows.Forms.TrackBar trb白平衡红;
	private System.Windows.Forms.TrackBar trb白平衡绿;
	private System.Windows.Forms.TrackBar trb白平衡蓝;
	private System.Windows.Forms.ComboBox cmb白平衡;
	private System.Windows.Forms.GroupBox grb白平衡;
	private System.Windows.Forms.TextBox txt白平衡蓝;
	private System.Windows.Forms.TextBox txt白平衡绿;
	private System.Windows.Forms.TextBox txt白平衡红;
	/// <summary>
	/// Ticks every 200 ms once enabled and is handled by timerUpdata_Tick. It belongs to the
	/// components container, so DisposeComponents releases it.
	/// </summary>
	private System.Windows.Forms.Timer timerUpdata;
	private System.Windows.Forms.Label lab亮度;
	private System.Windows.Forms.Label lab锐度;
	private System.Windows.Forms.TrackBar trb亮度;
	private System.Windows.Forms.TrackBar trb锐度;
	private System.Windows.Forms.TextBox txt亮度;
	private System.Windows.Forms.TextBox txt锐度;
	private System.Windows.Forms.CheckBox chb锐度;
	private System.Windows.Forms.CheckBox chb伽马;
	private System.Windows.Forms.Label lab日期;

	//摄像机参数帮定窗口静态变量
	private static frmMvGige _Instance = null;

	/// <summary>
	/// If InitializeComponent throws partway, the finally block disposes the half-built form before
	/// the exception propagates, which releases the controls and timers already created. On success
	/// nothing extra happens.
	/// </summary>
	public frmMvGige()
	{
		bool initialized = false;
		try {
			InitializeComponent();
			initialized = true;
		} finally {
			if (!initialized) {
				base.Dispose(true);
			}
		}
	}
	/// <summary>
	/// Creates the form on first read and then returns that same object until frmMvGige_FormClosing
	/// sets _Instance back to null. The next read after that builds a fresh window.
	/// </summary>
	public static frmMvGige Instance
	{
		get
		{
			if (_Instance == null) {
				_Instance = new frmMvGige();
			}
			return _Instance;
		}
	}

	/// <summary>
	/// Disposes the designer container, which owns timerChb and timerUpdata because they were
	/// constructed with it. It does nothing if the container was never created.
	/// </summary>
	private void DisposeComponents()
	{
		System.ComponentModel.IContainer container = components;
		if (container != null) {
			container.Dispose();
		}
	}

	//Form 重写 Dispose，以清理组件列表。
	protected override void Dispose(bool disposing)
	{
		// Managed cleanup runs only on the disposing path, and the finally block makes sure
		// base.Dispose(true) still runs if disposing the container throws. The finalizer path
		// leaves the container alone and only disposes the base.
		if (disposing) {
			//摄像机参数帮定窗口释放资源
			try {
				DisposeComponents();
			} finally {
				base.Dispose(true);
			}
		} else {
			base.Dispose(false);
		}
	}

	//Windows 窗体设计器所必需的
	private System.ComponentModel.IContainer components;

	//注意: 以下过程是 Windows 窗体设计器所必需的
	//可以使用 Windows 窗体设计器修改它。
	//不要使用代码编辑器修改它。
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.chb垂直翻转 = new System.Windows.Forms.CheckBox();
		this.chb水平翻转 = new System.Windows.Forms.CheckBox();
		this.chb反色 = new System.Windows.Forms.CheckBox();
		this.lab是否有信号 = new System.Windows.Forms.Label();
		this.lab视频信号 = new System.Windows.Forms.Label();
		this.timerChb = new System.Windows.Forms.Timer(this.components);
		this.lab曝光 = new System.Windows.Forms.Label();
		this.trb曝光 = new System.Windows.Forms.TrackBar();
		this.txt曝光 = new System.Windows.Forms.TextBox();
		this.cmb曝光 = new System.Windows.Forms.ComboBox();
		this.lab增益 = new System.Windows.Forms.Label();
		this.trb增益 = new System.Windows.Forms.TrackBar();
		this.txt增益 = new System.Windows.Forms.TextBox();
		this.cmb增益 = new System.Windows.Forms.ComboBox();
		this.lab伽马 = new System.Windows.Forms.Label();
		this.trb伽马 = new System.Windows.Forms.TrackBar();
		this.txt伽马 = new System.Windows.Forms.TextBox();
		this.cmb伽马 = new System.Windows.Forms.ComboBox();
		this.lab色调 = new System.Windows.Forms.Label();
		this.trb色调 = new System.Windows.Forms.TrackBar();
		this.txt色调 = new System.Windows.Forms.TextBox();
		this.chb色调 = new System.Windows.Forms.CheckBox();
		this.lab饱和度 = new System.Windows.Forms.Label();
		this.trb饱和度 = new System.Windows.Forms.TrackBar();
		this.txt饱和度 = new System.Windows.Forms.TextBox();
		this.chb饱和度 = new System.Windows.Forms.CheckBox();
		this.lab白平衡红 = new System.Windows.Forms.Label();
		this.lab白平衡绿 = new System.Windows.Forms.Label();
		this.lab白平衡蓝 = new System.Windows.Forms.Label();
		this.trb白平衡红 = new System.Windows.Forms.TrackBar();
		this.trb白平衡绿 = new System.Windows.Forms.TrackBar();
		this.trb白平衡蓝 = new System.Windows.Forms.TrackBar();
		this.cmb白平衡 = new System.Windows.Forms.ComboBox();
		this.grb白平衡 = new System.Windows.Forms.GroupBox();
		this.txt白平衡蓝 = new System.Windows.Forms.TextBox();
		this.txt白平衡绿 = new System.Windows.Forms.TextBox();
		this.txt白平衡红 = new System.Windows.Forms.TextBox();
		this.timerUpdata = new System.Windows.Forms.Timer(this.components);
		this.lab亮度 = new System.Windows.Forms.Label();
		this.lab锐度 = new System.Windows.Forms.Label();
		this.trb亮度 = new System.Windows.Forms.TrackBar();
		this.trb锐度 = new System.Windows.Forms.TrackBar();
		this.txt亮度 = new System.Windows.Forms.TextBox();
		this.txt锐度 = new System.Windows.Forms.TextBox();
		this.chb锐度 = new System.Windows.Forms.CheckBox();
		this.chb伽马 = new System.Windows.Forms.CheckBox();
		this.lab日期 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)this.trb曝光).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb增益).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb伽马).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb色调).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb饱和度).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb白平衡红).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb白平衡绿).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb白平衡蓝).BeginInit();
		this.grb白平衡.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.trb亮度).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.trb锐度).BeginInit();
		this.SuspendLayout();
		//
		//chb垂直翻转
		//
		this.chb垂直翻转.Location = new System.Drawing.Point(637, 5);
		this.chb垂直翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
		this.chb垂直翻转.Name = "chb垂直翻转";
		this.chb垂直翻转.Size = new System.Drawing.Size(122, 25);
		this.chb垂直翻转.TabIndex = 29;
		this.chb垂直翻转.Text = "垂直翻转";
		this.chb垂直翻转.UseVisualStyleBackColor = true;
		this.chb垂直翻转.Click += new System.EventHandler(this.btn_Click);
		//
		//chb水平翻转
		//
		this.chb水平翻转.Location = new System.Drawing.Point(488, 5);
		this.chb水平翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
		this.chb水平翻转.Name = "chb水平翻转";
		this.chb水平翻转.Size = new System.Drawing.Size(126, 25);
		this.chb水平翻转.TabIndex = 30;
		this.chb水平翻转.Text = "水平翻转";
		this.chb水平翻转.UseVisualStyleBackColor = true;
		this.chb水平翻转.Click += new System.EventHandler(this.btn_Click);
		//
		//chb反色
		//
		this.chb反色.Location = new System.Drawing.Point(354, 5);
		this.chb反色.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
		this.chb反色.Name = "chb反色";
		this.chb反色.Size = new System.Drawing.Size(122, 25);
		this.chb反色.TabIndex = 31;
		this.chb反色.Text = "反色";
		this.chb反色.UseVisualStyleBackColor = true;
		this.chb反色.Click += new System.EventHandler(this.btn_Click);
		//
		//lab是否有信号
		//
		this.lab是否有信号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lab是否有信号.Font = new System.Drawing.Font("宋体", 9f);
		this.lab是否有信号.Location = new System.Drawing.Point(245, 6);
		this.lab是否有信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
		this.lab是否有信号.Name = "lab是否有信号";
		this.lab是否有信号.Size = new System.Drawing.Size(64, 22);
		this.lab是否有信号.TabIndex = 28;
		this.lab是否有信号.Text = "yes";
		this.lab是否有信号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lab是否有信号.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lab是否有信号_MouseClick);
		//
		//lab视频信号
		//
		this.lab视频信号.Font = new System.Drawing.Font("宋体", 9f);
		this.lab视频信号.Location = new System.Drawing.Point(6, 8);
		this.lab视频信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
		this.lab视频信号.Name = "lab视频信号";
		this.lab视频信号.Size = new System.Drawing.Size(239, 18);
		this.lab视频信号.TabIndex = 27;
		this.lab视频信号.Text = "视频源有信号输入";
		this.lab视频信号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		//
		//timerChb
		//
		this.timerChb.Interval = 3000;
		this.timerChb.Tick += new System.EventHandler(this.timerChb_Tick);
		//
		//lab曝光
		//
		this.lab曝光.Location = new System.Drawing.Point(29, 43);
		this.lab曝光.Name = "lab曝光";
		this.lab曝光.Size = new System.Drawing.Size(117, 23);
		this.lab曝光.TabIndex = 32;
		this.lab曝光.Text = "曝光(us)";
		this.lab曝光.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb曝光
		//
		this.trb曝光.AutoSize = false;
		this.trb曝光.Location = new System.Drawing.Point(152, 43);
		this.trb曝光.Maximum = 1000000000;
		this.trb曝光.Minimum = 1000;
		this.trb曝光.Name = "trb曝光";
		this.trb曝光.Size = new System.Drawing.Size(421, 23);
		this.trb曝光.TabIndex = 33;
		this.trb曝光.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb曝光.Value = 1000;
		this.trb曝光.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//txt曝光
		//
		this.txt曝光.Location = new System.Drawing.Point(572, 43);
		this.txt曝光.Name = "txt曝光";
		this.txt曝光.Size = new System.Drawing.Size(77, 21);
		this.txt曝光.TabIndex = 34;
		this.txt曝光.Text = "10000000";
		this.txt曝光.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//cmb曝光
		//
		this.cmb曝光.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmb曝光.FormattingEnabled = true;
		this.cmb曝光.Items.AddRange(new object[] {
			"Off",
			"Once",
			"Continuous"
		});
		this.cmb曝光.Location = new System.Drawing.Point(670, 43);
		this.cmb曝光.Name = "cmb曝光";
		this.cmb曝光.Size = new System.Drawing.Size(89, 20);
		this.cmb曝光.TabIndex = 35;
		this.cmb曝光.SelectionChangeCommitted += new System.EventHandler(this.cmbVal_SelectionChangeCommitted);
		//
		//lab增益
		//
		this.lab增益.Location = new System.Drawing.Point(29, 85);
		this.lab增益.Name = "lab增益";
		this.lab增益.Size = new System.Drawing.Size(117, 23);
		this.lab增益.TabIndex = 32;
		this.lab增益.Text = "增益(dB)";
		this.lab增益.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb增益
		//
		this.trb增益.AutoSize = false;
		this.trb增益.Location = new System.Drawing.Point(152, 86);
		this.trb增益.Maximum = 1500;
		this.trb增益.Name = "trb增益";
		this.trb增益.Size = new System.Drawing.Size(421, 23);
		this.trb增益.TabIndex = 33;
		this.trb增益.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb增益.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//txt增益
		//
		this.txt增益.Location = new System.Drawing.Point(572, 86);
		this.txt增益.Name = "txt增益";
		this.txt增益.Size = new System.Drawing.Size(77, 21);
		this.txt增益.TabIndex = 34;
		this.txt增益.Text = "10000000.00";
		this.txt增益.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//cmb增益
		//
		this.cmb增益.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmb增益.FormattingEnabled = true;
		this.cmb增益.Items.AddRange(new object[] {
			"Off",
			"Once",
			"Continuous"
		});
		this.cmb增益.Location = new System.Drawing.Point(670, 85);
		this.cmb增益.Name = "cmb增益";
		this.cmb增益.Size = new System.Drawing.Size(89, 20);
		this.cmb增益.TabIndex = 35;
		this.cmb增益.SelectionChangeCommitted += new System.EventHandler(this.cmbVal_SelectionChangeCommitted);
		//
		//lab伽马
		//
		this.lab伽马.Location = new System.Drawing.Point(29, 127);
		this.lab伽马.Name = "lab伽马";
		this.lab伽马.Size = new System.Drawing.Size(117, 23);
		this.lab伽马.TabIndex = 32;
		this.lab伽马.Text = "伽马";
		this.lab伽马.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb伽马
		//
		this.trb伽马.AutoSize = false;
		this.trb伽马.Location = new System.Drawing.Point(152, 129);
		this.trb伽马.Maximum = 400;
		this.trb伽马.Name = "trb伽马";
		this.trb伽马.Size = new System.Drawing.Size(421, 23);
		this.trb伽马.TabIndex = 33;
		this.trb伽马.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb伽马.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//txt伽马
		//
		this.txt伽马.Location = new System.Drawing.Point(572, 129);
		this.txt伽马.Name = "txt伽马";
		this.txt伽马.Size = new System.Drawing.Size(77, 21);
		this.txt伽马.TabIndex = 34;
		this.txt伽马.Text = "10000000.00";
		this.txt伽马.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//cmb伽马
		//
		this.cmb伽马.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmb伽马.FormattingEnabled = true;
		this.cmb伽马.Items.AddRange(new object[] {
			"User",
			"sRGB"
		});
		this.cmb伽马.Location = new System.Drawing.Point(670, 132);
		this.cmb伽马.Name = "cmb伽马";
		this.cmb伽马.Size = new System.Drawing.Size(68, 20);
		this.cmb伽马.TabIndex = 35;
		this.cmb伽马.SelectionChangeCommitted += new System.EventHandler(this.cmbVal_SelectionChangeCommitted);
		//
		//lab色调
		//
		this.lab色调.Location = new System.Drawing.Point(29, 256);
		this.lab色调.Name = "lab色调";
		this.lab色调.Size = new System.Drawing.Size(117, 23);
		this.lab色调.TabIndex = 32;
		this.lab色调.Text = "色调";
		this.lab色调.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb色调
		//
		this.trb色调.AutoSize = false;
		this.trb色调.Location = new System.Drawing.Point(152, 258);
		this.trb色调.Maximum = 255;
		this.trb色调.Name = "trb色调";
		this.trb色调.Size = new System.Drawing.Size(421, 23);
		this.trb色调.TabIndex = 33;
		this.trb色调.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb色调.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//txt色调
		//
		this.txt色调.Location = new System.Drawing.Point(572, 258);
		this.txt色调.Name = "txt色调";
		this.txt色调.Size = new System.Drawing.Size(77, 21);
		this.txt色调.TabIndex = 34;
		this.txt色调.Text = "10000000.00";
		this.txt色调.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//chb色调
		//
		this.chb色调.AutoSize = true;
		this.chb色调.Location = new System.Drawing.Point(672, 263);
		this.chb色调.Name = "chb色调";
		this.chb色调.Size = new System.Drawing.Size(48, 16);
		this.chb色调.TabIndex = 36;
		this.chb色调.Text = "使能";
		this.chb色调.UseVisualStyleBackColor = true;
		this.chb色调.Click += new System.EventHandler(this.chbVal_Click);
		//
		//lab饱和度
		//
		this.lab饱和度.Location = new System.Drawing.Point(28, 299);
		this.lab饱和度.Name = "lab饱和度";
		this.lab饱和度.Size = new System.Drawing.Size(117, 23);
		this.lab饱和度.TabIndex = 32;
		this.lab饱和度.Text = "饱和度";
		this.lab饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb饱和度
		//
		this.trb饱和度.AutoSize = false;
		this.trb饱和度.Location = new System.Drawing.Point(152, 301);
		this.trb饱和度.Maximum = 255;
		this.trb饱和度.Name = "trb饱和度";
		this.trb饱和度.Size = new System.Drawing.Size(421, 23);
		this.trb饱和度.TabIndex = 33;
		this.trb饱和度.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb饱和度.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//txt饱和度
		//
		this.txt饱和度.Location = new System.Drawing.Point(572, 301);
		this.txt饱和度.Name = "txt饱和度";
		this.txt饱和度.Size = new System.Drawing.Size(77, 21);
		this.txt饱和度.TabIndex = 34;
		this.txt饱和度.Text = "10000000.00";
		this.txt饱和度.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//chb饱和度
		//
		this.chb饱和度.AutoSize = true;
		this.chb饱和度.Location = new System.Drawing.Point(671, 308);
		this.chb饱和度.Name = "chb饱和度";
		this.chb饱和度.Size = new System.Drawing.Size(48, 16);
		this.chb饱和度.TabIndex = 36;
		this.chb饱和度.Text = "使能";
		this.chb饱和度.UseVisualStyleBackColor = true;
		this.chb饱和度.Click += new System.EventHandler(this.chbVal_Click);
		//
		//lab白平衡红
		//
		this.lab白平衡红.Location = new System.Drawing.Point(17, 23);
		this.lab白平衡红.Name = "lab白平衡红";
		this.lab白平衡红.Size = new System.Drawing.Size(117, 23);
		this.lab白平衡红.TabIndex = 32;
		this.lab白平衡红.Text = "白平衡(红)";
		this.lab白平衡红.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//lab白平衡绿
		//
		this.lab白平衡绿.Location = new System.Drawing.Point(17, 66);
		this.lab白平衡绿.Name = "lab白平衡绿";
		this.lab白平衡绿.Size = new System.Drawing.Size(117, 23);
		this.lab白平衡绿.TabIndex = 32;
		this.lab白平衡绿.Text = "白平衡(绿)";
		this.lab白平衡绿.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//lab白平衡蓝
		//
		this.lab白平衡蓝.Location = new System.Drawing.Point(16, 111);
		this.lab白平衡蓝.Name = "lab白平衡蓝";
		this.lab白平衡蓝.Size = new System.Drawing.Size(117, 23);
		this.lab白平衡蓝.TabIndex = 32;
		this.lab白平衡蓝.Text = "白平衡(蓝)";
		this.lab白平衡蓝.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb白平衡红
		//
		this.trb白平衡红.AutoSize = false;
		this.trb白平衡红.Location = new System.Drawing.Point(133, 23);
		this.trb白平衡红.Maximum = 4095;
		this.trb白平衡红.Minimum = 1;
		this.trb白平衡红.Name = "trb白平衡红";
		this.trb白平衡红.Size = new System.Drawing.Size(417, 23);
		this.trb白平衡红.TabIndex = 33;
		this.trb白平衡红.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb白平衡红.Value = 1;
		this.trb白平衡红.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//trb白平衡绿
		//
		this.trb白平衡绿.AutoSize = false;
		this.trb白平衡绿.Location = new System.Drawing.Point(133, 66);
		this.trb白平衡绿.Maximum = 4095;
		this.trb白平衡绿.Minimum = 1;
		this.trb白平衡绿.Name = "trb白平衡绿";
		this.trb白平衡绿.Size = new System.Drawing.Size(417, 23);
		this.trb白平衡绿.TabIndex = 33;
		this.trb白平衡绿.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb白平衡绿.Value = 1;
		this.trb白平衡绿.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//trb白平衡蓝
		//
		this.trb白平衡蓝.AutoSize = false;
		this.trb白平衡蓝.Location = new System.Drawing.Point(132, 111);
		this.trb白平衡蓝.Maximum = 4095;
		this.trb白平衡蓝.Minimum = 1;
		this.trb白平衡蓝.Name = "trb白平衡蓝";
		this.trb白平衡蓝.Size = new System.Drawing.Size(416, 23);
		this.trb白平衡蓝.TabIndex = 33;
		this.trb白平衡蓝.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb白平衡蓝.Value = 1;
		this.trb白平衡蓝.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//cmb白平衡
		//
		this.cmb白平衡.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmb白平衡.FormattingEnabled = true;
		this.cmb白平衡.Items.AddRange(new object[] {
			"Off",
			"Once",
			"Continuous"
		});
		this.cmb白平衡.Location = new System.Drawing.Point(651, 24);
		this.cmb白平衡.Name = "cmb白平衡";
		this.cmb白平衡.Size = new System.Drawing.Size(89, 20);
		this.cmb白平衡.TabIndex = 35;
		this.cmb白平衡.SelectionChangeCommitted += new System.EventHandler(this.cmbVal_SelectionChangeCommitted);
		//
		//grb白平衡
		//
		this.grb白平衡.Controls.Add(this.lab日期);
		this.grb白平衡.Controls.Add(this.cmb白平衡);
		this.grb白平衡.Controls.Add(this.trb白平衡蓝);
		this.grb白平衡.Controls.Add(this.trb白平衡绿);
		this.grb白平衡.Controls.Add(this.trb白平衡红);
		this.grb白平衡.Controls.Add(this.txt白平衡蓝);
		this.grb白平衡.Controls.Add(this.txt白平衡绿);
		this.grb白平衡.Controls.Add(this.txt白平衡红);
		this.grb白平衡.Controls.Add(this.lab白平衡蓝);
		this.grb白平衡.Controls.Add(this.lab白平衡绿);
		this.grb白平衡.Controls.Add(this.lab白平衡红);
		this.grb白平衡.Location = new System.Drawing.Point(24, 348);
		this.grb白平衡.Name = "grb白平衡";
		this.grb白平衡.Size = new System.Drawing.Size(753, 142);
		this.grb白平衡.TabIndex = 37;
		this.grb白平衡.TabStop = false;
		this.grb白平衡.Text = "白平衡";
		//
		//txt白平衡蓝
		//
		this.txt白平衡蓝.Location = new System.Drawing.Point(548, 110);
		this.txt白平衡蓝.Name = "txt白平衡蓝";
		this.txt白平衡蓝.Size = new System.Drawing.Size(77, 21);
		this.txt白平衡蓝.TabIndex = 34;
		this.txt白平衡蓝.Text = "4095";
		this.txt白平衡蓝.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//txt白平衡绿
		//
		this.txt白平衡绿.Location = new System.Drawing.Point(548, 65);
		this.txt白平衡绿.Name = "txt白平衡绿";
		this.txt白平衡绿.Size = new System.Drawing.Size(77, 21);
		this.txt白平衡绿.TabIndex = 34;
		this.txt白平衡绿.Text = "4095";
		this.txt白平衡绿.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//txt白平衡红
		//
		this.txt白平衡红.Location = new System.Drawing.Point(548, 20);
		this.txt白平衡红.Name = "txt白平衡红";
		this.txt白平衡红.Size = new System.Drawing.Size(77, 21);
		this.txt白平衡红.TabIndex = 34;
		this.txt白平衡红.Text = "4095";
		this.txt白平衡红.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//timerUpdata
		//
		this.timerUpdata.Interval = 200;
		this.timerUpdata.Tick += new System.EventHandler(this.timerUpdata_Tick);
		//
		//lab亮度
		//
		this.lab亮度.Location = new System.Drawing.Point(31, 171);
		this.lab亮度.Name = "lab亮度";
		this.lab亮度.Size = new System.Drawing.Size(117, 23);
		this.lab亮度.TabIndex = 32;
		this.lab亮度.Text = "亮度";
		this.lab亮度.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//lab锐度
		//
		this.lab锐度.Location = new System.Drawing.Point(30, 214);
		this.lab锐度.Name = "lab锐度";
		this.lab锐度.Size = new System.Drawing.Size(117, 23);
		this.lab锐度.TabIndex = 32;
		this.lab锐度.Text = "锐度";
		this.lab锐度.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//trb亮度
		//
		this.trb亮度.AutoSize = false;
		this.trb亮度.Location = new System.Drawing.Point(152, 172);
		this.trb亮度.Maximum = 255;
		this.trb亮度.Name = "trb亮度";
		this.trb亮度.Size = new System.Drawing.Size(421, 23);
		this.trb亮度.TabIndex = 33;
		this.trb亮度.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb亮度.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//trb锐度
		//
		this.trb锐度.AutoSize = false;
		this.trb锐度.Location = new System.Drawing.Point(152, 215);
		this.trb锐度.Maximum = 100;
		this.trb锐度.Name = "trb锐度";
		this.trb锐度.Size = new System.Drawing.Size(421, 23);
		this.trb锐度.TabIndex = 33;
		this.trb锐度.TickStyle = System.Windows.Forms.TickStyle.None;
		this.trb锐度.Scroll += new System.EventHandler(this.trbVal_Scroll);
		//
		//txt亮度
		//
		this.txt亮度.Location = new System.Drawing.Point(572, 172);
		this.txt亮度.Name = "txt亮度";
		this.txt亮度.Size = new System.Drawing.Size(77, 21);
		this.txt亮度.TabIndex = 34;
		this.txt亮度.Text = "10000000.00";
		this.txt亮度.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//txt锐度
		//
		this.txt锐度.Location = new System.Drawing.Point(572, 215);
		this.txt锐度.Name = "txt锐度";
		this.txt锐度.Size = new System.Drawing.Size(77, 21);
		this.txt锐度.TabIndex = 34;
		this.txt锐度.Text = "10000000.00";
		this.txt锐度.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyUp);
		//
		//chb锐度
		//
		this.chb锐度.AutoSize = true;
		this.chb锐度.Location = new System.Drawing.Point(673, 217);
		this.chb锐度.Name = "chb锐度";
		this.chb锐度.Size = new System.Drawing.Size(48, 16);
		this.chb锐度.TabIndex = 36;
		this.chb锐度.Text = "使能";
		this.chb锐度.UseVisualStyleBackColor = true;
		this.chb锐度.Click += new System.EventHandler(this.chbVal_Click);
		//
		//chb伽马
		//
		this.chb伽马.AutoSize = true;
		this.chb伽马.Location = new System.Drawing.Point(747, 136);
		this.chb伽马.Name = "chb伽马";
		this.chb伽马.Size = new System.Drawing.Size(15, 14);
		this.chb伽马.TabIndex = 36;
		this.chb伽马.UseVisualStyleBackColor = true;
		this.chb伽马.Click += new System.EventHandler(this.chbVal_Click);
		//
		//lab日期
		//
		this.lab日期.Location = new System.Drawing.Point(631, 47);
		this.lab日期.Name = "lab日期";
		this.lab日期.Size = new System.Drawing.Size(115, 84);
		this.lab日期.TabIndex = 36;
		this.lab日期.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lab日期_MouseClick);
		//
		//frmMvGige
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(782, 492);
		this.Controls.Add(this.grb白平衡);
		this.Controls.Add(this.chb伽马);
		this.Controls.Add(this.chb锐度);
		this.Controls.Add(this.chb饱和度);
		this.Controls.Add(this.chb色调);
		this.Controls.Add(this.cmb伽马);
		this.Controls.Add(this.cmb增益);
		this.Controls.Add(this.txt锐度);
		this.Controls.Add(this.txt饱和度);
		this.Controls.Add(this.cmb曝光);
		this.Controls.Add(this.txt亮度);
		this.Controls.Add(this.txt色调);
		this.Controls.Add(this.txt伽马);
		this.Controls.Add(this.txt增益);
		this.Controls.Add(this.trb锐度);
		this.Controls.Add(this.trb饱和度);
		this.Controls.Add(this.txt曝光);
		this.Controls.Add(this.trb亮度);
		this.Controls.Add(this.trb色调);
		this.Controls.Add(this.trb伽马);
		this.Controls.Add(this.trb增益);
		this.Controls.Add(this.trb曝光);
		this.Controls.Add(this.lab锐度);
		this.Controls.Add(this.lab饱和度);
		this.Controls.Add(this.lab亮度);
		this.Controls.Add(this.lab色调);
		this.Controls.Add(this.lab伽马);
		this.Controls.Add(this.lab增益);
		this.Controls.Add(this.lab曝光);
		this.Controls.Add(this.chb垂直翻转);
		this.Controls.Add(this.chb水平翻转);
		this.Controls.Add(this.chb反色);
		this.Controls.Add(this.lab是否有信号);
		this.Controls.Add(this.lab视频信号);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmMvGige";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "Hik";
		this.TopMost = true;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMvGige_FormClosing);
		this.Load += new System.EventHandler(this.frmMvGige_Load);
		this.LocationChanged += new System.EventHandler(this.frmMvGige_LocationChanged);
		((System.ComponentModel.ISupportInitialize)this.trb曝光).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb增益).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb伽马).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb色调).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb饱和度).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb白平衡红).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb白平衡绿).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb白平衡蓝).EndInit();
		this.grb白平衡.ResumeLayout(false);
		this.grb白平衡.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.trb亮度).EndInit();
		((System.ComponentModel.ISupportInitialize)this.trb锐度).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	/// <summary>
	/// Relabels the controls for LanguageID 1 (simplified Chinese) or 2 (traditional Chinese). Any
	/// other value, including 0 or a negative number, falls through to English. The signal label is
	/// derived from bHaveSignal on every call, so calling this again also refreshes that yes/no
	/// text.
	/// </summary>
	public unsafe void Language(int LanguageID)
	{
		switch (LanguageID) {
			case 1:

				// Simplified Chinese

				lab视频信号.Text = "视频源有信号输入";
				if (Module1.g_MvGige->bHaveSignal != 0) {
					lab是否有信号.Text = "是";
				} else {
					lab是否有信号.Text = "否";
				}
				chb反色.Text = "反色";
				chb水平翻转.Text = "水平翻转";
				chb垂直翻转.Text = "垂直翻转";
				lab曝光.Text = "曝光(us)";
				lab增益.Text = "增益(dB)";
				lab伽马.Text = "伽马";
				lab亮度.Text = "亮度";
				lab锐度.Text = "锐度";
				lab色调.Text = "色调";
				lab饱和度.Text = "饱和度";
				grb白平衡.Text = "白平衡";
				lab白平衡红.Text = "白平衡红";
				lab白平衡绿.Text = "白平衡绿";
				lab白平衡蓝.Text = "白平衡蓝";
				chb锐度.Text = "使能";
				chb色调.Text = "使能";
				chb饱和度.Text = "使能";

				break;

			case 2:

				// Traditional Chinese

				lab视频信号.Text = "視頻源有信號輸入";
				if (Module1.g_MvGige->bHaveSignal != 0) {
					lab是否有信号.Text = "是";
				} else {
					lab是否有信号.Text = "否";
				}
				chb反色.Text = "反色";
				chb水平翻转.Text = "水準翻轉";
				chb垂直翻转.Text = "垂直翻轉";
				lab曝光.Text = "曝光(us)";
				lab增益.Text = "增益(dB)";
				lab伽马.Text = "伽馬";
				lab亮度.Text = "亮度";
				lab锐度.Text = "銳度";
				lab色调.Text = "色調";
				lab饱和度.Text = "飽和度";
				grb白平衡.Text = "白平衡";
				lab白平衡红.Text = "白平衡紅";
				lab白平衡绿.Text = "白平衡綠";
				lab白平衡蓝.Text = "白平衡藍";
				chb锐度.Text = "使能";
				chb色调.Text = "使能";
				chb饱和度.Text = "使能";

				break;

			default:

				// English

				lab视频信号.Text = "Signal input the video";
				if (Module1.g_MvGige->bHaveSignal != 0) {
					lab是否有信号.Text = "Yes";
				} else {
					lab是否有信号.Text = "No";
				}
				chb反色.Text = "Invert color";
				chb水平翻转.Text = "Flip Horizontal";
				chb垂直翻转.Text = "Flip Vertical";
				lab曝光.Text = "Exposure Time(us)";
				lab增益.Text = "Gain(dB)";
				lab伽马.Text = "Gamma";
				lab亮度.Text = "Brightness";
				lab锐度.Text = "Sharoness";
				lab色调.Text = "Hue";
				lab饱和度.Text = "Saturation";
				grb白平衡.Text = "White Balance";
				lab白平衡红.Text = "W.B(Red)";
				lab白平衡绿.Text = "W.B(Green)";
				lab白平衡蓝.Text = "W.B(Blue)";
				chb锐度.Text = "Enable";
				chb色调.Text = "Enable";
				chb饱和度.Text = "Enable";

				break;
		}
	}

	/// <summary>
	/// Copies the three flip and invert flags from the shared struct into the checkboxes. Any
	/// nonzero flag counts as checked, and no slider or text box is touched.
	/// </summary>
	public unsafe void InitVideoPropertyGUI()
	{
		chb反色.Checked = Module1.g_MvGige->bReverseY == 0 ? false : true;
		chb水平翻转.Checked = Module1.g_MvGige->bReverseX == 0 ? false : true;
		chb垂直翻转.Checked = Module1.g_MvGige->bReverseZ == 0 ? false : true;
	}

	/// <summary>
	/// Writes the position into the struct on every move, so the stored coordinates are current
	/// even before the form closes.
	/// </summary>
	public unsafe void frmMvGige_LocationChanged(object sender, EventArgs e)
	{
		Module1.g_MvGige->iPositionX = Location.X;
		Module1.g_MvGige->iPositionY = Location.Y;
	}

	public unsafe void frmMvGige_FormClosing(object sender, FormClosingEventArgs e)
	{
		//保存设置窗口的位置
		Module1.g_MvGige->iPositionX = Location.X;
		Module1.g_MvGige->iPositionY = Location.Y;
		// The position is stored before the instance is cleared and Module1.SaveParam is called, so that
		// call sees the final coordinates.
		_Instance = null;
		Module1.SaveParam(Module1.g_MvGige);
	}

	/// <summary>
	/// Handles all three flip and invert boxes. It first disables them and starts timerChb, so no
	/// second toggle is possible for three seconds. It then flips the matching flag between 0 and 1
	/// and sets Checked from that flag, which keeps the box equal to the flag whatever the box's
	/// own click toggling did. Example: bReverseX goes from 0 to 1 and the horizontal box shows
	/// checked. Only the struct changes here; no camera setter is called.
	/// </summary>
	public unsafe void btn_Click(object sender, System.EventArgs e)
	{
		timerChb.Enabled = true;
		chb反色.Enabled = false;
		chb水平翻转.Enabled = false;
		chb垂直翻转.Enabled = false;
		if (object.ReferenceEquals(chb反色, sender)) {
			Module1.g_MvGige->bReverseY = Module1.g_MvGige->bReverseY == 0 ? 1 : 0;
			chb反色.Checked = Module1.g_MvGige->bReverseY == 0 ? false : true;
		} else if (object.ReferenceEquals(chb水平翻转, sender)) {
			Module1.g_MvGige->bReverseX = Module1.g_MvGige->bReverseX == 0 ? 1 : 0;
			chb水平翻转.Checked = Module1.g_MvGige->bReverseX == 0 ? false : true;
		} else if (object.ReferenceEquals(chb垂直翻转, sender)) {
			Module1.g_MvGige->bReverseZ = Module1.g_MvGige->bReverseZ == 0 ? 1 : 0;
			chb垂直翻转.Checked = Module1.g_MvGige->bReverseZ == 0 ? false : true;
		}
	}

	/// <summary>
	/// The first tick ends the lockout: the timer stops itself and the three boxes are enabled
	/// again.
	/// </summary>
	public void timerChb_Tick(System.Object sender, System.EventArgs e)
	{
		timerChb.Enabled = false;
		chb反色.Enabled = true;
		chb水平翻转.Enabled = true;
		chb垂直翻转.Enabled = true;
	}

	/// <summary>
	/// Shared Scroll handler for every slider, which picks its branch by comparing sender by
	/// reference. Exposure, gain and gamma store Value/100 as a double and show two decimals: a
	/// gain slider at 250 gives dbGain 2.5 and the text "2.50". The other sliders store Value
	/// unscaled and show no decimals. In each branch the struct is written first, then the text
	/// box, then the camera setter.
	/// </summary>
	public unsafe void trbVal_Scroll(System.Object sender, System.EventArgs e)
	{
		if (object.ReferenceEquals(trb曝光, sender)) {
			Module1.g_MvGige->dbShutter = trb曝光.Value / 100.0;
			txt曝光.Text = string.Format("{0,1:F2}", Module1.g_MvGige->dbShutter);
			Module1.MV_CC_SetExposureTime(Module1.g_hDev, ((float)(Module1.g_MvGige->dbShutter)));
		} else if (object.ReferenceEquals(trb增益, sender)) {
			Module1.g_MvGige->dbGain = trb增益.Value / 100.0;
			txt增益.Text = string.Format("{0,1:F2}", Module1.g_MvGige->dbGain);
			Module1.MV_CC_SetGain(Module1.g_hDev, ((float)(Module1.g_MvGige->dbGain)));
		} else if (object.ReferenceEquals(trb伽马, sender)) {
			Module1.g_MvGige->dbGamma = trb伽马.Value / 100.0;
			txt伽马.Text = string.Format("{0,1:F2}", Module1.g_MvGige->dbGamma);
			Module1.MV_CC_SetGamma(Module1.g_hDev, ((float)(Module1.g_MvGige->dbGamma)));
		} else if (object.ReferenceEquals(trb亮度, sender)) {
			Module1.g_MvGige->dbBright = trb亮度.Value;
			txt亮度.Text = string.Format("{0,1:F0}", Module1.g_MvGige->dbBright);
			Module1.MV_CC_SetBrightness(Module1.g_hDev, ((uint)(Module1.g_MvGige->dbBright)));
		} else if (object.ReferenceEquals(trb锐度, sender)) {
			Module1.g_MvGige->dbSharpness = trb锐度.Value;
			txt锐度.Text = string.Format("{0,1:F0}", Module1.g_MvGige->dbSharpness);
			Module1.MV_CC_SetSharpness(Module1.g_hDev, ((uint)(Module1.g_MvGige->dbSharpness)));
		} else if (object.ReferenceEquals(trb色调, sender)) {
			Module1.g_MvGige->dbHue = trb色调.Value;
			txt色调.Text = string.Format("{0,1:F0}", Module1.g_MvGige->dbHue);
			Module1.MV_CC_SetHue(Module1.g_hDev, ((uint)(Module1.g_MvGige->dbHue)));
		} else if (object.ReferenceEquals(trb饱和度, sender)) {
			Module1.g_MvGige->dbSaturation = trb饱和度.Value;
			txt饱和度.Text = string.Format("{0,1:F0}", Module1.g_MvGige->dbSaturation);
			Module1.MV_CC_SetSaturation(Module1.g_hDev, ((uint)(Module1.g_MvGige->dbSaturation)));
		} else if (object.ReferenceEquals(trb白平衡红, sender)) {
			Module1.g_MvGige->uBalanceR = trb白平衡红.Value;
			txt白平衡红.Text = string.Format("{0,1:F0}", Module1.g_MvGige->uBalanceR);
			Module1.MV_CC_SetBalanceRatioRed(Module1.g_hDev, ((uint)(Module1.g_MvGige->uBalanceR)));
		} else if (object.ReferenceEquals(trb白平衡绿, sender)) {
			Module1.g_MvGige->uBalanceG = trb白平衡绿.Value;
			txt白平衡绿.Text = string.Format("{0,1:F0}", Module1.g_MvGige->uBalanceG);
			Module1.MV_CC_SetBalanceRatioGreen(Module1.g_hDev, ((uint)(Module1.g_MvGige->uBalanceG)));
		} else if (object.ReferenceEquals(trb白平衡蓝, sender)) {
			Module1.g_MvGige->uBalanceB = trb白平衡蓝.Value;
			txt白平衡蓝.Text = string.Format("{0,1:F0}", Module1.g_MvGige->uBalanceB);
			Module1.MV_CC_SetBalanceRatioBlue(Module1.g_hDev, ((uint)(Module1.g_MvGige->uBalanceB)));
		}
	}

	/// <summary>
	/// Acts only on Enter. The typed text is parsed, clamped to the struct's Max and Mix bounds,
	/// stored, pushed to the slider (times 100 for exposure, gain and gamma), rewritten in
	/// normalised form and sent to the camera. If parsing fails, nothing is stored or sent and the
	/// box keeps what was typed.
	/// </summary>
	public unsafe void txtVal_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// 回车键
		if (e.KeyCode == Keys.Return) {
			double val = 0;
			int intval = 0;

			if (object.ReferenceEquals(txt曝光, sender)) {
				val = Module1.g_MvGige->dbShutter;
				if (double.TryParse(txt曝光.Text, out val)) {
					if (val > Module1.g_MvGige->dbShutterMax) {
						val = Module1.g_MvGige->dbShutterMax;
					} else if (val < Module1.g_MvGige->dbShutterMix) {
						val = Module1.g_MvGige->dbShutterMix;
					}
					Module1.g_MvGige->dbShutter = val;
					trb曝光.Value = (int)(val * 100);
					txt曝光.Text = string.Format("{0,1:F2}", val);
					Module1.MV_CC_SetExposureTime(Module1.g_hDev, ((float)(val)));
				}
			} else if (object.ReferenceEquals(txt增益, sender)) {
				val = Module1.g_MvGige->dbGain;
				if (double.TryParse(txt增益.Text, out val)) {
					if (val > Module1.g_MvGige->dbGainMax) {
						val = Module1.g_MvGige->dbGainMax;
					} else if (val < Module1.g_MvGige->dbGainMix) {
						val = Module1.g_MvGige->dbGainMix;
					}
					Module1.g_MvGige->dbGain = val;
					trb增益.Value = (int)(val * 100);
					txt增益.Text = string.Format("{0,1:F2}", val);
					Module1.MV_CC_SetGain(Module1.g_hDev, ((float)(val)));
				}
			} else if (object.ReferenceEquals(txt伽马, sender)) {
				val = Module1.g_MvGige->dbGamma;
				if (double.TryParse(txt伽马.Text, out val)) {
					if (val > Module1.g_MvGige->dbGammaMax) {
						val = Module1.g_MvGige->dbGammaMax;
					} else if (val < Module1.g_MvGige->dbGammaMix) {
						val = Module1.g_MvGige->dbGammaMix;
					}
					Module1.g_MvGige->dbGamma = val;
					// Example: typing 3.456 for gamma with bounds 0 and 4 keeps 3.456, sets the
					// slider to (int)345.6 = 345 and rewrites the box as "3.46".
					trb伽马.Value = (int)(val * 100);
					txt伽马.Text = string.Format("{0,1:F2}", val);
					Module1.MV_CC_SetGamma(Module1.g_hDev, ((float)(val)));
				}
			} else if (object.ReferenceEquals(txt亮度, sender)) {
				val = Module1.g_MvGige->dbBright;
				if (double.TryParse(txt亮度.Text, out val)) {
					if (val > Module1.g_MvGige->dbBrightMax) {
						val = Module1.g_MvGige->dbBrightMax;
					} else if (val < Module1.g_MvGige->dbBrightMix) {
						val = Module1.g_MvGige->dbBrightMix;
					}
					Module1.g_MvGige->dbBright = val;
					trb亮度.Value = (int)(val);
					txt亮度.Text = string.Format("{0,1:F0}", val);
					Module1.MV_CC_SetBrightness(Module1.g_hDev, ((uint)(val)));
				}
			} else if (object.ReferenceEquals(txt锐度, sender)) {
				val = Module1.g_MvGige->dbSharpness;
				if (double.TryParse(txt锐度.Text, out val)) {
					if (val > Module1.g_MvGige->dbSharpnessMax) {
						val = Module1.g_MvGige->dbSharpnessMax;
					} else if (val < Module1.g_MvGige->dbSharpnessMix) {
						val = Module1.g_MvGige->dbSharpnessMix;
					}
					Module1.g_MvGige->dbSharpness = val;
					trb锐度.Value = (int)(val);
					txt锐度.Text = string.Format("{0,1:F0}", val);
					Module1.MV_CC_SetSharpness(Module1.g_hDev, ((uint)(val)));
				}
			} else if (object.ReferenceEquals(txt色调, sender)) {
				intval = (int)Module1.g_MvGige->dbHue;
				// Hue, saturation and the green and blue balances use int.TryParse, so a decimal
				// entry such as "12.5" is rejected and ignored. Brightness, sharpness and red
				// balance accept decimals and truncate them for the slider and the setter.
				if (int.TryParse(txt色调.Text, out intval)) {
					if (intval > Module1.g_MvGige->dbHueMax) {
						intval = (int)Module1.g_MvGige->dbHueMax;
					} else if (intval < Module1.g_MvGige->dbHueMix) {
						intval = (int)Module1.g_MvGige->dbHueMix;
					}
					Module1.g_MvGige->dbHue = intval;
					trb色调.Value = intval;
					txt色调.Text = string.Format("{0,1:F0}", intval);
					Module1.MV_CC_SetHue(Module1.g_hDev, ((uint)(intval)));
				}
			} else if (object.ReferenceEquals(txt饱和度, sender)) {
				intval = (int)Module1.g_MvGige->dbSaturation;
				if (int.TryParse(txt饱和度.Text, out intval)) {
					if (intval > Module1.g_MvGige->dbSaturationMax) {
						intval = (int)Module1.g_MvGige->dbSaturationMax;
					} else if (intval < Module1.g_MvGige->dbSaturationMix) {
						intval = (int)Module1.g_MvGige->dbSaturationMix;
					}
					Module1.g_MvGige->dbSaturation = intval;
					trb饱和度.Value = intval;
					txt饱和度.Text = string.Format("{0,1:F0}", intval);
					Module1.MV_CC_SetSaturation(Module1.g_hDev, ((uint)(intval)));
				}
			} else if (object.ReferenceEquals(txt白平衡红, sender)) {
				val = Module1.g_MvGige->uBalanceR;
				if (double.TryParse(txt白平衡红.Text, out val)) {
					if (val > Module1.g_MvGige->uBalanceMaxR) {
						val = Module1.g_MvGige->uBalanceMaxR;
					} else if (val < Module1.g_MvGige->uBalanceMixR) {
						val = Module1.g_MvGige->uBalanceMixR;
					}
					Module1.g_MvGige->uBalanceR = val;
					trb白平衡红.Value = (int)(val);
					txt白平衡红.Text = string.Format("{0,1:F0}", val);
					Module1.MV_CC_SetBalanceRatioRed(Module1.g_hDev, ((uint)(val)));
				}
			} else if (object.ReferenceEquals(txt白平衡绿, sender)) {
				intval = (int)Module1.g_MvGige->uBalanceG;
				if (int.TryParse(txt白平衡绿.Text, out intval)) {
					if (intval > Module1.g_MvGige->uBalanceMaxG) {
						intval = (int)Module1.g_MvGige->uBalanceMaxG;
					} else if (intval < Module1.g_MvGige->uBalanceMixG) {
						intval = (int)Module1.g_MvGige->uBalanceMixG;
					}
					Module1.g_MvGige->uBalanceG = intval;
					trb白平衡绿.Value = intval;
					txt白平衡绿.Text = string.Format("{0,1:F0}", intval);
					Module1.MV_CC_SetBalanceRatioGreen(Module1.g_hDev, ((uint)(intval)));
				}
			} else if (object.ReferenceEquals(txt白平衡蓝, sender)) {
				intval = (int)Module1.g_MvGige->uBalanceB;
				if (int.TryParse(txt白平衡蓝.Text, out intval)) {
					if (intval > Module1.g_MvGige->uBalanceMaxB) {
						intval = (int)Module1.g_MvGige->uBalanceMaxB;
					} else if (intval < Module1.g_MvGige->uBalanceMixB) {
						intval = (int)Module1.g_MvGige->uBalanceMixB;
					}
					Module1.g_MvGige->uBalanceB = intval;
					trb白平衡蓝.Value = intval;
					txt白平衡蓝.Text = string.Format("{0,1:F0}", intval);
					Module1.MV_CC_SetBalanceRatioBlue(Module1.g_hDev, ((uint)(intval)));
				}
			}
		}
	}

	/// <summary>
	/// Only a right click does anything: it shows a fixed version message. Other buttons have no
	/// effect.
	/// </summary>
	public void lab日期_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right) {
			MessageBox.Show("EsMvGige  DLL Ver 1.0  2018.3.26");
		}
	}
}
