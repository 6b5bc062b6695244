/*
 * A single-instance, always-on-top settings window that shows whether the video source has a
 * signal and lets the user toggle color inversion and horizontal and vertical flips. Its state
 * lives in the unmanaged record Module1.g_DahuaGige, which it reads and writes through a pointer.
 * InitVideoPropertyGUI copies the record's flags into the check boxes, btn_Click toggles them, and
 * Language sets the captions and reads the signal flag. Each click disables the three boxes and
 * starts a 3000 ms timer whose tick enables them again. The window position is written to the
 * record on every move and again on closing, when the singleton is cleared and the record is
 * passed to Module1.fclose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DravaNo
{
    public partial class frmDahuaGige : Form
    {
        private CheckBox chb垂直翻转;
        private CheckBox chb水平翻转;
        private Label lab是否有信号;
        private Label lab视频信号;
        private Timer timerChb;
        private CheckBox chb反色;
        private System.ComponentModel.IContainer components = null;

        #region 单体
        /// <summary>
        /// Private, so the form is only created through Instance; if InitializeComponent throws,
        /// the partly built form is disposed before the exception is rethrown.
        /// </summary>
        private frmDahuaGige()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        private static frmDahuaGige _Instance = null;
        /// <summary>
        /// Lazily creates the form on first access and returns that same form afterwards;
        /// FormClosing resets _Instance to null, so the next access builds a new form instead of
        /// returning the closed one.
        /// </summary>
        public static frmDahuaGige Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmDahuaGige();
                }
                return _Instance;
            }
        }
        #endregion

        #region 资源
        private void ReleaseComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Components, including timerChb, are released only on explicit disposal; the finally
            // still disposes the base form if that release throws.
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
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
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chb垂直翻转 = new System.Windows.Forms.CheckBox();
            this.chb水平翻转 = new System.Windows.Forms.CheckBox();
            this.lab是否有信号 = new System.Windows.Forms.Label();
            this.lab视频信号 = new System.Windows.Forms.Label();
            this.timerChb = new System.Windows.Forms.Timer(this.components);
            this.chb反色 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chb垂直翻转
            // 
            this.chb垂直翻转.Location = new System.Drawing.Point(401, 14);
            this.chb垂直翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.chb垂直翻转.Name = "chb垂直翻转";
            this.chb垂直翻转.Size = new System.Drawing.Size(125, 25);
            this.chb垂直翻转.TabIndex = 34;
            this.chb垂直翻转.Text = "垂直翻转";
            this.chb垂直翻转.UseVisualStyleBackColor = true;
            this.chb垂直翻转.Click += new System.EventHandler(this.btn_Click);
            // 
            // chb水平翻转
            // 
            this.chb水平翻转.Location = new System.Drawing.Point(189, 14);
            this.chb水平翻转.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.chb水平翻转.Name = "chb水平翻转";
            this.chb水平翻转.Size = new System.Drawing.Size(125, 25);
            this.chb水平翻转.TabIndex = 35;
            this.chb水平翻转.Text = "水平翻转";
            this.chb水平翻转.UseVisualStyleBackColor = true;
            this.chb水平翻转.Click += new System.EventHandler(this.btn_Click);
            // 
            // lab是否有信号
            // 
            this.lab是否有信号.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab是否有信号.Font = new System.Drawing.Font("宋体", 9F);
            this.lab是否有信号.Location = new System.Drawing.Point(413, 55);
            this.lab是否有信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lab是否有信号.Name = "lab是否有信号";
            this.lab是否有信号.Size = new Size(64, 22);
            this.lab是否有信号.TabIndex = 33;
            this.lab是否有信号.Text = "yes";
            this.lab是否有信号.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab视频信号
            // 
            this.lab视频信号.Font = new System.Drawing.Font("宋体", 9F);
            this.lab视频信号.Location = new System.Drawing.Point(174, 56);
            this.lab视频信号.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lab视频信号.Name = "lab视频信号";
            this.lab视频信号.Size = new System.Drawing.Size(239, 18);
            this.lab视频信号.TabIndex = 32;
            this.lab视频信号.Text = "视频源有信号输入";
            this.lab视频信号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerChb
            // 
            this.timerChb.Interval = 3000;
            this.timerChb.Tick += new System.EventHandler(this.timerChb_Tick);
            // 
            // chb反色
            // 
            this.chb反色.Location = new System.Drawing.Point(13, 9);
            this.chb反色.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.chb反色.Name = "chb反色";
            this.chb反色.Size = new System.Drawing.Size(90, 25);
            this.chb反色.TabIndex = 36;
            this.chb反色.Text = "反色";
            this.chb反色.UseVisualStyleBackColor = true;
            this.chb反色.Click += new System.EventHandler(this.btn_Click);
            // 
            // frmDahuaGige
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 96);
            this.Controls.Add(this.chb垂直翻转);
            this.Controls.Add(this.chb水平翻转);
            this.Controls.Add(this.chb反色);
            this.Controls.Add(this.lab是否有信号);
            this.Controls.Add(this.lab视频信号);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDahuaGige";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DahuaGige";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.frmDahuaGige_FormClosing);
            this.Load += new System.EventHandler(this.frmDahuaGige_Load);
            this.LocationChanged += new System.EventHandler(this.frmDahuaGige_LocationChanged);
            this.ResumeLayout(false);

        }
        #endregion

        public unsafe void Language(int LanguageID)
        {
            // Unknown IDs fall through to English, because the default label is stacked on langEN.
            // In every branch the signal label is read from s32SignalInput at the moment of the
            // call.
            switch (LanguageID)
            {
                case (int)Module1.enumLanguageType.langCN:
                    lab视频信号.Text = "视频源有信号输入";
                    lab是否有信号.Text = DravaNo.Module1.g_DahuaGige->s32SignalInput != 0 ? "是" : "否";
                    chb反色.Text = "反色";
                    chb水平翻转.Text = "水平翻转";
                    chb垂直翻转.Text = "垂直翻转";
                    break;
                case (int)Module1.enumLanguageType.langTW:
                    lab视频信号.Text = "視頻源有信號輸入";
                    lab是否有信号.Text = DravaNo.Module1.g_DahuaGige->s32SignalInput != 0 ? "是" : "否";
                    chb反色.Text = "反色";
                    chb水平翻转.Text = "水準翻轉";
                    chb垂直翻转.Text = "垂直翻轉";
                    break;
                default:
                case (int)Module1.enumLanguageType.langEN:
                    lab视频信号.Text = "Signal input the video";
                    lab是否有信号.Text = DravaNo.Module1.g_DahuaGige->s32SignalInput != 0 ? "Yes" : "No";
                    chb反色.Text = "Invert color";
                    chb水平翻转.Text = "Flip Horizontal";
                    chb垂直翻转.Text = "Flip Vertical";
                    break;
            }
        }

        /// <summary>
        /// Setting Checked from code does not raise Click, so syncing the boxes here does not
        /// toggle any flag.
        /// </summary>
        public unsafe void InitVideoPropertyGUI()
        {
            chb反色.Checked = Module1.g_DahuaGige->s32Inversion != 0;
            chb水平翻转.Checked = Module1.g_DahuaGige->s32FlipH != 0;
            chb垂直翻转.Checked = Module1.g_DahuaGige->s32FlipV != 0;
        }

        public unsafe void frmDahuaGige_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position is saved before the record is handed to Module1.fclose.
            Module1.g_DahuaGige->frmDahuaGige_X = this.Location.X;
            Module1.g_DahuaGige->frmDahuaGige_Y = this.Location.Y;

            _Instance = null;
            Module1.fclose(Module1.g_DahuaGige);
        }

        public void timerChb_Tick(object sender, EventArgs e)
        {
            timerChb.Enabled = false;
            chb反色.Enabled = true;
            chb水平翻转.Enabled = true;
            chb垂直翻转.Enabled = true;
        }

        public unsafe void btn_Click(object sender, EventArgs e)
        {
            // All three boxes stay disabled until timerChb_Tick fires 3000 ms later, so no further
            // toggle can be clicked before then.
            timerChb.Enabled = true;
            chb反色.Enabled = false;
            chb水平翻转.Enabled = false;
            chb垂直翻转.Enabled = false;

            if (chb反色 == sender)
            {
                // Flips the flag (0 becomes 1, any nonzero value becomes 0), then sets Checked
                // from the stored value. For example, with a flag of 0 the click sets it to 1 and
                // the box ends up checked, whatever the click's own toggle did.
                Module1.g_DahuaGige->s32Inversion = (Module1.g_DahuaGige->s32Inversion == 0 ? 1 : 0);
                chb反色.Checked = Module1.g_DahuaGige->s32Inversion != 0;
            }
            else if (chb水平翻转 == sender)
            {
                Module1.g_DahuaGige->s32FlipH = (Module1.g_DahuaGige->s32FlipH == 0 ? 1 : 0);
                chb水平翻转.Checked = Module1.g_DahuaGige->s32FlipH != 0;
            }
            else if (chb垂直翻转 == sender)
            {
                Module1.g_DahuaGige->s32FlipV = (Module1.g_DahuaGige->s32FlipV == 0 ? 1 : 0);
                chb垂直翻转.Checked = Module1.g_DahuaGige->s32FlipV != 0;
            }
        }

        public void trb_Scroll(object sender, EventArgs e)
        {
            int value = ((TrackBar)sender).Value;
        }

        public unsafe void frmDahuaGige_LocationChanged(object sender, System.EventArgs e)
        {
            // Each move writes the current location into the shared record, so the saved position
            // tracks the window while it is open.
            Module1.g_DahuaGige->frmDahuaGige_X = this.Location.X;
            Module1.g_DahuaGige->frmDahuaGige_Y = this.Location.Y;
        }
    }
}
