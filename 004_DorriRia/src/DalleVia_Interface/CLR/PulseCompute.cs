/*
 * Calibrates motor pulse factors for up to four axes (x, y, z and i) from real motion. Start
 * launches Compute on a worker thread, which drives each selected axis in fixed command steps and
 * watches the change in g_Device.real_data until the axis has moved far enough or reaches a limit.
 * It then derives a pulse factor from the commanded length and the observed change, and writes the
 * results into MachinePar. Stop and Compute share send_stop_flag: it tells the worker to quit and
 * also marks whether a run is active. ComputeDone is raised from the worker thread at the end,
 * whether the run finished or was stopped.
 */
using System;
using System.Drawing.Imaging;
using System.Threading;
using DalleVia_Interface.CLR;
using System.Windows.Forms;

namespace DalleVia_Interface.CLR
{
    public class PulseCompute
    {
        private static PulseCompute _Instance;
        public static PulseCompute Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new PulseCompute();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Which axes the current run calibrates, copied from Start's array in x, y, z, i order.
        /// </summary>
        private bool x_select_flag, y_select_flag, z_select_flag, i_select_flag;
        /// <summary>
        /// True while no run is active; Start clears it, and Stop or the end of Compute sets it
        /// again.
        /// </summary>
        private bool send_stop_flag = true;
        /// <summary>
        /// Set true only after a run completes without being stopped; Start resets it to false.
        /// </summary>
        private bool _IsComputeOk;
        public bool IsComputeOk
        {
            get
            {
                return _IsComputeOk;
            }
        }

        private ControlDevice g_Device;
        private ILineScale g_LineScale;
        private IMotor g_Motor;
        private IMotorLine g_MotorG01;
        private MachinePar g_ConPar;

        private PulseCompute()
        {
            g_Device = ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;
            g_Motor = g_Device.g_Motor;
            g_MotorG01 = g_Device.g_MotorLine;
            g_ConPar = MachinePar.Instance;
        }

        public event Action ComputeDone;
        /// <summary>
        /// Runs on the worker thread, so handlers that touch UI controls must marshal to the UI
        /// thread themselves.
        /// </summary>
        private void Done()
        {
            if (ComputeDone != null)
            {
                ComputeDone();
            }
        }

        /// <summary>
        /// select_flag must hold at least four entries. A call made while a run is active returns
        /// without changing anything.
        /// </summary>
        public void Start(bool[] select_flag)
        {
            if (send_stop_flag == false)
            {
                return;
            }
            send_stop_flag = false;
            _IsComputeOk = false;
            this.x_select_flag = select_flag[0];
            this.y_select_flag = select_flag[1];
            this.z_select_flag = select_flag[2];
            this.i_select_flag = select_flag[3];
            Thread objThread = new Thread(Compute);
            objThread.Start();
        }
        /// <summary>
        /// Only sets the flag unless some axis still reports not done (0) and dcc is above 100; in
        /// that case all axes are also decelerated with dcc. With dcc of 100 or less, the current
        /// move finishes on its own and the worker exits at its next flag check.
        /// </summary>
        public void Stop(int dcc)
        {
            send_stop_flag = true;
            if (g_Motor.Motor_Axis_Check_Done(0) == 0 || g_Motor.Motor_Axis_Check_Done(1) == 0 || g_Motor.Motor_Axis_Check_Done(2) == 0 || g_Motor.Motor_Axis_Check_Done(3) == 0)
            {
                if (dcc > 100)
                {
                    g_Motor.Motor_All_Decel_Stop(dcc);
                }
            }
        }

