/*
 * Runs the machine's reference search (homing) for X, Y, Z and a fourth camera axis on a worker
 * thread and reports the result per axis. Start records which axes to home, disables the probe and
 * picks one of three routines by worktable model and absolute flags. Each routine moves motors,
 * arms the line scale's reference search, polls positions and motor done or decel-switch states,
 * then writes IsAxisFindOk and IsFindRefOk and calls Done, which re-enables the probe and raises
 * HomeDone. The home_stop flag is shared between the caller and the worker: Start clears it, Stop
 * sets it to cancel, and each routine leaves it true when it returns. StartFirstCheckHome is a
 * separate check that reads the controller's reference flags without commanding any motion.
 */
using System;
using System.Threading;

namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Only one instance exists, reached through Instance; its result fields are written by the
    /// homing thread and read by callers through the properties, possibly while a run is still in
    /// progress.
    /// </summary>
    public class RefHome
    {
        private static RefHome _Instance;
        /// <summary>
        /// Despite the name, Start sets each of these to true when the matching axis is requested
        /// (nonzero home direction); the routines use them to seed IsAxisFindOk, and OldOnRef uses
        /// them to decide which axes to move.
        /// </summary>
        private bool x_ref_done;
        private bool y_ref_done;
        private bool z_ref_done;
        private bool i_ref_done;
        /// <summary>
        /// Direction per axis copied from Start's argument: nonzero requests the axis, and where a
        /// pulse count is computed (AbsOnRef, and the absolute Z move in ManuallyOnRef) its sign
        /// sets the direction of travel.
        /// </summary>
        private int x_abs_home_dir;
        private int y_abs_home_dir;
        private int z_abs_home_dir;
        private int i_abs_home_dir;
        /// <summary>
        /// _IsRefLibOk is false after a failed reference library check; _IsFindRefOk is true only
        /// when all four axis results of the last finished run are true.
        /// </summary>
        private bool _IsRefLibOk;
        private bool _IsFindRefOk;
        /// <summary>
        /// Per-axis results in X, Y, Z, camera order (indices 0 to 3), the same indices the motor
        /// calls and real_data use.
        /// </summary>
        private bool[] _IsAxisFindOk = new bool[4];
        private bool[] _IsFind = new bool[4];
        /// <summary>
        /// Device objects and parameters, read once by the constructor and used by every routine.
        /// </summary>
        private ControlDevice g_Device;
        private ILineScale g_LineScale;
        private IMotor g_Motor;
        private IMotorLine g_MotorG01;
        private MachinePar g_ConPar;
        /// <summary>
        /// True means idle or cancelled. Start refuses to begin while it is false, and every poll
        /// loop in the routines tests it, so setting it true is how Stop cancels a run.
        /// </summary>
        internal bool home_stop = true;
        /// <summary>
        /// Backing delegate for HomeDone; Done invokes it on the homing thread.
        /// </summary>
        private Action homeDoneHandler;

        /// <summary>
        /// Created lazily on first read; the constructor then captures the device and parameter
        /// singletons.
        /// </summary>
        public static RefHome Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new RefHome();
                }
                return RefHome._Instance;
            }
        }

        public bool IsRefLibOk
        {
            get
            {
                return this._IsRefLibOk;
            }
        }

        /// <summary>
        /// Returns the internal array itself, so a caller holding it sees the homing thread's later
        /// writes, and any write by the caller changes this object's state.
        /// </summary>
        public bool[] IsAxisFindOk
        {
            get
            {
                return this._IsAxisFindOk;
            }
        }

        public bool IsFindRefOk
        {
            get
            {
                return this._IsFindRefOk;
            }
        }

        /// <summary>
        /// Handlers run on the homing worker thread when a routine finishes, whether it succeeded,
        /// failed or was cancelled, not on the thread that called Start.
        /// </summary>
        public event Action HomeDone
        {
            add
            {
                // Lock-free add: combine with the list just read and publish only if the field
                // still holds that list; if another thread changed it meanwhile, CompareExchange
                // returns the newer list and the loop retries from it.
                Action current = this.homeDoneHandler;

                Action previous;
                do
                {
                    previous = current;
                    Action combined = (Action)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<Action>(ref this.homeDoneHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // subscribed leaves the list unchanged.
                Action current = this.homeDoneHandler;

                Action previous;
                do
                {
                    previous = current;
                    Action combined = (Action)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<Action>(ref this.homeDoneHandler, combined, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Private so only Instance creates it. Reads the line scale, motor and motor-line objects
        /// from ControlDevice and the parameters from MachinePar a single time.
        /// </summary>
        private RefHome()
        {
            this.g_Device = ControlDevice.Instance;
            this.g_LineScale = this.g_Device.g_LineScale;
            this.g_Motor = this.g_Device.g_Motor;
            this.g_MotorG01 = this.g_Device.g_MotorLine;
            this.g_ConPar = MachinePar.Instance;
        }

        /// <summary>
        /// Ends every homing run: the probe that Start disabled is enabled again before subscribers
        /// are notified, so handlers run with the probe active.
        /// </summary>
        private void Done()
        {
            this.g_LineScale.EnabledProbe(true);
            if (this.homeDoneHandler != null)
            {
                this.homeDoneHandler();
            }
        }

        /// <summary>
        /// home_dir needs at least four entries (X, Y, Z, camera); nonzero requests an axis and the
        /// value is kept as a direction. The caller's array is changed on camera motor type 2,
        /// where its fourth entry is set to 0 so the camera axis is skipped.
        /// </summary>
        public void Start(int[] home_dir)
        {

            // home_stop is true when idle, so a call made while a run is active is ignored.
            // Setting it to false here marks the run in progress before the worker starts, and
            // every poll loop ends as soon as Stop sets the flag back to true.
            if (!this.home_stop)

            {
                return;
            }
            this.home_stop = false;
            // The probe stays disabled for the whole run and is turned back on by Done.
            g_LineScale.EnabledProbe(false);
            if (this.g_ConPar.par.m_camera_motor_type == 2)
            {
                home_dir[3] = 0;
            }
            this._IsFind[0] = home_dir[0] != 0;
            this._IsFind[1] = home_dir[1] != 0;
            this._IsFind[2] = home_dir[2] != 0;
            this._IsFind[3] = home_dir[3] != 0;
            this.x_ref_done = home_dir[0] != 0;
            this.y_ref_done = home_dir[1] != 0;
            this.z_ref_done = home_dir[2] != 0;
            this.i_ref_done = home_dir[3] != 0;
            this.x_abs_home_dir = home_dir[0];
            this.y_abs_home_dir = home_dir[1];
            this.z_abs_home_dir = home_dir[2];
            this.i_abs_home_dir = home_dir[3];
            this.g_LineScale.UpdateRefFlag();
            // Routine choice: worktable model 1 or lower uses ManuallyOnRef; higher models use
            // AbsOnRef when any of the X, Y or Z absolute flags is set, and OldOnRef otherwise.
            // Each runs on a new thread, so Start returns at once and completion is reported only
            // through HomeDone.
            if (this.g_ConPar.par.m_worktable_model <= 1)
            {
                new Thread(new ThreadStart(this.ManuallyOnRef)).Start();
            }
            else if (this.g_ConPar.par.x_abs_flag || this.g_ConPar.par.y_abs_flag || this.g_ConPar.par.z_abs_flag)
            {
                new Thread(new ThreadStart(this.AbsOnRef)).Start();
            }
            else
            {
                new Thread(new ThreadStart(this.OldOnRef)).Start();
            }
        }

        /// <summary>
        /// Cancels a run by setting home_stop; the worker notices it at its next poll. A
        /// decelerating stop of all axes is commanded only when some axis still reports not done
        /// (Check_Done returning 0) and dcc is above 100; with dcc 100 or less, for example 50,
        /// only the flag is set.
        /// </summary>
        public void Stop(int dcc)
        {
            this.home_stop = true;
            if ((this.g_Motor.Motor_Axis_Check_Done(0) == 0 || this.g_Motor.Motor_Axis_Check_Done(1) == 0 || this.g_Motor.Motor_Axis_Check_Done(2) == 0 || this.g_Motor.Motor_Axis_Check_Done(3) == 0) && dcc > 100)
            {
                this.g_Motor.Motor_All_Decel_Stop(dcc);
            }
        }

        /// <summary>
        /// Homing for worktable model 1 or lower. After an optional library check it homes the
        /// camera axis with motor moves, arms X and Y reference search without commanding X or Y
        /// motion, handles Z according to which Z hardware exists, then waits for the X and Y
        /// readings. Blocks its own thread throughout.
        /// </summary>
        private void ManuallyOnRef()
        {
            uint RefFlag = this.g_Device.RefFlag;
            uint RefLibFlag = this.g_Device.RefLibFlag;
            double[] real_data = this.g_Device.real_data;
            bool xOk = false;
            bool yOk = false;
            bool zOk = false;
            bool iOk = false;
            // Stops everything and waits 100 ms so the run starts from rest.
            this.g_Motor.Motor_All_Stop();
            Thread.Sleep(100);
            // Axes not requested start as found; requested ones start as not found until this run
            // decides.
            this._IsAxisFindOk[0] = !this.x_ref_done;
            this._IsAxisFindOk[1] = !this.y_ref_done;
            this._IsAxisFindOk[2] = !this.z_ref_done;
            this._IsAxisFindOk[3] = !this.i_ref_done;
            this._IsRefLibOk = false;
            this._IsFindRefOk = false;
            // RefLibFlag bits: 1 for X, 2 for Y, 4 for Z, a set bit counting as a failure. When
            // z_LineScaleExit is false only X and Y are checked, so RefLibFlag 4 passes (4 & 3 is
            // 0), while with it true the same value fails.
            if (this.g_ConPar.par.x_abs_flag || this.g_ConPar.par.y_abs_flag || this.g_ConPar.par.z_abs_flag)
            {
                bool xLibErr = (RefLibFlag & 1u) == 1u;
                bool yLibErr = (RefLibFlag & 2u) == 2u;
                bool zLibErr = (RefLibFlag & 4u) == 4u;
                bool libOk = this.g_ConPar.par.z_LineScaleExit ? ((RefLibFlag & 7u) == 0u) : ((RefLibFlag & 3u) == 0u);
                if (!this.g_ConPar.par.z_LineScaleExit)
                {
                    zLibErr = false;
                }
                // A library failure ends the run at once with no motion beyond the initial stop,
                // after raising HomeDone.
                if (!libOk)
                {
                    this._IsRefLibOk = false;
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[0] = xLibErr;
                    this._IsAxisFindOk[1] = yLibErr;
                    this._IsAxisFindOk[2] = zLibErr;
                    this._IsAxisFindOk[3] = false;
                    this.home_stop = true;
                    this.Done();
                    return;
                }
                this._IsRefLibOk = true;
            }
            else
            {
                this._IsRefLibOk = true;
            }
            // Camera axis first, only when requested; the X, Y and Z steps below run only if this
            // part was not cancelled.
            if (this.i_abs_home_dir != 0)
            {
                int tick;
                double backDistance;
                int stallCount;
                bool iFound;
                // Motor type 0: drive negative and watch the reading for a stall. maxTicks turns
                // home_i_time into 100 ms polls with rounding, e.g. 2.34 gives (int)(23.4 + 0.5) =
                // 23 polls, about 2.3 s.
                if (this.g_ConPar.par.m_camera_motor_type == 0)
                {
                    tick = 0;
                    int maxTicks = (int)(this.g_ConPar.home_i_time * 10.0 + 0.5);
                    double lastPos = this.g_Device.real_data[3];
                    backDistance = Math.Abs(this.g_ConPar.home_i_back_distance);
                    double moveDistance = 0.0;
                    stallCount = 0;
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(100);
                    while (!this.home_stop)
                    {
                        Thread.Sleep(100);
                        // stallCount grows only on polls where the reading did not decrease (the
                        // && short-circuits), and those polls need not be consecutive; the second
                        // such poll ends the search, as does the timeout.
                        if (this.g_Device.real_data[3] >= lastPos && ++stallCount >= 2)
                        {
                            break;
                        }
                        if (tick++ >= maxTicks)
                        {
                            break;
                        }
                        lastPos = this.g_Device.real_data[3];
                    }
                    if (!this.home_stop)
                    {
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(500);
                        // After the stop settles, reference search is armed, and the axis then
                        // moves positive across it.
                        this.g_LineScale.find_i_ref();
                        Thread.Sleep(300);
                    }
                    if (!this.home_stop)
                    {
                        // lastPos is reused as a fixed target: the positive move ends once the
                        // reading reaches 3.0 or after the same maxTicks timeout.
                        lastPos = 3.0;
                        tick = 0;
                        this.g_Motor.Motor_Axis_VMove(3, 1, this.g_ConPar.home_i_speed);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (tick++ >= maxTicks || this.g_Device.real_data[3] >= lastPos)
                            {
                                Thread.Sleep(500);
                                break;
                            }
                        }
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(500);
                    }
                    // The camera reference counts as found when the reading is above 1.0 after the
                    // sweep; the return moves below run only in that case and only while not
                    // cancelled.
                    iFound = (this.g_Device.real_data[3] > 1.0);
                    iOk = iFound;
                    if (iFound && !this.home_stop)
                    {
                        // Three closed-cycle steps toward zero, each ending when the reading is
                        // within 3.5 of the target or the axis reports done. With
                        // home_i_back_distance 7 the commands are -7, then -3 (from -(int)3.5)
                        // while the wait compares against -3.5, then 0.
                        moveDistance = backDistance;
                        this.g_MotorG01.G01_Closed_Cycle(-(int)moveDistance);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3] + moveDistance) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(200);
                        this.g_Motor.Motor_All_Stop();
                    }
                    if (iFound && !this.home_stop)
                    {
                        moveDistance = backDistance / 2.0;
                        this.g_MotorG01.G01_Closed_Cycle(-(int)moveDistance);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3] + moveDistance) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(200);
                        this.g_Motor.Motor_All_Stop();
                    }
                    if (iFound && !this.home_stop)
                    {
                        // Zero is commanded twice, 500 ms apart, before the wait.
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(500);
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3]) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(500);
                        this.g_Motor.Motor_All_Stop();
                    }
                    this.g_LineScale.UpdateRefFlag();
                }
                else if (this.g_ConPar.par.m_camera_motor_type == 1)
                {
                    // Motor type 1: run negative until the axis reports done, arm the search, then
                    // run positive; once the reading passes 1.0 in magnitude every axis is
                    // stopped, and the loop ends when the axis reports done.
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(500);
                    while (!this.home_stop)
                    {
                        Thread.Sleep(20);
                        if (this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                        {
                            break;
                        }
                    }
                    if (!this.home_stop)
                    {
                        this.g_LineScale.find_i_ref();
                        Thread.Sleep(300);
                    }
                    if (!this.home_stop)
                    {
                        this.g_Motor.Motor_Axis_VMove(3, 1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(20);
                            if (this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                            if (Math.Abs(this.g_Device.real_data[3]) > 1.0)
                            {
                                this.g_Motor.Motor_All_Stop();
                            }
                        }
                        Thread.Sleep(300);
                    }
                    // Found when the magnitude exceeds 1.0; unlike type 0, a negative reading also
                    // counts.
                    iFound = (Math.Abs(this.g_Device.real_data[3]) > 1.0);
                    if (iFound)
                    {
                        iOk = true;
                    }
                    else
                    {
                        iOk = false;
                    }
                    if (iFound && !this.home_stop)
                    {
                        // Return path for type 1: a negative move sent twice, a wait until the
                        // axis reports done, then a closed-cycle move to 0 sent twice with a
                        // done-wait between.
                        this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(1000);
                        this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(1000);
                        while (!this.home_stop && this.g_Motor.Motor_Axis_Check_Done(3) == 0)
                        {
                            Thread.Sleep(100);
                        }
                        Thread.Sleep(500);
                    }
                    if (iFound && !this.home_stop)
                    {
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(1000);
                        while (!this.home_stop && this.g_Motor.Motor_Axis_Check_Done(3) == 0)
                        {
                            Thread.Sleep(100);
                        }
                        Thread.Sleep(300);
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(1000);
                    }
                }
                // A stop during any camera step ends the run here with the camera axis marked not
                // found; X, Y and Z are not attempted and keep their initial values.
                this.g_LineScale.UpdateRefFlag();
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[3] = false;
                    this.g_LineScale.UpdateRefFlag();
                    this.Done();
                    return;
                }
            }
            else
            {
                // Camera axis not requested counts as found.
                iOk = true;
            }
            // findX and findY record which axes were armed, so the wait loop below checks only
            // those.
            bool findX = false;
            bool findY = false;
            if (this.x_abs_home_dir != 0)
            {
                findX = true;
                // Only arms the reference search; this routine commands no X or Y motion, so the
                // wait below ends only when the readings change or the run is cancelled.
                this.g_LineScale.find_x_ref();
            }
            else
            {
                xOk = true;
            }
            if (this.y_abs_home_dir != 0)
            {
                findY = true;
                this.g_LineScale.find_y_ref();
            }
            else
            {
                yOk = true;
            }
            // Z handling depends on which hardware the parameters declare: motor and scale, scale
            // only, or no scale, in which case Z counts as found.
            if (this.g_ConPar.par.z_MotorExist && this.g_ConPar.par.z_LineScaleExit)
            {
                if (this.z_abs_home_dir != 0)
                {
                    zOk = false;
                    // With the Z absolute flag set, Z is armed and sent one open-cycle move.
                    // zPulses = direction × (z_motor_pulse / z_screw_pitch) × home_z_distance,
                    // truncated: direction 1, 10000 / 5 and distance 10 give 20000 pulses.
                    if (this.g_ConPar.par.z_abs_flag)
                    {
                        this.g_LineScale.find_z_ref();
                        Thread.Sleep(200);
                        int zPulses = (int)(this.z_abs_home_dir * (this.g_ConPar.par.z_motor_pulse / this.g_ConPar.par.z_screw_pitch) * this.g_ConPar.home_z_distance);
                        this.g_MotorG01.G01_Open_Cycle(this.g_ConPar.home_xy_speed, 0, 0, zPulses);
                        Thread.Sleep(500);
                        // Checked after at least one 100 ms wait; ends when the reading passes 1.0
                        // in magnitude, the Z axis reports done, or the run is cancelled. zOk is
                        // taken from the reading even after a cancel.
                        do
                        {
                            Thread.Sleep(100);
                        }
                        while (Math.Abs(this.g_Device.real_data[2]) <= 1.0 && this.g_Motor.Motor_Axis_Check_Done(2) != 1 && !this.home_stop);
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(200);
                        zOk = (Math.Abs(this.g_Device.real_data[2]) > 1.0);
                    }
                    else
                    {
                        // Without the absolute flag Z is found by switch: move positive until
                        // done, issuing one decelerating stop when the positive decel switch first
                        // reports; watchDecl keeps that stop from repeating on later polls.
                        bool watchDecl = true;
                        bool watchScale = true;
                        this.g_Motor.Motor_Axis_AMove(2, 1, this.g_ConPar.home_z_speed, this.g_ConPar.home_z_acc);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(10);
                            if (watchDecl && this.g_Motor.Motor_Axis_Check_Decl_Switch(2) > 0)
                            {
                                watchDecl = false;
                                this.g_Motor.Motor_Axis_Decel_Stop(2, this.g_ConPar.home_z_dcc);
                            }
                            if (this.g_Motor.Motor_Axis_Check_Done(2) == 1)
                            {
                                break;
                            }
                        }
                        // Each Z stage checks for a cancel and returns with Z marked not found,
                        // skipping the X and Y wait.
                        if (this.home_stop)
                        {
                            this._IsFindRefOk = false;
                            this._IsAxisFindOk[2] = false;
                            this.Done();
                            return;
                        }
                        // Once armed, Z moves negative and is decel-stopped once on the negative
                        // switch and once when the reading passes 1.0; the loop still waits for
                        // the axis to report done.
                        this.g_LineScale.find_z_ref();
                        Thread.Sleep(200);
                        watchDecl = true;
                        watchScale = true;
                        this.g_Motor.Motor_Axis_AMove(2, -1, this.g_ConPar.home_z_speed, this.g_ConPar.home_z_acc);
                        Thread.Sleep(1000);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (watchDecl && this.g_Motor.Motor_Axis_Check_Decl_Switch(2) < 0)
                            {
                                watchDecl = false;
                                this.g_Motor.Motor_Axis_Decel_Stop(2, this.g_ConPar.home_z_dcc);
                            }
                            if (watchScale && Math.Abs(this.g_Device.real_data[2]) > 1.0)
                            {
                                watchScale = false;
                                this.g_Motor.Motor_Axis_Decel_Stop(2, this.g_ConPar.home_z_dcc);
                            }
                            if (this.g_Motor.Motor_Axis_Check_Done(2) == 1)
                            {
                                break;
                            }
                        }
                        this.g_LineScale.UpdateRefFlag();
                        if (this.home_stop)
                        {
                            this._IsFindRefOk = false;
                            this._IsAxisFindOk[2] = false;
                            this.Done();
                            return;
                        }
                        Thread.Sleep(200);
                        // Z counts as found from the reading or from the Z bit (4) of RefFlag
                        // after UpdateRefFlag.
                        zOk = (Math.Abs(this.g_Device.real_data[2]) > 1.0 || (this.g_Device.RefFlag & 4u) == 4u);
                    }
                }
                else
                {
                    zOk = true;
                }
            }
            else if (!this.g_ConPar.par.z_MotorExist && this.g_ConPar.par.z_LineScaleExit)
            {
                // Scale without a Z motor: arm and poll every 300 ms until the reading passes 1.0
                // or the run is cancelled; no Z motion is commanded.
                if (this.z_abs_home_dir != 0)
                {
                    this.g_LineScale.find_z_ref();
                    do
                    {
                        Thread.Sleep(300);
                        if (Math.Abs(real_data[2]) <= 1.0)
                        {
                            continue;
                        }
                        zOk = true;
                        break;
                    }
                    while (!this.home_stop);
                }
                else
                {
                    zOk = true;
                }
            }
            else
            {
                zOk = true;
            }
            // Polls every 300 ms until each armed axis reads above 1.0 in magnitude; there is no
            // timeout, so without a reading change only Stop ends it. An axis once marked ok stays
            // ok for the rest of the loop.
            if (findX || findY)
            {
                do
                {
                    Thread.Sleep(300);
                    if (findX)
                    {
                        if (Math.Abs(real_data[0]) > 1.0)
                        {
                            xOk = true;
                        }
                    }
                    else
                    {
                        xOk = true;
                    }
                    if (findY)
                    {
                        if (Math.Abs(real_data[1]) > 1.0)
                        {
                            yOk = true;
                        }
                    }
                    else
                    {
                        yOk = true;
                    }
                    if (xOk && yOk)
                    {
                        break;
                    }
                }
                while (!this.home_stop);
            }
            // All four axes must pass. home_stop is set true before Done, so a HomeDone handler
            // can call Start again and be accepted.
            this._IsFindRefOk = (xOk && yOk && zOk) && iOk;
            this._IsAxisFindOk[0] = xOk;
            this._IsAxisFindOk[1] = yOk;
            this._IsAxisFindOk[2] = zOk;
            this._IsAxisFindOk[3] = iOk;
            this.home_stop = true;
            this.g_LineScale.UpdateRefFlag();
            this.Done();
        }

        /// <summary>
        /// Homing for worktable model 2 or higher when an absolute flag is set. After a library
        /// check on all three bits it homes the camera axis, then arms X, Y and Z and drives them
        /// together in one open-cycle move sized from the home distances.
        /// </summary>
        private void AbsOnRef()
        {
            uint RefFlag = this.g_Device.RefFlag;
            uint RefLibFlag = this.g_Device.RefLibFlag;
            double[] real_data = this.g_Device.real_data;
            bool xOk = true;
            bool yOk = true;
            bool zOk = true;
            bool iOk = true;
            int xPulses = 0;
            int yPulses = 0;
            int zPulses = 0;
            double xy_distance = this.g_ConPar.home_xy_distance;
            double z_distance = this.g_ConPar.home_z_distance;
            this.g_Motor.Motor_All_Stop();
            Thread.Sleep(100);
            this._IsAxisFindOk[0] = !this.x_ref_done;
            this._IsAxisFindOk[1] = !this.y_ref_done;
            this._IsAxisFindOk[2] = !this.z_ref_done;
            this._IsAxisFindOk[3] = !this.i_ref_done;
            // Unlike ManuallyOnRef, the Z bit is checked regardless of z_LineScaleExit, so
            // RefLibFlag 4 fails here.
            bool xLibErr = (RefLibFlag & 1u) == 1u;
            bool yLibErr = (RefLibFlag & 2u) == 2u;
            bool zLibErr = (RefLibFlag & 4u) == 4u;
            bool libOk = (RefLibFlag & 7u) == 0u;
            if (!libOk)
            {
                this._IsRefLibOk = false;
                this._IsFindRefOk = false;
                this._IsAxisFindOk[0] = xLibErr;
                this._IsAxisFindOk[1] = yLibErr;
                this._IsAxisFindOk[2] = zLibErr;
                this._IsAxisFindOk[3] = false;
                this.home_stop = true;
                this.Done();
                return;
            }
            this._IsRefLibOk = true;
            // Pulses per axis = direction × (motor pulses / screw pitch) × home distance,
            // truncated toward zero. Example: direction -1, 10000 pulses, pitch 5 and
            // home_xy_distance 20 give -40000. A zero direction gives zero pulses, so that axis is
            // neither armed nor moved.
            xPulses = (int)(this.x_abs_home_dir * (this.g_ConPar.par.x_motor_pulse / this.g_ConPar.par.x_screw_pitch) * xy_distance);
            yPulses = (int)(this.y_abs_home_dir * (this.g_ConPar.par.y_motor_pulse / this.g_ConPar.par.y_screw_pitch) * xy_distance);
            zPulses = (int)(this.z_abs_home_dir * (this.g_ConPar.par.z_motor_pulse / this.g_ConPar.par.z_screw_pitch) * z_distance);
            // Camera sequence matching ManuallyOnRef's: the same stall detection, type 0 back-off
            // steps and type 1 return path. A camera motor type other than 0 or 1 leaves iOk at
            // its initial true.
            if (this.i_abs_home_dir != 0)
            {
                int tick;
                double backDistance;
                double moveDistance;
                int stallCount;
                bool iFound;
                if (this.g_ConPar.par.m_camera_motor_type == 0)
                {
                    tick = 0;
                    int maxTicks = (int)(this.g_ConPar.home_i_time * 10.0 + 0.5);
                    double lastPos = this.g_Device.real_data[3];
                    backDistance = Math.Abs(this.g_ConPar.home_i_back_distance);
                    moveDistance = 0.0;
                    stallCount = 0;
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(100);
                    while (!this.home_stop)
                    {
                        Thread.Sleep(100);
                        if (this.g_Device.real_data[3] >= lastPos && ++stallCount >= 2)
                        {
                            break;
                        }
                        if (tick++ >= maxTicks)
                        {
                            break;
                        }
                        lastPos = this.g_Device.real_data[3];
                    }
                    if (!this.home_stop)
                    {
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(500);
                        this.g_LineScale.find_i_ref();
                        Thread.Sleep(300);
                    }
                    if (!this.home_stop)
                    {
                        lastPos = 3.0;
                        tick = 0;
                        this.g_Motor.Motor_Axis_VMove(3, 1, this.g_ConPar.home_i_speed);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (tick++ >= maxTicks || this.g_Device.real_data[3] >= lastPos)
                            {
                                Thread.Sleep(500);
                                break;
                            }
                        }
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(500);
                    }
                    iFound = (this.g_Device.real_data[3] > 1.0);
                    iOk = iFound;
                    if (iFound && !this.home_stop)
                    {
                        moveDistance = backDistance;
                        this.g_MotorG01.G01_Closed_Cycle(-(int)moveDistance);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3] + moveDistance) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(200);
                        this.g_Motor.Motor_All_Stop();
                    }
                    if (iFound && !this.home_stop)
                    {
                        moveDistance = backDistance / 2.0;
                        this.g_MotorG01.G01_Closed_Cycle(-(int)moveDistance);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3] + moveDistance) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(200);
                        this.g_Motor.Motor_All_Stop();
                    }
                    if (iFound && !this.home_stop)
                    {
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(500);
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3]) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(500);
                        this.g_Motor.Motor_All_Stop();
                    }
                    this.g_LineScale.UpdateRefFlag();
                }
                else if (this.g_ConPar.par.m_camera_motor_type == 1)
                {
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(500);
                    while (!this.home_stop)
                    {
                        Thread.Sleep(20);
                        if (this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                        {
                            break;
                        }
                    }
                    if (!this.home_stop)
                    {
                        this.g_LineScale.find_i_ref();
                        Thread.Sleep(300);
                    }
                    if (!this.home_stop)
                    {
                        this.g_Motor.Motor_Axis_VMove(3, 1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(20);
                            if (this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                            if (Math.Abs(this.g_Device.real_data[3]) > 1.0)
                            {
                                this.g_Motor.Motor_All_Stop();
                            }
                        }
                        Thread.Sleep(300);
                    }
                    iFound = (Math.Abs(this.g_Device.real_data[3]) > 1.0);
                    iOk = iFound;
                    if (iFound && !this.home_stop)
                    {
                        this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(1000);
                        this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(1000);
                        while (!this.home_stop && this.g_Motor.Motor_Axis_Check_Done(3) == 0)
                        {
                            Thread.Sleep(100);
                        }
                        Thread.Sleep(500);
                    }
                    if (iFound && !this.home_stop)
                    {
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(1000);
                        while (!this.home_stop && this.g_Motor.Motor_Axis_Check_Done(3) == 0)
                        {
                            Thread.Sleep(100);
                        }
                        Thread.Sleep(300);
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(1000);
                    }
                }
                this.g_LineScale.UpdateRefFlag();
                // A cancel during the camera steps ends the run before any X, Y or Z motion.
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[3] = false;
                    this.g_LineScale.UpdateRefFlag();
                    this.Done();
                    return;
                }
            }
            bool findX = false;
            bool findY = false;
            bool findZ = false;
            bool xReached = false;
            bool yReached = false;
            bool zReached = false;
            // Each axis to be moved gets find_*_ref twice, 100 ms apart, and its find flag is set
            // so the wait loop checks it.
            if (xPulses != 0)
            {
                this.g_LineScale.find_x_ref();
                Thread.Sleep(100);
                this.g_LineScale.find_x_ref();
                Thread.Sleep(100);
                findX = true;
            }
            if (yPulses != 0)
            {
                this.g_LineScale.find_y_ref();
                Thread.Sleep(100);
                this.g_LineScale.find_y_ref();
                Thread.Sleep(100);
                findY = true;
            }
            if (zPulses != 0)
            {
                this.g_LineScale.find_z_ref();
                Thread.Sleep(100);
                this.g_LineScale.find_z_ref();
                Thread.Sleep(100);
                findZ = true;
            }
            // Everything is stopped before the combined move so it starts from rest.
            this.g_Motor.Motor_All_Stop();
            Thread.Sleep(300);
            if (xPulses != 0 || yPulses != 0 || zPulses != 0)
            {
                // One move carries all three pulse counts at home_xy_speed. The loop ends when
                // every armed axis reads above 1.0 in magnitude, when axes 0, 1 and 2 all report
                // done, or on cancel; there is no separate timeout.
                this.g_MotorG01.G01_Open_Cycle(this.g_ConPar.home_xy_speed, xPulses, yPulses, zPulses);
                Thread.Sleep(500);
                do
                {
                    Thread.Sleep(100);
                    xReached = (!findX || (findX && Math.Abs(this.g_Device.real_data[0]) > 1.0));
                    yReached = (!findY || (findY && Math.Abs(this.g_Device.real_data[1]) > 1.0));
                    zReached = (!findZ || (findZ && Math.Abs(this.g_Device.real_data[2]) > 1.0));
                    if ((xReached && yReached && zReached) || (this.g_Motor.Motor_Axis_Check_Done(0) == 1 && this.g_Motor.Motor_Axis_Check_Done(1) == 1 && this.g_Motor.Motor_Axis_Check_Done(2) == 1))
                    {
                        break;
                    }
                }
                while (!this.home_stop);
            }
            this.g_Motor.Motor_All_Stop();
            Thread.Sleep(200);
            // Axes with direction 0 count as found; the others must read above 1.0 in magnitude
            // after the stop, which is also judged after a cancel.
            xOk = true;
            yOk = true;
            zOk = true;
            if (this.x_abs_home_dir != 0)
            {
                xOk = (Math.Abs(real_data[0]) > 1.0);
            }
            if (this.y_abs_home_dir != 0)
            {
                yOk = (Math.Abs(real_data[1]) > 1.0);
            }
            if (this.z_abs_home_dir != 0)
            {
                zOk = (Math.Abs(real_data[2]) > 1.0);
            }
            // Same completion as ManuallyOnRef: results, then home_stop true, a flag refresh and
            // Done.
            this._IsFindRefOk = (xOk && yOk && zOk && iOk);
            this._IsAxisFindOk[0] = xOk;
            this._IsAxisFindOk[1] = yOk;
            this._IsAxisFindOk[2] = zOk;
            this._IsAxisFindOk[3] = iOk;
            this.home_stop = true;
            this.g_LineScale.UpdateRefFlag();
            this.Done();
        }

        /// <summary>
        /// Homing for worktable model 2 or higher with no absolute flag. It homes the camera axis,
        /// then Z, X and Y one at a time by decel switch: each runs toward one end, is stopped, has
        /// its reference armed, then runs back until the switch, a reading change or done. Most
        /// motion commands are sent twice with a short wait.
        /// </summary>
        private void OldOnRef()
        {
            bool xOk = true;
            bool yOk = true;
            bool zOk = true;
            bool iOk = true;
            this.g_Motor.Motor_All_Stop();
            Thread.Sleep(300);
            this._IsAxisFindOk[0] = !this.x_ref_done;
            this._IsAxisFindOk[1] = !this.y_ref_done;
            this._IsAxisFindOk[2] = !this.z_ref_done;
            this._IsAxisFindOk[3] = !this.i_ref_done;
            // No library check in this routine, so IsRefLibOk is set true at once.
            this._IsRefLibOk = true;
            if (this.i_abs_home_dir != 0)
            {
                if (this.g_ConPar.par.m_camera_motor_type == 0)
                {
                    int tick = 0;
                    int maxTicks = (int)(this.g_ConPar.home_i_time * 10.0 + 0.5);
                    double lastPos = this.g_Device.real_data[3];
                    double backDistance = Math.Abs(this.g_ConPar.home_i_back_distance);
                    double moveDistance = 0.0;
                    int stallCount = 0;
                    // The negative move is sent twice, 100 ms apart; otherwise this type 0 search
                    // matches the one in ManuallyOnRef.
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(100);
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(100);
                    while (!this.home_stop)
                    {
                        Thread.Sleep(100);
                        if (this.g_Device.real_data[3] >= lastPos && ++stallCount >= 2)
                        {
                            break;
                        }
                        if (tick++ >= maxTicks)
                        {
                            break;
                        }
                        lastPos = this.g_Device.real_data[3];
                    }
                    if (!this.home_stop)
                    {
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(500);
                        this.g_LineScale.find_i_ref();
                        Thread.Sleep(300);
                    }
                    if (!this.home_stop)
                    {
                        lastPos = 3.0;
                        tick = 0;
                        this.g_Motor.Motor_Axis_VMove(3, 1, this.g_ConPar.home_i_speed);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (tick++ >= maxTicks || this.g_Device.real_data[3] >= lastPos)
                            {
                                Thread.Sleep(500);
                                break;
                            }
                        }
                        this.g_Motor.Motor_All_Stop();
                        Thread.Sleep(500);
                    }
                    bool iFound = (this.g_Device.real_data[3] > 1.0);
                    iOk = iFound;
                    if (iFound && !this.home_stop)
                    {
                        moveDistance = backDistance;
                        this.g_MotorG01.G01_Closed_Cycle(-(int)moveDistance);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3] + moveDistance) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(200);
                        this.g_Motor.Motor_All_Stop();
                    }
                    if (iFound && !this.home_stop)
                    {
                        moveDistance = backDistance / 2.0;
                        this.g_MotorG01.G01_Closed_Cycle(-(int)moveDistance);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3] + moveDistance) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(200);
                        this.g_Motor.Motor_All_Stop();
                    }
                    if (iFound && !this.home_stop)
                    {
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(500);
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(100);
                            if (Math.Abs(this.g_Device.real_data[3]) <= 3.5 || this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                        }
                        Thread.Sleep(500);
                        this.g_Motor.Motor_All_Stop();
                    }
                    this.g_LineScale.UpdateRefFlag();
                }
                else if (this.g_ConPar.par.m_camera_motor_type == 1)
                {
                    this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                    Thread.Sleep(500);
                    while (!this.home_stop)
                    {
                        Thread.Sleep(20);
                        if (this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                        {
                            break;
                        }
                    }
                    if (!this.home_stop)
                    {
                        this.g_LineScale.find_i_ref();
                        Thread.Sleep(300);
                    }
                    if (!this.home_stop)
                    {
                        this.g_Motor.Motor_Axis_VMove(3, 1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(500);
                        while (!this.home_stop)
                        {
                            Thread.Sleep(20);
                            if (this.g_Motor.Motor_Axis_Check_Done(3) == 1)
                            {
                                break;
                            }
                            if (Math.Abs(this.g_Device.real_data[3]) > 1.0)
                            {
                                this.g_Motor.Motor_All_Stop();
                            }
                        }
                        Thread.Sleep(300);
                    }
                    bool iFound = Math.Abs(this.g_Device.real_data[3]) > 1.0;
                    iOk = iFound;
                    if (iFound && !this.home_stop)
                    {
                        // Type 1 return path with shorter waits than in the other routines: a
                        // single negative move and 300 ms pauses.
                        this.g_Motor.Motor_Axis_VMove(3, -1, this.g_ConPar.home_i_speed);
                        Thread.Sleep(300);
                        while (!this.home_stop && this.g_Motor.Motor_Axis_Check_Done(3) == 0)
                        {
                            Thread.Sleep(100);
                        }
                        Thread.Sleep(300);
                    }
                    if (iFound && !this.home_stop)
                    {
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(300);
                        while (!this.home_stop && this.g_Motor.Motor_Axis_Check_Done(3) == 0)
                        {
                            Thread.Sleep(100);
                        }
                        Thread.Sleep(300);
                        this.g_MotorG01.G01_Closed_Cycle(0);
                        Thread.Sleep(1000);
                    }
                }
                this.g_LineScale.UpdateRefFlag();
                // A cancel during the camera steps ends the run before Z, X or Y moves.
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[3] = false;
                    this.Done();
                    return;
                }
            }
            // Z runs first among the linear axes: positive until the positive decel switch or
            // done, followed by a decelerating stop of all axes, sent twice.
            if (this.z_ref_done)
            {
                zOk = false;
                this.g_Motor.Motor_Axis_AMove(2, 1, this.g_ConPar.home_z_speed, this.g_ConPar.home_z_acc);
                Thread.Sleep(100);
                this.g_Motor.Motor_Axis_AMove(2, 1, this.g_ConPar.home_z_speed, this.g_ConPar.home_z_acc);
                Thread.Sleep(300);
                while (!this.home_stop)
                {
                    Thread.Sleep(100);
                    if (this.g_Motor.Motor_Axis_Check_Decl_Switch(2) > 0 || this.g_Motor.Motor_Axis_Check_Done(2) == 1)
                    {
                        break;
                    }
                }
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_z_dcc);
                Thread.Sleep(200);
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_z_dcc);
                Thread.Sleep(200);
                // Each axis checks for a cancel after its first stop and again after its second,
                // returning with that axis marked not found.
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[2] = false;
                    this.Done();
                    return;
                }
                // Reference search is armed twice, then Z moves negative; the loop breaks on the
                // negative switch, a reading of at least 0.01 in magnitude, or done.
                this.g_LineScale.find_z_ref();
                Thread.Sleep(200);
                this.g_LineScale.find_z_ref();
                Thread.Sleep(200);
                this.g_Motor.Motor_Axis_AMove(2, -1, this.g_ConPar.home_z_speed, this.g_ConPar.home_z_acc);
                Thread.Sleep(100);
                this.g_Motor.Motor_Axis_AMove(2, -1, this.g_ConPar.home_z_speed, this.g_ConPar.home_z_acc);
                Thread.Sleep(300);
                while (!this.home_stop)
                {
                    Thread.Sleep(100);
                    if (this.g_Motor.Motor_Axis_Check_Decl_Switch(2) < 0 || Math.Abs(this.g_Device.real_data[2]) >= 0.01 || this.g_Motor.Motor_Axis_Check_Done(2) == 1)
                    {
                        break;
                    }
                }
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_z_dcc);
                Thread.Sleep(200);
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_z_dcc);
                Thread.Sleep(200);
                this.g_LineScale.UpdateRefFlag();
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[2] = false;
                    this.Done();
                    return;
                }
                uint RefFlag = this.g_Device.RefFlag;
                // Z counts as found with a reading above 0.01 or with the Z bit (4) of RefFlag.
                // Example: reading 0.005 with RefFlag 4 passes; reading 0.005 with RefFlag 0
                // fails.
                zOk = (Math.Abs(this.g_Device.real_data[2]) > 0.01 || (RefFlag & 4u) == 4u);
            }
            // X runs the opposite way from Z: negative first to the negative switch, then positive
            // after arming.
            if (this.x_ref_done)
            {
                xOk = false;
                this.g_Motor.Motor_Axis_AMove(0, -1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(100);
                this.g_Motor.Motor_Axis_AMove(0, -1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(300);
                while (!this.home_stop)
                {
                    Thread.Sleep(100);
                    if (this.g_Motor.Motor_Axis_Check_Decl_Switch(0) < 0 || this.g_Motor.Motor_Axis_Check_Done(0) == 1)
                    {
                        break;
                    }
                }
                // The X and Y stops pass home_xy_acc as the deceleration argument.
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[0] = false;
                    this.Done();
                    return;
                }
                this.g_LineScale.find_x_ref();
                Thread.Sleep(200);
                this.g_LineScale.find_x_ref();
                Thread.Sleep(200);
                this.g_Motor.Motor_Axis_AMove(0, 1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(100);
                this.g_Motor.Motor_Axis_AMove(0, 1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(300);
                while (!this.home_stop)
                {
                    Thread.Sleep(100);
                    if (this.g_Motor.Motor_Axis_Check_Decl_Switch(0) > 0 || Math.Abs(this.g_Device.real_data[0]) > 0.01 || this.g_Motor.Motor_Axis_Check_Done(0) == 1)
                    {
                        break;
                    }
                }
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                this.g_LineScale.UpdateRefFlag();
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[0] = false;
                    this.Done();
                    return;
                }
                uint RefFlag = this.g_Device.RefFlag;
                // Inside this block x_ref_done is true, so the result rests on a reading of at
                // least 0.01 or the X bit (1) of RefFlag.
                xOk = (!this.x_ref_done || Math.Abs(this.g_Device.real_data[0]) >= 0.01 || (RefFlag & 1u) == 1u);
            }
            // Y follows the X pattern, but its break test and result use a 1.0 threshold instead
            // of 0.01, and its RefFlag bit is 2.
            if (this.y_ref_done)
            {
                yOk = false;
                this.g_Motor.Motor_Axis_AMove(1, -1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(100);
                this.g_Motor.Motor_Axis_AMove(1, -1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(300);
                while (!this.home_stop)
                {
                    Thread.Sleep(100);
                    if (this.g_Motor.Motor_Axis_Check_Decl_Switch(1) < 0 || this.g_Motor.Motor_Axis_Check_Done(1) == 1)
                    {
                        break;
                    }
                }
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[1] = false;
                    this.Done();
                    return;
                }
                this.g_LineScale.find_y_ref();
                Thread.Sleep(200);
                this.g_LineScale.find_y_ref();
                Thread.Sleep(200);
                this.g_Motor.Motor_Axis_AMove(1, 1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(100);
                this.g_Motor.Motor_Axis_AMove(1, 1, this.g_ConPar.home_xy_speed, this.g_ConPar.home_xy_acc);
                Thread.Sleep(300);
                while (!this.home_stop)
                {
                    Thread.Sleep(100);
                    if (this.g_Motor.Motor_Axis_Check_Decl_Switch(1) > 0 || Math.Abs(this.g_Device.real_data[1]) > 1.0 || this.g_Motor.Motor_Axis_Check_Done(1) == 1)
                    {
                        break;
                    }
                }
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                this.g_Motor.Motor_All_Decel_Stop(this.g_ConPar.home_xy_acc);
                Thread.Sleep(200);
                this.g_LineScale.UpdateRefFlag();
                if (this.home_stop)
                {
                    this._IsFindRefOk = false;
                    this._IsAxisFindOk[1] = false;
                    this.Done();
                    return;
                }
                uint RefFlag = this.g_Device.RefFlag;
                yOk = (Math.Abs(this.g_Device.real_data[1]) > 1.0 || (RefFlag & 2u) == 2u);
            }
            // Axes not requested keep the true they started with, so the run succeeds when every
            // requested axis was found.
            this._IsAxisFindOk[0] = xOk;
            this._IsAxisFindOk[1] = yOk;
            this._IsAxisFindOk[2] = zOk;
            this._IsAxisFindOk[3] = iOk;
            if (xOk && yOk && zOk && iOk)
            {
                this._IsFindRefOk = true;
            }
            else
            {
                this._IsFindRefOk = false;
            }
            // Cleared before Done so handlers can start a new run.
            this.home_stop = true;
            this.Done();
        }

        /// <summary>
        /// Startup check. It returns 0 when the controller is not ready or nothing needs homing,
        /// and 1 when a reference library bit fails. It returns 2 when homing is needed on
        /// worktable model 2 or higher, and 3 on model 0 or 1. Both arrays need four entries; they
        /// receive each axis's home and library state (X, Y, Z, camera).
        /// </summary>
        public int StartFirstCheckHome(bool[] have_home, bool[] ref_Lib_ok)
        {
            uint RefFlag = this.g_Device.RefFlag;
            uint RefLibFlag = this.g_Device.RefLibFlag;
            // The arrays are cleared first, so the early return for a controller that is not ready
            // leaves every entry false.
            int result = 0;
            have_home[0] = false;
            have_home[1] = false;
            have_home[2] = false;
            have_home[3] = false;
            ref_Lib_ok[0] = false;
            ref_Lib_ok[1] = false;
            ref_Lib_ok[2] = false;
            ref_Lib_ok[3] = false;

            bool xHome = false;
            bool yHome = false;
            bool zHome = false;
            bool iHome = false;
            bool xLibOk = false;
            bool yLibOk = false;
            bool zLibOk = false;
            bool iLibOk = false;
            ControllerTypeVerInfo ControlTypeVerInfo = this.g_Device.ControlTypeVerInfo;
            if (!ControlTypeVerInfo.IsReay)
            {
                return 0;
            }
            // With any absolute flag set, the X, Y and Z library results come from RefLibFlag, a
            // set bit meaning failed; the camera library counts as ok in both branches.
            if (this.g_ConPar.par.x_abs_flag || this.g_ConPar.par.y_abs_flag || this.g_ConPar.par.z_abs_flag)
            {
                xLibOk = ((RefLibFlag & 1u) == 0u);
                yLibOk = ((RefLibFlag & 2u) == 0u);
                zLibOk = ((RefLibFlag & 4u) == 0u);
                iLibOk = true;
            }
            else
            {
                xLibOk = true;
                yLibOk = true;
                zLibOk = true;
                iLibOk = true;
            }
            // An axis whose line scale flag is off counts as homed and library-ok. With the scale
            // present, homed means its RefFlag bit (1 X, 2 Y, 4 Z, 8 camera) is set, and it stays
            // false when that axis's library failed.
            if (this.g_ConPar.par.x_LineScaleExit)
            {
                if (xLibOk)
                {
                    xHome = ((RefFlag & 1u) == 1u);
                }
            }
            else
            {
                xHome = true;
                xLibOk = true;
            }
            if (this.g_ConPar.par.y_LineScaleExit)
            {
                if (yLibOk)
                {
                    yHome = ((RefFlag & 2u) == 2u);
                }
            }
            else
            {
                yHome = true;
                yLibOk = true;
            }
            if (this.g_ConPar.par.z_LineScaleExit)
            {
                if (zLibOk)
                {
                    zHome = ((RefFlag & 4u) == 4u);
                }
            }
            else
            {
                zHome = true;
                zLibOk = true;
            }
            if (this.g_ConPar.par.i_LineScaleExit)
            {
                if (iLibOk)
                {
                    iHome = ((RefFlag & 8u) == 8u);
                }
            }
            else
            {
                iHome = true;
                iLibOk = true;
            }
            have_home[0] = xHome; have_home[1] = yHome; have_home[2] = zHome; have_home[3] = iHome;
            ref_Lib_ok[0] = xLibOk; ref_Lib_ok[1] = yLibOk; ref_Lib_ok[2] = zLibOk; ref_Lib_ok[3] = iLibOk;
            bool allHome = (xHome && yHome && zHome) && iHome;
            bool allLibOk = (xLibOk && yLibOk && zLibOk) && iLibOk;
            // Library failure takes precedence over missing homes. Example: an absolute flag set
            // and RefLibFlag 2 give yLibOk false and result 1 even if RefFlag has every bit set;
            // with RefLibFlag 0, RefFlag 7 and a camera scale present, the camera is not homed and
            // the result is 2 or 3 by worktable model.
            if (!allLibOk)
            {
                result = 1;
            }
            else if (!allHome)
            {
                if (this.g_ConPar.par.m_worktable_model >= 2)
                {
                    result = 2;
                }
                else
                {
                    result = 3;
                }
            }
            // Returning 0 here means every library check passed and every axis is homed.
            return result;
        }
    }
}
