/*
 * Shows whether the video source has a signal and lets the user toggle invert, horizontal flip and
 * vertical flip in a single always-on-top window. All state lives as 32-bit ints at fixed byte
 * offsets in an unmanaged block reached through Module1. The form reads the block to set its
 * controls, and writes to it when a box is clicked or the window closes. After each click, all
 * three boxes stay disabled until a 3-second timer re-enables them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class frmAVerMedia : Form
{
	private CheckBox chb垂直翻转;

	private CheckBox chb水平翻转;

	private CheckBox chb反色;

	private Label lab是否有信号;

	private Label lab视频信号;

	private Timer timerChb;

	private IContainer components;

	public string[] strLang;

	private static frmAVerMedia _Instance = null;

	private frmAVerMedia()
	{
		InitializeComponent();
		strLang = new string[10];
	}

	/// <summary>
	/// The form is created on first access; FormClosing resets the field, so a closed form is not
	/// handed out again.
	/// </summary>
	public static frmAVerMedia Instance
	{
		get
		{
			if (_Instance == null)
			{
				_Instance = new frmAVerMedia();
			}
			return _Instance;
		}
	}

	private void DisposeComponents()
	{
		IContainer iContainer = components;
		if (iContainer != null)
		{
			iContainer.Dispose();
		}
	}

	private void InitializeComponent()
	{
		components = new Container();
		chb垂直翻转 = new CheckBox();
		chb水平翻转 = new CheckBox();
		chb反色 = new CheckBox();
		lab是否有信号 = new Label();
		lab视频信号 = new Label();
		timerChb = new Timer(components);
		SuspendLayout();
		chb垂直翻转.Location = new Point(284, 52);
		chb垂直翻转.Margin = new Padding(6, 5, 6, 5);
		chb垂直翻转.Name = "chb垂直翻转";
		chb垂直翻转.Size = new Size(90, 25);
		chb垂直翻转.TabIndex = 63;
		chb垂直翻转.Text = "垂直翻转";
		chb垂直翻转.UseVisualStyleBackColor = true;
		chb垂直翻转.Click += new EventHandler(btn_Click);
		chb水平翻转.Location = new Point(150, 53);
		chb水平翻转.Margin = new Padding(6, 5, 6, 5);
		chb水平翻转.Name = "chb水平翻转";
		chb水平翻转.Size = new Size(90, 25);
		chb水平翻转.TabIndex = 64;
		chb水平翻转.Text = "水平翻转";
		chb水平翻转.UseVisualStyleBackColor = true;
		chb水平翻转.Click += new EventHandler(btn_Click);
		chb反色.Location = new Point(21, 53);
		chb反色.Margin = new Padding(6, 5, 6, 5);
		chb反色.Name = "chb反色";
		chb反色.Size = new Size(90, 25);
		chb反色.TabIndex = 65;
		chb反色.Text = "反色";
		chb反色.UseVisualStyleBackColor = true;
		chb反色.Click += new EventHandler(btn_Click);
		lab是否有信号.BorderStyle = BorderStyle.Fixed3D;
		lab是否有信号.Font = new Font("宋体", 9f);
		lab是否有信号.Location = new Point(258, 9);
		lab是否有信号.Margin = new Padding(6, 0, 6, 0);
		lab是否有信号.Name = "lab是否有信号";
		lab是否有信号.Size = new Size(48, 22);
		lab是否有信号.TabIndex = 62;
		lab是否有信号.Text = "yes";
		lab是否有信号.TextAlign = ContentAlignment.MiddleCenter;
		lab视频信号.Font = new Font("宋体", 9f);
		lab视频信号.Location = new Point(19, 9);
		lab视频信号.Margin = new Padding(6, 0, 6, 0);
		lab视频信号.Name = "lab视频信号";
		lab视频信号.Size = new Size(239, 18);
		lab视频信号.TabIndex = 61;
		lab视频信号.Text = "视频源有信号输入";
		lab视频信号.TextAlign = ContentAlignment.MiddleRight;
		timerChb.Interval = 3000;
		timerChb.Tick += new EventHandler(timerChb_Tick);
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(387, 85);
		base.Controls.Add(chb垂直翻转);
		base.Controls.Add(chb水平翻转);
		base.Controls.Add(chb反色);
		base.Controls.Add(lab是否有信号);
		base.Controls.Add(lab视频信号);
		base.FormBorderStyle = FormBorderStyle.Fixed3D;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "frmAVerMedia";
		ShowIcon = false;
		ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.Manual;
		Text = "AVerMedia  1920×1080";
		base.TopMost = true;
		base.FormClosing += new FormClosingEventHandler(frmAVerMedia_FormClosing);
		base.Load += new EventHandler(frmAVerMedia_Load);
		ResumeLayout(false);
	}

	public unsafe void Language(int LanguageID)
	{
		// Offset 92 holds the signal flag, where nonzero reads as yes; the invert box and window
		// title keep their designer text in every branch.
		int* haveSignal = (int*)((byte*)Module1.g_AVerMedia + 92);
		switch (LanguageID)
		{
		// ID 1 selects simplified Chinese text, 2 selects traditional, and any other value selects
		// English.
		case 1:
			lab视频信号.Text = "视频源有信号输入";
			if (*haveSignal != 0)
			{
				lab是否有信号.Text = "是";
			}
			else
			{
				lab是否有信号.Text = "否";
			}
			chb水平翻转.Text = "水平翻转";
			chb垂直翻转.Text = "垂直翻转";
			break;
		case 2:
			lab视频信号.Text = "視頻源有信號輸入";
			if (*haveSignal != 0)
			{
				lab是否有信号.Text = "是";
			}
			else
			{
				lab是否有信号.Text = "否";
			}
			chb水平翻转.Text = "水準翻轉";
			chb垂直翻转.Text = "垂直翻轉";
			break;
		default:
			lab视频信号.Text = "Signal input the video";
			if (*haveSignal != 0)
			{
				lab是否有信号.Text = "Yes";
			}
			else
			{
				lab是否有信号.Text = "No";
			}
			chb水平翻转.Text = "Flip Horizontal";
			chb垂直翻转.Text = "Flip Vertical";
			break;
		}
	}

	public unsafe void InitVideoPropertyGUI()
	{
		int* invert = (int*)((byte*)Module1.g_AVerMedia + 124);
		int* flipH = (int*)((byte*)Module1.g_AVerMedia + 116);
		int* flipV = (int*)((byte*)Module1.g_AVerMedia + 120);
		chb反色.Checked = *invert != 0;
		chb水平翻转.Checked = *flipH != 0;
		chb垂直翻转.Checked = *flipV != 0;
	}

	/// <summary>
	/// Stores the position at offsets 108 and 112 before the block is saved.
	/// </summary>
	public unsafe void frmAVerMedia_FormClosing(object sender, FormClosingEventArgs e)
	{
		int* positionX = (int*)((byte*)Module1.g_AVerMedia + 108);
		*positionX = Location.X;
		int* positionY = (int*)((byte*)Module1.g_AVerMedia + 112);
		*positionY = Location.Y;
		_Instance = null;
		Module1.SaveParam(Module1.g_AVerMedia);
	}

	public void trb_Scroll(object sender, EventArgs e)
	{
	}

	public unsafe void frmAVerMedia_LocationChanged(object sender, EventArgs e)
	{
		int* positionX = (int*)((byte*)Module1.g_AVerMedia + 108);
		*positionX = Location.X;
		int* positionY = (int*)((byte*)Module1.g_AVerMedia + 112);
		*positionY = Location.Y;
	}

	/// <summary>
	/// Flips the stored flag and sets Checked from it, so the box mirrors the block; for example, a
	/// stored 0 becomes 1 and the box shows checked.
	/// </summary>
	public unsafe void btn_Click(object sender, EventArgs e)
	{
		timerChb.Enabled = true;
		chb反色.Enabled = false;
		chb水平翻转.Enabled = false;
		chb垂直翻转.Enabled = false;
		if (chb反色 == sender)
		{
			int* invert = (int*)((byte*)Module1.g_AVerMedia + 124);
			*invert = (*invert == 0) ? 1 : 0;
			chb反色.Checked = *invert != 0;
		}
		else if (chb水平翻转 == sender)
		{
			int* flipH = (int*)((byte*)Module1.g_AVerMedia + 116);
			*flipH = (*flipH == 0) ? 1 : 0;
			chb水平翻转.Checked = *flipH != 0;
		}
		else if (chb垂直翻转 == sender)
		{
			int* flipV = (int*)((byte*)Module1.g_AVerMedia + 120);
			*flipV = (*flipV == 0) ? 1 : 0;
			chb垂直翻转.Checked = *flipV != 0;
		}
	}

	public void timerChb_Tick(object sender, EventArgs e)
	{
		timerChb.Enabled = false;
		chb反色.Enabled = true;
		chb水平翻转.Enabled = true;
		chb垂直翻转.Enabled = true;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
	{
		try
		{
			if (e)
			{
				DisposeComponents();
			}
		}
		finally
		{
			// Runs even if disposing the components throws.
			base.Dispose(e);
		}
	}
}
