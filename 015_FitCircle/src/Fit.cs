/*
 * Computes a circle from three points: either the circle through all three, or one whose center
 * lies at distance R + k·ri from each point, given a radius ri per point. FitType lets the user
 * pick the mode in a dialog and remembers it in a static field. Calc takes a mode as its first
 * argument and writes the center and radius into its ref parameters. Every false return happens
 * before those are assigned, so the caller's values stay as they were.
 */
using System;

namespace FitCircle
{
    public class Fit     //拟合算法类
    {
        private Fit()
        {
        }

        /// <summary>
        /// Shows the single shared main form.
        /// </summary>
        public static void Debug()
        {
            frmMain frmMain_ = frmMain.Instance;
            frmMain_.Show();
        }

        static int fit_type;

        public static int FitType
        {
            get
            {
                // The dialog starts from the last stored choice, and that choice is kept even when
                // the dialog is cancelled; only the return value becomes -1.
                frmCalcMethod frmCalcMethod_ = new frmCalcMethod();
                frmCalcMethod_.fit_type = fit_type;
                frmCalcMethod_.ShowDialog();
                fit_type = frmCalcMethod_.fit_type;
                if(!frmCalcMethod_.IsSelOk) return -1;
                return fit_type;
            }
        }

        /// <summary>
        /// 拟合算法
        /// </summary>
        /// <param name="x0">第一个点X轴坐标</param>
        /// <param name="y0">第一个点Y轴坐标</param>
        /// <param name="r0">第一个点数值范围（可以是平方级）</param>
        /// <param name="x1">第二个点X轴坐标</param>
        /// <param name="y1">第二个点Y轴坐标</param>
        /// <param name="r1">第二个点数值范围（可以是平方级）</param>
        /// <param name="x2">第三个点X轴坐标</param>
        /// <param name="y2">第三个点Y轴坐标</param>
        /// <param name="r2">第三个点数值范围（可以是平方级）</param>
        /// <param name="x">计算出的中心点X轴坐标（返回所需的新数据）</param>
        /// <param name="y">计算出的中心点Y轴坐标（返回所需的新数据）</param>
        /// <param name="R">计算出的中心点数值范围（返回所需的新数据）</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool Calc(int fit_type, double x0, double y0, double r0, double x1, double y1, double r1, double x2, double y2, double r2, ref double x, ref double y, ref double R)
        {
            #region 变量声明
            double k;
            double a, b, c, d, e, f, g, h, i, j;
            double l, m, n, o, p, q, r, s, t;
            #endregion
            k = 1;
            // Mode 1 gives k = 1, so distances are R + ri; any other nonzero mode gives k = -1, so
            // distances are R - ri.
            if (fit_type == 1) k = 1;
            else k = -1;

            if (fit_type == 0)
            {
                // Subtracting the circle equation at point 0 from those at points 1 and 2 leaves
                // two linear equations, solved by Cramer's rule. For points (0,0), (2,0) and
                // (0,2): f = 4, x = 1, y = 1, R = √2.
                l = x1 - x0;
                m = y1 - y0;
                n = (x1 * x1 + y1 * y1 - x0 * x0 - y0 * y0) / 2;

                r = x2 - x0;
                s = y2 - y0;
                t = (x2 * x2 + y2 * y2 - x0 * x0 - y0 * y0) / 2;

                f = l * s - r * m;
                // A near-zero determinant means the three points are (almost) collinear.
                if (f >= -0.000001 && f <= 0.000001) return false;//系数行列式为零，无解
                x = (n * s - t * m) / f;
                y = (l * t - r * n) / f;

                i = x - x0;
                j = y - y0;
                R = Math.Sqrt(i * i + j * j);
            }
            else
            {
                l = x1 - x0;
                m = y1 - y0;
                // Here the linear system also has an R term, so the center comes out as x = p +
                // q·R, y = v + w·R.
                n = (r0 * r0 - r1 * r1 + x1 * x1 + y1 * y1 - x0 * x0 - y0 * y0) / 2;
                o = k * (r0 - r1);

                r = x2 - x0;
                s = y2 - y0;
                t = (r0 * r0 - r2 * r2 + x2 * x2 + y2 * y2 - x0 * x0 - y0 * y0) / 2;
                var u = k * (r0 - r2);

                f = l * s - r * m;
                if (f >= -0.000001 && f <= 0.000001) return false;//系数行列式为零，无解
                p = (n * s - t * m) / f;
                q = (o * s - u * m) / f;
                var v = (l * t - r * n) / f;
                var w = (l * u - r * o) / f;

                // Substituting that center into point 0's equation gives the quadratic a·R² + b·R
                // + c = 0.
                a = q * q + w * w - 1;
                b = 2 * (p * q + v * w - x0 * q - y0 * w - k * r0);
                c = p * p + v * v - 2 * x0 * p - 2 * y0 * v + x0 * x0 + y0 * y0 - r0 * r0;

                g = b * b - 4 * a * c;
                // A double root (g ≈ 0) is rejected too, not only complex roots.
                if (g < 0 || Math.Abs(g) < 0.000001) return false;//无解
                else e = Math.Sqrt(g);
                h = (-b + e) / (2 * a);
                i = (-b - e) / (2 * a);
                // Only positive radii count; with two, the larger is kept.
                if (h < 0 && i < 0) return false;//无解
                else if (h > 0 && i > 0) R = h > i ? h : i;//有两个解，取大者
                else R = h > 0 ? h : i;
                x = p + q * R;
                y = v + w * R;
            }

            return true;
        }
    }
}
