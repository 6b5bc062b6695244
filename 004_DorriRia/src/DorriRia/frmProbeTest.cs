/*
 * Runs a probe bounce test window that drives the machine's motors through hardware interfaces
 * taken from ControlDevice when the form loads. Two buttons each start a repeating cycle: one
 * moves a single axis in a chosen direction over and over, and the other sends all three axes to a
 * target point over and over. A third button halts the cycle. The button handler checks the text
 * boxes, stores the move in fields and sets probe_step, and a timer then moves probe_step between
 * issuing a move and waiting until every axis reports done. Closing the form clears the shared
 * instance, stops the motors and restores the configured positioning speeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms ;
using System.ComponentModel;

using DalleVia_Interface.CLR;



namespace DorriRia
{
    /// <summary>
    /// The constructor is private, so instances are handed out only through Instance.
    /// </summary>
    public class frmProbeTest : System.Windows.Forms.Form
    {
        #region "control defined" 
        string[] strLangArray = new string[100] ;
        int  m_move_speed ;
        /// <summary>
        /// Indices 0, 1 and 2 hold the X, Y and Z direction (-1, 0 or 1) for the single-axis cycle,
        /// and 0 means that axis is not moved.
        /// </summary>
        int[] m_move_dir = new int[4] ;
        /// <summary>
        /// Target point for the three-axis cycle, sent again on every pass through step 3.
        /// </summary>
        double x_pos , y_pos , z_pos ;
        /// <summary>
        /// Timer cycle state: 0 is idle, 1 and 2 are the single-axis move and wait, and 3 and 4 are
        /// the positioning move and wait. Any other value makes a tick do nothing.
        /// </summary>
        int probe_step ;
        #endregion

        #region "device defined"
        ControlDevice g_Device;
        ILineScale g_LineScale;
        IMotor g_Motor;
        IMotorLine g_MotorG01;
        MachinePar g_ConPar;
        ILamp g_Light;
        SdkGUI g_SdkGUI;
        private static frmProbeTest _Instance ;
        private System.Windows.Forms.Label labSpeed;
        private System.Windows.Forms.TextBox txtSpeed;
        private System.Windows.Forms.CheckBox chb_x_move;
        private System.Windows.Forms.CheckBox chb_y_move;
        private System.Windows.Forms.CheckBox chb_z_move;
        private System.Windows.Forms.TextBox txt_x_move_dir;
        private System.Windows.Forms.TextBox txt_y_move_dir;
        private System.Windows.Forms.TextBox txt_z_move_dir;
        private System.Windows.Forms.Label labDir;
        private System.Windows.Forms.Button btnOneAxisMove;
        private System.Windows.Forms.CheckBox chb_x_go;
        private System.Windows.Forms.TextBox txt_x_go_pos;
        private System.Windows.Forms.TextBox txt_y_go_pos;
        private System.Windows.Forms.CheckBox chb_y_go;
        private System.Windows.Forms.TextBox txt_z_go_pos;
        private System.Windows.Forms.CheckBox chb_z_go;
        private System.Windows.Forms.Button btnThreeAxisGo;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Timer timer;
        private IContainer components;
  
        #endregion
        private frmProbeTest()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the form on first use and again after each close, because FormClosing sets
        /// _Instance back to null, so a closed form is never returned.
        /// </summary>
        public static frmProbeTest Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmProbeTest();
                }
                return frmProbeTest._Instance;
            }
        }
        private void frmProbeTest_Load(object sender, System.EventArgs e)
        {
            g_Device = ControlDevice.Instance;
            // 实例化硬件接口
            g_LineScale = g_Device.g_LineScale;
            g_Motor = g_Device.g_Motor;
            g_MotorG01 = g_Device.g_MotorLine;
            g_ConPar = MachinePar.Instance;
            g_Light = g_Device.g_Lamp;
            g_SdkGUI = SdkGUI.Instance;
       
            txtSpeed.Text = "30000";
            chb_x_move.Checked = false ;
            chb_y_move.Checked = false ;
            chb_z_move.Checked = false ;
            txt_x_move_dir.Text = "1" ;
            txt_y_move_dir.Text = "1";
            txt_z_move_dir.Text = "-1" ;

            chb_x_go.Checked = true ;
            chb_y_go.Checked = true ;
            chb_z_go.Checked = false ;
            // The positioning boxes start at the current position from real_data with five
            // decimals, so 12.3 shows as 12.30000.
            txt_x_go_pos.Text = String.Format("{0,1:F5}", g_Device.real_data[0]);
            txt_y_go_pos.Text = String.Format("{0,1:F5}", g_Device.real_data[1]);
            txt_z_go_pos.Text = String.Format("{0,1:F5}", g_Device.real_data[2]);

            LanguageGUI() ;
        }

        private void frmProbeTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting probe_step to 0 sends any later tick to the default branch, so the cycle
            // issues no new move.
            _Instance = null;
            // 停碰撞
            probe_step = 0;
            // Stops all axes, then restores the interpolation speeds from the machine parameters,
            // which undoes the entered speed that the three-axis button applied.
            g_Motor.Motor_All_Decel_Stop(800000);
            // 设置插补参数
            g_MotorG01.Machine_Go_Speed(g_ConPar.par.xy_go_speed, g_ConPar.par.z_go_speed, g_ConPar.par.xyz_go_acc, g_ConPar.par.xyz_go_dcc, g_ConPar.par.xyz_go_kp, g_ConPar.par.xyz_go_td);
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            
            switch(probe_step)
            {
                case 1:
                   // 单轴碰撞
                   if( m_move_dir[0] !=0 )
                   {
                       // Only the first axis with a nonzero direction moves, checked in the order
                       // X, Y, Z: directions 0, -1, 1 move only Y, in the minus direction. The
                       // fourth argument is four times the speed, so 30000 passes 120000. If all
                       // three directions are 0, no move is issued but the state still advances to
                       // step 2.
                       g_Motor.Motor_Axis_AMove( 0, m_move_dir[0], m_move_speed, m_move_speed * 4 ) ;
                   }
                   else 
                       if( m_move_dir[1] !=0 )
                       {
                           g_Motor.Motor_Axis_AMove( 1, m_move_dir[1], m_move_speed, m_move_speed * 4);
                       }
                       else if (m_move_dir[2] != 0)
                       {
                           g_Motor.Motor_Axis_AMove(2, m_move_dir[2], m_move_speed, m_move_speed * 4);
                       }    
                   probe_step= 2 ;
                   break ;
                case 2:
                   // Waits until all three axes return 1 from Motor_Axis_Check_Done, then goes
                   // back to step 1 so the same move repeats until it is stopped.
                   if (g_Motor.Motor_Axis_Check_Done(0) == 1 && g_Motor.Motor_Axis_Check_Done(1) == 1 && g_Motor.Motor_Axis_Check_Done(2) == 1)
                   {
                       probe_step= 1 ;
                   }
                   break ;
                case 3:
                   // 点碰撞
                    g_MotorG01.G01_Closed_Cycle(x_pos, y_pos, z_pos, false);
                    probe_step = 4;
                    break;
                case 4:
                    // Repeats the positioning move only after all three axes report 1.
                    if (g_Motor.Motor_Axis_Check_Done(0) == 1 && g_Motor.Motor_Axis_Check_Done(1) == 1 && g_Motor.Motor_Axis_Check_Done(2) == 1)
                    {
                        probe_step = 3;
                    }
                    break;
                default:
                    break ;           
            }
        }

        /// <summary>
        /// Shared by all three buttons, which it tells apart by reference, not by their Name
        /// values.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            int i_speed ;
            int i_x_dir , i_y_dir , i_z_dir ;
            bool b_x , b_y , b_z ;
            double[] tmp_data ;

           if (sender == btnOneAxisMove )
           {
               // Disables every control while a cycle runs and leaves only btnEnd usable.
               foreach (System.Windows.Forms.Control ctr in this.Controls )
               {
                   ctr.Enabled = false ;
               }
               btnEnd.Enabled = true ;

               // If the speed or any direction does not parse, all controls are re-enabled and
               // nothing starts.
               if (!Int32.TryParse(txtSpeed.Text, out i_speed) || !Int32.TryParse(txt_x_move_dir.Text, out i_x_dir)
                   || !Int32.TryParse(txt_y_move_dir.Text, out i_y_dir) || !Int32.TryParse(txt_z_move_dir.Text, out i_z_dir))
               {
                   foreach (System.Windows.Forms.Control ctr in this.Controls)
                   {
                       ctr.Enabled = true;
                   }
                   return;
               }
               b_x = chb_x_move.Checked ;
               b_y = chb_y_move.Checked ;
               b_z = chb_z_move.Checked ;

               // Speed is clamped to 200..100000, so 50 becomes 200 and 250000 becomes 100000.
               if( i_speed < 200 )
               {
                   i_speed = 200 ;
               }
               else if( i_speed > 100000 )
               {
                   i_speed = 100000 ;
               }
               // Each direction is clamped to -1..1, so 5 becomes 1 and -3 becomes -1, while 0
               // stays 0.
               if (i_x_dir < -1)
               {
                   i_x_dir = -1;
               }
               else if (i_x_dir > 1)
               {
                   i_x_dir = 1;
               }
               if (i_y_dir < -1)
               {
                   i_y_dir = -1;
               }
               else if (i_y_dir > 1)
               {
                   i_y_dir = 1;
               }
               if (i_z_dir < -1)
               {
                   i_z_dir = -1;
               }
               else if (i_z_dir > 1)
               {
                   i_z_dir = 1;
               }

               // An unchecked axis gets direction 0, which the timer's axis choice skips.
               m_move_dir[ 0 ] = ( b_x ) ? i_x_dir : 0;
               m_move_dir[ 1 ] = ( b_y ) ? i_y_dir : 0;
               m_move_dir[ 2 ] = ( b_z ) ? i_z_dir : 0;
               m_move_speed = i_speed;

               // Writes the clamped values back so the boxes show what the cycle actually uses.
               txt_x_move_dir.Text = i_x_dir.ToString();
               txt_y_move_dir.Text = i_y_dir.ToString();
               txt_z_move_dir.Text = i_z_dir.ToString();
               txtSpeed.Text = i_speed.ToString();

               // All motors are stopped before the timer starts issuing moves from step 1.
               g_Motor.Motor_All_Stop();
               probe_step = 1;
               timer.Enabled = true;
           }
           else if (sender == btnThreeAxisGo)
           {
               foreach (System.Windows.Forms.Control ctr in this.Controls)
               {
                   ctr.Enabled = false;
               }
               btnEnd.Enabled = true;
               // Holds the current positions, which replace the target of any unchecked axis.
               tmp_data = g_Device.real_data;
               // A position that does not parse fails the check only when its axis is checked,
               // because the target of an unchecked axis is replaced below. If the speed does not
               // parse, the positions are not read at all.
               if (!Int32.TryParse(txtSpeed.Text, out i_speed)
                   || (!Double.TryParse(txt_x_go_pos.Text, out x_pos) && chb_x_go.Checked)
                   || (!Double.TryParse(txt_y_go_pos.Text, out y_pos) && chb_y_go.Checked)
                   || (!Double.TryParse(txt_z_go_pos.Text, out z_pos) && chb_z_go.Checked))
               {
                   foreach (System.Windows.Forms.Control ctr in this.Controls)
                   {
                       ctr.Enabled = true;
                   }
                   return;
               }
               b_x = chb_x_go.Checked;
               b_y = chb_y_go.Checked;
               b_z = chb_z_go.Checked;

               x_pos = ( b_x ) ? x_pos : tmp_data[ 0 ];
               y_pos = ( b_y ) ? y_pos : tmp_data[ 1 ];
               z_pos = ( b_z ) ? z_pos : tmp_data[ 2 ];


               if (i_speed < 200)
               {
                   i_speed = 200;
               }
               else if (i_speed > 100000)
               {
                   i_speed = 100000;
               }
               txt_x_go_pos.Text = String.Format( "{0,1:F5}" , x_pos );
               txt_y_go_pos.Text = String.Format( "{0,1:F5}",  y_pos );
               txt_z_go_pos.Text = String.Format( "{0,1:F5}", z_pos );
               txtSpeed.Text = i_speed.ToString();

               g_Motor.Motor_All_Stop();
               probe_step = 3;
               // Sets both the xy and z interpolation speeds to the entered speed. FormClosing
               // puts the configured values back.
               g_MotorG01.Machine_Go_Speed(i_speed, i_speed, g_ConPar.par.xyz_go_acc, g_ConPar.par.xyz_go_dcc, g_ConPar.par.xyz_go_kp, g_ConPar.par.xyz_go_td);                
               g_Motor.Motor_All_Stop();
               probe_step = 3;
               timer.Enabled = true;
           }
           else if (sender == btnEnd)
           {
               // The timer is stopped before the motors so that no tick issues a new move after
               // the stop.
               timer.Enabled = false;
               probe_step = 0;

               foreach (System.Windows.Forms.Control ctr in this.Controls)
               {
                   ctr.Enabled = true ;
               }
               g_Motor.Motor_All_Stop();
           }

        }

        public void LanguageGUI()
        {
			// Sets the captions from LanguageID. English and any ID not listed both use the
			// default branch.
			switch( g_ConPar.LanguageID )
				{
					case (int)CLanguageID.kChinese:
						this.Text = "探针反弹测试";
						labSpeed.Text = "速度";
                        labDir.Text = "方向";
                        btnOneAxisMove.Text = "单轴连续撞击";
                        btnThreeAxisGo.Text = "三轴定位撞击";
                        btnEnd.Text = "停止撞击";
						break ;
					case (int)CLanguageID.TChinese:
                        this.Text = "探針反彈測試";
                        labSpeed.Text = "速度";
                        labDir.Text = "方向";
                        btnOneAxisMove.Text = "單軸連續撞擊";
                        btnThreeAxisGo.Text = "三軸定位撞擊";
                        btnEnd.Text = "停止撞擊";
						break ;
					case (int)CLanguageID.English:
					default:
						this.Text = "probe bounce test";
						labSpeed.Text = "speed";
						labDir.Text = "direction";
                        btnOneAxisMove.Text = "one axial move strike";
                        btnThreeAxisGo.Text = "three axis go  strike";
                        btnEnd.Text = "stop hit";
						break ;
				}
        
        }
        /// <summary>
        /// Disposing components also disposes the timer, which was created inside that container.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// The timer's Tick and the form's Load and FormClosing events are wired here, and all
        /// three buttons are routed to btn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labSpeed = new System.Windows.Forms.Label();
            this.txtSpeed = new System.Windows.Forms.TextBox();
            this.chb_x_move = new System.Windows.Forms.CheckBox();
            this.chb_y_move = new System.Windows.Forms.CheckBox();
            this.chb_z_move = new System.Windows.Forms.CheckBox();
            this.txt_x_move_dir = new System.Windows.Forms.TextBox();
            this.txt_y_move_dir = new System.Windows.Forms.TextBox();
            this.txt_z_move_dir = new System.Windows.Forms.TextBox();
            this.labDir = new System.Windows.Forms.Label();
            this.btnOneAxisMove = new System.Windows.Forms.Button();
            this.chb_x_go = new System.Windows.Forms.CheckBox();
            this.txt_x_go_pos = new System.Windows.Forms.TextBox();
            this.txt_y_go_pos = new System.Windows.Forms.TextBox();
            this.chb_y_go = new System.Windows.Forms.CheckBox();
            this.txt_z_go_pos = new System.Windows.Forms.TextBox();
            this.chb_z_go = new System.Windows.Forms.CheckBox();
            this.btnThreeAxisGo = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labSpeed
            // 
            this.labSpeed.Location = new System.Drawing.Point(10, 11);
            this.labSpeed.Name = "labSpeed";
            this.labSpeed.Size = new System.Drawing.Size(29, 12);
            this.labSpeed.TabIndex = 0;
            this.labSpeed.Text = "速度";
            // 
            // txtSpeed
            // 
            this.txtSpeed.Location = new System.Drawing.Point(47, 8);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(129, 21);
            this.txtSpeed.TabIndex = 1;
            // 
            // chb_x_move
            // 
            this.chb_x_move.AutoSize = true;
            this.chb_x_move.Location = new System.Drawing.Point(51, 46);
            this.chb_x_move.Name = "chb_x_move";
            this.chb_x_move.Size = new System.Drawing.Size(30, 16);
            this.chb_x_move.TabIndex = 2;
            this.chb_x_move.Text = "X";
            this.chb_x_move.UseVisualStyleBackColor = true;
            // 
            // chb_y_move
            // 
            this.chb_y_move.AutoSize = true;
            this.chb_y_move.Location = new System.Drawing.Point(101, 46);
            this.chb_y_move.Name = "chb_y_move";
            this.chb_y_move.Size = new System.Drawing.Size(30, 16);
            this.chb_y_move.TabIndex = 2;
            this.chb_y_move.Text = "Y";
            this.chb_y_move.UseVisualStyleBackColor = true;
            // 
            // chb_z_move
            // 
            this.chb_z_move.AutoSize = true;
            this.chb_z_move.Location = new System.Drawing.Point(146, 48);
            this.chb_z_move.Name = "chb_z_move";
            this.chb_z_move.Size = new System.Drawing.Size(30, 16);
            this.chb_z_move.TabIndex = 2;
            this.chb_z_move.Text = "Z";
            this.chb_z_move.UseVisualStyleBackColor = true;
            // 
            // txt_x_move_dir
            // 
            this.txt_x_move_dir.Location = new System.Drawing.Point(47, 67);
            this.txt_x_move_dir.Name = "txt_x_move_dir";
            this.txt_x_move_dir.Size = new System.Drawing.Size(28, 21);
            this.txt_x_move_dir.TabIndex = 1;
            // 
            // txt_y_move_dir
            // 
            this.txt_y_move_dir.Location = new System.Drawing.Point(99, 67);
            this.txt_y_move_dir.Name = "txt_y_move_dir";
            this.txt_y_move_dir.Size = new System.Drawing.Size(28, 21);
            this.txt_y_move_dir.TabIndex = 1;
            // 
            // txt_z_move_dir
            // 
            this.txt_z_move_dir.Location = new System.Drawing.Point(145, 67);
            this.txt_z_move_dir.Name = "txt_z_move_dir";
            this.txt_z_move_dir.Size = new System.Drawing.Size(28, 21);
            this.txt_z_move_dir.TabIndex = 1;
            // 
            // labDir
            // 
            this.labDir.Location = new System.Drawing.Point(11, 70);
            this.labDir.Name = "labDir";
            this.labDir.Size = new System.Drawing.Size(30, 12);
            this.labDir.TabIndex = 0;
            this.labDir.Text = "方向";
            // 
            // btnOneAxisMove
            // 
            this.btnOneAxisMove.Location = new System.Drawing.Point(14, 94);
            this.btnOneAxisMove.Name = "btn单轴连续撞击";
            this.btnOneAxisMove.Size = new System.Drawing.Size(162, 23);
            this.btnOneAxisMove.TabIndex = 3;
            this.btnOneAxisMove.Text = "单轴连续撞击";
            this.btnOneAxisMove.UseVisualStyleBackColor = true;
            this.btnOneAxisMove.Click += new System.EventHandler( btn_Click );
            // 
            // chb_x_go
            // 
            this.chb_x_go.AutoSize = true;
            this.chb_x_go.Location = new System.Drawing.Point(11, 160);
            this.chb_x_go.Name = "chb_x_go";
            this.chb_x_go.Size = new System.Drawing.Size(30, 16);
            this.chb_x_go.TabIndex = 2;
            this.chb_x_go.Text = "X";
            this.chb_x_go.UseVisualStyleBackColor = true;
            // 
            // txt_x_go_pos
            // 
            this.txt_x_go_pos.Location = new System.Drawing.Point(46, 160);
            this.txt_x_go_pos.Name = "txt_x_go_pos";
            this.txt_x_go_pos.Size = new System.Drawing.Size(127, 21);
            this.txt_x_go_pos.TabIndex = 1;
            // 
            // txt_y_go_pos
            // 
            this.txt_y_go_pos.Location = new System.Drawing.Point(46, 184);
            this.txt_y_go_pos.Name = "txt_y_go_pos";
            this.txt_y_go_pos.Size = new System.Drawing.Size(127, 21);
            this.txt_y_go_pos.TabIndex = 1;
            // 
            // chb_y_go
            // 
            this.chb_y_go.AutoSize = true;
            this.chb_y_go.Location = new System.Drawing.Point(12, 184);
            this.chb_y_go.Name = "chb_y_go";
            this.chb_y_go.Size = new System.Drawing.Size(30, 16);
            this.chb_y_go.TabIndex = 2;
            this.chb_y_go.Text = "Y";
            this.chb_y_go.UseVisualStyleBackColor = true;
            // 
            // txt_z_go_pos
            // 
            this.txt_z_go_pos.Location = new System.Drawing.Point(46, 210);
            this.txt_z_go_pos.Name = "txt_z_go_pos";
            this.txt_z_go_pos.Size = new System.Drawing.Size(127, 21);
            this.txt_z_go_pos.TabIndex = 1;
            // 
            // chb_z_go
            // 
            this.chb_z_go.AutoSize = true;
            this.chb_z_go.Location = new System.Drawing.Point(13, 212);
            this.chb_z_go.Name = "chb_z_go";
            this.chb_z_go.Size = new System.Drawing.Size(30, 16);
            this.chb_z_go.TabIndex = 2;
            this.chb_z_go.Text = "Z";
            this.chb_z_go.UseVisualStyleBackColor = true;
            // 
            // btnThreeAxisGo
            // 
            this.btnThreeAxisGo.Location = new System.Drawing.Point(11, 237);
            this.btnThreeAxisGo.Name = "btn三轴定位撞击";
            this.btnThreeAxisGo.Size = new System.Drawing.Size(165, 23);
            this.btnThreeAxisGo.TabIndex = 3;
            this.btnThreeAxisGo.Text = "三轴定位撞击";
            this.btnThreeAxisGo.UseVisualStyleBackColor = true;
            this.btnThreeAxisGo.Click += new System.EventHandler( btn_Click );
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(11, 290);
            this.btnEnd.Name = "btn停止撞击";
            this.btnEnd.Size = new System.Drawing.Size(165, 23);
            this.btnEnd.TabIndex = 3;
            this.btnEnd.Text = "停止撞击";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler( btn_Click );
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler( timer_Tick );
            // 
            // frmProbeTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 324);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnThreeAxisGo);
            this.Controls.Add(this.btnOneAxisMove);
            this.Controls.Add(this.chb_z_move);
            this.Controls.Add(this.chb_y_move);
            this.Controls.Add(this.chb_z_go);
            this.Controls.Add(this.chb_y_go);
            this.Controls.Add(this.chb_x_go);
            this.Controls.Add(this.chb_x_move);
            this.Controls.Add(this.txt_z_move_dir);
            this.Controls.Add(this.txt_y_move_dir);
            this.Controls.Add(this.txt_z_go_pos);
            this.Controls.Add(this.txt_y_go_pos);
            this.Controls.Add(this.txt_x_go_pos);
            this.Controls.Add(this.txt_x_move_dir);
            this.Controls.Add(this.txtSpeed);
            this.Controls.Add(this.labDir);
            this.Controls.Add(this.labSpeed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProbeTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "探针反弹测试";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProbeTest_FormClosing);
            this.Load += new System.EventHandler(this.frmProbeTest_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
