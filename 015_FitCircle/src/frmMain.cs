/*
 * A debug form that reads three points or circles as text and converts them to doubles. It passes
 * them, with the current fit mode, to Fit.Calc, and shows either the centre and radius or a
 * message. The mode is held in fit_type, starts at 0 and changes only through btnType, which
 * ignores a negative answer from Fit.FitType. The form is a lazily created singleton that drops
 * its own reference on closing, so the next Instance call builds a new form back in mode 0.
 */
using System;
using System.Windows.Forms;

namespace FitCircle
{
    /// <summary>
    /// 拟合调试窗体：选择拟合方式，输入三个点（或三个圆），显示拟合出的圆
    /// </summary>
    public partial class frmMain : Form
    {
        #region //单件
        private static frmMain _Instance;
        public static frmMain Instance
        {
            get { if (_Instance == null) _Instance = new frmMain(); return _Instance; }
        }
        #endregion

        private frmMain()
        {
            InitializeComponent();
        }

        //当前拟合方式
        int fit_type = 0;
        /// <summary>
        /// Indexed by fit_type, so a mode outside 0..2 would throw in ShowFitType.
        /// </summary>
        readonly string[] fit_names = { "三点拟合圆", "三圆外切圆", "三圆包络圆" };

        private void frmMain_Load(object sender, EventArgs e)
        {
            ShowFitType();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //释放单件对象
            _Instance = null;
        }

        private void ShowFitType()
        {
            labType.Text = fit_names[fit_type];
            //三点拟合不用半径
            txtR0.Enabled = txtR1.Enabled = txtR2.Enabled = fit_type != 0;
        }

        private void btnType_Click(object sender, EventArgs e)
        {
            int type = Fit.FitType;
            if (type < 0) return;//取消
            fit_type = type;
            ShowFitType();
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            double x0, y0, r0, x1, y1, r1, x2, y2, r2;
            try
            {
                x0 = Convert.ToDouble(txtX0.Text); y0 = Convert.ToDouble(txtY0.Text); r0 = Convert.ToDouble(txtR0.Text);
                x1 = Convert.ToDouble(txtX1.Text); y1 = Convert.ToDouble(txtY1.Text); r1 = Convert.ToDouble(txtR1.Text);
                x2 = Convert.ToDouble(txtX2.Text); y2 = Convert.ToDouble(txtY2.Text); r2 = Convert.ToDouble(txtR2.Text);
            }
            catch
            {
                labResult.Text = "输入数据有误!";
                return;
            }
            // These ref outputs are shown only when Fit.Calc returns true.
            double x = 0, y = 0, R = 0;
            // F4 rounds to four decimals, so a radius of 1.41421356 shows as 1.4142.
            if (Fit.Calc(fit_type, x0, y0, r0, x1, y1, r1, x2, y2, r2, ref x, ref y, ref R))
                labResult.Text = string.Format("X = {0:F4}  Y = {1:F4}  R = {2:F4}", x, y, R);
            else
                labResult.Text = "无解";
        }
    }
}
