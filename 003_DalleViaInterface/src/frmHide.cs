/*
 * Hosts a hidden helper form, created once through Instance, that finishes controller start-up and
 * then watches reference finding. timerInit is enabled from construction, while timerRefFlag runs
 * only after timerInitDone has started a reference search. timerInitDone wires the motor objects
 * together and copies limits and speeds from MachinePar into Module1 and the MotorLine lists.
 * timerRefFlag_Tick then polls real_data until every searched axis reads beyond ±1, and refreshes
 * the line-scale reference flags. Closing the form clears the singleton, so Instance builds a
 * fresh one.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVia_Interface.CLR;
using System.Threading;

partial class frmHide : System.Windows.Forms.Form
{


	//窗体重写 dispose 用于清除组件列表。
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if ((components != null))
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	//Windows 窗体设计器所必需的
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Timer timerRefFlag;
    private static frmHide _Instance;
    private System.Windows.Forms.Timer timerInit;
    internal double[] real_data;
    internal bool x_ref_mode;
    internal bool y_ref_mode;
    internal bool z_ref_mode;

    internal int init_step;

    public static frmHide Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = new frmHide();
            return _Instance;
            
        }
        
    }

    private frmHide()
    {
        try
        {
            // InitializeComponent keeps the form out of sight: it places it at -100,-100 with a 24
            // by 0 client area, no control box and no taskbar entry.
            this.InitializeComponent();
            init_step = 0;
        }
        finally
        {
        }
    }




    //注意: 以下过程是“Windows 窗体设计器”所必需的
    //可以使用“Windows 窗体设计器”修改此过程。
    //不要使用代码编辑器修改它。
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.timerInit = new System.Windows.Forms.Timer(this.components);
        this.timerRefFlag = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // timerInit
        // 
        this.timerInit.Enabled = true;
        this.timerInit.Tick += new System.EventHandler(this.timerInit_Tick);
        // 
        // timerRefFlag
        // 
        this.timerRefFlag.Tick += new System.EventHandler(this.timerRefFlag_Tick);
        // 
        // frmHide
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(24, 0);
        this.ControlBox = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Location = new System.Drawing.Point(-100, -100);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmHide";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHide_FormClosing);
        this.Load += new System.EventHandler(this.frmHide_Load);
        this.ResumeLayout(false);

    }
	internal void frmHide_Load(System.Object sender, System.EventArgs e)
	{
	}

    /// <summary>
    /// Clearing _Instance makes the next Instance read build a new form instead of returning the
    /// one being closed.
    /// </summary>
    internal void frmHide_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        _Instance = null;
    }


	/// <summary>
	/// An axis not in reference mode counts as done at once. An axis in reference mode is done when
	/// its real_data entry exceeds 1 in absolute value, so -0.4 keeps waiting and 1.2 passes;
	/// indexes 0, 1 and 2 are x, y and z. When all three pass, the timer stops itself before
	/// UpdateRefFlag, so the refresh runs once. real_data is assigned in timerInitDone before this
	/// timer is ever enabled.
	/// </summary>
	internal void timerRefFlag_Tick(System.Object sender, System.EventArgs e)
	{
        bool x_ref_ok = false;
        bool y_ref_ok = false;
        bool z_ref_ok = false;
        if (!x_ref_mode)
        {
            x_ref_ok = true;
        }
        else
        {
            if (Math.Abs(real_data[0]) > 1)
                x_ref_ok = true;
        }
        if (!y_ref_mode)
        {
            y_ref_ok = true;
        }
        else
        {
            if (Math.Abs(real_data[1]) > 1)
                y_ref_ok = true;
        }
        if (!z_ref_mode)
        {
            z_ref_ok = true;
        }
        else
        {
            if (Math.Abs(real_data[2]) > 1)
                z_ref_ok = true;

        }


        if (x_ref_ok && y_ref_ok && z_ref_ok)
        {
            timerRefFlag.Enabled = false;
            ControlDevice.Instance.g_LineScale.UpdateRefFlag();
        }
        
	}


    internal void timerInitDone()
    {
        DalleVia_Interface.CLR.MachinePar m_Machine_Par;

        ControlDevice m_Control_Device = ControlDevice.Instance;
        // These casts require g_LineScale, g_Motor and g_MotorLine to hold the concrete LineScale,
        // Motor and MotorLine types; otherwise an InvalidCastException is thrown here.
        LineScale m_Line_Par = (LineScale)m_Control_Device.g_LineScale;
        m_Machine_Par = DalleVia_Interface.CLR.MachinePar.Instance;

        Motor m_Motor = (Motor)m_Control_Device.g_Motor;
        MotorLine m_MotorLine = (MotorLine)m_Control_Device.g_MotorLine;

        DalleVia_Interface.CLR.IMotorCircle m_MotorCircle = m_Control_Device.g_MotorCircle;

        // Gives MotorLine references to the same Motor and IMotorCircle objects that ControlDevice
        // holds.
        m_MotorLine.g_Motor = m_Motor;
        m_MotorLine.g_MotorG02 = m_MotorCircle;

        real_data = m_Control_Device.real_data;
        // The reference modes start false and are set only for axes whose search is started below,
        // so the tick handler treats every other axis as already done.
        x_ref_mode = false;
        y_ref_mode = false;
        z_ref_mode = false;

        // Bits 0, 1 and 2 of g_RefFlag mark x, y and z as referenced. For example, g_RefFlag 5
        // (binary 101) gives x and z true and y false, so only y is eligible for a search.
        bool x_ref = ((Module1.g_RefFlag & 0x01) == 0x01) ? true : false;
        bool y_ref = ((Module1.g_RefFlag & 0x02) == 0x02) ? true : false;
        bool z_ref = ((Module1.g_RefFlag & 0x04) == 0x04) ? true : false;


        DalleVia_Interface.CLR.LimtPos limt_pos = m_Machine_Par.limt_pos;
        // The back interval is 200 for motor type 0 and 50 for every other type. Type 0 with an
        // existing motor also gets a camera-motor timer that fires every 50 ms from time zero, and
        // type 2 opens the PmsMotor singleton instead.
        if (Module1.i_motor_type != 0)
        {
            Module1.i_back_interval_pos = 50;
        }
        else
        {
            Module1.i_back_interval_pos = 200;
        }
        Module1.i_limt_p = limt_pos.i_p_pos;
        Module1.i_limt_n = limt_pos.i_n_pos;
        Module1.i_move_speed = m_Machine_Par.move_i_speed;
        // The interval is a tenth of an eleventh of the limit span, truncated and then multiplied
        // by 10. For example, p 100000 and n 0 give 100000 / 11.0 = 9090.9, then 909.09, which
        // truncates to 909 and becomes 9090.
        Module1.i_interval_pos = (int)((Module1.i_limt_p - Module1.i_limt_n) / 11.0 / 10) * 10;

        //设置相机电机，每50ms读一下位置
        if (Module1.i_motor_type == 0 && m_Machine_Par.par.i_MotorExist)
            m_Motor.camera_motor_tim = new System.Threading.Timer(new System.Threading.TimerCallback(m_Motor.RunCameraMotorTime), null, 0, 50);
        //PMS相机电机
        if (Module1.i_motor_type == 2)
            PmsMotor.Instance.Open();
        // Only on the CAN bus link are the line-scale reference flags refreshed at this point.
        if (Module1.g_CommunicationProtocol == DalleVia_Interface.CLR.CommunicationProtocol.PciCanBus)
            m_Line_Par.UpdateRefFlag();

        DalleVia_Interface.CLR.ControlerPar par = m_Machine_Par.par;

        // A search starts only when all of these hold: start-up referencing is on, the controller
        // type info reports ready, at least one axis has a line scale, and no axis has its
        // absolute flag set. A single absolute axis blocks searching on all three.
        bool bBadLineScale = (par.x_abs_flag == true || par.y_abs_flag == true || par.z_abs_flag == true);

        bool bLineScale = (par.x_LineScaleExit == true || par.y_LineScaleExit == true || par.z_LineScaleExit == true) ? true : false;

        if (m_Machine_Par.IsStartRef && m_Control_Device.m_TypeVerInfo.IsReay == true && bLineScale && !bBadLineScale)
        {
            if (par.x_LineScaleExit && x_ref == false)
            {
                x_ref_mode = true;
                m_Line_Par.find_x_ref();
            }
            if (m_Machine_Par.par.y_LineScaleExit && y_ref == false)
            {
                y_ref_mode = true;
                m_Line_Par.find_y_ref();
            }
            if (m_Machine_Par.par.z_LineScaleExit && z_ref == false)
            {
                z_ref_mode = true;
                m_Line_Par.find_z_ref();
            }

            // timerRefFlag is enabled only inside this branch, so without a search the completion
            // check never runs.
            timerRefFlag.Enabled = true;
        }


        // Rebuilds MotorLine's speed list from MachinePar, and the order of the Add calls fixes
        // each entry's index: 0 image, 1 image probe, 2 probe close approach. Each entry is a new
        // object because the list stores references.
        List<DalleVia_Interface.CLR.MachineGoSpeedInfo> speed = m_MotorLine.speed_ls;
        speed.Clear();
        DalleVia_Interface.CLR.MachineGoSpeedInfo s = new DalleVia_Interface.CLR.MachineGoSpeedInfo();

        //影像
        s.go_xy_speed = m_Machine_Par.motor_image_xy_speed;
        s.go_z_speed = m_Machine_Par.motor_image_z_speed;
        s.go_acc = m_Machine_Par.motor_image_acc;
        s.go_dcc = m_Machine_Par.motor_image_dcc;
        s.go_kp = m_Machine_Par.motor_image_kp;
        s.go_td = m_Machine_Par.motor_image_td;
        speed.Add(s);

        //影像探针
        s = new DalleVia_Interface.CLR.MachineGoSpeedInfo();
        s.go_xy_speed = m_Machine_Par.motor_probe_xy_speed;
        s.go_z_speed = m_Machine_Par.motor_probe_z_speed;
        s.go_acc = m_Machine_Par.motor_probe_acc;
        s.go_dcc = m_Machine_Par.motor_probe_dcc;
        s.go_kp = m_Machine_Par.motor_probe_kp;
        s.go_td = m_Machine_Par.motor_probe_td;
        speed.Add(s);

        //影像探针近距离
        s = new DalleVia_Interface.CLR.MachineGoSpeedInfo();
        // The close approach uses one speed for both xy and z and reuses the probe acceleration,
        // deceleration, kp and td values.
        s.go_xy_speed = m_Machine_Par.motor_probe_close_speed;
        s.go_z_speed = m_Machine_Par.motor_probe_close_speed;
        s.go_acc = m_Machine_Par.motor_probe_acc;
        s.go_dcc = m_Machine_Par.motor_probe_dcc;
        s.go_kp = m_Machine_Par.motor_probe_kp;
        s.go_td = m_Machine_Par.motor_probe_td;
        speed.Add(s);


        // The accuracy list is rebuilt the same way: index 0 comes from the plain motor_accuracy
        // values and index 1 from the auto-program values.
        List<DalleVia_Interface.CLR.PositioningAccuracyInfo> accuracy = m_MotorLine.pos_accuracy_ls;
        accuracy.Clear();

        DalleVia_Interface.CLR.PositioningAccuracyInfo a = new DalleVia_Interface.CLR.PositioningAccuracyInfo();

        a.x_error = m_Machine_Par.motor_accuracyX;
        a.y_error = m_Machine_Par.motor_accuracyY;
        a.z_error = m_Machine_Par.motor_accuracyZ;
        a.v_error = m_Machine_Par.motor_accuracyV;
        a.stop_time = m_Machine_Par.motor_accuracy_stop_time;
        accuracy.Add(a);

        //自动程序
        a = new DalleVia_Interface.CLR.PositioningAccuracyInfo();
        a.x_error = m_Machine_Par.motor_accuracy_autoX;
        a.y_error = m_Machine_Par.motor_accuracy_autoY;
        a.z_error = m_Machine_Par.motor_accuracy_autoZ;
        a.v_error = m_Machine_Par.motor_accuracy_autoV;
        a.stop_time = m_Machine_Par.motor_accuracy_auto_stop_time;

        accuracy.Add(a);



    }


}
