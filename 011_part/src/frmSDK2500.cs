/*
 * A single shared WinForms window that shows and edits the video adjustment values held in the
 * unmanaged struct Module1.g_SDK2500. InitVideoPropertyGUI copies the struct's flags and levels
 * into the check boxes, track bars and value labels. trb_Scroll and btn_Click write user changes
 * back into that same struct and call the matching Module1 routine. Language sets the control
 * texts and fills strLang, which the confirmation prompts in btn_Click read, so Language must run
 * before that button is used. Closing stores the window position, hands the struct to SaveParam
 * and clears the shared instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public partial class frmSDK2500 : Form
{
    //リソース
    private System.Windows.Forms.TrackBar trb锐度;
    private System.Windows.Forms.TrackBar trb饱和度;
    private System.Windows.Forms.TrackBar trb色调;
    private System.Windows.Forms.TrackBar trb对比度;
    private System.Windows.Forms.TrackBar trb亮度;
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
    private System.Windows.Forms.Button btn载入默认值;
    private System.Windows.Forms.CheckBox chb垂直翻转;
    private System.Windows.Forms.CheckBox chb水平翻转;
    private System.Windows.Forms.CheckBox chb反色;
    private System.Windows.Forms.Button btn将当前值设为默认值;

    //関数

    static frmSDK2500 _Instance = null;
    /// <summary>
    /// Language fills only slots 0 and 1, the two confirmation prompts that btn_Click shows; the
    /// other eight slots stay unused.
    /// </summary>
    string[] strLang;
    /// <summary>
    /// The constructor is private, so the Instance property is the only way to get this form.
    /// </summary>
    private frmSDK2500()
    {
        InitializeComponent();
        //
        strLang = new string[10];
    }
    /// <summary>
    /// Creates the form on first access and returns the same object afterwards. FormClosing resets
    /// _Instance to null, so the next access after a close builds a new form.
    /// </summary>
    public static frmSDK2500 Instance
    {
        get{
            if(_Instance == null)
                _Instance = new frmSDK2500();
            return _Instance;
        }
    }
    private System.ComponentModel.Container components = null;
    private void InitializeComponent()
    {
        this.trb锐度 = new System.Windows.Forms.TrackBar();
        this.trb饱和度 = new System.Windows.Forms.TrackBar();
        this.trb色调 = new System.Windows.Forms.TrackBar();
        this.trb对比度 = new System.Windows.Forms.TrackBar();
        this.trb亮度 = new System.Windows.Forms.TrackBar();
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
        this.btn载入默认值 = new System.Windows.Forms.Button();
        this.chb垂直翻转 = new System.Windows.Forms.CheckBox();
        this.chb水平翻转 = new System.Windows.Forms.CheckBox();
        this.chb反色 = new System.Windows.Forms.CheckBox();
        this.btn将当前值设为默认值 = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.trb锐度)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb饱和度)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb色调)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb对比度)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb亮度)).BeginInit();
        this.SuspendLayout();
        // 
        // trb锐度
        // 
        this.trb锐度.AutoSize = false;
        this.trb锐度.Location = new System.Drawing.Point(105, 163);
        this.trb锐度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.trb锐度.Maximum = 7;
        this.trb锐度.Minimum = -8;
        this.trb锐度.Name = "trb锐度";
        this.trb锐度.Size = new System.Drawing.Size(498, 22);
        this.trb锐度.TabIndex = 53;
        this.trb锐度.TickStyle = System.Windows.Forms.TickStyle.None;
        this.trb锐度.Scroll += new System.EventHandler(this.trb_Scroll);
        // 
        // trb饱和度
        // 
        this.trb饱和度.AutoSize = false;
        this.trb饱和度.Location = new System.Drawing.Point(105, 132);
        this.trb饱和度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.trb饱和度.Maximum = 127;
        this.trb饱和度.Name = "trb饱和度";
        this.trb饱和度.Size = new System.Drawing.Size(498, 22);
        this.trb饱和度.TabIndex = 51;
        this.trb饱和度.TickStyle = System.Windows.Forms.TickStyle.None;
        this.trb饱和度.Value = 64;
        this.trb饱和度.Scroll += new System.EventHandler(this.trb_Scroll);
        // 
        // trb色调
        // 
        this.trb色调.AutoSize = false;
        this.trb色调.Location = new System.Drawing.Point(105, 101);
        this.trb色调.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.trb色调.Maximum = 127;
        this.trb色调.Minimum = -128;
        this.trb色调.Name = "trb色调";
        this.trb色调.Size = new System.Drawing.Size(498, 22);
        this.trb色调.TabIndex = 55;
        this.trb色调.TickStyle = System.Windows.Forms.TickStyle.None;
        this.trb色调.Scroll += new System.EventHandler(this.trb_Scroll);
        // 
        // trb对比度
        // 
        this.trb对比度.AutoSize = false;
        this.trb对比度.Location = new System.Drawing.Point(105, 70);
        this.trb对比度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.trb对比度.Maximum = 127;
        this.trb对比度.Name = "trb对比度";
        this.trb对比度.Size = new System.Drawing.Size(498, 22);
        this.trb对比度.TabIndex = 57;
        this.trb对比度.TickStyle = System.Windows.Forms.TickStyle.None;
        this.trb对比度.Value = 68;
        this.trb对比度.Scroll += new System.EventHandler(this.trb_Scroll);
        // 
        // trb亮度
        // 
        this.trb亮度.AutoSize = false;
        this.trb亮度.Location = new System.Drawing.Point(105, 39);
        this.trb亮度.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.trb亮度.Maximum = 255;
        this.trb亮度.Name = "trb亮度";
        this.trb亮度.Size = new System.Drawing.Size(498, 22);
        this.trb亮度.TabIndex = 56;
        this.trb亮度.TickStyle = System.Windows.Forms.TickStyle.None;
        this.trb亮度.Value = 128;
        this.trb亮度.Scroll += new System.EventHandler(this.trb_Scroll);
        // 
        // lab是否有信号
        // 
        this.lab是否有信号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lab是否有信号.Font = new System.Drawing.Font("宋体", 9F);
        this.lab是否有信号.Location = new System.Drawing.Point(229, 200);
        this.lab是否有信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab是否有信号.Name = "lab是否有信号";
        this.lab是否有信号.Size = new System.Drawing.Size(48, 22);
        this.lab是否有信号.TabIndex = 46;
        this.lab是否有信号.Text = "yes";
        this.lab是否有信号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txt锐度
        // 
        this.txt锐度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.txt锐度.Font = new System.Drawing.Font("宋体", 9F);
        this.txt锐度.Location = new System.Drawing.Point(607, 163);
        this.txt锐度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.txt锐度.Name = "txt锐度";
        this.txt锐度.Size = new System.Drawing.Size(50, 20);
        this.txt锐度.TabIndex = 43;
        this.txt锐度.Text = "-5";
        this.txt锐度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txt饱和度
        // 
        this.txt饱和度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.txt饱和度.Font = new System.Drawing.Font("宋体", 9F);
        this.txt饱和度.Location = new System.Drawing.Point(607, 132);
        this.txt饱和度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.txt饱和度.Name = "txt饱和度";
        this.txt饱和度.Size = new System.Drawing.Size(50, 20);
        this.txt饱和度.TabIndex = 42;
        this.txt饱和度.Text = "64";
        this.txt饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txt色调
        // 
        this.txt色调.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.txt色调.Font = new System.Drawing.Font("宋体", 9F);
        this.txt色调.Location = new System.Drawing.Point(607, 101);
        this.txt色调.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.txt色调.Name = "txt色调";
        this.txt色调.Size = new System.Drawing.Size(50, 20);
        this.txt色调.TabIndex = 35;
        this.txt色调.Text = "0";
        this.txt色调.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txt对比度
        // 
        this.txt对比度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.txt对比度.Font = new System.Drawing.Font("宋体", 9F);
        this.txt对比度.Location = new System.Drawing.Point(607, 70);
        this.txt对比度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.txt对比度.Name = "txt对比度";
        this.txt对比度.Size = new System.Drawing.Size(50, 20);
        this.txt对比度.TabIndex = 36;
        this.txt对比度.Text = "68";
        this.txt对比度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lab锐度
        // 
        this.lab锐度.Location = new System.Drawing.Point(12, 162);
        this.lab锐度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab锐度.Name = "lab锐度";
        this.lab锐度.Size = new System.Drawing.Size(84, 20);
        this.lab锐度.TabIndex = 31;
        this.lab锐度.Text = "锐度";
        this.lab锐度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txt亮度
        // 
        this.txt亮度.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.txt亮度.Font = new System.Drawing.Font("宋体", 9F);
        this.txt亮度.Location = new System.Drawing.Point(607, 39);
        this.txt亮度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.txt亮度.Name = "txt亮度";
        this.txt亮度.Size = new System.Drawing.Size(50, 20);
        this.txt亮度.TabIndex = 34;
        this.txt亮度.Text = "128";
        this.txt亮度.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lab饱和度
        // 
        this.lab饱和度.Location = new System.Drawing.Point(12, 132);
        this.lab饱和度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab饱和度.Name = "lab饱和度";
        this.lab饱和度.Size = new System.Drawing.Size(84, 20);
        this.lab饱和度.TabIndex = 37;
        this.lab饱和度.Text = "饱和度";
        this.lab饱和度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lab色调
        // 
        this.lab色调.Location = new System.Drawing.Point(12, 102);
        this.lab色调.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab色调.Name = "lab色调";
        this.lab色调.Size = new System.Drawing.Size(84, 20);
        this.lab色调.TabIndex = 40;
        this.lab色调.Text = "色调";
        this.lab色调.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lab对比度
        // 
        this.lab对比度.Location = new System.Drawing.Point(12, 70);
        this.lab对比度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab对比度.Name = "lab对比度";
        this.lab对比度.Size = new System.Drawing.Size(84, 20);
        this.lab对比度.TabIndex = 41;
        this.lab对比度.Text = "对比度";
        this.lab对比度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lab亮度
        // 
        this.lab亮度.Location = new System.Drawing.Point(12, 36);
        this.lab亮度.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab亮度.Name = "lab亮度";
        this.lab亮度.Size = new System.Drawing.Size(84, 20);
        this.lab亮度.TabIndex = 38;
        this.lab亮度.Text = "亮度";
        this.lab亮度.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lab视频信号
        // 
        this.lab视频信号.Font = new System.Drawing.Font("宋体", 9F);
        this.lab视频信号.Location = new System.Drawing.Point(14, 202);
        this.lab视频信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.lab视频信号.Name = "lab视频信号";
        this.lab视频信号.Size = new System.Drawing.Size(214, 18);
        this.lab视频信号.TabIndex = 39;
        this.lab视频信号.Text = "视频源有信号输入";
        this.lab视频信号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btn载入默认值
        // 
        this.btn载入默认值.Font = new System.Drawing.Font("宋体", 9F);
        this.btn载入默认值.Location = new System.Drawing.Point(507, 196);
        this.btn载入默认值.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.btn载入默认值.Name = "btn载入默认值";
        this.btn载入默认值.Size = new System.Drawing.Size(153, 28);
        this.btn载入默认值.TabIndex = 30;
        this.btn载入默认值.Text = "载入默认值";
        this.btn载入默认值.UseVisualStyleBackColor = true;
        this.btn载入默认值.Click += new System.EventHandler(this.btn_Click);
        // 
        // chb垂直翻转
        // 
        this.chb垂直翻转.Location = new System.Drawing.Point(510, 6);
        this.chb垂直翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.chb垂直翻转.Name = "chb垂直翻转";
        this.chb垂直翻转.Size = new System.Drawing.Size(90, 25);
        this.chb垂直翻转.TabIndex = 58;
        this.chb垂直翻转.Text = "垂直翻转";
        this.chb垂直翻转.UseVisualStyleBackColor = true;
        this.chb垂直翻转.Click += new System.EventHandler(this.btn_Click);
        // 
        // chb水平翻转
        // 
        this.chb水平翻转.Location = new System.Drawing.Point(211, 6);
        this.chb水平翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.chb水平翻转.Name = "chb水平翻转";
        this.chb水平翻转.Size = new System.Drawing.Size(90, 25);
        this.chb水平翻转.TabIndex = 59;
        this.chb水平翻转.Text = "水平翻转";
        this.chb水平翻转.UseVisualStyleBackColor = true;
        this.chb水平翻转.Click += new System.EventHandler(this.btn_Click);
        // 
        // chb反色
        // 
        this.chb反色.Location = new System.Drawing.Point(14, 6);
        this.chb反色.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.chb反色.Name = "chb反色";
        this.chb反色.Size = new System.Drawing.Size(90, 25);
        this.chb反色.TabIndex = 60;
        this.chb反色.Text = "反色";
        this.chb反色.UseVisualStyleBackColor = true;
        this.chb反色.Click += new System.EventHandler(this.btn_Click);
        // 
        // btn将当前值设为默认值
        // 
        this.btn将当前值设为默认值.Font = new System.Drawing.Font("宋体", 9F);
        this.btn将当前值设为默认值.Location = new System.Drawing.Point(289, 197);
        this.btn将当前值设为默认值.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
        this.btn将当前值设为默认值.Name = "btn将当前值设为默认值";
        this.btn将当前值设为默认值.Size = new System.Drawing.Size(182, 28);
        this.btn将当前值设为默认值.TabIndex = 30;
        this.btn将当前值设为默认值.Text = "将当前值设为默认值";
        this.btn将当前值设为默认值.UseVisualStyleBackColor = true;
        this.btn将当前值设为默认值.Click += new System.EventHandler(this.btn_Click);
        // 
        // frmSDK2500
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(673, 233);
        this.Controls.Add(this.chb垂直翻转);
        this.Controls.Add(this.chb水平翻转);
        this.Controls.Add(this.chb反色);
        this.Controls.Add(this.trb锐度);
        this.Controls.Add(this.trb饱和度);
        this.Controls.Add(this.trb色调);
        this.Controls.Add(this.trb对比度);
        this.Controls.Add(this.trb亮度);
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
        this.Controls.Add(this.btn将当前值设为默认值);
        this.Controls.Add(this.btn载入默认值);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmSDK2500";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "SDK2500  640×480";
        this.TopMost = true;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSDK2500_FormClosing);
        this.Load += new System.EventHandler(this.frmSDK2500_Load);
        this.LocationChanged += new System.EventHandler(this.frmSDK2500_LocationChanged);
        ((System.ComponentModel.ISupportInitialize)(this.trb锐度)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb饱和度)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb色调)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb对比度)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trb亮度)).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Disposes the designer container when there is one; Dispose calls this only on the disposing
    /// path.
    /// </summary>
    private void pr()
    {
        //リソースの後始末
        if (this.components != null)
        {
            this.components.Dispose();
        }
    }
    protected override void Dispose(bool disposing)
    {
        // pr runs inside try so that base.Dispose(true) still runs if disposing the container
        // throws. The finalizer path skips pr and calls only the base class.
        if (disposing)
        {
            try
            {
                pr();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
    /// <summary>
    /// IDs 1 and 2 pick the two Chinese text sets, and any other value falls to English. The signal
    /// label reads 是否有信号 only at the moment of this call, with any nonzero value shown as yes.
    /// </summary>
    public unsafe void Language(int LanguageID)
    {
        switch (LanguageID)
        {
            case 1:  // Chinese
                this.btn载入默认值.Text = "载入默认值";
                this.btn将当前值设为默认值.Text = "将当前值设为默认值";
                this.lab视频信号.Text = "视频源有信号输入";
                this.lab是否有信号.Text = ((Module1.g_SDK2500->是否有信号 != 0)? "是" : "否");
                this.chb反色.Text = "反色";
                this.lab亮度.Text = "亮度";
                this.lab对比度.Text = "对比度";
                this.lab色调.Text = "色调";
                this.lab饱和度.Text = "饱和度";
                this.lab锐度.Text = "锐度";
                this.chb水平翻转.Text = "水平翻转";
                this.chb垂直翻转.Text = "垂直翻转";
                strLang[0] = "当前参数是否为最优状态?\n是否将当前参数为默认参数?";
                strLang[1] = "是否继续将当前参数设为默认参数?";
                break;
            case 2:  // TChinese
                this.btn载入默认值.Text = "載入默認值";
                this.btn将当前值设为默认值.Text = "將當前值設為默認值";
                this.lab视频信号.Text = "視頻源有信號輸入";
                this.lab是否有信号.Text = ((Module1.g_SDK2500->是否有信号 != 0)? "是" : "否");
                this.chb反色.Text = "反色";
                this.lab亮度.Text = "亮度";
                this.lab对比度.Text = "對比度";
                this.lab色调.Text = "色調";
                this.lab饱和度.Text = "飽和度";
                this.lab锐度.Text = "銳度";
                this.chb水平翻转.Text = "水準翻轉";
                this.chb垂直翻转.Text = "垂直翻轉";
                strLang[0] = "當前參數是否為最優狀態?\n是否將當前參數為默認參數?";
                strLang[1] = "是否繼續將當前參數設為默認參數?";
                break;
            default:  // English
                this.btn载入默认值.Text = "Loading defaults";
                this.btn将当前值设为默认值.Text = " Current To default";
                this.lab视频信号.Text = "Signal input the video";
                this.lab是否有信号.Text = ((Module1.g_SDK2500->是否有信号 != 0)? "Yes" : "No");
                this.chb反色.Text = "Invert color";
                this.lab亮度.Text = "Brightness";
                this.lab对比度.Text = "Contrast";
                this.lab色调.Text = "Hue";
                this.lab饱和度.Text = "Saturation";
                this.lab锐度.Text = "Sharpness";
                this.chb水平翻转.Text = "Flip Horizontal";
                this.chb垂直翻转.Text = "Flip Vertical";
                strLang[0] = "The current argument is the optimal state ? \nif the current parameters of the default parameters??";
                strLang[1] = "whether to continue the current parameter set to the default parameters?";
                break;
        }
    }
    /// <summary>
    /// Setting a TrackBar's Value from code does not raise Scroll, so this only updates the display
    /// and calls no Module1 setter. A struct value outside a bar's range throws
    /// ArgumentOutOfRangeException. The ranges are brightness 0..255, contrast and saturation
    /// 0..127, hue -128..127 and sharpness -8..7.
    /// </summary>
    public unsafe void InitVideoPropertyGUI()
    {
        bool color=(Module1.g_SDK2500->反色 == 0) ? false : true;
        this.chb反色.Checked = (color)? true : false;
        bool hor=(Module1.g_SDK2500->水平翻转 == 0) ? false : true;
        this.chb水平翻转.Checked = (hor)? true : false;
        bool ver=(Module1.g_SDK2500->垂直翻转 == 0) ? false : true;
        this.chb垂直翻转.Checked = (ver)? true : false;
        
        int vTemp = Module1.g_SDK2500->亮度;
        this.trb亮度.Value= vTemp;
        // The format "{0,1:D0}" prints a plain integer with a minimum width of 1, so -5 gives "-5"
        // and 128 gives "128".
        this.txt亮度.Text=string.Format("{0,1:D0}",vTemp);
        
        vTemp = Module1.g_SDK2500->对比度;
        this.trb对比度.Value= vTemp;
        this.txt对比度.Text=string.Format("{0,1:D0}",vTemp);
        
        vTemp = Module1.g_SDK2500->色调;
        this.trb色调.Value= vTemp;
        this.txt色调.Text=string.Format("{0,1:D0}",vTemp);
        
        vTemp = Module1.g_SDK2500->饱和度;
        this.trb饱和度.Value= vTemp;
        this.txt饱和度.Text=string.Format("{0,1:D0}",vTemp);
        
        vTemp = Module1.g_SDK2500->锐度;
        this.trb锐度.Value= vTemp;
        this.txt锐度.Text=string.Format("{0,1:D0}",vTemp);
    }
    public unsafe void frmSDK2500_FormClosing(object sender, FormClosingEventArgs e)
    {		//　終了時
        // The position is written before SaveParam receives the struct.
        Module1.g_SDK2500->窗口位置.X = this.Location.X;
        Module1.g_SDK2500->窗口位置.Y = this.Location.Y;

        // Clearing the field here makes Instance build a new form next time instead of handing
        // back the one that is closing.
        _Instance = null;
        Module1.SaveParam(Module1.g_SDK2500);
    }
    /// <summary>
    /// Keeps the stored position current on every move, not only at close.
    /// </summary>
    public unsafe void frmSDK2500_LocationChanged(object sender, EventArgs e)
    {		//　位置が変更された
        Module1.g_SDK2500->窗口位置.X = this.Location.X;
        Module1.g_SDK2500->窗口位置.Y = this.Location.Y;
    }
    /// <summary>
    /// Check boxes and buttons share this one handler, which tells them apart by comparing the
    /// sender against each field.
    /// </summary>
    public unsafe void btn_Click(object sender, System.EventArgs e)
    {
        if (this.chb反色 == sender) {  // 反色
            // The flag flips between 0 and 1, then Checked is reassigned from the struct. The box
            // therefore ends up showing the stored flag; for example, a flag of 1 becomes 0 and
            // the box ends unchecked.
            Module1.g_SDK2500->反色 = (Module1.g_SDK2500->反色 == 0) ? 1 : 0;
            this.chb反色.Checked = (Module1.g_SDK2500->反色 == 0) ? false : true;
        } else if (this.chb水平翻转 == sender) {  // 水平翻转 (Flip Horizontal)
            Module1.g_SDK2500->水平翻转 = (Module1.g_SDK2500->水平翻转 == 0) ? 1 : 0;
            this.chb水平翻转.Checked = (Module1.g_SDK2500->水平翻转 == 0) ? false : true;
        } else if (this.chb垂直翻转 == sender) {  // 垂直翻转 (Flip Vertical)
            Module1.g_SDK2500->垂直翻转 = (Module1.g_SDK2500->垂直翻转 == 0) ? 1 : 0;
            this.chb垂直翻转.Checked = (Module1.g_SDK2500->垂直翻转 == 0) ? false : true;
        } else if (this.btn载入默认值 == sender) {  // 载入默认值 (Loading defaults)
            // Loads the defaults into the struct and then applies every parameter from it.
            Module1.LoadDefaultParam(Module1.g_SDK2500);
            Module1.SetAllParam(Module1.g_SDK2500);
            // The controls are reloaded after LoadDefaultParam and SetAllParam, so they show whatever the struct holds
            // once those calls return.
            InitVideoPropertyGUI();
        } else if (this.btn将当前值设为默认值 == sender) {  // 将当前值设为默认值 (Current To default)
            // Both Yes/No prompts must be answered Yes. Button2 (No) is the default button, so
            // pressing Enter at either prompt saves nothing.
            if (MessageBox.Show(this, strLang[0], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                if(MessageBox.Show(this, strLang[1], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    // Only the five default fields are written, taken from the current bar
                    // positions. The live levels and the flags are left as they are; these values
                    // reach SaveParam with the rest of the struct when the form closes.
                    Module1.g_SDK2500->默认亮度 = this.trb亮度.Value;
                    Module1.g_SDK2500->默认对比度 = this.trb对比度.Value;
                    Module1.g_SDK2500->默认饱和度 = this.trb饱和度.Value;
                    Module1.g_SDK2500->默认色调 = this.trb色调.Value;
                    Module1.g_SDK2500->默认锐度 = this.trb锐度.Value;
                }
            }
        }
    }
    /// <summary>
    /// The five bars share this handler. A sender that matches none of the bars changes nothing.
    /// </summary>
    public unsafe void trb_Scroll(object sender, EventArgs e)
    {
        TrackBar trb = (TrackBar)sender;
        int vTemp = trb.Value;
        if( trb == this.trb亮度 ){
            txt亮度.Text=string.Format("{0,1:D0}",vTemp);
            // The struct field is written before the setter is called because the setter receives
            // the whole struct, not the new value.
            Module1.g_SDK2500->亮度 = vTemp;
            Module1.SetBrightness(Module1.g_SDK2500);
        }else if( trb == this.trb对比度 ){
            txt对比度.Text=string.Format("{0,1:D0}",vTemp);
            Module1.g_SDK2500->对比度 = vTemp;
            Module1.SetContrast(Module1.g_SDK2500);
        }else if( trb == this.trb饱和度 ){
            txt饱和度.Text=string.Format("{0,1:D0}",vTemp);
            Module1.g_SDK2500->饱和度 = vTemp;
            Module1.SetSaturation(Module1.g_SDK2500);
        }else if( trb == this.trb色调 ){
            txt色调.Text=string.Format("{0,1:D0}",vTemp);
            Module1.g_SDK2500->色调 = vTemp;
            Module1.SetHue(Module1.g_SDK2500);
        }else if( trb == this.trb锐度 ){
            txt锐度.Text=string.Format("{0,1:D0}",vTemp);
            Module1.g_SDK2500->锐度 = vTemp;
            Module1.SetSharpness(Module1.g_SDK2500);
        }
    }
}
