/*
 * A small dialog that shows the three fit modes as radio buttons. When it loads it checks the
 * button that matches fit_type, so fit_type must be set before the form is shown. OK writes the
 * checked mode back to fit_type, sets IsSelOk and closes. Cancel closes with IsSelOk false and
 * leaves fit_type as it was.
 */
using System;
using System.Windows.Forms;

namespace FitCircle
{
    /// <summary>
    /// 拟合方式选择窗体：0 三点拟合圆，1 三圆外切圆，2 三圆包络圆（Fit.Calc 的 fit_type）
    /// </summary>
    public partial class frmCalcMethod : Form
    {
        /// <summary>
        /// 拟合方式：打开前由 Fit.FitType 传入上次的选择，确定后为新的选择
        /// </summary>
        public int fit_type = 0;
        /// <summary>
        /// 是否按确定关闭
        /// </summary>
        public bool IsSelOk = false;

        public frmCalcMethod()
        {
            InitializeComponent();
        }

        private void frmCalcMethod_Load(object sender, EventArgs e)
        {
            // If fit_type is outside 0..2, no button starts checked.
            rbPoint.Checked = fit_type == 0;
            rbOutside.Checked = fit_type == 1;
            rbInside.Checked = fit_type == 2;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If no button is checked, fit_type keeps its incoming value even though IsSelOk
            // becomes true.
            if (rbPoint.Checked) fit_type = 0;
            else if (rbOutside.Checked) fit_type = 1;
            else if (rbInside.Checked) fit_type = 2;
            IsSelOk = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // fit_type is not touched here, so only IsSelOk tells a cancel from an OK.
            IsSelOk = false;
            this.Close();
        }
    }
}