        #region 脉冲计算
        /// <summary>
        /// 脉冲计算
        /// </summary>
        private void Compute()
        {
            double x_pitch = g_ConPar.par.x_screw_pitch;
            double y_pitch = g_ConPar.par.y_screw_pitch;
            double z_pitch = g_ConPar.par.z_screw_pitch;
            double i_pitch = g_ConPar.par.i_screw_pitch;
            double x_pulse = g_ConPar.par.x_motor_pulse;
            double y_pulse = g_ConPar.par.y_motor_pulse;
            double z_pulse = g_ConPar.par.z_motor_pulse;
            double i_pulse = g_ConPar.par.i_motor_pulse;

            string szValue;
            // Unselected axes start as finished, so their step is zeroed and the loop never waits
            // on them.
            bool x_OK = !x_select_flag;
            bool y_OK = !y_select_flag;
            bool z_OK = !z_select_flag;
            bool i_OK = !i_select_flag;

            double x_len = 0;
            double y_len = 0;
            double z_len = 0;
            double i_len = 0;

            double x0_guangzhu = 0;
            double y0_guangzhu = 0;
            double z0_guangzhu = 0;
            double i0_guangzhu = 0;

            double x_guangzhu = 0;
            double y_guangzhu = 0;
            double z_guangzhu = 0;
            double i_guangzhu = 0;

            // The same reference is read before and after each move; each displacement is the
            // difference between its contents at those reads.
            double[] real_data = g_Device.real_data;

            g_Motor.Motor_All_Stop();

            // Pre-moves the i axis and waits for axis 3 after each command, so the baseline is
            // taken with the axis settled.
            if (i_OK == false)
            {
                g_Motor.Motor_Axis_AMove(3, -1, 20000, 20000);
                Thread.Sleep(100);
                while (send_stop_flag == false)
                {
                    if (g_Motor.Motor_Axis_Check_Done(3) == 1)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
                g_MotorG01.G01_Open_Cycle(10000, 100);
                Thread.Sleep(100);
                while (send_stop_flag == false)
                {
                    if (g_Motor.Motor_Axis_Check_Done(3) == 1)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
            }

            g_Motor.Motor_All_Stop();

            // Pre-moves the selected linear axes one step before the baseline is sampled; this
            // move is not counted in the accumulated lengths.
            if (x_OK == false || y_OK == false || z_OK == false)
            {
                int x = 10000, y = 10000, z = 20000;
                if (x_OK == true) x = 0;
                if (y_OK == true) y = 0;
                if (z_OK == true) z = 0;
                g_MotorG01.G01_Open_Cycle(5000, x, y, z);
                Thread.Sleep(300);
                while (send_stop_flag == false)
                {
                    if (g_Motor.Motor_Axis_Check_Done(0) == 1 && g_Motor.Motor_Axis_Check_Done(1) == 1 && g_Motor.Motor_Axis_Check_Done(2) == 1)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
            }

            g_Motor.Motor_All_Stop();

            // Settling delay before the baseline readings are captured.
            Thread.Sleep(800);

            x0_guangzhu = real_data[0];
            y0_guangzhu = real_data[1];
            z0_guangzhu = real_data[2];
            i0_guangzhu = real_data[3];

            x_len = y_len = z_len = i_len = 0;
            // Each pass commands one more step on every unfinished axis and adds it to that axis's
            // commanded length. For example, if x needs four passes to reach 50 units of change,
            // x_len ends at 40000.
            while (send_stop_flag == false && (x_OK == false || y_OK == false || z_OK == false || i_OK == false))     //运算开始
            {
                int x = 10000, y = 10000, z = 20000, i = 100;
                if (x_OK == true) x = 0;
                if (y_OK == true) y = 0;
                if (z_OK == true) z = 0;

                if (x_OK == false || y_OK == false || z_OK == false)
                {
                    x_len += x;
                    y_len += y;
                    z_len += z;
                    g_MotorG01.G01_Open_Cycle(5000, x, y, z);
                    Thread.Sleep(300);
                }
                if (i_OK == false)
                {
                    i_len += i;
                    g_MotorG01.G01_Open_Cycle(100, i);
                    Thread.Sleep(100);
                }
                // Waits for all four axes, including ones not moved in this pass, before the
                // readings are compared.
                while (send_stop_flag == false)
                {
                    if (g_Motor.Motor_Axis_Check_Done(0) == 1 && g_Motor.Motor_Axis_Check_Done(1) == 1 && g_Motor.Motor_Axis_Check_Done(2) == 1 && g_Motor.Motor_Axis_Check_Done(3) == 1)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);

                x_guangzhu = Math.Abs(real_data[0] - x0_guangzhu);
                y_guangzhu = Math.Abs(real_data[1] - y0_guangzhu);
                z_guangzhu = Math.Abs(real_data[2] - z0_guangzhu);
                i_guangzhu = Math.Abs(real_data[3] - i0_guangzhu);

                // An axis stops when its limit input reports 1 or its change from the baseline
                // reaches the threshold: 50 for x, y and z, and 250 for i.
                if (x_OK == false)
                {
                    if (g_Motor.Motor_Axis_Check_Limit(0) == 1 || x_guangzhu >= 50)
                    {
                        x_OK = true;
                    }
                }
                if (y_OK == false)
                {
                    if (g_Motor.Motor_Axis_Check_Limit(1) == 1 || y_guangzhu >= 50)
                    {
                        y_OK = true;
                    }
                }
                if (z_OK == false)
                {
                    if (g_Motor.Motor_Axis_Check_Limit(2) == 1 || z_guangzhu >= 50)
                    {
                        z_OK = true;
                    }
                }
                if (i_OK == false)
                {
                    if (g_Motor.Motor_Axis_Check_Limit(3) == 1 || i_guangzhu >= 250)
                    {
                        i_OK = true;
                    }
                }
            }

            // A stopped run reports completion but writes no parameters, and IsComputeOk stays
            // false.
            if (send_stop_flag == true)
            {
                Done();
                return;
            }

            // A final settle and re-read, so the pulse factors use the resting position rather
            // than the last in-loop sample.
            Thread.Sleep(800);

            x_guangzhu = Math.Abs(real_data[0] - x0_guangzhu);
            y_guangzhu = Math.Abs(real_data[1] - y0_guangzhu);
            z_guangzhu = Math.Abs(real_data[2] - z0_guangzhu);
            i_guangzhu = Math.Abs(real_data[3] - i0_guangzhu);

            if (x_select_flag == true)
            {
                // A factor is replaced only when the axis ended off its limit with enough
                // displacement; otherwise the configured value read at the start is written back
                // unchanged. Example: pitch 5, x_len 40000 and a change of 50 give 5 / 50 * 40000
                // = 4000.
                if (g_Motor.Motor_Axis_Check_Limit(0) == 0 && x_guangzhu >= 50)
                {
                    x_pulse = x_pitch / x_guangzhu * x_len;
                    // Formatting with F3 and parsing back rounds the factor to three decimals.
                    szValue = string.Format("{0,1:F3}", x_pulse);
                    x_pulse = Convert.ToDouble(szValue);
                }
            }
            if (y_select_flag == true)
            {
                if (g_Motor.Motor_Axis_Check_Limit(1) == 0 && y_guangzhu >= 50)
                {
                    y_pulse = y_pitch / y_guangzhu * y_len;
                    szValue = string.Format("{0,1:F3}", y_pulse);
                    y_pulse = Convert.ToDouble(szValue);
                }
            }
            if (z_select_flag == true)
            {
                if (g_Motor.Motor_Axis_Check_Limit(2) == 0 && z_guangzhu >= 50)
                {
                    z_pulse = z_pitch / z_guangzhu * z_len;
                    szValue = string.Format("{0,1:F3}", z_pulse);
                    z_pulse = Convert.ToDouble(szValue);
                }
            }
            if (i_select_flag == true)
            {
                if (g_Motor.Motor_Axis_Check_Limit(3) == 0 && i_guangzhu >= 250)
                {
                    // The i factor uses no pitch. For example, 300 commanded over a change of 250
                    // gives 1.2.
                    i_pulse = i_len / i_guangzhu;
                    szValue = string.Format("{0,1:F3}", i_pulse);
                    i_pulse = Convert.ToDouble(szValue);
                }
            }

            g_ConPar.par.x_motor_pulse = x_pulse;
            g_ConPar.par.y_motor_pulse = y_pulse;
            g_ConPar.par.z_motor_pulse = z_pulse;
            g_ConPar.par.i_motor_pulse = i_pulse;

            // The flag is reset here so a new Start is accepted even before ComputeDone handlers
            // run.
            _IsComputeOk = true;
            send_stop_flag = true;

            // The new parameters are sent to the device only over RS232 (the board link).
            var protocol = g_Device.Protocol;
            if (protocol == CommunicationProtocol.RS232)
            {
                // IsComputeOk was set true just above, so this check passes whenever this branch
                // runs.
                if (this.IsComputeOk == true)
                    g_Device.AccessParameters(false, g_ConPar.par);
            }

            Done();
        }
        #endregion
    }
}
