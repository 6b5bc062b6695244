/*
 * A single shared Windows Forms dialog that shows and edits the video settings held in the
 * structure g_SV2000E points to: an invert toggle, horizontal and vertical flips, and red, green
 * and blue gains. Each control event first changes the matching structure field, then sends that
 * value to the card through a DX call, so the structure, the controls and the hardware stay in
 * step. InitVideoPropertyGUI copies the structure into the controls. Language sets the captions,
 * the signal yes/no text and the two confirmation prompts kept in strLang. Closing stores the
 * window position, saves the structure through SaveParam and clears the shared instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Module1;

public partial class frmSDI : Form
{
    // Instance
    private static frmSDI _Instance = null;

    /// <summary>
    /// Builds the form on first access and reuses it until frmSDI_FormClosing sets _Instance to
    /// null; the next access after that builds a fresh form.
    /// </summary>
    public static frmSDI Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = new frmSDI();
            return _Instance;
        }
    }

    /// <summary>
    /// LanguageID 1 selects simplified Chinese text, 2 traditional Chinese, and any other value
    /// English. The signal text is read from SignalInputV only when this runs, with nonzero meaning
    /// yes, so it changes only if Language is called again.
    /// </summary>
    public unsafe void Language(int LanguageID)
    {
        string temp;

        switch (LanguageID)
        {
            case 1:

                this.btn载入默认值.Text = "载入默认值";
                this.btn将当前值设为默认值.Text = "将当前值设为默认值";
                this.lab视频信号.Text = "视频源有信号输入";
                temp = g_SV2000E->SignalInputV != 0 ? "是" : "否";
                this.lab是否有信号.Text = temp;
                this.chb反色.Text = "反色";
                this.chb水平翻转.Text = "水平翻转";
                this.chb垂直翻转.Text = "垂直翻转";
                this.lab红色增益.Text = "红色增益";
                this.lab绿色增益.Text = "绿色增益";
                this.lab蓝色增益.Text = "蓝色增益";
                // btn_Click shows these two prompts one after the other. Until Language has run,
                // both slots stay null.
                strLang[0] = "当前参数是否为最优状态?\n是否将当前参数为默认参数?";
                strLang[1] = "是否继续将当前参数设为默认参数?";

                break;
            case 2:

                this.btn载入默认值.Text = "載入默認值";
                this.btn将当前值设为默认值.Text = "將當前值設為默認值";
                this.lab视频信号.Text = "視頻源有信號輸入";
                temp = g_SV2000E->SignalInputV != 0 ? "是" : "否";
                this.lab是否有信号.Text = temp;
                this.chb反色.Text = "反色";
                this.chb水平翻转.Text = "水準翻轉";
                this.chb垂直翻转.Text = "垂直翻轉";
                this.lab红色增益.Text = "紅色增益 ";
                this.lab绿色增益.Text = "綠色增益 ";
                this.lab蓝色增益.Text = "藍色增益";
                strLang[0] = "當前參數是否為最優狀態?\n是否將當前參數為默認參數?";
                strLang[1] = "是否繼續將當前參數設為默認參數?";

                break;
            default:

                this.btn载入默认值.Text = "Loading defaults";
                this.btn将当前值设为默认值.Text = " Current To default";
                this.lab视频信号.Text = "Signal input the video";
                temp = g_SV2000E->SignalInputV != 0 ? "Yes" : "No";
                this.lab是否有信号.Text = temp;
                this.chb反色.Text = "Invert color";
                this.chb水平翻转.Text = "Flip Horizontal";
                this.chb垂直翻转.Text = "Flip Vertical";
                this.lab红色增益.Text = "Red Gain";
                this.lab绿色增益.Text = "Green Gain";
                this.lab蓝色增益.Text = "Blue Gain";
                strLang[0] = "The current argument is the optimal state ? \nif the current parameters of the default parameters??";
                strLang[1] = "whether to continue the current parameter set to the default parameters?";

                break;
        }
    }

    /// <summary>
    /// Any nonzero flag field checks its box. Gains must lie within the trackbars' 0 to 0x80 range,
    /// or assigning Value throws. Setting Value in code does not raise Scroll, so nothing is sent
    /// to the card from here.
    /// </summary>
    public unsafe void InitVideoPropertyGUI()
    {
        byte chkstatus;
        chkstatus = (byte) ((g_SV2000E->FlagHD == 0 ? 0 : 1));
        this.chb反色.Checked = chkstatus != 0;
        chkstatus = (byte) ((g_SV2000E->DoMirrorH == 0 ? 0 : 1));
        this.chb水平翻转.Checked = chkstatus != 0;
        chkstatus = (byte) ((g_SV2000E->ModeVFlip == 0 ? 0 : 1));
        this.chb垂直翻转.Checked = chkstatus != 0;

        int gainValue;
        gainValue = g_SV2000E->RedG;
        this.trb红色增益.Value = gainValue;
        // Writes the plain decimal value beside its trackbar, for example 64 becomes "64".
        this.txt红色增益.Text = string.Format("{0,1:D0}", gainValue);
        gainValue = g_SV2000E->GreenG;
        this.trb绿色增益.Value = gainValue;
        this.txt绿色增益.Text = string.Format("{0,1:D0}", gainValue);
        gainValue = g_SV2000E->BlueG;
        this.trb蓝色增益.Value = gainValue;
        this.txt蓝色增益.Text = string.Format("{0,1:D0}", gainValue);
    }

    // Form
    private frmSDI()
    {
        // If building the controls throws, the half-built form is disposed before the exception is
        // passed on. Only slots 0 and 1 of strLang are filled by Language.
        try
        {
            this.InitializeComponent();
            strLang = new string[10];
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }
    // 警告: 对于每个窗体类，下面的过程是 Windows 窗体设计器必需的
    // 它可以使用 Windows 窗体设计器来修改
    // 不要使用代码编辑器修改它。
    // Form 重写 dispose 以清除组件列表。
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing true, the component container is released first, and the finally block
        // still disposes the base form if that step throws.
        if (disposing)
        {
            try
            {
                this.qh();
            }
            catch
            {
                throw;
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose(false);
    }

    //required property of windows form designer
    private Container components;
    private TrackBar trb蓝色增益;
    private TrackBar trb绿色增益;
    private TrackBar trb红色增益;
    private CheckBox chb垂直翻转;
    private CheckBox chb水平翻转;
    private CheckBox chb反色;
    private Label txt蓝色增益;
    private Label lab是否有信号;
    private Label txt绿色增益;
    private Label txt红色增益;
    private Label lab蓝色增益;
    private Label lab绿色增益;
    private Label lab红色增益;
    private Label lab视频信号;
    private Button btn将当前值设为默认值;
    private Button btn载入默认值;
    private string[] strLang;
    private void qh()
    {
        Container container = this.components;
        if (container != null)
        {
            container.Dispose();
        }
    }
    //note: procedure of windows form designer.please use the windows form designer to modify it.
    //do not use code editor to modify it.
    private void InitializeComponent()
    {
        this.trb蓝色增益 = new TrackBar();
        this.trb绿色增益 = new TrackBar();
        this.trb红色增益 = new TrackBar();
        this.chb垂直翻转 = new CheckBox();
        this.chb水平翻转 = new CheckBox();
        this.chb反色 = new CheckBox();
        this.txt蓝色增益 = new Label();
        this.lab是否有信号 = new Label();
        this.txt绿色增益 = new Label();
        this.txt红色增益 = new Label();
        this.lab蓝色增益 = new Label();
        this.lab绿色增益 = new Label();
        this.lab红色增益 = new Label();
        this.lab视频信号 = new Label();
        this.btn将当前值设为默认值 = new Button();
        this.btn载入默认值 = new Button();
        ((ISupportInitialize) this.trb蓝色增益).BeginInit();
        ((ISupportInitialize) this.trb绿色增益).BeginInit();
        ((ISupportInitialize) this.trb红色增益).BeginInit();
        base.SuspendLayout();
        this.trb蓝色增益.AutoSize = false;
        Size size = new Size(0x1f2, 0x16);
        Point point = new Point(0x95, 0x6f);
        Padding padding = new Padding(6, 5, 6, 5);
        this.trb蓝色增益.Location = point;
        this.trb蓝色增益.Margin = padding;
        this.trb蓝色增益.Maximum = 0x80;
        this.trb蓝色增益.Name = "trb蓝色增益";
        this.trb蓝色增益.Size = size;
        this.trb蓝色增益.TabIndex = 0x4d;
        this.trb蓝色增益.TickStyle = TickStyle.None;
        this.trb蓝色增益.Value = 0x40;
        this.trb蓝色增益.Scroll += new EventHandler(this.trb_Scroll);
        this.trb绿色增益.AutoSize = false;
        point = new Point(0x95, 80);
        this.trb绿色增益.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.trb绿色增益.Margin = padding;
        this.trb绿色增益.Maximum = 0x80;
        this.trb绿色增益.Name = "trb绿色增益";
        size = new Size(0x1f2, 0x16);
        this.trb绿色增益.Size = size;
        this.trb绿色增益.TabIndex = 0x4c;
        this.trb绿色增益.TickStyle = TickStyle.None;
        this.trb绿色增益.Value = 0x40;
        this.trb绿色增益.Scroll += new EventHandler(this.trb_Scroll);
        this.trb红色增益.AutoSize = false;
        point = new Point(0x95, 0x31);
        this.trb红色增益.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.trb红色增益.Margin = padding;
        this.trb红色增益.Maximum = 0x80;
        this.trb红色增益.Name = "trb红色增益";
        size = new Size(0x1f2, 0x16);
        this.trb红色增益.Size = size;
        this.trb红色增益.TabIndex = 80;
        this.trb红色增益.TickStyle = TickStyle.None;
        this.trb红色增益.Value = 0x40;
        this.trb红色增益.Scroll += new EventHandler(this.trb_Scroll);
        point = new Point(0x219, 14);
        this.chb垂直翻转.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.chb垂直翻转.Margin = padding;
        this.chb垂直翻转.Name = "chb垂直翻转";
        size = new Size(0x7d, 0x19);
        this.chb垂直翻转.Size = size;
        this.chb垂直翻转.TabIndex = 0x48;
        this.chb垂直翻转.Text = "垂直翻转";
        this.chb垂直翻转.UseVisualStyleBackColor = true;
        this.chb垂直翻转.Click += new EventHandler(this.btn_Click);
        point = new Point(0x139, 14);
        this.chb水平翻转.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.chb水平翻转.Margin = padding;
        this.chb水平翻转.Name = "chb水平翻转";
        size = new Size(0x7d, 0x19);
        this.chb水平翻转.Size = size;
        this.chb水平翻转.TabIndex = 0x49;
        this.chb水平翻转.Text = "水平翻转";
        this.chb水平翻转.UseVisualStyleBackColor = true;
        this.chb水平翻转.Click += new EventHandler(this.btn_Click);
        point = new Point(0x8a, 14);
        this.chb反色.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.chb反色.Margin = padding;
        this.chb反色.Name = "chb反色";
        size = new Size(90, 0x19);
        this.chb反色.Size = size;
        this.chb反色.TabIndex = 0x4a;
        this.chb反色.Text = "反色";
        this.chb反色.UseVisualStyleBackColor = true;
        this.chb反色.Click += new EventHandler(this.btn_Click);
        this.txt蓝色增益.BorderStyle = BorderStyle.Fixed3D;
        this.txt蓝色增益.Font = new Font("宋体", 9f);
        point = new Point(0x28b, 0x6f);
        this.txt蓝色增益.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.txt蓝色增益.Margin = padding;
        this.txt蓝色增益.Name = "txt蓝色增益";
        size = new Size(0x32, 20);
        this.txt蓝色增益.Size = size;
        this.txt蓝色增益.TabIndex = 0x46;
        this.txt蓝色增益.Text = "64";
        this.txt蓝色增益.TextAlign = ContentAlignment.MiddleCenter;
        this.lab是否有信号.BorderStyle = BorderStyle.Fixed3D;
        this.lab是否有信号.Font = new Font("宋体", 9f);
        point = new Point(0x115, 0x8f);
        this.lab是否有信号.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.lab是否有信号.Margin = padding;
        this.lab是否有信号.Name = "lab是否有信号";
        size = new Size(0x40, 0x16);
        this.lab是否有信号.Size = size;
        this.lab是否有信号.TabIndex = 0x47;
        this.lab是否有信号.Text = "yes";
        this.lab是否有信号.TextAlign = ContentAlignment.MiddleCenter;
        this.txt绿色增益.BorderStyle = BorderStyle.Fixed3D;
        this.txt绿色增益.Font = new Font("宋体", 9f);
        point = new Point(0x28b, 80);
        this.txt绿色增益.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.txt绿色增益.Margin = padding;
        this.txt绿色增益.Name = "txt绿色增益";
        size = new Size(0x32, 20);
        this.txt绿色增益.Size = size;
        this.txt绿色增益.TabIndex = 0x44;
        this.txt绿色增益.Text = "64";
        this.txt绿色增益.TextAlign = ContentAlignment.MiddleCenter;
        this.txt红色增益.BorderStyle = BorderStyle.Fixed3D;
        this.txt红色增益.Font = new Font("宋体", 9f);
        point = new Point(0x28b, 0x31);
        this.txt红色增益.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.txt红色增益.Margin = padding;
        this.txt红色增益.Name = "txt红色增益";
        size = new Size(0x32, 20);
        this.txt红色增益.Size = size;
        this.txt红色增益.TabIndex = 0x39;
        this.txt红色增益.Text = "64";
        this.txt红色增益.TextAlign = ContentAlignment.MiddleCenter;
        point = new Point(0x13, 0x6f);
        this.lab蓝色增益.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.lab蓝色增益.Margin = padding;
        this.lab蓝色增益.Name = "lab蓝色增益";
        size = new Size(0x7d, 20);
        this.lab蓝色增益.Size = size;
        this.lab蓝色增益.TabIndex = 0x36;
        this.lab蓝色增益.Text = "蓝色增益";
        this.lab蓝色增益.TextAlign = ContentAlignment.MiddleRight;
        point = new Point(0x13, 81);
        this.lab绿色增益.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.lab绿色增益.Margin = padding;
        this.lab绿色增益.Name = "lab绿色增益";
        size = new Size(0x7d, 20);
        this.lab绿色增益.Size = size;
        this.lab绿色增益.TabIndex = 0x3d;
        this.lab绿色增益.Text = "绿色增益";
        this.lab绿色增益.TextAlign = ContentAlignment.MiddleRight;
        point = new Point(0x13, 0x33);
        this.lab红色增益.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.lab红色增益.Margin = padding;
        this.lab红色增益.Name = "lab红色增益";
        size = new Size(0x7d, 20);
        this.lab红色增益.Size = size;
        this.lab红色增益.TabIndex = 0x40;
        this.lab红色增益.Text = "红色增益";
        this.lab红色增益.TextAlign = ContentAlignment.MiddleRight;
        this.lab视频信号.Font = new Font("宋体", 9f);
        point = new Point(0x1a, 0x90);
        this.lab视频信号.Location = point;
        padding = new Padding(6, 0, 6, 0);
        this.lab视频信号.Margin = padding;
        this.lab视频信号.Name = "lab视频信号";
        size = new Size(0xf9, 0x12);
        this.lab视频信号.Size = size;
        this.lab视频信号.TabIndex = 0x3f;
        this.lab视频信号.Text = "视频源有信号输入";
        this.lab视频信号.TextAlign = ContentAlignment.MiddleRight;
        this.btn将当前值设为默认值.Font = new Font("宋体", 9f);
        point = new Point(0x16e, 0x8e);
        this.btn将当前值设为默认值.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.btn将当前值设为默认值.Margin = padding;
        this.btn将当前值设为默认值.Name = "btn将当前值设为默认值";
        size = new Size(0xc5, 0x19);
        this.btn将当前值设为默认值.Size = size;
        this.btn将当前值设为默认值.TabIndex = 0x34;
        this.btn将当前值设为默认值.Text = "将当前值设为默认值";
        this.btn将当前值设为默认值.UseVisualStyleBackColor = true;
        this.btn将当前值设为默认值.Click += new EventHandler(this.btn_Click);
        this.btn载入默认值.Font = new Font("宋体", 9f);
        point = new Point(0x23f, 0x8e);
        this.btn载入默认值.Location = point;
        padding = new Padding(6, 5, 6, 5);
        this.btn载入默认值.Margin = padding;
        this.btn载入默认值.Name = "btn载入默认值";
        size = new Size(0x79, 0x1b);
        this.btn载入默认值.Size = size;
        this.btn载入默认值.TabIndex = 0x35;
        this.btn载入默认值.Text = "载入默认值";
        this.btn载入默认值.UseVisualStyleBackColor = true;
        this.btn载入默认值.Click += new EventHandler(this.btn_Click);
        SizeF ef = new SizeF(6f, 12f);
        this.AutoScaleDimensions = ef;
        this.AutoScaleMode = AutoScaleMode.Font;
        size = new Size(0x2c8, 0xb7);
        base.ClientSize = size;
        base.Controls.Add(this.trb蓝色增益);
        base.Controls.Add(this.trb绿色增益);
        base.Controls.Add(this.trb红色增益);
        base.Controls.Add(this.chb垂直翻转);
        base.Controls.Add(this.chb水平翻转);
        base.Controls.Add(this.chb反色);
        base.Controls.Add(this.txt蓝色增益);
        base.Controls.Add(this.lab是否有信号);
        base.Controls.Add(this.txt绿色增益);
        base.Controls.Add(this.txt红色增益);
        base.Controls.Add(this.lab蓝色增益);
        base.Controls.Add(this.lab绿色增益);
        base.Controls.Add(this.lab红色增益);
        base.Controls.Add(this.lab视频信号);
        base.Controls.Add(this.btn将当前值设为默认值);
        base.Controls.Add(this.btn载入默认值);
        base.FormBorderStyle = FormBorderStyle.Fixed3D;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "frmSDI";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.Manual;
        this.Text = "HD200 SDI";
        base.TopMost = true;
        base.FormClosing += new FormClosingEventHandler(this.frmSDI_FormClosing);
        base.Load += new EventHandler(this.frmSDI_Load);
        base.LocationChanged += new EventHandler(this.frmSDI_LocationChanged);
        ((ISupportInitialize) this.trb蓝色增益).EndInit();
        ((ISupportInitialize) this.trb绿色增益).EndInit();
        ((ISupportInitialize) this.trb红色增益).EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// The position is written to the structure before SaveParam runs, so the final location is
    /// saved with the other parameters.
    /// </summary>
    public unsafe void frmSDI_FormClosing(object sender, FormClosingEventArgs e)
    {
        g_SV2000E->FormLoadPointX = Location.X;
        g_SV2000E->FormLoadPointY = Location.Y;

        frmSDI._Instance = null;
        SaveParam(g_SV2000E);

    }

    // 以方法方式处理的事件
    public unsafe void btn_Click(object sender, EventArgs e)
    {
        // The structure field, not the checkbox's own state, decides the new value. The field
        // flips between 0 and 1, and any nonzero value becomes 0 (for example, FlagHD 5 becomes 0
        // and the box is unchecked). Checked is then rewritten from the field, and the field is
        // sent to the card.
        if (this.chb反色 == sender)
        {
            int temp;
            temp = (g_SV2000E->FlagHD == 0) ? 1 : 0;
            g_SV2000E->FlagHD = temp;
            byte chkstatus;
            chkstatus = (byte) ((g_SV2000E->FlagHD == 0 ? 0 : 1));
            this.chb反色.Checked = chkstatus != 0;
            DXSetInvertHD(g_SV2000E->FlagHD);
        }
        else if (object.ReferenceEquals(this.chb水平翻转, sender))
        {
            int temp;
            temp = (g_SV2000E->DoMirrorH == 0) ? 1 : 0;
            g_SV2000E->DoMirrorH = temp;
            byte chkstatus;
            chkstatus = (byte) ((g_SV2000E->DoMirrorH == 0 ? 0 : 1));
            this.chb水平翻转.Checked = chkstatus != 0;
            DXSetMirrorHD(SV2000E_CardHandle, g_SV2000E->DoMirrorH);
        }
        else if (object.ReferenceEquals(this.chb垂直翻转, sender))
        {
            int temp;
            temp = g_SV2000E->ModeVFlip == 0 ? 1 : 0;
            g_SV2000E->ModeVFlip = temp;
            byte chkstatus;
            chkstatus = (byte) ((g_SV2000E->ModeVFlip == 0 ? 0 : 1));
            this.chb垂直翻转.Checked = chkstatus != 0;
            DXSetFilpHD(SV2000E_CardHandle, g_SV2000E->ModeVFlip);
        }
        else if (object.ReferenceEquals(this.btn载入默认值, sender))
        {
            // After LoadDefaultParam runs, mirror, flip and the three gains are sent to the card and the
            // controls are reloaded from the structure.
            LoadDefaultParam(g_SV2000E);
            DXSetMirrorHD(SV2000E_CardHandle, g_SV2000E->DoMirrorH);
            DXSetFilpHD(SV2000E_CardHandle, g_SV2000E->ModeVFlip);
            DXSetGainHD(SV2000E_CardHandle, 0, (byte) g_SV2000E->RedG);
            DXSetGainHD(SV2000E_CardHandle, 1, (byte) g_SV2000E->GreenG);
            DXSetGainHD(SV2000E_CardHandle, 2, (byte) g_SV2000E->BlueG);
            // Refreshes the controls from the loaded defaults. Because assigning trackbar values
            // raises no Scroll, the gains are not sent to the card a second time.
            this.InitVideoPropertyGUI();
        }
        else if (object.ReferenceEquals(this.btn将当前值设为默认值, sender))
        {
            // Both prompts default to the second button, and the defaults are stored only after
            // two Yes answers. Only the three gain defaults are taken from the trackbar positions;
            // invert and flip defaults stay as they were, and nothing is sent to the card.
            if (MessageBox.Show(this, this.strLang[0], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (MessageBox.Show(this, this.strLang[1], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    g_SV2000E->RedGDf = this.trb红色增益.Value;
                    g_SV2000E->GreenGDf= this.trb绿色增益.Value;
                    g_SV2000E->BlueGDf = this.trb蓝色增益.Value;

                }
            }
        }
    }

    // 以方法方式处理的事件

    public unsafe void trb_Scroll(Object sender, EventArgs e)
    {
        // The channel index passed to DXSetGainHD is 0 for red, 1 for green and 2 for blue, the
        // same as in the default-loading path. The byte cast holds because values lie between 0
        // and 0x80. For example, moving the red bar to 100 shows "100", sets RedG to 100 and sends
        // 100 on channel 0.
        int Value;

        TrackBar v1 = (TrackBar)sender;
        Value = ((TrackBar)sender).Value;

        if (object.Equals(sender, this.trb红色增益))
        {
            this.txt红色增益.Text = string.Format("{0,1:D0}", Value);
            g_SV2000E->RedG = Value;
            DXSetGainHD(SV2000E_CardHandle, 0, (byte) Value);
        }
        else if (object.Equals(sender, this.trb绿色增益))
        {
            this.txt绿色增益.Text = string.Format("{0,1:D0}", Value);
            g_SV2000E->GreenG = Value;
            DXSetGainHD(SV2000E_CardHandle, 1, (byte) Value);
        }
        else if (object.Equals(sender, this.trb蓝色增益))
        {
            this.txt蓝色增益.Text = string.Format("{0,1:D0}", Value);
            g_SV2000E->BlueG = Value;
            DXSetGainHD(SV2000E_CardHandle, 2, (byte) Value);
        }
    }
    /// <summary>
    /// Records every move in the structure, so FormLoadPointX and FormLoadPointY always hold the
    /// latest position; frmSDI_FormClosing writes them once more just before saving.
    /// </summary>
    public unsafe void frmSDI_LocationChanged(object sender, EventArgs e)
    {

        g_SV2000E->FormLoadPointX = Location.X;
        g_SV2000E->FormLoadPointY = Location.Y;

    }
}
