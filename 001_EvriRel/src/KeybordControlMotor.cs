/*
 * Tracks keyboard jogging of the X, Y and Z motors through one lazily created shared instance. Key
 * press and release events arrive in MotorMiniPreTranslateMessage, which maps each key code to
 * per-axis positive or negative down flags, stamps press or stop times, and then calls
 * CalcMoveDirSpeed. The jog speeds live in an ascending list built by InitMoveSpeedList and edited
 * by AddSpeedToMoveSpeedList and DelSpeedFromMoveSpeedList, each of which moves KeyMoveSpeedInex
 * to a valid entry. Step distances come from a fixed list picked by KeyGoDisIndex.
 */
using DalleVia_Interface.CLR;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
internal partial class KeybordControlMotor
{
    private static KeybordControlMotor _Instance = null;
    
    /// <summary>
    /// Index into KeyGoDisdList; the default 0 picks the smallest step, 0.001.
    /// </summary>
    public int KeyGoDisIndex = 0;
    /// <summary>
    /// Index into KeyMoveSpeedList; the default 4 picks 5 once InitMoveSpeedList has run. The
    /// constructor leaves the list empty, so the index points past its end until InitMoveSpeedList
    /// or AddSpeedToMoveSpeedList fills it.
    /// </summary>
    public int KeyMoveSpeedInex = 4;
    public bool IsKeyPoingGo;
    public List<double> KeyMoveSpeedList;
    public List<double> KeyGoDisdList;
    public bool IsKeyMoving;

    /// <summary>
    /// Press timestamps, one per axis and direction, written when the matching key goes down.
    /// </summary>
    private DateTime x_p_time;
    private DateTime x_n_time;
    private DateTime y_p_time;
    private DateTime y_n_time;
    private DateTime z_p_time;
    private DateTime z_n_time;

    /// <summary>
    /// Release timestamps are written into the new_stop fields only; the old_stop fields and the
    /// spans are only set in the constructor here.
    /// </summary>
    private DateTime x_old_stop_time;
    private DateTime y_old_stop_time;
    private DateTime z_old_stop_time;
    private DateTime x_new_stop_time;
    private DateTime y_new_stop_time;
    private DateTime z_new_stop_time;
    private TimeSpan x_stop_time_span;
    private TimeSpan y_stop_time_span;
    private TimeSpan z_stop_time_span;

    private DateTime go_old_time;
    private DateTime go_new_time;
    private TimeSpan go_time_span;

    /// <summary>
    /// Down flags, one per axis and direction; a diagonal key sets or clears two of them at once.
    /// </summary>
    private bool x_p_down;
    private bool y_p_down;
    private bool z_p_down;
    private bool x_n_down;
    private bool y_n_down;
    private bool z_n_down;

    /// <summary>
    /// Direction, speed and deceleration per axis, all starting at zero.
    /// </summary>
    private int x_dir;
    private int y_dir;
    private int z_dir;
    private int x_speed;
    private int y_speed;
    private int z_speed;
    private int x_dcc;
    private int y_dcc;
    private int z_dcc;

    public static KeybordControlMotor Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new KeybordControlMotor();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Private, so the shared instance can only be reached through Instance.
    /// </summary>
    private KeybordControlMotor()
    {
        IsKeyPoingGo = false;
        KeyMoveSpeedList = new List<double>() ;

        // Ten fixed step distances in ascending order, index 0 through 9.
        double[] distancelist = { 0.001, 0.01, 0.05, 0.1, 0.5, 1.0, 5.0, 10, 15, 20 };
        KeyGoDisdList = new List<double>(distancelist);

        IsKeyMoving = false;

        x_p_down = false;
        y_p_down = false;
        z_p_down = false;

        x_n_down = false;
        y_n_down = false;
        z_n_down = false;

        x_dir = 0;
        y_dir = 0;
        z_dir = 0;

        x_speed = 0;
        y_speed = 0;
        z_speed = 0;
        x_dcc = 0;
        y_dcc = 0;
        z_dcc = 0;
        
        x_p_time = System.DateTime.Now;
        x_n_time = System.DateTime.Now;
        y_p_time = System.DateTime.Now;
        y_n_time = System.DateTime.Now;
        z_p_time = System.DateTime.Now;
        z_n_time = System.DateTime.Now;


        x_old_stop_time = System.DateTime.Now;
        x_new_stop_time = System.DateTime.Now;
        x_stop_time_span = new TimeSpan();

        y_old_stop_time = System.DateTime.Now;
        y_new_stop_time = System.DateTime.Now;
        y_stop_time_span = new TimeSpan();

        z_old_stop_time = System.DateTime.Now;
        z_new_stop_time = System.DateTime.Now;
        z_stop_time_span = new TimeSpan();

        go_old_time = System.DateTime.Now;
        go_new_time = System.DateTime.Now;
        go_time_span = new TimeSpan();
    }

