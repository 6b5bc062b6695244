using System;
using System.Threading;

namespace DalleVia_Interface.CLR
{
    public unsafe partial class PmsMotor
    {
        /// <summary>
        /// Opens the PMS motor on its serial port (MachinePar.pms_motor_port) and starts the state
        /// timer (every 100 ms).
        /// </summary>
        internal void PmsMotorInit()
        {
            try
            {
                g_dev = global::Module1.CDCommOpen(MachinePar.Instance.pms_motor_port);
                pms_device_ok = g_dev != null;
            }
            catch (DllNotFoundException)
            {
                pms_device_ok = false;
            }
            if (pms_device_ok)
            {
                timerUpdataState = new Timer(new TimerCallback(this.ReadStateRun), null, 0, 100);
            }
            pms_motor_init = true;
        }
    }
}
