using System;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// Motor basic command test: sends the IMotor commands with the typed axis, direction, speed
    /// (v1) and acceleration (v2) and shows what the checks return.
    /// </summary>
    public class frmMotorCmdTest : frmCmdTest
    {
        private static frmMotorCmdTest _Instance = null;
        public static frmMotorCmdTest Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmMotorCmdTest();
                }
                return _Instance;
            }
        }

        private IMotor g_Motor;

        private frmMotorCmdTest()
        {
            this.Text = "Motor basic command test";
            g_Motor = ControlDevice.Instance.g_Motor;
            AddCmd("Motor_Axis_AMove", () => { g_Motor.Motor_Axis_AMove(Axis, Dir, (int)Value1, (int)Value2); return ""; });
            AddCmd("Motor_Axis_VMove", () => { g_Motor.Motor_Axis_VMove(Axis, Dir, (int)Value1); return ""; });
            AddCmd("Motor_Axis_Decel_Stop", () => { g_Motor.Motor_Axis_Decel_Stop(Axis, (int)Value2); return ""; });
            AddCmd("Motor_All_Decel_Stop", () => { g_Motor.Motor_All_Decel_Stop((int)Value2); return ""; });
            AddCmd("Motor_All_Stop", () => { g_Motor.Motor_All_Stop(); return ""; });
            AddCmd("Motor_Axis_Check_Done", () => g_Motor.Motor_Axis_Check_Done(Axis).ToString());
            AddCmd("Motor_Axis_Check_Limit", () => g_Motor.Motor_Axis_Check_Limit(Axis).ToString());
            AddCmd("Motor_Axis_Check_Decl_Switch", () => g_Motor.Motor_Axis_Check_Decl_Switch(Axis).ToString());
            AddCmd("Motor_Axis_Check_Alarm", () => g_Motor.Motor_Axis_Check_Alarm(Axis).ToString());
            AddCmd("Motor_All_Check_Done", () => g_Motor.Motor_All_Check_Done().ToString());
            AddCmd("real_data", () => ControlDevice.Instance.real_data[Axis].ToString());
            this.FormClosing += (sender, e) => { _Instance = null; };
        }
    }
}
