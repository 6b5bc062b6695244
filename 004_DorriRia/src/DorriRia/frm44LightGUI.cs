/*
 * Hosts a single small always-on-top window where the operator turns lamp zones on and off by
 * clicking a round diagram and sets their brightness with a slider, then sends the result to the
 * ILamp taken from ControlDevice. Zone state lives in static LampValue fields, so it outlives the
 * form. LightValueSerialize saves and loads that state in an INI file, and SetAllLamp pushes all
 * of it to the lamp. Mouse, button and slider handlers change the state, record which zones were
 * last picked and raise IsSendCmd; a thread-pool timer started in Load polls that flag every 50 ms
 * and sends the picked group of zones. A WinForms timer redraws the diagram off-screen every 50 ms
 * from the same state, and UpdataLightMode copies coarse settings into the finer zone arrays after
 * each change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// The constructor is private, so a form is only reachable through Instance; the zone values it
    /// edits are static and shared with the static methods GUI, LightValueSerialize and SetAllLamp,
    /// which work whether or not a form is open.
    /// </summary>
    public class frm44LightGUI : Form
    {
        #region 成员变量
        /// <summary>
        /// Static so LightValueSerialize and SetAllLamp can read machine parameters without a form;
        /// both Load and LightValueSerialize assign it from MachinePar.Instance.
        /// </summary>
        private static DalleVia_Interface.CLR.MachinePar g_ConPar = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// UI-thread timer that repaints the diagram every 50 ms; Load enables it last, after the
        /// off-screen buffer and its Graphics exist.
        /// </summary>
        private System.Windows.Forms.Timer timerGUI;
        private Panel panelValue;
        private Button btnOffMode;
        private Button btnLaser;
        private Button btnRoadMode;
        private Button btnRegionalMode;
        private Button btnRingMode;
        private Button btnAllMode;
        private PictureBox picLight;
        /// <summary>
        /// Brightness slider on the device scale 0..1023; LabValue shows the same position mapped
        /// to 0..255.
        /// </summary>
        private TrackBar trbValue;
        private Label LabValue;
        private Panel panelLabValue;
        private Label labLaserLight;
        private ControlDevice g_Device;
        private ILineScale g_LineScale;
        private IMotor g_Motor;
        private IMotorLine g_MotorG01;
        /// <summary>
        /// Lamp driver that every command from this form goes through; the static SetAllLamp
        /// fetches ControlDevice.Instance.g_Lamp itself instead of using this field.
        /// </summary>
        private ILamp g_Light;
        
        /// <summary>
        /// Active diagram layout. The layout buttons store 0 to 3 in it, LightValueSerialize saves
        /// and restores it, and each switch on it picks the drawing, the click mapping, the slider
        /// target and the lamp call.
        /// </summary>
        public static int op_mode = (int)OpMode.ALL;//默认全选模式
        /// <summary>
        /// Four outer quadrant zones, each covering the band between 6 and 7 Spacing over 90
        /// degrees; shared by the regional and road layouts.
        /// </summary>
        public static LampValue[] OutSideRoadValue = new LampValue[4] { new LampValue(), new LampValue(), new LampValue(), new LampValue() };
        /// <summary>
        /// Five rows of eight 45-degree cells, the finest grid: row 0 is the band 5..6 Spacing and
        /// row 4 the band 1..2 Spacing. UpdataLightMode fills it from the coarser arrays.
        /// </summary>
        public static LampValue[][] InSideRoadValue = new LampValue[][] { new LampValue[8] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() }, new LampValue[8] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() }, new LampValue[8] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() }, new LampValue[8] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() }, new LampValue[8] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() } };
        /// <summary>
        /// Laser channel, sent as channel 44 through SetRoad and placed in slot 44 of the road
        /// buffer in SendCmdRun; only its IsOpen is sent, saved or shown.
        /// </summary>
        public static LampValue LaserRoadValue = new LampValue();
        /// <summary>
        /// Whole outer disc of the all-zones layout, every zone from 1 to 7 Spacing; sent through
        /// SetUp.
        /// </summary>
        public static LampValue UpAllValue = new LampValue();
        /// <summary>
        /// Centre disc of radius 1 Spacing, present in every layout and sent through SetDown.
        /// </summary>
        public static LampValue DownAllValue = new LampValue();
        /// <summary>
        /// Six concentric bands for the ring layout; ring k spans (6-k)..(7-k) Spacing, so ring 0
        /// is the outer band and ring 5 the one just outside the centre disc.
        /// </summary>
        public static LampValue[] RingValue = new LampValue[6] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() };
        /// <summary>
        /// Eight 45-degree sectors spanning 1..6 Spacing for the regional layout; sector k starts
        /// at 180 + 45k degrees, measured clockwise on screen.
        /// </summary>
        public static LampValue[] InSideRegionValue = new LampValue[] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() };
        /// <summary>
        /// Separate light drawn in the top-left corner of the picture; drawn and clickable only
        /// when IsHaveAdditional is set.
        /// </summary>
        public static LampValue AdditionalValue = new LampValue();
        /// <summary>
        /// Last slider position on the 0..1023 scale; the next field holds its 0..255 label value.
        /// Both are static so GUI() can restore the slider when a form loads again.
        /// </summary>
        public static LampValue TrbRealVale = new LampValue();
        public static LampValue TrbDispVale = new LampValue();

        /// <summary>
        /// Selection flags. A zone is marked when a click toggles it and stays marked until a
        /// button on btnSelectMode_Click clears every flag, so several zones can be picked in turn
        /// and driven together by the slider. The flags also colour the outlines and decide what
        /// SendCmdRun sends.
        /// </summary>
        bool[] IsRingFlag = new bool[6] { false, false, false, false, false, false };
        bool[] IsInSideRegionFlag = new bool[8] { false, false, false, false, false, false, false, false };
        bool[] IsOutSideRoadFlag = new bool[4] { false, false, false, false };
        bool[][] IsInSideRoadFlag = new bool[5][] { new bool[8] { false, false, false, false, false, false, false, false }, new bool[8] { false, false, false, false, false, false, false, false }, new bool[8] { false, false, false, false, false, false, false, false }, new bool[8] { false, false, false, false, false, false, false, false }, new bool[8] { false, false, false, false, false, false, false, false } };
        
        /// <summary>
        /// Picture size and centre taken in Load. Spacing is one seventh of the half width: for the
        /// 140 pixel picture it is 10, and the outer disc radius 7*Spacing is 70.
        /// </summary>
        float picWidth;
        float picHeigh;
        float x0;
        float y0;
        float Spacing;
        /// <summary>
        /// grap paints the PictureBox directly; memGrap draws into memBmp, which is copied to the
        /// screen in one DrawImage at the end of each tick.
        /// </summary>
        Graphics grap;
        Graphics memGrap;
        Bitmap memBmp;
        /// <summary>
        /// Thread-pool timer that runs SendCmdRun; FormClosing stops and releases it.
        /// </summary>
        private System.Threading.Timer timerUpdataLight;
        /// <summary>
        /// Raised by the UI handlers and cleared by SendCmdRun, so any number of events between two
        /// ticks lead to one send from the latest values.
        /// </summary>
        private bool IsSendCmd;
        /// <summary>
        /// False after the off button, so clicks on the diagram are ignored until a layout button
        /// is pressed.
        /// </summary>
        private bool IsMouse;
        /// <summary>
        /// Copied from the machine parameters in Load; it enables the corner light for the life of
        /// this form.
        /// </summary>
        private bool IsHaveAdditional;
        /// <summary>
        /// True when the last click hit the corner light; the slider and SendCmdRun then act on the
        /// corner light instead of the layout zones.
        /// </summary>
        private bool IsAdditional;
        /// <summary>
        /// Whether the last click selected the outer disc or the centre disc; unlike the array
        /// flags, these two are set or cleared on every click.
        /// </summary>
        private bool IsUpAllFlag;
        private bool IsDownAllFlag;

        #endregion
        /// <summary>
        /// Window position shared by all instances: LocationChanged keeps it current,
        /// LightValueSerialize saves and loads it, and Load moves the form there.
        /// </summary>
        private static Point MyLocation = new Point();
        /// <summary>
        /// True between Load and FormClosing; while it is false GUI() returns at once, so it never
        /// creates a form through Instance.
        /// </summary>
        private static bool IsGUI = false;

        private static frm44LightGUI _Instance = null;
        private int i8;
        /// <summary>
        /// Laser focus view: while true the controls are disabled and the diagram paints every zone
        /// black without selection outlines.
        /// </summary>
        private bool IschbLaserFoucs;
        /// <summary>
        /// 窗体单例模式
        /// </summary>
        public static frm44LightGUI Instance
        {
            get
            {
                // A new form starts with cleared selection flags and reads the static zone values
                // and position as they were left.
                if (_Instance == null)
                {
                    _Instance = new frm44LightGUI();
                }
                return _Instance;
            }
        }

        private frm44LightGUI()
        {
            // Only builds the controls; device handles, geometry and both timers are set up in
            // Load.
            InitializeComponent();
        }

        #region 窗体设计
        protected override void Dispose(bool disposing)
        {
            // components owns timerGUI, so disposing it stops the repaint timer; the thread-pool
            // timer is not part of it and is released in FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The 140 by 140 picture sets the diagram geometry that Load
        /// derives, the slider range 0..1023 matches the brightness scale, and the five mode
        /// buttons and the laser button all use btnSelectMode_Click, which tells them apart by
        /// sender. StartPosition is Manual so the position Load sets is kept.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerGUI = new System.Windows.Forms.Timer(this.components);
            this.trbValue = new TrackBar();
            this.panelValue = new Panel();
            this.LabValue = new Label();
            this.panelLabValue = new Panel();
            this.btnOffMode = new Button();
            this.btnRoadMode = new Button();
            this.btnRegionalMode = new Button();
            this.btnRingMode = new Button();
            this.btnAllMode = new Button();
            this.picLight = new PictureBox();
            this.btnLaser = new Button();
            this.labLaserLight = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.trbValue)).BeginInit();
            this.panelValue.SuspendLayout();
            this.panelLabValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLight)).BeginInit();
            this.SuspendLayout();
            // 
            // timerGUI
            // 
            this.timerGUI.Interval = 50;
            this.timerGUI.Tick += new EventHandler(this.timerGUI_Tick);
            // 
            // trbValue
            // 
            this.trbValue.AutoSize = false;
            this.trbValue.Dock = DockStyle.Fill;
            this.trbValue.Location = new Point(0, 0);
            this.trbValue.Maximum = 1023;
            this.trbValue.Name = "trbValue";
            this.trbValue.Size = new Size(136, 26);
            this.trbValue.TabIndex = 3;
            this.trbValue.TickStyle = TickStyle.None;
            this.trbValue.Scroll += new EventHandler(this.trbValue_Scroll);
            // 
            // panelValue
            // 
            this.panelValue.BorderStyle = BorderStyle.Fixed3D;
            this.panelValue.Controls.Add(this.trbValue);
            this.panelValue.Location = new Point(6, 7);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new Size(140, 30);
            this.panelValue.TabIndex = 4;
            // 
            // LabValue
            // 
            this.LabValue.BackColor = Color.White;
            this.LabValue.Dock = DockStyle.Fill;
            this.LabValue.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.LabValue.Location = new Point(0, 0);
            this.LabValue.Name = "LabValue";
            this.LabValue.Size = new Size(35, 26);
            this.LabValue.TabIndex = 5;
            this.LabValue.Text = "0";
            this.LabValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelLabValue
            // 
            this.panelLabValue.BorderStyle = BorderStyle.Fixed3D;
            this.panelLabValue.Controls.Add(this.LabValue);
            this.panelLabValue.Location = new Point(149, 6);
            this.panelLabValue.Name = "panelLabValue";
            this.panelLabValue.Size = new Size(39, 30);
            this.panelLabValue.TabIndex = 6;
            // 
            // btnOffMode
            // 
            this.btnOffMode.BackgroundImage = Properties.Resources.LightOffMode;
            this.btnOffMode.BackgroundImageLayout = ImageLayout.Center;
            this.btnOffMode.FlatStyle = FlatStyle.Flat;
            this.btnOffMode.Location = new Point(150, 187);
            this.btnOffMode.Name = "btnOffMode";
            this.btnOffMode.Size = new Size(30, 30);
            this.btnOffMode.TabIndex = 1;
            this.btnOffMode.UseVisualStyleBackColor = true;
            this.btnOffMode.Click += new EventHandler(this.btnSelectMode_Click);
            // 
            // btnRoadMode
            // 
            this.btnRoadMode.BackgroundImage = Properties.Resources.LightRoadMode;
            this.btnRoadMode.BackgroundImageLayout = ImageLayout.Center;
            this.btnRoadMode.FlatStyle = FlatStyle.Flat;
            this.btnRoadMode.Location = new Point(152, 155);
            this.btnRoadMode.Name = "btnRoadMode";
            this.btnRoadMode.Size = new Size(30, 30);
            this.btnRoadMode.TabIndex = 1;
            this.btnRoadMode.UseVisualStyleBackColor = true;
            this.btnRoadMode.Click += new EventHandler(this.btnSelectMode_Click);
            // 
            // btnRegionalMode
            // 
            this.btnRegionalMode.BackgroundImage = Properties.Resources.LightRegionlMode;
            this.btnRegionalMode.BackgroundImageLayout = ImageLayout.Center;
            this.btnRegionalMode.FlatStyle = FlatStyle.Flat;
            this.btnRegionalMode.Location = new Point(152, 118);
            this.btnRegionalMode.Name = "btnRegionalMode";
            this.btnRegionalMode.Size = new Size(30, 30);
            this.btnRegionalMode.TabIndex = 1;
            this.btnRegionalMode.UseVisualStyleBackColor = true;
            this.btnRegionalMode.Click += new EventHandler(this.btnSelectMode_Click);
            // 
            // btnRingMode
            // 
            this.btnRingMode.BackgroundImage = Properties.Resources.LightRinglMode;
            this.btnRingMode.BackgroundImageLayout = ImageLayout.Center;
            this.btnRingMode.FlatStyle = FlatStyle.Flat;
            this.btnRingMode.Location = new Point(152, 81);
            this.btnRingMode.Name = "btnRingMode";
            this.btnRingMode.Size = new Size(30, 30);
            this.btnRingMode.TabIndex = 1;
            this.btnRingMode.UseVisualStyleBackColor = true;
            this.btnRingMode.Click += new EventHandler(this.btnSelectMode_Click);
            // 
            // btnAllMode
            // 
            this.btnAllMode.BackgroundImage = Properties.Resources.LightAllMode;
            this.btnAllMode.BackgroundImageLayout = ImageLayout.Center;
            this.btnAllMode.FlatStyle = FlatStyle.Flat;
            this.btnAllMode.Location = new Point(152, 44);
            this.btnAllMode.Name = "btnAllMode";
            this.btnAllMode.Size = new Size(30, 30);
            this.btnAllMode.TabIndex = 1;
            this.btnAllMode.UseVisualStyleBackColor = true;
            this.btnAllMode.Click += new EventHandler(this.btnSelectMode_Click);
            // 
            // picLight
            // 
            this.picLight.Location = new Point(6, 44);
            this.picLight.Name = "picLight";
            this.picLight.Size = new Size(140, 140);
            this.picLight.TabIndex = 0;
            this.picLight.TabStop = false;
            this.picLight.MouseDown += new MouseEventHandler(this.picLight_MouseDown);
            // 
            // btnLaser
            // 
            this.btnLaser.BackgroundImage = Properties.Resources.LaserClose;
            this.btnLaser.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnLaser.FlatStyle = FlatStyle.Flat;
            this.btnLaser.Location = new Point(6, 187);
            this.btnLaser.Name = "btnLaser";
            this.btnLaser.Size = new Size(30, 30);
            this.btnLaser.TabIndex = 1;
            this.btnLaser.UseVisualStyleBackColor = true;
            this.btnLaser.Click += new EventHandler(this.btnSelectMode_Click);
            // 
            // labLaserLight
            // 
            this.labLaserLight.FlatStyle = FlatStyle.Popup;
            this.labLaserLight.Image = Properties.Resources.laserLight;
            this.labLaserLight.Location = new Point(71, 186);
            this.labLaserLight.Name = "labLaserLight";
            this.labLaserLight.Size = new Size(30, 30);
            this.labLaserLight.TabIndex = 7;
            this.labLaserLight.Click += new EventHandler(this.labLaserFoucs_Click);
            // 
            // frm44LightGUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(190, 220);
            this.Controls.Add(this.labLaserLight);
            this.Controls.Add(this.panelLabValue);
            this.Controls.Add(this.panelValue);
            this.Controls.Add(this.btnOffMode);
            this.Controls.Add(this.btnLaser);
            this.Controls.Add(this.btnRoadMode);
            this.Controls.Add(this.btnRegionalMode);
            this.Controls.Add(this.btnRingMode);
            this.Controls.Add(this.btnAllMode);
            this.Controls.Add(this.picLight);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm44LightGUI";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.frm44LightGUI_FormClosing);
            this.Load += new EventHandler(this.frm44LightGUI_Load);
            this.LocationChanged += new EventHandler(this.frm44LightGUI_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.trbValue)).EndInit();
            this.panelValue.ResumeLayout(false);
            this.panelLabValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Sets up devices, drawing geometry and buffers before either timer can use them. The
        /// thread-pool timer has due time 0 but does nothing until IsSendCmd is raised, and
        /// timerGUI is enabled last, once memGrap and grap exist.
        /// </summary>
        private void frm44LightGUI_Load(object sender, EventArgs e)
        {
            // Set before GUI() below, which would otherwise return without touching the controls.
            IsGUI = true;
            g_Device = ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;
            g_Motor = g_Device.g_Motor;
            g_MotorG01 = g_Device.g_MotorLine;
            g_ConPar = MachinePar.Instance;
            g_Light = g_Device.g_Lamp;

            // Worked numbers for the 140 by 140 picture: x0 = y0 = 70 and Spacing = 70 / 7 = 10,
            // so each zone band is 10 pixels wide and the centre disc has radius 10.
            picWidth = picLight.Width;
            picHeigh = picLight.Height;
            x0 = picWidth / 2;
            y0 = picHeigh / 2;
            Spacing = (picWidth / 2) / 7;

            IsHaveAdditional = g_ConPar.par.IsAdditionalLight;
            // Off-screen buffer the size of the picture; timerGUI_Tick draws here first and then
            // copies it in one step.
            memBmp = new Bitmap((int)picWidth, (int)picHeigh);
            memGrap = Graphics.FromImage(memBmp);
            grap = picLight.CreateGraphics();
            memGrap.SmoothingMode = SmoothingMode.AntiAlias;

            // Clicks on the diagram are accepted from the start, whatever layout was restored.
            IsMouse = true;

            trbValue.Value = 0;
            LabValue.Text = "0";
           
            IsUpAllFlag = false;
            IsDownAllFlag = false;
            // Due time 0 and period 50 ms; SendCmdRun runs on thread-pool threads.
            timerUpdataLight = new System.Threading.Timer(SendCmdRun, null, 0, 50);
            // MyLocation holds the last position, from LocationChanged or from
            // LightValueSerialize(true).
            Location = new Point(MyLocation.X, MyLocation.Y);
            // Copies the saved slider position into trbValue and LabValue; setting Value in code
            // does not raise Scroll, so nothing is sent to the lamps here.
            GUI();
            
            timerGUI.Enabled = true;
        }

        /// <summary>
        /// Saves the zone values, then stops the thread-pool timer before disposing it so SendCmdRun is
        /// not scheduled again.
        /// Clearing _Instance makes Instance build a fresh form next time. Zone values are static
        /// and survive the close.
        /// </summary>
        private void frm44LightGUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // From here on GUI() no longer reaches this closing form.
            IsGUI = false;
            // Writes the current state so the next start can read it back.
            LightValueSerialize(false);
            timerUpdataLight.Change(-1, -1);
            timerUpdataLight.Dispose();
            timerUpdataLight = null;
            _Instance = null;
        }

        /// <summary>
        /// Every move is mirrored into the static MyLocation, so a reopened form and the saved INI
        /// both get the latest position.
        /// </summary>
        private void frm44LightGUI_LocationChanged(object sender, EventArgs e)
        {
            MyLocation.X = Location.X;
            MyLocation.Y = Location.Y;
        }
        #endregion

        /// <summary>
        /// Handles the five mode buttons and the laser button. The off button closes every zone,
        /// zeroes their brightness and sends one all-off command. A layout button stores its mode
        /// number and re-enables clicks. The laser button flips the laser channel and sends it at
        /// once.
        /// </summary>
        private void btnSelectMode_Click(object sender, EventArgs e)
        {
            // Selections are dropped for every button, the laser button included, so the next
            // slider move only reaches zones clicked after this.
            IsUpAllFlag = false;
            IsDownAllFlag = false;
            for (int k = 0; k <= 5; k++)
            {
                IsRingFlag[k] = false;
            }
            for (int k = 0; k <= 7; k++)
            {
                IsInSideRegionFlag[k] = false;
            }
            for (int k = 0; k <= 3; k++)
            {
                IsOutSideRoadFlag[k] = false;
            }
            for (int i = 0; i <= 4; i++)
            {
                for (int k = 0; k <= 7; k++)
                {
                    IsInSideRoadFlag[i][k] = false;
                }
            }

            if (sender == btnOffMode)
            {
                // Locks the diagram until a layout button is pressed; op_mode keeps its value.
                // LaserRoadValue keeps its RealValue, only its IsOpen is cleared below.
                IsMouse = false;
                trbValue.Value = 0;
                LabValue.Text = "0";
                IsAdditional = false;
                IsUpAllFlag = false;
                IsDownAllFlag = false;
                AdditionalValue.IsOpen = false;
                AdditionalValue.RealValue = 0;
                LaserRoadValue.IsOpen = false;
                UpAllValue.IsOpen = false;
                UpAllValue.RealValue = 0;
                DownAllValue.IsOpen = false;
                DownAllValue.RealValue = 0;
                for (int k = 0; k <= 5; k++)
                {
                    RingValue[k].IsOpen = false;
                    RingValue[k].RealValue = 0;
                }
                for (int k = 0; k <= 7; k++)
                {
                    InSideRegionValue[k].IsOpen = false;
                    InSideRegionValue[k].RealValue = 0;
                }
                for (int k = 0; k <= 3; k++)
                {
                    OutSideRoadValue[k].IsOpen = false;
                    OutSideRoadValue[k].RealValue = 0;
                }
                for (int i = 0; i <= 4; i++)
                {
                    for (int k = 0; k <= 7; k++)
                    {
                        InSideRoadValue[i][k].IsOpen = false;
                        InSideRoadValue[i][k].RealValue = 0;
                    }
                }
                // LaserRoadValue was just closed, so this always shows the closed image.
                btnLaser.BackgroundImage = (LaserRoadValue.IsOpen) ? Properties.Resources.LaserOpen : Properties.Resources.LaserClose;
                // Seven closed channels at brightness 0, sent straight away in one call rather
                // than through IsSendCmd.
                g_Light.Set_All_LightEx(new bool[7], new int[7], 0);
            }
            else if (sender == btnAllMode)
            {
                // Layout buttons change only the drawing and the click mapping; lamp output
                // changes with the next click or slider move.
                op_mode = 0;
                IsMouse = true;
            }
            else if (sender == btnRingMode)
            {
                op_mode = 1;
                IsMouse = true;
            }
            else if (sender == btnRegionalMode)
            {
                op_mode = 2;
                IsMouse = true;
            }
            else if (sender == btnRoadMode)
            {
                op_mode = 3;
                IsMouse = true;
            }
            else if (sender == btnLaser)
            {
                // Sent at once on channel 44, the slot SendCmdRun uses for the laser in the road
                // buffer, without waiting for IsSendCmd.
                LaserRoadValue.IsOpen = !LaserRoadValue.IsOpen;
                btnLaser.BackgroundImage = (LaserRoadValue.IsOpen) ? Properties.Resources.LaserOpen : Properties.Resources.LaserClose;
                g_Light.SetRoad(44, LaserRoadValue.IsOpen, 0);
            }
        }

        /// <summary>
        /// Turns a click into zone toggles. The corner light is checked first. Otherwise the
        /// distance from the centre picks the band, CheckInTriangle picks the 45-degree sector, and
        /// op_mode decides which zone arrays those map to. Each hit zone has IsOpen flipped and its
        /// selection flag set. UpdataLightMode then copies coarse state to the finer arrays, and
        /// IsSendCmd asks SendCmdRun to send.
        /// </summary>
        void picLight_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsMouse) { return; }
            float X = 0; //检查的点坐标X
            float Y = 0; //检查的点坐标Y
            float ma_X = 0; //椭圆的左上角X
            float ma_Y = 0; //椭圆的左上角Y
            float ma_Width = 0; //椭圆的宽
            float ma_Height = 0; //椭圆的高
            float LG = 0; //检查的点与椭圆中心的距离
            float CxLine = 0; //检查点X坐标与椭圆中心X坐标的差值
            float CyLine = 0; //检查点Y坐标与椭圆中心Y坐标的差值

            //同轴光处理
            if (IsHaveAdditional)
            {
                // Corner light circle: top-left at (1,1) and diameter 2*Spacing, so with Spacing
                // 10 its centre is (11,11) and its radius 10. A click at (15,8) lies 5 pixels from
                // that centre and hits it. The circle's nearest point is about 73 pixels from the
                // main centre, outside the 70 pixel disc, so it never overlaps a zone.
                LG = 1 * Spacing;
                ma_X = 1;
                ma_Y = 1;
                ma_Width = 2 * LG;
                ma_Height = 2 * LG;
                ma_X += ma_Width / 2;
                ma_Y += ma_Height / 2;
                CxLine = e.X - ma_X;
                CyLine = e.Y - ma_Y;
                LG = (float)Math.Sqrt(CxLine * CxLine + CyLine * CyLine);
                if (LG <= Spacing)
                {
                    IsAdditional = true;
                    AdditionalValue.IsOpen = !AdditionalValue.IsOpen;
                    UpdataLightMode();
                    IsSendCmd = true;
                    // Returns before the zone test, so one click never toggles both the corner
                    // light and a zone.
                    return;
                }
            }

            // Any click outside the corner light sends later slider moves back to the layout
            // zones.
            IsAdditional = false;

            X = e.X;
            Y = e.Y;
            CxLine = X - x0;
            CyLine = Y - y0;
            LG = (float)Math.Sqrt(CxLine * CxLine + CyLine * CyLine);
            // Clicks on or beyond the outer edge, such as in the picture corners, are ignored;
            // with Spacing 10 that is any distance of 70 or more.
            if (LG >= 7 * Spacing) { return; }
            // The sector index comes from the first triangle that contains the point, clockwise in
            // 45-degree steps from due left in y-down screen coordinates; the else-if chain marks
            // at most one. A click at (10,50), left of and slightly above the centre, falls in
            // triangle 0.
            bool[] LampRegionFlag = new bool[8];
            // The band index comes from the distance: 6 Spacing or more gives ring 0, 1 to 2
            // Spacing gives ring 5, and below 1 Spacing none is set, which is the centre disc.
            // With Spacing 10, a click 43 pixels out gives ring 2, the band 40..50.
            bool[] LampRingFlag = new bool[6];
            {
                //构造外环扇形标志
                if (CheckInTriangle(0, X, Y)) { LampRegionFlag[0] = true; }
                else if (CheckInTriangle(1, X, Y)) { LampRegionFlag[1] = true; }
                else if (CheckInTriangle(2, X, Y)) { LampRegionFlag[2] = true; }
                else if (CheckInTriangle(3, X, Y)) { LampRegionFlag[3] = true; }
                else if (CheckInTriangle(4, X, Y)) { LampRegionFlag[4] = true; }
                else if (CheckInTriangle(5, X, Y)) { LampRegionFlag[5] = true; }
                else if (CheckInTriangle(6, X, Y)) { LampRegionFlag[6] = true; }
                else if (CheckInTriangle(7, X, Y)) { LampRegionFlag[7] = true; }
            }

            {
                //构造内环扇形标志
                if (LG >= 6 * Spacing) { LampRingFlag[0] = true; }
                else if (LG >= 5 * Spacing) { LampRingFlag[1] = true; }
                else if (LG >= 4 * Spacing) { LampRingFlag[2] = true; }
                else if (LG >= 3 * Spacing) { LampRingFlag[3] = true; }
                else if (LG >= 2 * Spacing) { LampRingFlag[4] = true; }
                else if (LG >= 1 * Spacing) { LampRingFlag[5] = true; }
            }

            // The same hit maps to different zones per layout. In every layout a click inside 1
            // Spacing flips the centre disc and sets IsDownAllFlag, and any other click clears
            // that flag.
            switch (op_mode)
            {
                // Anything beyond 1 Spacing flips the whole outer disc. A click at exactly 1
                // Spacing matches neither test and leaves both flags false.
                case (int)OpMode.ALL:
                {
                    if (LG > 1 * Spacing) { IsUpAllFlag = true; UpAllValue.IsOpen = !(UpAllValue.IsOpen); }
                    else { IsUpAllFlag = false; }
                    if (LG < 1 * Spacing) { IsDownAllFlag = true; DownAllValue.IsOpen = !(DownAllValue.IsOpen); }
                    else { IsDownAllFlag = false; }
                }
                    break;
                // The hit band flips its ring and stays selected; rings picked by earlier clicks
                // stay selected as well.
                case (int)OpMode.RING:
                {
                    for (int k = 0; k <= 5; k++)
                    {
                        if (LampRingFlag[k]) { IsRingFlag[k] = true; RingValue[k].IsOpen = !RingValue[k].IsOpen; }
                    }
                    if (LG < 1 * Spacing) { IsDownAllFlag = true; DownAllValue.IsOpen = !(DownAllValue.IsOpen); }
                    else { IsDownAllFlag = false; }
                }
                    break;
                // In the outer band the quadrant holding the sector flips: sectors 0-1 are
                // quadrant 0, 2-3 quadrant 1, 4-5 quadrant 2 and 6-7 quadrant 3. Strictly between
                // 1 and 6 Spacing the sector itself flips.
                case (int)OpMode.REGIONAL:
                {
                    if (LampRingFlag[0])
                    {
                        if (LampRegionFlag[0] || LampRegionFlag[1]) { IsOutSideRoadFlag[0] = true; OutSideRoadValue[0].IsOpen = !OutSideRoadValue[0].IsOpen; }
                        if (LampRegionFlag[2] || LampRegionFlag[3]) { IsOutSideRoadFlag[1] = true; OutSideRoadValue[1].IsOpen = !OutSideRoadValue[1].IsOpen; }
                        if (LampRegionFlag[4] || LampRegionFlag[5]) { IsOutSideRoadFlag[2] = true; OutSideRoadValue[2].IsOpen = !OutSideRoadValue[2].IsOpen; }
                        if (LampRegionFlag[6] || LampRegionFlag[7]) { IsOutSideRoadFlag[3] = true; OutSideRoadValue[3].IsOpen = !OutSideRoadValue[3].IsOpen; }
                    }

                    if (LG < 6 * Spacing && LG > 1 * Spacing)
                    {
                        for (int k = 0; k <= 7; k++)
                        {
                            if (LampRegionFlag[k])
                            {
                                IsInSideRegionFlag[k] = true;
                                InSideRegionValue[k].IsOpen = !InSideRegionValue[k].IsOpen;
                            }
                        }
                    }
                    if (LG < 1 * Spacing) { IsDownAllFlag = true; DownAllValue.IsOpen = !(DownAllValue.IsOpen); }
                    else { IsDownAllFlag = false; }
                }
                    break;
                // The outer band maps to quadrants as in the regional layout; bands 1..5 flip one
                // cell of the five by eight grid, band i going to row i-1. A click 43 pixels out
                // in sector 4 is band 2 and flips InSideRoadValue[1][4].
                case (int)OpMode.ROAD:
                {
                    if (LampRingFlag[0])
                    {
                        if (LampRegionFlag[0] || LampRegionFlag[1]) { IsOutSideRoadFlag[0] = true; OutSideRoadValue[0].IsOpen = !OutSideRoadValue[0].IsOpen; }
                        if (LampRegionFlag[2] || LampRegionFlag[3]) { IsOutSideRoadFlag[1] = true; OutSideRoadValue[1].IsOpen = !OutSideRoadValue[1].IsOpen; }
                        if (LampRegionFlag[4] || LampRegionFlag[5]) { IsOutSideRoadFlag[2] = true; OutSideRoadValue[2].IsOpen = !OutSideRoadValue[2].IsOpen; }
                        if (LampRegionFlag[6] || LampRegionFlag[7]) { IsOutSideRoadFlag[3] = true; OutSideRoadValue[3].IsOpen = !OutSideRoadValue[3].IsOpen; }
                    }
                    for (int i = 1; i <= 5; i++)
                    {
                        if (LampRingFlag[i])
                        {
                            for (int k = 0; k <= 7; k++)
                            {
                                if (LampRegionFlag[k])
                                {
                                    IsInSideRoadFlag[i - 1][k] = true;
                                    InSideRoadValue[i - 1][k].IsOpen = !InSideRoadValue[i - 1][k].IsOpen;
                                }
                            }
                        }
                    }
                    if (LG < 1 * Spacing) { IsDownAllFlag = true; DownAllValue.IsOpen = !(DownAllValue.IsOpen); }
                    else { IsDownAllFlag = false; }
                }
                    break;
            }
            // Runs before IsSendCmd is raised, so the finer arrays already match by the next
            // repaint and send.
            UpdataLightMode();
            IsSendCmd = true;
        }

        /// <summary>
        /// Applies a user slider move to what is selected and open: the corner light when it was
        /// the last click, otherwise the selected zones of the current layout. Closed or unselected
        /// zones keep their value. In the zone path IsSendCmd is raised even if no zone took the
        /// value.
        /// </summary>
        void trbValue_Scroll(object sender, EventArgs e)
        {
            int realLightValue = trbValue.Value;
            int supValue = 0;
            string dispValue = "";

            // Maps 0..1023 to the 0..255 label with rounding: 512 gives 512*255/1023 = 127.6, and
            // adding 0.5 then truncating gives 128; 1023 gives 255.5, truncated to 255.
            supValue = (int)((realLightValue * 255 / 1023d) + 0.5);
            if (supValue > 255) { supValue = 255; }
            else if (supValue < 0) { supValue = 0; }

            dispValue = supValue + "";
            LabValue.Text = dispValue;

            // Kept in static fields so LightValueSerialize saves them and GUI() puts the slider
            // back on the next Load.
            TrbRealVale.RealValue = realLightValue;
            TrbDispVale.RealValue = supValue;

            // The corner light comes first; when it is closed the move is taken but nothing is
            // stored or sent.
            if (IsHaveAdditional && IsAdditional)
            {
                if (AdditionalValue.IsOpen)
                {
                    AdditionalValue.RealValue = realLightValue;
                    IsSendCmd = true;
                }
                return;
            }

            switch (op_mode)
            {
                case (int)OpMode.ALL:
                    {
                        // In this layout a click sets only one of the two flags, and the outer
                        // disc is checked first.
                        if (IsUpAllFlag && UpAllValue.IsOpen) { UpAllValue.RealValue = realLightValue; }
                        else if (IsDownAllFlag && DownAllValue.IsOpen) { DownAllValue.RealValue = realLightValue; }

                    }
                    break;
                case (int)OpMode.RING:
                    {
                        // A selected, open centre disc takes the value alone; otherwise every
                        // selected, open zone of the layout gets it.
                        if (IsDownAllFlag && DownAllValue.IsOpen) { DownAllValue.RealValue = realLightValue; }
                        else
                        {
                            for (int k = 0; k <= 5; k++)
                            {
                                if (IsRingFlag[k] && RingValue[k].IsOpen) { RingValue[k].RealValue = realLightValue; }
                            }
                        }
                    }
                    break;
                case (int)OpMode.REGIONAL:
                    {
                        if (IsDownAllFlag && DownAllValue.IsOpen) { DownAllValue.RealValue = realLightValue; }
                        else
                        {
                            for (int k = 0; k <= 3; k++)
                            {
                                if (IsOutSideRoadFlag[k] && OutSideRoadValue[k].IsOpen) { OutSideRoadValue[k].RealValue = realLightValue; }
                            }
                            for (int k = 0; k <= 7; k++)
                            {
                                if (IsInSideRegionFlag[k] && InSideRegionValue[k].IsOpen) { InSideRegionValue[k].RealValue = realLightValue; }
                            }
                        }
                    }
                    break;
                case (int)OpMode.ROAD:
                    {
                        if (IsDownAllFlag && DownAllValue.IsOpen) { DownAllValue.RealValue = realLightValue; }
                        else
                        {
                            for (int k = 0; k <= 3; k++)
                            {
                                if (IsOutSideRoadFlag[k] && OutSideRoadValue[k].IsOpen) { OutSideRoadValue[k].RealValue = realLightValue; }
                            }
                            for (int i = 0; i <= 4; i++)
                            {
                                for (int k = 0; k <= 7; k++)
                                {
                                    if (IsInSideRoadFlag[i][k] && InSideRoadValue[i][k].IsOpen) { InSideRoadValue[i][k].RealValue = realLightValue; }
                                }
                            }
                        }
                    }
                    break;
            }
            IsSendCmd = true;
        }

        /// <summary>
        /// Tests whether a point lies in one of eight triangles, each joining the picture centre to
        /// two points on the picture border. Region k covers the 45-degree sector starting at 180 +
        /// 45k degrees, clockwise on screen, which matches the StartAngle tables used for drawing.
        /// The test fills a GraphicsPath into a Region and asks Region.IsVisible. The triangles
        /// reach the picture corners beyond the disc, but picLight_MouseDown has already rejected
        /// those points.
        /// </summary>
        private bool CheckInTriangle(int region, float x, float y)
        {
            GraphicsPath gp = new GraphicsPath();
            Region re = new Region();
            PointF myPoint = new PointF(x, y);
            PointF[] polygon=null;
                switch (region)
                {
                    case 0:
                        polygon = new PointF[]
                            {
                                new PointF(0f, 0f),
                                new PointF(0f, picHeigh / 2),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 1:
                        polygon = new PointF[]
                            {
                                new PointF(0f, 0f),
                                new PointF(picWidth / 2, 0f),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 2:
                        polygon = new PointF[]
                            {
                                new PointF(picWidth / 2, 0f),
                                new PointF(picWidth, 0f),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 3:
                        polygon = new PointF[]
                            {
                                new PointF(picWidth, 0f),
                                new PointF(picWidth, picHeigh / 2),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 4:
                        polygon = new PointF[]
                            {
                                new PointF(picWidth, picHeigh / 2),
                                new PointF(picWidth, picHeigh),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 5:
                        polygon = new PointF[]
                            {
                                new PointF(picWidth, picHeigh),
                                new PointF(picWidth / 2, picHeigh),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 6:
                        polygon = new PointF[]
                            {
                                new PointF(picWidth / 2, picHeigh),
                                new PointF(0f, picHeigh),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                    case 7:
                        polygon = new PointF[]
                            {
                                new PointF(0f, picHeigh),
                                new PointF(0f, picHeigh / 2),
                                new PointF(picWidth / 2, picHeigh / 2),
                            };
                        break;
                }

                gp.Reset();
                // A Region built with new Region() starts infinite; emptying it first means the
                // union holds only the triangle, otherwise every point would test as inside.
                re.MakeEmpty();//清空Region,并设为Empty
                gp.AddPolygon(polygon);
                re.Union(gp);//将gp线合并到region中
                // For the 140 pixel picture, region 0 is (0,0), (0,70), (70,70); a point at
                // (10,50) lies inside it.
                return re.IsVisible(myPoint);
        }


        /// <summary>
        /// 绘制扇环
        /// </summary>
        /// <param name="pen">画笔</param>
        /// <param name="r0">内半径</param>
        /// <param name="r1">外半径</param>
        /// <param name="startAngle">扇环开始角度</param>
        /// <param name="sweepAngle">扇环扫过角度</param>
        private void DarwFanRing(Pen pen, int r0, int r1, float startAngle, float sweepAngle)
        {
            // Outline only: two radial edges from radius r0*Spacing to r1*Spacing at the start and
            // end angles, plus arcs on both radii; nothing is filled. x0 + r*cos and y0 + r*sin
            // use the same clockwise y-down angle sense as DrawArc, so edges and arcs meet.
            // Example: r0 7, r1 6, start 180 and Spacing 10 give an edge from (0,70) to (10,70).
            // The order of r0 and r1 does not matter.
            float ma_X = 0; //椭圆的左上角X
            float ma_Y = 0; //椭圆的左上角Y
            float ma_Width = 0; //宽度
            float ma_Height = 0; //高度

            double tempAngle0 = 0;//开始角度
            double tempAngle1 = 0;//结束角度
            double tempAngle0_r0 = 0;
            double tempAngle1_r1 = 0;

            PointF[] points = new PointF[4] { new PointF(), new PointF(), new PointF(), new PointF() };

            // These two hold radii in pixels, r0 and r1 times Spacing; the next two are the start
            // and end angles in radians for Math.Cos and Math.Sin.
            tempAngle0_r0 = Spacing * r0;
            tempAngle1_r1 = Spacing * r1;
            tempAngle0 = (startAngle) * Math.PI / 180;
            tempAngle1 = (startAngle + sweepAngle) * Math.PI / 180;
            points[0].X = (float)(x0 + tempAngle0_r0 * Math.Cos(tempAngle0));
            points[0].Y = (float)(y0 + tempAngle0_r0 * Math.Sin(tempAngle0));
            points[1].X = (float)(x0 + tempAngle1_r1 * Math.Cos(tempAngle0));
            points[1].Y = (float)(y0 + tempAngle1_r1 * Math.Sin(tempAngle0));
            points[2].X = (float)(x0 + tempAngle0_r0 * Math.Cos(tempAngle1));
            points[2].Y = (float)(y0 + tempAngle0_r0 * Math.Sin(tempAngle1));
            points[3].X = (float)(x0 + tempAngle1_r1 * Math.Cos(tempAngle1));
            points[3].Y = (float)(y0 + tempAngle1_r1 * Math.Sin(tempAngle1));
            memGrap.DrawLine(pen, points[0], points[1]);
            memGrap.DrawLine(pen, points[2], points[3]);

            // Bounding square of the inner arc: centred on (x0, y0) with side twice the radius.
            ma_Width = (float)tempAngle0_r0;
            ma_X = x0 - ma_Width;
            ma_Y = y0 - ma_Width;
            ma_Width = 2 * ma_Width;
            ma_Height = ma_Width;
            memGrap.DrawArc(pen, ma_X, ma_Y, ma_Width, ma_Height, startAngle, sweepAngle);

            ma_Width = (float)tempAngle1_r1;
            ma_X = x0 - ma_Width;
            ma_Y = y0 - ma_Width;
            ma_Width = 2 * ma_Width;
            ma_Height = ma_Width;
            memGrap.DrawArc(pen, ma_X, ma_Y, ma_Width, ma_Height, startAngle, sweepAngle);
        }

        /// <summary>
        /// Repaints the whole diagram from the static zone values and the selection flags. Each
        /// zone is filled grey (green for the centre disc) at a level taken from its brightness,
        /// with larger shapes first so smaller ones cover their middle. Outlines then show green
        /// for selected and open, red for selected and closed, and blue otherwise. The corner light
        /// comes last, then the buffer is copied to the picture.
        /// </summary>
        private void timerGUI_Tick(object sender, System.EventArgs e)
        {
            memGrap.Clear(Color.Black);
            Pen pen = new Pen(Color.Blue, 2);
            SolidBrush sb = new SolidBrush(Color.Black);

            int i8 = 0;
            int[] arrI8 = null;
            int[] arrI8Y1 = null;

            float ma_Width = 0;
            float ma_Height = 0;
            float ma_X = 0;
            float ma_Y = 0;

            int i = 0; int j = 0;
            float[] StartAngle = null;
            float SweepAngle = 0;
            // Scale from 0..1023 brightness to 0..255 colour level: each zone uses value*GetScall
            // + 0.5, truncated and clamped, so 1023 gives 255 and 300 gives 75.
            double GetScall = 255.0 / 1023;

            //全选模式
            if (op_mode == (int)OpMode.ALL)
            {
                {
                    // A closed zone paints black whatever its stored value, and in laser focus
                    // every level is forced to 0.
                    i8 = (UpAllValue.IsOpen) ? UpAllValue.RealValue : 0;
                    i8 = (int)(i8 * GetScall + 0.5);
                    if (i8 > 255) { i8 = 255; }
                    else if (i8 < 0) { i8 = 0; }
                    if (IschbLaserFoucs) { i8 = 0; }
                    //绘制大圈
                    ma_Width = 7 * Spacing;
                    ma_X = x0 - ma_Width;
                    ma_Y = y0 - ma_Width;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    sb.Color = Color.FromArgb(i8, i8, i8);
                    // Filled first at radius 7 Spacing; the centre disc drawn next covers its
                    // middle.
                    memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                    memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);

                    i8 = (DownAllValue.IsOpen) ? DownAllValue.RealValue : 0;
                    i8 = (int)(i8 * GetScall + 0.5);
                    if (i8 > 255) { i8 = 255; }
                    else if (i8 < 0) { i8 = 0; }
                    if (IschbLaserFoucs) { i8 = 0; }
                    //绘制小圈
                    ma_Width = 1 * Spacing;
                    ma_X = x0 - ma_Width;
                    ma_Y = y0 - ma_Width;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    sb.Color = Color.FromArgb(0, i8, 0);
                    memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                    memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);

                    // Outlines are skipped in laser focus. The small circle is drawn first in the
                    // outer disc's colour and then again in the centre disc's colour, so the
                    // centre colour wins on that edge.
                    if (!IschbLaserFoucs)
                    {
                        pen.Color = (IsUpAllFlag) ?
                                ((UpAllValue.IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                        ma_Width = 7 * Spacing;
                        ma_X = x0 - ma_Width;
                        ma_Y = y0 - ma_Width;
                        ma_Width = 2 * ma_Width;
                        ma_Height = ma_Width;
                        memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);

                        ma_Width = 1 * Spacing;
                        ma_X = x0 - ma_Width;
                        ma_Y = y0 - ma_Width;
                        ma_Width = 2 * ma_Width;
                        ma_Height = ma_Width;
                        memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);

                        ma_Width = 1 * Spacing;
                        ma_X = x0 - ma_Width;
                        ma_Y = y0 - ma_Width;
                        ma_Width = 2 * ma_Width;
                        ma_Height = ma_Width;
                        pen.Color = (IsDownAllFlag) ?
                                ((DownAllValue.IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                        memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                    }
                }
            }

            //环形模式
            if (op_mode == (int)OpMode.RING)
            {
                {
                    // Radii in Spacing units from outside in. Ring j is filled as a disc of radius
                    // arrI8[j] and ring j+1 then covers its middle, leaving the band between
                    // arrI8[j+1] and arrI8[j]; ring 0 is 6..7 and ring 5 is 1..2, the same bands
                    // as the click test.
                    arrI8 = new int[] { 7, 6, 5, 4, 3, 2, 1 };
                    for (j = 0; j <= 5; j++)
                    {
                        i8 = (RingValue[j].IsOpen) ? RingValue[j].RealValue : 0;
                        i8 = (int)(i8 * GetScall + 0.5);
                        if (i8 > 255) { i8 = 255; }
                        else if (i8 < 0) { i8 = 0; }
                        if (IschbLaserFoucs) { i8 = 0; }
                        //绘制圆环
                        ma_Width = arrI8[j] * Spacing;
                        ma_X = x0 - ma_Width;
                        ma_Y = y0 - ma_Width;
                        ma_Width = 2 * ma_Width;
                        ma_Height = ma_Width;
                        sb.Color = Color.FromArgb(i8, i8, i8);
                        memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                        memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                    }

                    i8 = (DownAllValue.IsOpen) ? DownAllValue.RealValue : 0;
                    i8 = (int)(i8 * GetScall + 0.5);
                    if (i8 > 255) { i8 = 255; }
                    else if (i8 < 0) { i8 = 0; }
                    if (IschbLaserFoucs) { i8 = 0; }
                    //绘制小圈
                    ma_Width = 1 * Spacing;
                    ma_X = x0 - ma_Width;
                    ma_Y = y0 - ma_Width;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    sb.Color = Color.FromArgb(0, i8, 0);
                    memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                    memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                    if (!IschbLaserFoucs)
                    {
                        // Each ring outline draws both of its circles, so a circle shared by two
                        // rings ends up in the colour of the inner ring, which is drawn later.
                        for (i = 0; i <= 5; i++)
                        {
                            pen.Color = (IsRingFlag[i]) ?
                                     ((RingValue[i].IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                            ma_Width = arrI8[i] * Spacing;
                            ma_X = x0 - ma_Width;
                            ma_Y = y0 - ma_Width;
                            ma_Width = 2 * ma_Width;
                            ma_Height = ma_Width;
                            memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                            ma_Width = arrI8[(i) + 1] * Spacing;
                            ma_X = x0 - ma_Width;
                            ma_Y = y0 - ma_Width;
                            ma_Width = 2 * ma_Width;
                            ma_Height = ma_Width;
                            memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                        }

                        ma_Width = 1 * Spacing;
                        ma_X = x0 - ma_Width;
                        ma_Y = y0 - ma_Width;
                        ma_Width = 2 * ma_Width;
                        ma_Height = ma_Width;
                        pen.Color = (IsDownAllFlag) ?
                                 ((DownAllValue.IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                        memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                    }
                }
            }
            //区域模式
            if (op_mode == (int)OpMode.REGIONAL)
            {
                //外虚框
                StartAngle = new float[4] { 180, 270, 0, 90 };
                // Quadrants 0..3 start at 180, 270, 0 and 90 degrees, each 90 wide, so quadrant 0
                // is top-left on screen; they are filled as whole pies of radius 7 Spacing, and
                // the sectors drawn next cover all but the outer band.
                SweepAngle = 90;
                ma_Width = 7 * Spacing;
                ma_X = x0 - ma_Width;
                ma_Y = y0 - ma_Width;
                ma_Width = 2 * ma_Width;
                ma_Height = ma_Width;
                for (i = 0; i <= 3; i++)
                {
                    i8 = (OutSideRoadValue[i].IsOpen) ? OutSideRoadValue[i].RealValue : 0;
                    i8 = (int)(i8 * GetScall + 0.5);
                    if (i8 > 255) { i8 = 255; }
                    else if (i8 < 0) { i8 = 0; }
                    if (IschbLaserFoucs) { i8 = 0; }
                    sb.Color = Color.FromArgb(i8, i8, i8);
                    memGrap.FillPie(sb, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[i], SweepAngle);
                    {
                        memGrap.DrawPie(pen, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[i], SweepAngle);
                    }
                }

                //内实块
                StartAngle = new float[8] { 180, 225, 270, 315, 0, 45, 90, 135 };
                // Eight 45-degree sectors filled as pies of radius 6 Spacing, covering the
                // quadrant fills except the outer band; the centre disc then covers their middle.
                SweepAngle = 45;
                ma_Width = 6 * Spacing;
                ma_X = x0 - ma_Width;
                ma_Y = y0 - ma_Width;
                ma_Width = 2 * ma_Width;
                ma_Height = ma_Width;
                for (i = 0; i <= 7; i++)
                {
                    i8 = (InSideRegionValue[i].IsOpen) ? InSideRegionValue[i].RealValue : 0;
                    i8 = (int)(i8 * GetScall + 0.5);
                    if (i8 > 255) { i8 = 255; }
                    else if (i8 < 0) { i8 = 0; }
                    if (IschbLaserFoucs) { i8 = 0; }
                    sb.Color = Color.FromArgb(i8, i8, i8);
                    memGrap.FillPie(sb, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[i], SweepAngle);
                    {
                        memGrap.DrawPie(pen, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[i], SweepAngle);
                    }
                }

                i8 = (DownAllValue.IsOpen) ? DownAllValue.RealValue : 0;
                i8 = (int)(i8 * GetScall + 0.5);
                if (i8 > 255) { i8 = 255; }
                else if (i8 < 0) { i8 = 0; }
                if (IschbLaserFoucs) { i8 = 0; }
                //绘制小圈
                ma_Width = 1 * Spacing;
                ma_X = x0 - ma_Width;
                ma_Y = y0 - ma_Width;
                ma_Width = 2 * ma_Width;
                ma_Height = ma_Width;
                sb.Color = Color.FromArgb(0, i8, 0);
                memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                // Outlines go through DarwFanRing so only each zone's band is traced: quadrants
                // between 6 and 7 Spacing, sectors between 1 and 6.
                if (!IschbLaserFoucs)
                {
                    //外环
                    StartAngle = new float[4] { 180, 270, 0, 90 };
                    SweepAngle = 90;
                    for (i = 0; i <= 3; i++)
                    {
                        pen.Color = (IsOutSideRoadFlag[i]) ?
                                ((OutSideRoadValue[i].IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                        DarwFanRing(pen, 7, 6, StartAngle[i], SweepAngle);
                    }

                    //内扇
                    StartAngle = new float[8] { 180, 225, 270, 315, 0, 45, 90, 135 };
                    SweepAngle = 45;
                    for (i = 0; i <= 7; i++)
                    {
                        pen.Color = (IsInSideRegionFlag[i]) ?
                                ((InSideRegionValue[i].IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                        DarwFanRing(pen, 6, 1, StartAngle[i], SweepAngle);
                    }

                    ma_Width = 1 * Spacing;
                    ma_X = x0 - ma_Width;
                    ma_Y = y0 - ma_Width;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    pen.Color = (IsDownAllFlag) ?
                            ((DownAllValue.IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                    memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                }
            }
            //顺道模式
            if (op_mode == (int)OpMode.ROAD)
            {
                //绘制外虚框
                StartAngle = new float[4] { 180, 270, 0, 90 };
                // Quadrant fills as in the regional layout, with the fill outline always blue.
                SweepAngle = 90;
                ma_Width = 7 * Spacing;
                ma_X = x0 - ma_Width;
                ma_Y = y0 - ma_Width;
                ma_Width = 2 * ma_Width;
                ma_Height = ma_Width;
                for (i = 0; i <= 3; i++)
                {
                    i8 = (OutSideRoadValue[i].IsOpen) ? OutSideRoadValue[i].RealValue : 0;
                    i8 = (int)(i8 * GetScall + 0.5);
                    if (i8 > 255) { i8 = 255; }
                    else if (i8 < 0) { i8 = 0; }
                    if (IschbLaserFoucs) { i8 = 0; }
                    pen.Color = Color.Blue;
                    sb.Color = Color.FromArgb(i8, i8, i8);
                    memGrap.FillPie(sb, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[i], SweepAngle);
                    memGrap.DrawPie(pen, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[i], SweepAngle);
                }

                // Row radii from outside in. Row i is filled as pies of radius arrI8Y1[i] and row
                // i+1 covers their middle, so row 0 ends up as the band 5..6 Spacing and row 4 as
                // 1..2; the sixth entry is only used as the inner radius of row 4's outline.
                arrI8Y1 = new int[] { 6, 5, 4, 3, 2, 1 };
                //绘制内扇
                StartAngle = new float[8] { 180, 225, 270, 315, 0, 45, 90, 135 };
                SweepAngle = 45;
                for (i = 0; i <= 4; i++)
                {
                    ma_Width = arrI8Y1[i] * Spacing;
                    ma_X = x0 - ma_Width;
                    ma_Y = y0 - ma_Width;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    for (j = 0; j <= 7; j++)
                    {
                        i8 = (InSideRoadValue[i][j].IsOpen) ? InSideRoadValue[i][j].RealValue : 0;
                        i8 = (int)(i8 * GetScall + 0.5);
                        if (i8 > 255) { i8 = 255; }
                        else if (i8 < 0) { i8 = 0; }
                        if (IschbLaserFoucs) { i8 = 0; }

                        pen.Color = Color.Blue;
                        sb.Color = Color.FromArgb(i8, i8, i8);
                        memGrap.FillPie(sb, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[j], SweepAngle);
                        memGrap.DrawPie(pen, ma_X, ma_Y, ma_Width, ma_Height, StartAngle[j], SweepAngle);
                    }
                }

                i8 = (DownAllValue.IsOpen) ? DownAllValue.RealValue : 0;
                i8 = (int)(i8 * GetScall + 0.5);
                if (i8 > 255) { i8 = 255; }
                else if (i8 < 0) { i8 = 0; }
                if (IschbLaserFoucs) { i8 = 0; }
                //绘制小圈
                ma_Width = 1 * Spacing;
                ma_X = x0 - ma_Width;
                ma_Y = y0 - ma_Width;
                ma_Width = 2 * ma_Width;
                ma_Height = ma_Width;
                sb.Color = Color.FromArgb(0, i8, 0);
                memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                if (!IschbLaserFoucs)
                {
                    // Replaced on the first loop pass; it only gives the pen a starting colour.
                    pen.Color = Color.Red;//赋默认值
                    //绘制外虚框
                    StartAngle = new float[] { 180, 270, 0, 90 };
                    SweepAngle = 90;
                    for (i = 0; i <= 3; i++)
                    {
                        pen.Color = (IsOutSideRoadFlag[i]) ?
                                ((OutSideRoadValue[i].IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                        DarwFanRing(pen, 7, 6, StartAngle[i], SweepAngle);
                    }

                    //绘制内扇
                    arrI8Y1 = new int[] { 6, 5, 4, 3, 2, 1 };
                    StartAngle = new float[8] { 180, 225, 270, 315, 0, 45, 90, 135 };
                    SweepAngle = 45;
                    for (i = 0; i <= 4; i++)
                    {
                        for (j = 0; j <= 7; j++)
                        {
                            pen.Color = (IsInSideRoadFlag[i][j]) ?
                                ((InSideRoadValue[i][j].IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                            // Row i outline spans arrI8Y1[i] to arrI8Y1[i+1]; for row 4 that is 2
                            // down to 1 Spacing.
                            DarwFanRing(pen, arrI8Y1[i], arrI8Y1[i + 1], StartAngle[j], SweepAngle);
                        }
                    }

                    ma_Width = 1 * Spacing;
                    ma_X = x0 - ma_Width;
                    ma_Y = y0 - ma_Width;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    pen.Color = (IsDownAllFlag) ?
                            ((DownAllValue.IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                    memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                }
            }

            //同轴光
            if (IsHaveAdditional)
            {
                // Corner light at (1,1) with diameter 2 Spacing, the same circle the click test
                // uses; it is filled grey from its brightness, and its selection outline follows
                // IsAdditional.
                i8 = (AdditionalValue.IsOpen) ? AdditionalValue.RealValue : 0;
                i8 = (int)(i8 * GetScall + 0.5);
                if (i8 > 255) { i8 = 255; }
                else if (i8 < 0) { i8 = 0; }
                if (IschbLaserFoucs) { i8 = 0; }
                //绘制同轴光
                ma_Width = 1 * Spacing;
                ma_X = 1;
                ma_Y = 1;
                ma_Width = 2 * ma_Width;
                ma_Height = ma_Width;
                sb.Color = Color.FromArgb(i8, i8, i8);
                memGrap.FillEllipse(sb, ma_X, ma_Y, ma_Width, ma_Height);
                memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                if (!IschbLaserFoucs)
                {
                    ma_Width = 1 * Spacing;
                    ma_X = 1;
                    ma_Y = 1;
                    ma_Width = 2 * ma_Width;
                    ma_Height = ma_Width;
                    pen.Color = (IsAdditional) ?
                            ((AdditionalValue.IsOpen) ? Color.Green : Color.Red) : Color.Blue;
                    memGrap.DrawEllipse(pen, ma_X, ma_Y, ma_Width, ma_Height);
                }
            }
            // One copy of the finished buffer to the picture through the Graphics taken in Load.
            grap.DrawImage(memBmp, 0, 0, picWidth, picHeigh);
        }

        /// <summary>
        /// Refreshes the slider and label from the saved values. Other code can call it at any
        /// time; it does nothing unless a form has loaded and not yet closed. Setting Value in code
        /// does not raise Scroll, so no lamp command follows.
        /// </summary>
        public static void GUI()
        {
            if (!IsGUI) { return; }
            frm44LightGUI gui = frm44LightGUI.Instance;
            // TrackBar rejects a Value outside 0..1023; LightValueSerialize(true) clamps
            // TrbRealVale to that range and trbValue_Scroll only stores slider positions.
            gui.trbValue.Value = TrbRealVale.RealValue;
            gui.LabValue.Text = TrbDispVale.RealValue.ToString();
        }


        /// <summary>
        /// Reads (IsRead true) or writes the mode, the window position and every zone's flag and
        /// value in section LightValue of Machine\Light45Value.INI under the start-up folder. It
        /// does nothing in either direction when light_type is −1 or lower. On read, brightness is
        /// clamped to 0..1023 and the label value to 0..255. A flag counts as open only when it
        /// reads 1.
        /// </summary>
        public static void LightValueSerialize(bool IsRead)
        {
            // Resolved against the start-up folder; reading and writing use the same file.
            string filePath = Application.StartupPath + @"\Machine\" + "Light45Value.INI";
            IniFile INI = new IniFile(filePath);

            int ReadINI_Data = 0;
            int i, j;

            // Assigned here as well, so static callers such as SetAllLamp find g_ConPar set even
            // if no form has loaded.
            g_ConPar = MachinePar.Instance;
            if (g_ConPar.par.light_type <= -1) { return; }
            if (IsRead)
            {
                {
                    // op_mode is taken as read, default 0; the window position defaults to
                    // (200,200).
                    INI.ReadInt("LightValue", "op_mode", 0, out ReadINI_Data);
                    op_mode = ReadINI_Data;

                    INI.ReadInt("LightValue", "LocationX", 200, out ReadINI_Data);
                    MyLocation.X = ReadINI_Data;

                    INI.ReadInt("LightValue", "LocationY", 200, out ReadINI_Data);
                    MyLocation.Y = ReadINI_Data;

                    // The defaults 512 and 128 agree with the slider mapping, since 512 shows as
                    // 128.
                    INI.ReadInt("LightValue", "TrbRealVale", 512, out ReadINI_Data);
                    if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                    else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                    TrbRealVale.RealValue = ReadINI_Data;

                    INI.ReadInt("LightValue", "TrbDispVale", 128, out ReadINI_Data);
                    if (ReadINI_Data > 255) { ReadINI_Data = 255; }
                    else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                    TrbDispVale.RealValue = ReadINI_Data;

                    // Every flag except the outer quadrants defaults to 1, so a missing key reads
                    // as open; outer quadrant flags default to closed.
                    INI.ReadInt("LightValue", "AdditionalFlag", 1, out ReadINI_Data);
                    AdditionalValue.IsOpen = ReadINI_Data == 1;

                    INI.ReadInt("LightValue", "AdditionalValue", 512, out ReadINI_Data);
                    if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                    else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                    AdditionalValue.RealValue = ReadINI_Data;

                    INI.ReadInt("LightValue", "LaserRoadFlag", 1, out ReadINI_Data);
                    LaserRoadValue.IsOpen = ReadINI_Data == 1;

                    INI.ReadInt("LightValue", "UpAllFlag", 1, out ReadINI_Data);
                    UpAllValue.IsOpen = ReadINI_Data == 1;

                    INI.ReadInt("LightValue", "UpAllValue", 512, out ReadINI_Data);
                    if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                    else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                    UpAllValue.RealValue = ReadINI_Data;

                    INI.ReadInt("LightValue", "DownAllFlag", 1, out ReadINI_Data);
                    DownAllValue.IsOpen = ReadINI_Data == 1;

                    INI.ReadInt("LightValue", "DownAllValue", 512, out ReadINI_Data);
                    if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                    else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                    DownAllValue.RealValue = ReadINI_Data;

                    for (i = 0; i <= 3; i++)
                    {
                        INI.ReadInt("LightValue", "OutSideRoad" + i + "Flag", 0, out ReadINI_Data);
                        OutSideRoadValue[i].IsOpen = ReadINI_Data == 1;

                        INI.ReadInt("LightValue", "OutSideRoad" + i + "Value", 512, out ReadINI_Data);
                        if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                        else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                        OutSideRoadValue[i].RealValue = ReadINI_Data;
                    }

                    for (i = 0; i <= 5; i++)
                    {
                        INI.ReadInt("LightValue", "Ring" + i + "Flag", 1, out ReadINI_Data);
                        RingValue[i].IsOpen = ReadINI_Data == 1;

                        INI.ReadInt("LightValue", "Ring" + i + "Value", 512, out ReadINI_Data);
                        if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                        else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                        RingValue[i].RealValue = ReadINI_Data;
                    }

                    for (i = 0; i <= 7; i++)
                    {
                        INI.ReadInt("LightValue", "InSideRegion" + i + "Flag", 1, out ReadINI_Data);
                        InSideRegionValue[i].IsOpen = ReadINI_Data == 1;

                        INI.ReadInt("LightValue", "InSideRegion" + i + "Value", 512, out ReadINI_Data);
                        if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                        else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                        InSideRegionValue[i].RealValue = ReadINI_Data;
                    }

                    // Keys InSideRoad_i_j_Flag and InSideRoad_i_j_Value for row i 0..4 and sector
                    // j 0..7, 80 keys in all.
                    for (i = 0; i <= 4; i++)
                    {
                        for (j = 0; j <= 7; j++)
                        {
                            INI.ReadInt("LightValue", "InSideRoad_" + i + "_" + j + "_Flag", 1, out ReadINI_Data);
                            InSideRoadValue[i][j].IsOpen = ReadINI_Data == 1;

                            INI.ReadInt("LightValue", "InSideRoad_" + i + "_" + j + "_Value", 512, out ReadINI_Data);
                            if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                            else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                            InSideRoadValue[i][j].RealValue = ReadINI_Data;
                        }
                    }
                }
            }
            else
            {
                {
                    // The write side stores values unchecked and flags as 1 or 0; for the laser
                    // only the flag is written.
                    INI.WriteInt("LightValue", "op_mode", op_mode);

                    INI.WriteInt("LightValue", "LocationX", MyLocation.X);
                    INI.WriteInt("LightValue", "LocationY", MyLocation.Y);

                    INI.WriteInt("LightValue", "TrbRealVale", TrbRealVale.RealValue);
                    INI.WriteInt("LightValue", "TrbDispVale", TrbDispVale.RealValue);

                    INI.WriteInt("LightValue", "AdditionalFlag", (AdditionalValue.IsOpen) ? 1 : 0);
                    INI.WriteInt("LightValue", "AdditionalValue", AdditionalValue.RealValue);

                    INI.WriteInt("LightValue", "LaserRoadFlag", (LaserRoadValue.IsOpen) ? 1 : 0);

                    INI.WriteInt("LightValue", "UpAllFlag", (UpAllValue.IsOpen) ? 1 : 0);
                    INI.WriteInt("LightValue", "UpAllValue", UpAllValue.RealValue);

                    INI.WriteInt("LightValue", "DownAllFlag", (DownAllValue.IsOpen) ? 1 : 0);
                    INI.WriteInt("LightValue", "DownAllValue", DownAllValue.RealValue);

                    for (i = 0; i <= 3; i++)
                    {
                        INI.WriteInt("LightValue", "OutSideRoad" + i + "Flag", (OutSideRoadValue[i].IsOpen) ? 1 : 0);
                        INI.WriteInt("LightValue", "OutSideRoad" + i + "Value", OutSideRoadValue[i].RealValue);
                    }

                    for (i = 0; i <= 5; i++)
                    {
                        INI.WriteInt("LightValue", "Ring" + i + "Flag", (RingValue[i].IsOpen) ? 1 : 0);
                        INI.WriteInt("LightValue", "Ring" + i + "Value", RingValue[i].RealValue);
                    }

                    for (i = 0; i <= 7; i++)
                    {
                        INI.WriteInt("LightValue", "InSideRegion" + i + "Flag", (InSideRegionValue[i].IsOpen) ? 1 : 0);
                        INI.WriteInt("LightValue", "InSideRegion" + i + "Value", InSideRegionValue[i].RealValue);
                    }

                    for (i = 0; i <= 4; i++)
                    {
                        for (j = 0; j <= 7; j++)
                        {
                            INI.WriteInt("LightValue", "InSideRoad_" + i + "_" + j + "_Flag", (InSideRoadValue[i][j].IsOpen) ? 1 : 0);
                            INI.WriteInt("LightValue", "InSideRoad_" + i + "_" + j + "_Value", InSideRoadValue[i][j].RealValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the current layout's coarse zones into the finer arrays so all arrays describe
        /// the same light pattern. The all layout copies the outer disc into every ring, sector,
        /// quadrant and grid cell. The ring layout copies ring 0 into the quadrants and ring i+1
        /// into grid row i. The regional layout copies sector j into column j of every row. The
        /// centre disc, corner light and laser are left alone.
        /// </summary>
        void UpdataLightMode()
        {
            switch (op_mode)
            {
                case (int)OpMode.ALL:
                    {
                        int i = 0; int j = 0;

                        for (i = 0; i <= 5; i++)
                        {
                            RingValue[i].IsOpen = UpAllValue.IsOpen;
                            RingValue[i].RealValue = UpAllValue.RealValue;
                        }

                        for (i = 0; i <= 7; i++)
                        {
                            InSideRegionValue[i].IsOpen = UpAllValue.IsOpen;
                            InSideRegionValue[i].RealValue = UpAllValue.RealValue;
                        }

                        for (i = 0; i <= 3; i++)
                        {
                            OutSideRoadValue[i].IsOpen = UpAllValue.IsOpen;
                            OutSideRoadValue[i].RealValue = UpAllValue.RealValue;
                        }

                        for (i = 0; i <= 4; i++)
                        {
                            for (j = 0; j <= 7; j++)
                            {
                                InSideRoadValue[i][j].IsOpen = UpAllValue.IsOpen;
                                InSideRoadValue[i][j].RealValue = UpAllValue.RealValue;
                            }
                        }
                    }
                    break;
                case (int)OpMode.RING:
                    {
                        int i = 0; int j = 0;

                        for (i = 0; i <= 3; i++)
                        {
                            OutSideRoadValue[i].IsOpen = RingValue[0].IsOpen;
                            OutSideRoadValue[i].RealValue = RingValue[0].RealValue;
                        }

                        for (i = 0; i <= 4; i++)
                        {
                            for (j = 0; j <= 7; j++)
                            {
                                // Row i lies in the band of ring i+1: ring 3 (3..4 Spacing) fills
                                // row 2, which is drawn between 3 and 4 Spacing.
                                InSideRoadValue[i][j].IsOpen = RingValue[i + 1].IsOpen;
                                InSideRoadValue[i][j].RealValue = RingValue[i + 1].RealValue;
                            }
                        }
                    }
                    break;
                case (int)OpMode.REGIONAL:
                    {
                        int i = 0; int j = 0;

                        for (j = 0; j <= 7; j++)
                        {
                            for (i = 0; i <= 4; i++)
                            {
                                // Quadrants need no copy here, because the regional layout edits
                                // OutSideRoadValue directly.
                                InSideRoadValue[i][j].IsOpen = InSideRegionValue[j].IsOpen;
                                InSideRoadValue[i][j].RealValue = InSideRegionValue[j].RealValue;
                            }
                        }
                    }
                    break;
                // Road cells are the finest zones, so there is nothing to copy.
                case (int)OpMode.ROAD:
                    {

                    }
                    break;

            }
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. It clears IsSendCmd before reading the values,
        /// so a change made while sending raises it again and goes out on the next tick. The
        /// command depends on the last click: the corner light, then the centre disc, then the
        /// layout's selected zones. Each zone send is followed by UpdataLightMode, so slider moves
        /// reach the finer arrays here rather than in trbValue_Scroll.
        /// </summary>
        private void SendCmdRun(object obj)
        {
            if (!IsSendCmd) { return; }
            IsSendCmd = false;
            int i = 0;
            int j = 0;
            if (IsHaveAdditional && IsAdditional)
            {
                // While the corner light was the last click, only its state is sent.
                g_Light.Coaxial_LightUpValue(AdditionalValue.IsOpen, AdditionalValue.RealValue);
            }
            else
            {
                switch (op_mode)
                {
                    case (int)OpMode.ALL:
                        {
                            // The centre disc is checked before the outer disc; with neither
                            // selected nothing is sent.
                            if (IsDownAllFlag)
                            {
                                g_Light.SetDown(DownAllValue.IsOpen, DownAllValue.RealValue);
                                UpdataLightMode();
                            }
                            else if (IsUpAllFlag)
                            {
                                g_Light.SetUp(UpAllValue.IsOpen, UpAllValue.RealValue);
                                UpdataLightMode();
                            }
                        }
                        break;
                    case (int)OpMode.RING:
                        {
                            if (IsDownAllFlag)
                            {
                                g_Light.SetDown(DownAllValue.IsOpen, DownAllValue.RealValue);
                                UpdataLightMode();
                            }
                            else if (IsRingFlag[0] || IsRingFlag[1] || IsRingFlag[2] || IsRingFlag[3] || IsRingFlag[4] || IsRingFlag[5])
                            {
                                // All six rings go out together in ring order 0..5, even when only
                                // one was selected.
                                bool[] tempBool = new bool[]{ RingValue[0].IsOpen, RingValue[1].IsOpen, RingValue[2].IsOpen,
                                                          RingValue[3].IsOpen, RingValue[4].IsOpen, RingValue[5].IsOpen };

                                int[] tempI8 = new int[]{ RingValue[0].RealValue, RingValue[1].RealValue, RingValue[2].RealValue,
                                                      RingValue[3].RealValue, RingValue[4].RealValue, RingValue[5].RealValue };
                                g_Light.SetAllRing(tempBool, tempI8);
                                UpdataLightMode();
                            }

                        }
                        break;
                    case (int)OpMode.REGIONAL:
                        {
                            if (IsDownAllFlag)
                            {
                                g_Light.SetDown(DownAllValue.IsOpen, DownAllValue.RealValue);
                                UpdataLightMode();
                            }
                            else if (IsOutSideRoadFlag[0] || IsOutSideRoadFlag[1] || IsOutSideRoadFlag[2] || IsOutSideRoadFlag[3] ||
                                     IsInSideRegionFlag[0] || IsInSideRegionFlag[1] || IsInSideRegionFlag[2] || IsInSideRegionFlag[3] ||
                                     IsInSideRegionFlag[4] || IsInSideRegionFlag[5] || IsInSideRegionFlag[6] || IsInSideRegionFlag[7])
                            {
                                // Twelve entries: quadrants 0..3 first, then sectors 0..7, in the
                                // same order for the flags and the values.
                                bool[] tempBool = new bool[]{ OutSideRoadValue[0].IsOpen, OutSideRoadValue[1].IsOpen, OutSideRoadValue[2].IsOpen, OutSideRoadValue[3].IsOpen,
                                                          InSideRegionValue[0].IsOpen, InSideRegionValue[1].IsOpen, InSideRegionValue[2].IsOpen, InSideRegionValue[3].IsOpen,
                                                          InSideRegionValue[4].IsOpen, InSideRegionValue[5].IsOpen, InSideRegionValue[6].IsOpen, InSideRegionValue[7].IsOpen };

                                int[] tempI8 = new int[]{ OutSideRoadValue[0].RealValue, OutSideRoadValue[1].RealValue, OutSideRoadValue[2].RealValue, OutSideRoadValue[3].RealValue,
                                                      InSideRegionValue[0].RealValue, InSideRegionValue[1].RealValue, InSideRegionValue[2].RealValue, InSideRegionValue[3].RealValue,
                                                      InSideRegionValue[4].RealValue, InSideRegionValue[5].RealValue, InSideRegionValue[6].RealValue, InSideRegionValue[7].RealValue };
                                g_Light.SetAllRegion(tempBool, tempI8);
                                UpdataLightMode();
                            }
                        }
                        break;
                    case (int)OpMode.ROAD:
                        {
                            if (IsDownAllFlag)
                            {
                                g_Light.SetDown(DownAllValue.IsOpen, DownAllValue.RealValue);
                                UpdataLightMode();
                            }
                            else
                            {
                                // Buffer layout: slots 0..3 hold the outer quadrants and slots
                                // 4..43 hold the inner grid row by row, at slot = 4 + row*8 +
                                // sector (row 2, sector 5 gives slot 25). Slot 44 is the laser;
                                // slots 45..49 stay false and 0.
                                bool[] tempBool = new bool[50];
                                int[] tempI8 = new int[50];
                                // Stays false when no quadrant or cell is selected, and then
                                // nothing is sent.
                                bool tempIsSetLc = false;

                                for (i = 0; i <= 3; i++)
                                {
                                    tempIsSetLc |= IsOutSideRoadFlag[i];
                                    tempBool[i] = OutSideRoadValue[i].IsOpen;
                                    tempI8[i] = OutSideRoadValue[i].RealValue;
                                }

                                int k = 4;
                                for (i = 0; i <= 4; i++)
                                {
                                    for (j = 0; j <= 7; j++)
                                    {
                                        tempIsSetLc |= IsInSideRoadFlag[i][j];
                                        tempBool[k] = InSideRoadValue[i][j].IsOpen;
                                        tempI8[k] = InSideRoadValue[i][j].RealValue;
                                        k++;
                                    }
                                }
                                // The laser slot carries only its on/off state; its value stays 0.
                                tempBool[44] = LaserRoadValue.IsOpen;

                                if (tempIsSetLc)
                                {
                                    g_Light.SetAllRoad(tempBool, tempI8);
                                    UpdataLightMode();
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Toggles the laser focus view. Turning it on disables every control, shows the laser
        /// image as open, turns the corner light off when present and sends both discs off with the
        /// laser flag set; the diagram then paints black. Turning it off re-enables the controls,
        /// restores the laser image and corner light from the stored values, resends the laser
        /// channel and raises IsSendCmd so SendCmdRun resends the zones still selected.
        /// </summary>
        private void labLaserFoucs_Click(object sender, EventArgs e)
        {
            IschbLaserFoucs = !IschbLaserFoucs;
            labLaserLight.BorderStyle = (IschbLaserFoucs) ? BorderStyle.Fixed3D : BorderStyle.None;

            if (IschbLaserFoucs)
            {
                btnLaser.Enabled = false;
                LabValue.Enabled = false;
                trbValue.Enabled = false;
                picLight.Enabled = false;
                btnAllMode.Enabled = false;
                btnRingMode.Enabled = false;
                btnRegionalMode.Enabled = false;
                btnRoadMode.Enabled = false;
                btnOffMode.Enabled = false;

                btnLaser.BackgroundImage = Properties.Resources.LaserOpen;
                if (IsHaveAdditional) { g_Light.Coaxial_LightUpValue(false, 0); }
                // The last argument is the laser flag, as in SetAllLamp's call with
                // LaserRoadValue.IsOpen; LaserRoadValue itself is not changed, so leaving focus
                // restores the earlier laser state.
                g_Light.SetAllEx(false, 0, false, 0, true);

            }
            else
            {
                btnLaser.Enabled = true;
                LabValue.Enabled = true;
                trbValue.Enabled = true;
                picLight.Enabled = true;
                btnAllMode.Enabled = true;
                btnRingMode.Enabled = true;
                btnRegionalMode.Enabled = true;
                btnRoadMode.Enabled = true;
                btnOffMode.Enabled = true;

                btnLaser.BackgroundImage = (LaserRoadValue.IsOpen) ? Properties.Resources.LaserOpen : Properties.Resources.LaserClose;
                if (IsHaveAdditional) { g_Light.Coaxial_LightUpValue(AdditionalValue.IsOpen, AdditionalValue.RealValue); }
                g_Light.SetRoad(44, LaserRoadValue.IsOpen, 0);

                IsSendCmd = true;
            }
        }

        /// <summary>
        /// 开始项目根据调试或默认亮度设置灯光
        /// </summary>
        public static void SetAllLamp()
        {
            int temp = 0;
            int j = 0;

            // Pushes the whole stored state for the current layout with one call, each call also
            // carrying the centre disc and the laser; it reads only static values, so it can run
            // without the form, for example after LightValueSerialize(true). The corner light test
            // uses the static g_ConPar, which Load or LightValueSerialize sets.
            ILamp lamp = ControlDevice.Instance.g_Lamp;
            //同轴打光
            if (g_ConPar.par.IsAdditionalLight)
            {
                lamp.Coaxial_LightUpValue(AdditionalValue.IsOpen, AdditionalValue.RealValue);
            }

            //全选模式
            if (op_mode == (int)OpMode.ALL)
            {
                // The all layout needs only the two discs and the laser.
                lamp.SetAllEx(UpAllValue.IsOpen, UpAllValue.RealValue, DownAllValue.IsOpen, DownAllValue.RealValue,
                              LaserRoadValue.IsOpen);
            }
            //环形模式
            if (op_mode == (int)OpMode.RING)
            {
                // Ring 0, rings 1..5, the centre disc and the laser go in separate arrays.
                bool[] tempBool0 = new bool[] { RingValue[0].IsOpen };
                int[] tempInt0 = new int[] { RingValue[0].RealValue };
                bool[] tempBool1 = new bool[] { RingValue[1].IsOpen, RingValue[2].IsOpen, RingValue[3].IsOpen, RingValue[4].IsOpen, RingValue[5].IsOpen };
                int[] tempInt1 = new int[] { RingValue[1].RealValue, RingValue[2].RealValue, RingValue[3].RealValue, RingValue[4].RealValue, RingValue[5].RealValue };
                bool[] tempBool2 = new bool[] { DownAllValue.IsOpen };
                int[] tempInt2 = new int[] { DownAllValue.RealValue };
                bool[] tempBool3 = new bool[] { LaserRoadValue.IsOpen };
                lamp.SetAllRingEx(tempBool0, tempInt0, tempBool1, tempInt1, tempBool2, tempInt2, tempBool3);
            }
            //区域模式
            if (op_mode == (int)OpMode.REGIONAL)
            {
                bool[] tempBool0 = new bool[] { OutSideRoadValue[0].IsOpen, OutSideRoadValue[1].IsOpen, OutSideRoadValue[2].IsOpen, OutSideRoadValue[3].IsOpen };
                int[] tempInt0 = new int[] { OutSideRoadValue[0].RealValue, OutSideRoadValue[1].RealValue, OutSideRoadValue[2].RealValue, OutSideRoadValue[3].RealValue };
                bool[] tempBool1 = new bool[] { InSideRegionValue[0].IsOpen, InSideRegionValue[1].IsOpen, InSideRegionValue[2].IsOpen, InSideRegionValue[3].IsOpen,
                          InSideRegionValue[4].IsOpen, InSideRegionValue[5].IsOpen, InSideRegionValue[6].IsOpen, InSideRegionValue[7].IsOpen };
                int[] tempInt1 = new int[]{ InSideRegionValue[0].RealValue, InSideRegionValue[1].RealValue, InSideRegionValue[2].RealValue, InSideRegionValue[3].RealValue,
                          InSideRegionValue[4].RealValue, InSideRegionValue[5].RealValue, InSideRegionValue[6].RealValue, InSideRegionValue[7].RealValue };

                bool[] tempBool2 = new bool[] { DownAllValue.IsOpen };
                int[] tempInt2 = new int[] { DownAllValue.RealValue };
                bool[] tempBool3 = new bool[] { LaserRoadValue.IsOpen };
                lamp.SetAllRegionEx(tempBool0, tempInt0, tempBool1, tempInt1, tempBool2, tempInt2, tempBool3);
            }
            //顺道模式
            if (op_mode == (int)OpMode.ROAD)
            {
                bool[] tempBool0 = new bool[] { OutSideRoadValue[0].IsOpen, OutSideRoadValue[1].IsOpen, OutSideRoadValue[2].IsOpen, OutSideRoadValue[3].IsOpen };
                int[] tempInt0 = new int[] { OutSideRoadValue[0].RealValue, OutSideRoadValue[1].RealValue, OutSideRoadValue[2].RealValue, OutSideRoadValue[3].RealValue };
                bool[] tempBool1 = new bool[40];
                int[] tempInt1 = new int[40];
                bool[] tempBool2 = new bool[] { DownAllValue.IsOpen };
                int[] tempInt2 = new int[] { DownAllValue.RealValue };
                bool[] tempBool3 = new bool[] { LaserRoadValue.IsOpen };

                // Grid cells are flattened row by row into 40 entries at index row*8 + sector, so
                // row 2, sector 5 is index 21; there is no offset of 4 as in SendCmdRun because
                // the quadrants have their own array here.
                temp = 0;
                for (int i = 0; i <= 4; i++)
                {
                    for (int j1 = 0; j1 <= 7; j1++)
                    {
                        tempBool1[temp] = InSideRoadValue[i][j1].IsOpen;
                        tempInt1[temp] = InSideRoadValue[i][j1].RealValue;
                        temp++;
                    }
                }
                lamp.SetAllRoadEx(tempBool0, tempInt0, tempBool1, tempInt1, tempBool2, tempInt2, tempBool3);
            }
        }
    }
}