    /// <summary>
    /// An exact match is selected without adding a duplicate; otherwise the value is inserted and
    /// the list is re-sorted, and the selection follows it to its new position. Example: with the
    /// seven defaults, adding 10 sorts it between 5 and 30, so KeyMoveSpeedInex becomes 5; adding 5
    /// only selects index 4.
    /// </summary>
    public void AddSpeedToMoveSpeedList(double speed)
    {
        int index = KeyMoveSpeedList.IndexOf(speed);

        if (index >= 0)
        {
            //键盘控制速度表示已存在
            KeyMoveSpeedInex = index;
        }
        else
        {
            KeyMoveSpeedList.Add(speed);
            KeyMoveSpeedList.Sort();
            KeyMoveSpeedInex = KeyMoveSpeedList.IndexOf(speed);
        }
    }
    /// <summary>
    /// Removes the selected speed, but never the last remaining one, and an out-of-range index
    /// leaves the list unchanged.
    /// </summary>
    public void DelSpeedFromMoveSpeedList()
    {
        int speed_count = KeyMoveSpeedList.Count;
        if (speed_count > 1)
        {
            int index = KeyMoveSpeedInex;
            if (index < speed_count && index > -1)
            {
                KeyMoveSpeedList.RemoveAt(index);
                // speed_count still holds the count from before the removal. Example with seven
                // entries: removing index 6 selects 5, removing index 3 selects 2, and removing
                // index 0 keeps 0, which is now the former second entry.
                if (index == speed_count - 1)
                {
                    KeyMoveSpeedInex = speed_count - 2;
                }
                else if (index == 0)
                {
                    KeyMoveSpeedInex = 0;
                }
                else
                {
                    KeyMoveSpeedInex = index - 1;
                }
            }
        }
    }
    /// <summary>
    /// Throws away any speeds added earlier and restores the seven defaults, with index 4 selecting
    /// 5.
    /// </summary>
    public void InitMoveSpeedList()
    {
        KeyMoveSpeedInex = 4;
        KeyMoveSpeedList.Clear();
        double[] tempList = { 0.01, 0.1, 0.5, 1, 5, 30, 50 };
        KeyMoveSpeedList.AddRange(tempList);
    }
    /// <summary>
    /// IsDown true means a press and false a release. Every event, even an unmapped one, first sets
    /// the three Module1 old-speed values to -100.
    /// </summary>
    public void MotorMiniPreTranslateMessage(int motor_dir,[MarshalAs(UnmanagedType.U1)] bool IsDown)
    {
        Module1.x_motor_move_real_old_speed = -100;
        Module1.y_motor_move_real_old_speed = -100;
        Module1.z_motor_move_real_old_speed = -100;

        if (IsDown)
        {
            switch (motor_dir)
            {
                // Diagonal keys drive two axes: this one sets X positive and Y negative. Key_s and
                // Key_w are the only keys that move Z.
                case EKeyStatus.Key_d_n_u:
                    x_p_down = true;
                    x_p_time = System.DateTime.Now;
                    y_n_down = true;
                    y_n_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_u:
                    y_n_down = true;
                    y_n_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_a_n_u:
                    x_n_down = true;
                    x_n_time = System.DateTime.Now;
                    y_n_down = true;
                    y_n_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_a:
                    x_n_down = true;
                    x_n_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_a_n_d:
                    x_n_down = true;
                    x_n_time = System.DateTime.Now;
                    y_p_down = true;
                    y_p_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_n:
                    y_p_down = true;
                    y_p_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_d_p_n:
                    x_p_down = true;
                    x_p_time = System.DateTime.Now;
                    y_p_down = true;
                    y_p_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_p_u:
                    x_p_down = true;
                    x_p_time = System.DateTime.Now;
                    break;
                // Key_p_u_d changes no flags in either branch, but CalcMoveDirSpeed still runs
                // after it.
                case EKeyStatus.Key_p_u_d:
                    break;
                case EKeyStatus.Key_s:
                    z_p_down = true;
                    z_p_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_w:
                    z_n_down = true;
                    z_n_time = System.DateTime.Now;
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (motor_dir)
            {
                // A release clears the same flags that the press set and stamps the axis stop
                // time. Both Y directions share y_new_stop_time, and the press times stay
                // untouched.
                case EKeyStatus.Key_d_n_u:
                    x_p_down = false;
                    x_new_stop_time = System.DateTime.Now;
                    y_n_down = false;
                    y_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_u:
                    y_n_down = false;
                    y_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_a_n_u:
                    x_n_down = false;
                    x_new_stop_time = System.DateTime.Now;
                    y_n_down = false;
                    y_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_a:
                    x_n_down = false;
                    x_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_a_n_d:
                    x_n_down = false;
                    x_new_stop_time = System.DateTime.Now;
                    y_p_down = false;
                    y_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_n:
                    y_p_down = false;
                    y_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_d_p_n:
                    x_p_down = false;
                    x_new_stop_time = System.DateTime.Now;
                    y_p_down = false;
                    y_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_p_u:
                    x_p_down = false;
                    x_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_p_u_d:
                    break;

                case EKeyStatus.Key_s:
                    z_p_down = false;
                    z_new_stop_time = System.DateTime.Now;
                    break;
                case EKeyStatus.Key_w:
                    z_n_down = false;
                    z_new_stop_time = System.DateTime.Now;
                    break;
                default:
                    break;
            }
        }

        // Runs after every press and release, including unmapped codes that leave all flags
        // unchanged.
        CalcMoveDirSpeed();
    }
}
