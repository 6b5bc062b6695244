/*
 * Carries the motion control card settings as public fields with no logic: work table and camera
 * drive modes, then values for the x, y, z and i axes covering output mode, direction, line scale
 * and motor presence, screw pitch, motor pulses and homing motion. Callers fill and read the
 * fields directly, so nothing here checks ranges or keeps the axes consistent.
 */
namespace BribeTix
{
    //运动控制卡的参数
    public class ControlerPar
    {
        //显微镜工作台模式:空为  0 ，语义为1
        public int m_worktable_model;

        //XY镜头驱动方式类型 0为手动  1步进 2伺服
        public int m_camera_motor_type;

        //[ref-true-abs-encd-false-linescale]
        //绝对值输出或增量值输出,脉冲合成模式 
        public bool x_abs_flag;
        public bool y_abs_flag;
        public bool z_abs_flag;
        public bool i_abs_flag;

        //电机方向
        public int x_ref_dir;
        public int y_ref_dir;
        public int z_ref_dir;
        public int i_ref_dir;

        // 旋转180度读数与零点位置相反
        public bool x_read_dir;
        public bool y_read_dir;
        public bool z_read_dir;
        public bool i_read_dir;

        //读取分辨率下标
        public int xyz_linescale_resolution_index;
        /// <summary>
        /// The x, y and z axes share one resolution index and one resolution value, while the i
        /// axis has its own index and no matching double here.
        /// </summary>
        public int i_encoder_resolution_index;

        //分辨率的值
        public double xyz_linescale_resolution;


        //光栅尺是否连接 true为接上光栅尺
        public bool x_LineScaleExit;
        public bool y_LineScaleExit;
        public bool z_LineScaleExit;
        public bool i_LineScaleExit;
        //伺服物镜：0：标准范围  1：扩展范围
        public int LensRange;

        //工程系统指1：伺服物镜模式使用指2：大镜头模式使用0：标准模式使用
        public bool IsSevro;
        //是遥控器的速度模式还是步进模式
        public bool IsSpeedMode;

        //电机状态参数
        public bool x_MotorEnabled;
        public bool y_MotorEnabled;
        public bool z_MotorEnabled;
        public bool i_MotorEnabled;

        public bool x_MotorExist;
        public bool y_MotorExist;
        public bool z_MotorExist;
        public bool i_MotorExist;

        //是否限位开关
        public bool x_MotorDeclSwiitch;
        public bool y_MotorDeclSwiitch;
        public bool z_MotorDeclSwiitch;
        public bool i_MotorDeclSwiitch;

        //丝杠
        public double x_screw_pitch;
        public double y_screw_pitch;
        public double z_screw_pitch;
        public double i_screw_pitch;

        //电机
        public double x_motor_pulse;
        public double y_motor_pulse;
        public double z_motor_pulse;
        public double i_motor_pulse;

        //回原点加速度回原点速度
        public int xy_go_speed;
        public int xyz_go_acc;
        public int xyz_go_dcc;
        //回原点精度
        public int i_go_speed;
        public int i_go_acc;
        public int i_go_dcc;

        /// <summary>
        /// Homing error values exist only for x, y and z; the i axis has no counterpart.
        /// </summary>
        public int x_go_error;
        public int y_go_error;
        public int z_go_error;

        //回原点停止时间
        public double go_stop_time;

        /// <summary>
        /// Sets nothing, so every field starts at zero or false until a caller assigns it.
        /// </summary>
        public ControlerPar()
        {


        }

    }
}
