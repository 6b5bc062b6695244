/*
 * Drives one camera motor axis through the CDComm device pointer g_dev and is kept as a lazily
 * created singleton. Open starts PmsMotorInit on a new thread. ReadStateRun has the TimerCallback
 * shape and refreshes the cached position, idle state and limit flag. Go and Stop send commands
 * only while pms_device_ok is true, so they do nothing until the device is ready.
 */
using System.Threading;


namespace DalleVia_Interface.CLR
{
    public unsafe partial class PmsMotor
    {
        internal const CDComm.Motor PmsMotorAxis = (CDComm.Motor)88;

        internal Timer timerUpdataState;
        internal bool pms_motor_init = false;
        internal CDComm* g_dev;
        internal bool pms_device_ok = false;

        internal int pms_motor_pos = 0;
        internal bool pms_motor_idel = true;
        internal int pms_motot_limt_flag = 0;
        internal static PmsMotor _Instance=null;
        internal int pms_min_pos = 0;
        internal int pms_max_pos = 10000;




        public double[] pms_motot_go_pos_list = { 6.35, 12.7, 19.05, 26.9, 38.61, 43.82, 54.54, 60.79 };
        public double pms_motot_go_pitch = 3.224;

        /// <summary>
        /// Sets the limit flag to -1 at or below pms_min_pos, 1 at or above pms_max_pos, and 0
        /// otherwise. With the defaults 0 and 10000, position 0 gives -1, 10000 gives 1 and 5000
        /// gives 0, and the min check is tested first.
        /// </summary>
        internal void ReadStateRun(object obj)
        {
          
            pms_motor_pos = (int)global::Module1.CDCommGetPosition(g_dev, PmsMotorAxis);
            int idle;
            if (global::Module1.CDCommIsIdle(g_dev, PmsMotorAxis) == 0)
            {
                idle = 0;
            }
            else
            {
                idle = 1;
            }
            pms_motor_idel = idle != 0;
            if (this.pms_motor_pos <= this.pms_min_pos)
            {
                pms_motot_limt_flag = -1;
                return;
            }
            if (this.pms_motor_pos >= this.pms_max_pos)
            {
                this.pms_motot_limt_flag = 1;
                return;
            }
            this.pms_motot_limt_flag = 0;
        }


        internal void Open()
        {
            new Thread(new ThreadStart(this.PmsMotorInit)).Start();
        }

        public void Go(double pos)
		{
            // Sent only to an opened motor. The position is truncated toward zero, so 12.7 becomes 12.
            if (this.pms_device_ok)
                global::Module1.CDCommGo(g_dev, PmsMotorAxis, (int)pos);
		}

		public void Stop()
		{
			// Stop is skipped while the cached state says idle, so it depends on ReadStateRun
			// having refreshed pms_motor_idel recently.
			if (this.pms_device_ok && !this.pms_motor_idel)
			{
                global::Module1.CDCommStop(g_dev, PmsMotorAxis);
			}
		}

        public static PmsMotor Instance
        {
            get 
            {
                if (_Instance == null)
                    _Instance = new PmsMotor();
                
                return _Instance;
            }
        }


    }
}
