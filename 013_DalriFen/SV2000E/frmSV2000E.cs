/*
 * A single, always-on-top window for adjusting a video card's picture: sliders for brightness,
 * contrast, hue, saturation and sharpness, and check boxes for invert, mirror and flip. All state
 * lives in the shared record Module1.g_SV2000E. InitVideoPropertyGUI copies that record into the
 * controls. trb_Scroll writes slider moves back to the *_Old fields and sends them to the card at
 * once. btn_Click toggles the flags, or reloads or stores defaults. Language must run before the
 * set-as-default button is used, because it fills both the captions and the confirmation prompts
 * in strLang.
 */
using System;
using System.Windows.Forms;

public partial class frmSV2000E : Form
	{
		private Button _btn将当前值设为默认值;
		private Button _btn恢复默认值;
		private TrackBar _trb锐度;
		private TrackBar _trb饱和度;
		private TrackBar _trb色调;
		private TrackBar _trb对比度;
		private TrackBar _trb亮度;
		private CheckBox chb垂直翻转;
		private CheckBox chb水平翻转;
		private CheckBox chb反色;
		private Label lab是否有信号;
		private Label txt锐度;
		private Label txt饱和度;
		private Label txt色调;
		private Label txt对比度;
		private Label lab锐度;
		private Label txt亮度;
		private Label lab饱和度;
		private Label lab色调;
		private Label lab对比度;
		private Label lab亮度;
		private Label lab视频信号;
		/// <summary>
		/// Holds the single form; FormClosing sets it back to null so the next read of Instance
		/// builds a fresh form.
		/// </summary>
		private static frmSV2000E _Instance;
		/// <summary>
		/// Confirmation prompts for the set-as-default button; Language fills only indexes 0 and 1,
		/// and they stay null until it runs.
		/// </summary>
		private string[] strLang;
		private System.ComponentModel.Container components;

		private frmSV2000E()
		{
			InitializeComponent();
			strLang = new string[10];
		}

		/// <summary>
		/// Creates the form lazily on first read and returns the same object until the form closes.
		/// </summary>
		public static frmSV2000E Instance
		{
			get
			{
				if (_Instance == null) _Instance = new frmSV2000E();
				return _Instance;
			}
		}

		#region "Windows 窗体设计器生成的代码 "

		//Form 重写 Dispose，以清理组件列表。
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(Disposing);
		}

		/// <summary>
		/// ID 1 gives simplified Chinese, 2 traditional Chinese, and any other value English. The
		/// yes/no signal label reads Status.ismie only once, when this runs; any nonzero value
		/// shows yes.
		/// </summary>
		public void Language(int LanguageID)
		{
			string strIsSign;
			switch (LanguageID)
			{
				case 1:
					 //简体
					_btn恢复默认值.Text = "载入默认值";
					_btn将当前值设为默认值.Text = "将当前值设为默认值";
					lab视频信号.Text = "视频源有信号输入";
					if (Module1.g_SV2000E.Status.ismie != 0)
					{
						strIsSign = "是";
					}
					else
					{
						strIsSign = "否";
					}
					lab是否有信号.Text = strIsSign;
					chb反色.Text = "反色";
					lab亮度.Text = "亮度";
					lab对比度.Text = "对比度";
					lab色调.Text = "色调";
					lab饱和度.Text = "饱和度";
					lab锐度.Text = "锐度";
					chb水平翻转.Text = "水平翻转";
					chb垂直翻转.Text = "垂直翻转";
					strLang[0] = "当前参数是否为最优状态?\n是否将当前参数为默认参数?";
					strLang[1] = "是否继续将当前参数设为默认参数?";
					break;
				case 2:
					 //BIG5
					_btn恢复默认值.Text = "載入默認值";
					_btn将当前值设为默认值.Text = "將當前值設為默認值";
					lab视频信号.Text = "視頻源有信號輸入";
					if (Module1.g_SV2000E.Status.ismie != 0)
					{
						strIsSign = "是";
					}
					else
					{
						strIsSign = "否";
					}
					lab是否有信号.Text = strIsSign;
					chb反色.Text = "反色";
					lab亮度.Text = "亮度";
					lab对比度.Text = "對比度";
					lab色调.Text = "色調";
					lab饱和度.Text = "飽和度";
					lab锐度.Text = "銳度";
					chb水平翻转.Text = "水準翻轉";
					chb垂直翻转.Text = "垂直翻轉";
					strLang[0] = "當前參數是否為最優狀態?\n是否將當前參數為默認參數?";
					strLang[1] = "是否繼續將當前參數設為默認參數?";
					break;
				default:
					 //英文
					_btn恢复默认值.Text = "Loading defaults";
					_btn将当前值设为默认值.Text = " Current To default";
					lab视频信号.Text = "Signal input the video";
					if (Module1.g_SV2000E.Status.ismie != 0)
					{
						strIsSign = "Yes";
					}
					else
					{
						strIsSign = "No";
					}
					lab是否有信号.Text = strIsSign;
					chb反色.Text = "Invert color";
					lab亮度.Text = "Brightness";
					lab对比度.Text = "Contrast";
					lab色调.Text = "Hue";
					lab饱和度.Text = "Saturation";
					lab锐度.Text = "Sharpness";
					chb水平翻转.Text = "Flip Horizontal";
					chb垂直翻转.Text = "Flip Vertical";
					strLang[0] = "The current argument is the optimal state ? \nif the current parameters of the default parameters??";
					strLang[1] = "whether to continue the current parameter set to the default parameters?";
					break;

			}

		}

		/// <summary>
		/// Check boxes show as ticked when their flag is nonzero. Sliders take the live *_Old
		/// values, not the stored Brightness/Contrast/... fields. TrackBar.Value throws
		/// ArgumentOutOfRangeException outside Minimum..Maximum, so a Sharpness_Old of 8 fails,
		/// since the sharpness slider ends at 7.
		/// </summary>
		public void InitVideoPropertyGUI()
		{
			byte ColorInvert, HFilp, VFilp;
			int nvalue;


			if (Module1.g_SV2000E.nColorInvert == 0)
			{
				Convert.ToBoolean(ColorInvert = Convert.ToByte(false));
			}
			else
			{
				Convert.ToBoolean(ColorInvert = Convert.ToByte(true));
			}
			chb反色.Checked = Convert.ToBoolean(ColorInvert);
			if (Module1.g_SV2000E.HFlip == 0)
			{
				Convert.ToBoolean(HFilp = Convert.ToByte(false));
			}
			else
			{
				Convert.ToBoolean(HFilp = Convert.ToByte(true));
			}
			chb水平翻转.Checked = Convert.ToBoolean(HFilp);
			if (Module1.g_SV2000E.VFlip == 0)
			{
				Convert.ToBoolean(VFilp = Convert.ToByte(false));
			}
			else
			{
				Convert.ToBoolean(VFilp = Convert.ToByte(true));
			}
			chb垂直翻转.Checked = Convert.ToBoolean(VFilp);
			nvalue = Module1.g_SV2000E.Brightness_Old;
			//'亮度
			_trb亮度.Value = nvalue;
			// Alignment width 1 with D0 adds no padding, so 128 shows as "128" and -5 as "-5".
			txt亮度.Text = string.Format("{0,1:D0}", nvalue);
			//'对比度
			nvalue = Module1.g_SV2000E.Contrast_Old;
			_trb对比度.Value = nvalue;
			txt对比度.Text = string.Format("{0,1:D0}", nvalue);
			//'色调
			nvalue = Module1.g_SV2000E.Hue_Old;
			_trb色调.Value = nvalue;
			txt色调.Text = string.Format("{0,1:D0}", nvalue);
			//'饱和度
			nvalue = Module1.g_SV2000E.Saturation_Old;
			_trb饱和度.Value = nvalue;
			txt饱和度.Text = string.Format("{0,1:D0}", nvalue);
			//'锐度
			nvalue = Module1.g_SV2000E.Sharpness_Old;
			_trb锐度.Value = nvalue;
			txt锐度.Text = string.Format("{0,1:D0}", nvalue);
		}
		/// <summary>
		/// Stores the position into g_SV2000E before the record is passed to FreeInc.
		/// </summary>
		public void frmSV2000E_FormClosing(Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			//保存窗口位置
			Module1.g_SV2000E.WindowsPosition.x = this.Location.X;
			Module1.g_SV2000E.WindowsPosition.y = this.Location.Y;
			//释放全局变量
			_Instance = null;
			Module1.FreeInc(Module1.g_SV2000E);
		}

		/// <summary>
		/// Handles the three check boxes and both buttons, telling them apart by reference identity
		/// of the sender. For the check boxes, the stored flag is toggled first and Checked is then
		/// forced to match it, so the flag decides what is shown.
		/// </summary>
		public void btn_Click(Object eventSender, EventArgs eventArgs)
		{
			if (ReferenceEquals(chb反色, eventSender))
			{
				//--反色
				Module1.g_SV2000E.nColorInvert = Module1.g_SV2000E.nColorInvert == 0 ? 1 : 0;
				chb反色.Checked = Module1.g_SV2000E.nColorInvert != 0;
			}
			else
			{
				if (ReferenceEquals(chb水平翻转, eventSender))
				{
					 //--水平翻转
					Module1.g_SV2000E.HFlip = Module1.g_SV2000E.HFlip == 0 ? 1 : 0;
					if (Module1.g_SV2000E.HFlip == 0)
					{
						chb水平翻转.Checked = false;
					}
					else
					{
						chb水平翻转.Checked = true;
					}
					// Passes the new HFlip value, 0 or 1, to the card.
					Module1.DXMirrorVideo(Module1.SV2000E_CardHandle, Module1.g_SV2000E.HFlip);
				}
				else
				{
					if (ReferenceEquals(chb垂直翻转, eventSender))
					{
						 //--垂直翻转
						Module1.g_SV2000E.VFlip = Module1.g_SV2000E.VFlip == 0 ? 1 : 0;
						if (Module1.g_SV2000E.VFlip == 0)
						{
							chb垂直翻转.Checked = false;
						}
						else
						{
							chb垂直翻转.Checked = true;
						}
						Module1.DXFlipVideo(Module1.SV2000E_CardHandle, Module1.g_SV2000E.VFlip);
					}
					else
					{
						if (ReferenceEquals(_btn恢复默认值, eventSender))
						{
							//--恢复默认值
							Module1.InitVideo1(out Module1.g_SV2000E);
							Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 0, Module1.g_SV2000E.Brightness_Old, 0); //亮度
							Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 1, Module1.g_SV2000E.Contrast_Old, 0); //对比度
							Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 2, Module1.g_SV2000E.Saturation_Old, 0); //饱和度
							Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 3, Module1.g_SV2000E.Hue_Old, 0); //色调
							Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 4, Module1.g_SV2000E.Sharpness_Old, 0); //锐度
							Module1.DXMirrorVideo(Module1.SV2000E_CardHandle, Module1.g_SV2000E.HFlip);
							Module1.DXFlipVideo(Module1.SV2000E_CardHandle, Module1.g_SV2000E.VFlip);
							InitVideoPropertyGUI();
						}
						else
						{
							if (ReferenceEquals(_btn将当前值设为默认值, eventSender))
							{
								 //--将当前值设为默认值
								if (MessageBox.Show(this, strLang[0], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
								{
									if (MessageBox.Show(this, strLang[1], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
									{
										Module1.g_SV2000E.Brightness = _trb亮度.Value;
										Module1.g_SV2000E.Contrast = _trb对比度.Value;
										Module1.g_SV2000E.Saturation = _trb饱和度.Value;
										Module1.g_SV2000E.Hue = _trb色调.Value;
										Module1.g_SV2000E.Sharpness = _trb锐度.Value;
									}
								}
							}
						}
					}
				}
			}
		}

		public void trb_Scroll(Object eventSender, EventArgs eventArgs)
		{
			int value;
			// The cast throws InvalidCastException if this handler is wired to anything other than
			// a TrackBar.
			TrackBar sender = (TrackBar) eventSender;
			value = sender.Value;
			// Each branch updates three things in order: the number label, the live *_Old field,
			// and the card via DXSetDisplayPara with the parameter's index.
			if (ReferenceEquals(sender, _trb亮度))
			{
				//亮度
				txt亮度.Text = string.Format("{0,1:D0}", value).Trim();
				Module1.g_SV2000E.Brightness_Old = value;
				Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 0, value, 0);
			}
			else
			{
				if (ReferenceEquals(sender, _trb对比度))
				{
					//对比度
					txt对比度.Text = string.Format("{0,1:D0}", value).Trim();
					Module1.g_SV2000E.Contrast_Old = value;
					Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 1, value, 0);
				}
				else
				{
					if (ReferenceEquals(sender, _trb饱和度))
					{
						 //饱和度
						txt饱和度.Text = string.Format("{0,1:D0}", value);
						Module1.g_SV2000E.Saturation_Old = value;
						Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 2, value, 0);
					}
					else
					{
						if (ReferenceEquals(sender, _trb色调))
						{
							 //色调
							txt色调.Text = string.Format("{0,1:D0}", value).Trim();
							Module1.g_SV2000E.Hue_Old = value;
							Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 3, value, 0);
						}
						else
						{
							if (ReferenceEquals(sender, _trb锐度))
							{
								 //锐度
								txt锐度.Text = string.Format("{0,1:D0}", value).Trim();
								Module1.g_SV2000E.Sharpness_Old = value;
								Module1.DXSetDisplayPara(Module1.SV2000E_CardHandle, 4, value, 0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The starting slider values set here are brightness 128, contrast 68 and saturation 64.
		/// InitVideoPropertyGUI overwrites them from g_SV2000E. The sharpness range is 0 to 7; the
		/// other sliders run 0 to 10000.
		/// </summary>
		private void InitializeComponent()
		{
			this._trb锐度 = new System.Windows.Forms.TrackBar();
			this._trb饱和度 = new System.Windows.Forms.TrackBar();
			this._trb色调 = new System.Windows.Forms.TrackBar();
			this._trb对比度 = new System.Windows.Forms.TrackBar();
			this._trb亮度 = new System.Windows.Forms.TrackBar();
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
			this._btn恢复默认值 = new System.Windows.Forms.Button();
			this._btn将当前值设为默认值 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this._trb锐度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._trb饱和度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._trb色调).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._trb对比度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._trb亮度).BeginInit();
			this.SuspendLayout();
			// 
			// _trb锐度
			// 
			this._trb锐度.AutoSize = false;
			this._trb锐度.Location = new System.Drawing.Point(135, 159);
			this._trb锐度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._trb锐度.Maximum = 7;
			this._trb锐度.Name = "trb锐度";
			this._trb锐度.Size = new System.Drawing.Size(498, 22);
			this._trb锐度.TabIndex = 26;
			this._trb锐度.TickStyle = System.Windows.Forms.TickStyle.None;
			this._trb锐度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// _trb饱和度
			// 
			this._trb饱和度.AutoSize = false;
			this._trb饱和度.Location = new System.Drawing.Point(135, 128);
			this._trb饱和度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._trb饱和度.Maximum = 10000;
			this._trb饱和度.Name = "trb饱和度";
			this._trb饱和度.Size = new System.Drawing.Size(498, 22);
			this._trb饱和度.TabIndex = 25;
			this._trb饱和度.TickStyle = System.Windows.Forms.TickStyle.None;
			this._trb饱和度.Value = 64;
			this._trb饱和度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// _trb色调
			// 
			this._trb色调.AutoSize = false;
			this._trb色调.Location = new System.Drawing.Point(135, 97);
			this._trb色调.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._trb色调.Maximum = 10000;
			this._trb色调.Name = "trb色调";
			this._trb色调.Size = new System.Drawing.Size(498, 22);
			this._trb色调.TabIndex = 27;
			this._trb色调.TickStyle = System.Windows.Forms.TickStyle.None;
			this._trb色调.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// _trb对比度
			// 
			this._trb对比度.AutoSize = false;
			this._trb对比度.Location = new System.Drawing.Point(135, 66);
			this._trb对比度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._trb对比度.Maximum = 10000;
			this._trb对比度.Name = "trb对比度";
			this._trb对比度.Size = new System.Drawing.Size(498, 22);
			this._trb对比度.TabIndex = 29;
			this._trb对比度.TickStyle = System.Windows.Forms.TickStyle.None;
			this._trb对比度.Value = 68;
			this._trb对比度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// _trb亮度
			// 
			this._trb亮度.AutoSize = false;
			this._trb亮度.Location = new System.Drawing.Point(135, 35);
			this._trb亮度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._trb亮度.Maximum = 10000;
			this._trb亮度.Name = "trb亮度";
			this._trb亮度.Size = new System.Drawing.Size(498, 22);
			this._trb亮度.TabIndex = 28;
			this._trb亮度.TickStyle = System.Windows.Forms.TickStyle.None;
			this._trb亮度.Value = 128;
			this._trb亮度.Scroll += new System.EventHandler(this.trb_Scroll);
			// 
			// chb垂直翻转
			// 
			this.chb垂直翻转.Location = new System.Drawing.Point(530, 5);
			this.chb垂直翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.chb垂直翻转.Name = "chb垂直翻转";
			this.chb垂直翻转.Size = new System.Drawing.Size(125, 25);
			this.chb垂直翻转.TabIndex = 22;
			this.chb垂直翻转.Text = "垂直翻转";
			this.chb垂直翻转.UseVisualStyleBackColor = true;
			this.chb垂直翻转.Click += new System.EventHandler(this.btn_Click);
			// 
			// chb水平翻转
			// 
			this.chb水平翻转.Location = new System.Drawing.Point(306, 5);
			this.chb水平翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.chb水平翻转.Name = "chb水平翻转";
			this.chb水平翻转.Size = new System.Drawing.Size(125, 25);
			this.chb水平翻转.TabIndex = 23;
			this.chb水平翻转.Text = "水平翻转";
			this.chb水平翻转.UseVisualStyleBackColor = true;
			this.chb水平翻转.Click += new System.EventHandler(this.btn_Click);
			// 
			// chb反色
			// 
			this.chb反色.Location = new System.Drawing.Point(131, 5);
			this.chb反色.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.chb反色.Name = "chb反色";
			this.chb反色.Size = new System.Drawing.Size(90, 25);
			this.chb反色.TabIndex = 24;
			this.chb反色.Text = "反色";
			this.chb反色.UseVisualStyleBackColor = true;
			this.chb反色.Click += new System.EventHandler(this.btn_Click);
			// 
			// lab是否有信号
			// 
			this.lab是否有信号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lab是否有信号.Font = new System.Drawing.Font("宋体", 9F);
			this.lab是否有信号.Location = new System.Drawing.Point(268, 192);
			this.lab是否有信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab是否有信号.Name = "lab是否有信号";
			this.lab是否有信号.Size = new System.Drawing.Size(64, 22);
			this.lab是否有信号.TabIndex = 21;
			this.lab是否有信号.Text = "yes";
			this.lab是否有信号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt锐度
			// 
			this.txt锐度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt锐度.Font = new System.Drawing.Font("宋体", 9F);
			this.txt锐度.Location = new System.Drawing.Point(637, 159);
			this.txt锐度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt锐度.Name = "txt锐度";
			this.txt锐度.Size = new System.Drawing.Size(50, 20);
			this.txt锐度.TabIndex = 20;
			this.txt锐度.Text = "-5";
			this.txt锐度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt饱和度
			// 
			this.txt饱和度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt饱和度.Font = new System.Drawing.Font("宋体", 9F);
			this.txt饱和度.Location = new System.Drawing.Point(637, 128);
			this.txt饱和度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt饱和度.Name = "txt饱和度";
			this.txt饱和度.Size = new System.Drawing.Size(50, 20);
			this.txt饱和度.TabIndex = 19;
			this.txt饱和度.Text = "64";
			this.txt饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt色调
			// 
			this.txt色调.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt色调.Font = new System.Drawing.Font("宋体", 9F);
			this.txt色调.Location = new System.Drawing.Point(637, 97);
			this.txt色调.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt色调.Name = "txt色调";
			this.txt色调.Size = new System.Drawing.Size(50, 20);
			this.txt色调.TabIndex = 12;
			this.txt色调.Text = "0";
			this.txt色调.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt对比度
			// 
			this.txt对比度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt对比度.Font = new System.Drawing.Font("宋体", 9F);
			this.txt对比度.Location = new System.Drawing.Point(637, 66);
			this.txt对比度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt对比度.Name = "txt对比度";
			this.txt对比度.Size = new System.Drawing.Size(50, 20);
			this.txt对比度.TabIndex = 13;
			this.txt对比度.Text = "68";
			this.txt对比度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab锐度
			// 
			this.lab锐度.Location = new System.Drawing.Point(5, 159);
			this.lab锐度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab锐度.Name = "lab锐度";
			this.lab锐度.Size = new System.Drawing.Size(125, 20);
			this.lab锐度.TabIndex = 10;
			this.lab锐度.Text = "锐度";
			this.lab锐度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txt亮度
			// 
			this.txt亮度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt亮度.Font = new System.Drawing.Font("宋体", 9F);
			this.txt亮度.Location = new System.Drawing.Point(637, 35);
			this.txt亮度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.txt亮度.Name = "txt亮度";
			this.txt亮度.Size = new System.Drawing.Size(50, 20);
			this.txt亮度.TabIndex = 11;
			this.txt亮度.Text = "128";
			this.txt亮度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab饱和度
			// 
			this.lab饱和度.Location = new System.Drawing.Point(5, 129);
			this.lab饱和度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab饱和度.Name = "lab饱和度";
			this.lab饱和度.Size = new System.Drawing.Size(125, 20);
			this.lab饱和度.TabIndex = 14;
			this.lab饱和度.Text = "饱和度";
			this.lab饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab色调
			// 
			this.lab色调.Location = new System.Drawing.Point(5, 99);
			this.lab色调.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab色调.Name = "lab色调";
			this.lab色调.Size = new System.Drawing.Size(125, 20);
			this.lab色调.TabIndex = 17;
			this.lab色调.Text = "色调";
			this.lab色调.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab对比度
			// 
			this.lab对比度.Location = new System.Drawing.Point(5, 67);
			this.lab对比度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab对比度.Name = "lab对比度";
			this.lab对比度.Size = new System.Drawing.Size(125, 20);
			this.lab对比度.TabIndex = 18;
			this.lab对比度.Text = "对比度";
			this.lab对比度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab亮度
			// 
			this.lab亮度.Location = new System.Drawing.Point(5, 33);
			this.lab亮度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab亮度.Name = "lab亮度";
			this.lab亮度.Size = new System.Drawing.Size(125, 20);
			this.lab亮度.TabIndex = 15;
			this.lab亮度.Text = "亮度";
			this.lab亮度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lab视频信号
			// 
			this.lab视频信号.Font = new System.Drawing.Font("宋体", 9F);
			this.lab视频信号.Location = new System.Drawing.Point(17, 193);
			this.lab视频信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lab视频信号.Name = "lab视频信号";
			this.lab视频信号.Size = new System.Drawing.Size(249, 18);
			this.lab视频信号.TabIndex = 16;
			this.lab视频信号.Text = "视频源有信号输入";
			this.lab视频信号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _btn恢复默认值
			// 
			this._btn恢复默认值.Font = new System.Drawing.Font("宋体", 9F);
			this._btn恢复默认值.Location = new System.Drawing.Point(566, 191);
			this._btn恢复默认值.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._btn恢复默认值.Name = "btn载入默认值";
			this._btn恢复默认值.Size = new System.Drawing.Size(121, 27);
			this._btn恢复默认值.TabIndex = 9;
			this._btn恢复默认值.Text = "载入默认值";
			this._btn恢复默认值.UseVisualStyleBackColor = true;
			this._btn恢复默认值.Click += new System.EventHandler(this.btn_Click);
			// 
			// _btn将当前值设为默认值
			// 
			this._btn将当前值设为默认值.Font = new System.Drawing.Font("宋体", 9F);
			this._btn将当前值设为默认值.Location = new System.Drawing.Point(357, 191);
			this._btn将当前值设为默认值.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this._btn将当前值设为默认值.Name = "btn将当前值设为默认值";
			this._btn将当前值设为默认值.Size = new System.Drawing.Size(197, 25);
			this._btn将当前值设为默认值.TabIndex = 9;
			this._btn将当前值设为默认值.Text = "将当前值设为默认值";
			this._btn将当前值设为默认值.UseVisualStyleBackColor = true;
			this._btn将当前值设为默认值.Click += new System.EventHandler(this.btn_Click);
			// 
			// frmSV2000E
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(702, 225);
			this.Controls.Add(this._trb锐度);
			this.Controls.Add(this._trb饱和度);
			this.Controls.Add(this._trb色调);
			this.Controls.Add(this._trb对比度);
			this.Controls.Add(this._trb亮度);
			this.Controls.Add(this.chb垂直翻转);
			this.Controls.Add(this.chb水平翻转);
			this.Controls.Add(this.chb反色);
			this.Controls.Add(this.lab是否有信号);
			this.Controls.Add(this.txt锐度);
			this.Controls.Add(this.txt饱和度);
			this.Controls.Add(this.txt色调);
			this.Controls.Add(this.txt对比度);
			this.Controls.Add(this.lab锐度);
			this.Controls.Add(this.txt亮度);
			this.Controls.Add(this.lab饱和度);
			this.Controls.Add(this.lab色调);
			this.Controls.Add(this.lab对比度);
			this.Controls.Add(this.lab亮度);
			this.Controls.Add(this.lab视频信号);
			this.Controls.Add(this._btn将当前值设为默认值);
			this.Controls.Add(this._btn恢复默认值);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSV2000E";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SV2000E ";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSV2000E_FormClosing);
			this.Load += new System.EventHandler(this.frmSV2000E_Load);
			this.LocationChanged += new System.EventHandler(this.frmSV2000E_LocationChanged);
			((System.ComponentModel.ISupportInitialize)this._trb锐度).EndInit();
			((System.ComponentModel.ISupportInitialize)this._trb饱和度).EndInit();
			((System.ComponentModel.ISupportInitialize)this._trb色调).EndInit();
			((System.ComponentModel.ISupportInitialize)this._trb对比度).EndInit();
			((System.ComponentModel.ISupportInitialize)this._trb亮度).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Keeps WindowsPosition current on every move, so the stored coordinates are right even
		/// before FormClosing runs.
		/// </summary>
		public void frmSV2000E_LocationChanged(Object eventSender, System.EventArgs eventArgs)
		{
			//随着显示窗口的移动更新窗口坐标
			Module1.g_SV2000E.WindowsPosition.x = this.Location.X;
			Module1.g_SV2000E.WindowsPosition.y = this.Location.Y;
		}
		#endregion
	}
