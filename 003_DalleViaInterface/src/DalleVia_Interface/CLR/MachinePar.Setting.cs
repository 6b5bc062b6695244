/*
 * Loads MachinePar's settings from two INI files through IniFile. AccessSetting fills the
 * communication link (protocol, socket bus and PC endpoints, pairing address, wait time) and the
 * language. AccessMachineSetting fills the homing, motion, image, probe, accuracy and lens fields
 * from section [Machine]. Each read names a section, a key and a default for when the key is
 * absent, and writes the result into its field through out. The two methods write separate fields,
 * so they can run in either order, and each opens its own IniFile on the name it is given.
 */
namespace DalleVia_Interface.CLR
{
    public partial class MachinePar
    {
        /// <summary>
        /// Link to the board, and the address the Ethernet pairing packet (SEIP) goes to.
        /// </summary>
        public CommunicationProtocol Protocol;
        public string PairIP;

        /// <summary>
        /// Reads the communication settings from the settings file that ships with the program
        /// (DalleVia_Interface.ini beside the assembly). Missing keys fall back to the loopback
        /// board.
        /// </summary>
        public void AccessSetting(string FileName)
        {
            // The file is opened per call, so calling this again re-reads the current values from
            // disk.
            IniFile file = new IniFile(FileName);
            // The protocol is read as a plain int first because an enum field cannot take an int
            // through out.
            int intvar;
            double doublevar;
            // The default is the Ethernet member, stored as its number.
            file.ReadInt("Communication", "Protocol", (int)CommunicationProtocol.Ethernet, out intvar);
            // The stored number is cast straight to the enum with no range check, so the file must
            // hold one of CommunicationProtocol's values.
            Protocol = (CommunicationProtocol)intvar;
            file.ReadString("Communication", "SocketBusIP", "127.0.0.1", out SocketBusIP);
            file.ReadInt("Communication", "SocketBusPort", 8001, out SocketBusPort);
            file.ReadString("Communication", "PcIP", "127.0.0.1", out PcIP);
            file.ReadInt("Communication", "PcPort", 8002, out PcPort);
            file.ReadString("Communication", "PairIP", "127.0.0.1", out PairIP);
            // Read through a local and then assigned to waite_time; a missing key gives 3.0.
            file.ReadDouble("Communication", "waite_time", 3.0, out doublevar);
            waite_time = doublevar;
            // This key is the only one here taken from the [System] section, not [Communication].
            file.ReadInt("System", "LanguageID", 0, out LanguageID);
        }

        /// <summary>
        /// Reads the machine's worktable and lens motor types and its motion, home, probe and lens
        /// settings from its settings file (Machine\Machine.ini beside the assembly), section
        /// [Machine], keys named as the fields.
        /// </summary>
        public void AccessMachineSetting(string FileName)
        {
            IniFile file = new IniFile(FileName);
            // Every key below lives in this one section, and each has the same name as the field
            // it fills.
            string s = "Machine";
            // All defaults in this method are 0 or false, so a missing key leaves a zero speed,
            // acceleration or distance rather than a usable value.
            file.ReadBool(s, "IsStartRef", false, out IsStartRef);
            // The worktable and lens motor types are stored on the nested par object, not on
            // MachinePar itself.
            file.ReadInt(s, "m_worktable_model", 0, out par.m_worktable_model);
            file.ReadInt(s, "m_camera_motor_type", 0, out par.m_camera_motor_type);
            file.ReadInt(s, "home_xy_speed", 0, out home_xy_speed);
            file.ReadInt(s, "home_xy_acc", 0, out home_xy_acc);
            file.ReadDouble(s, "home_xy_distance", 0, out home_xy_distance);
            file.ReadInt(s, "home_z_speed", 0, out home_z_speed);
            file.ReadInt(s, "home_z_acc", 0, out home_z_acc);
            file.ReadInt(s, "home_z_dcc", 0, out home_z_dcc);
            file.ReadDouble(s, "home_z_distance", 0, out home_z_distance);
            file.ReadInt(s, "home_i_speed", 0, out home_i_speed);
            file.ReadDouble(s, "home_i_time", 0, out home_i_time);
            file.ReadDouble(s, "home_i_back_distance", 0, out home_i_back_distance);
            file.ReadInt(s, "move_xy_speed", 0, out move_xy_speed);
            file.ReadInt(s, "move_xy_acc", 0, out move_xy_acc);
            file.ReadInt(s, "move_xy_dcc", 0, out move_xy_dcc);
            file.ReadInt(s, "move_z_up_speed", 0, out move_z_up_speed);
            file.ReadInt(s, "move_z_up_acc", 0, out move_z_up_acc);
            file.ReadInt(s, "move_z_up_dcc", 0, out move_z_up_dcc);
            file.ReadInt(s, "move_z_down_speed", 0, out move_z_down_speed);
            file.ReadInt(s, "move_z_down_acc", 0, out move_z_down_acc);
            file.ReadInt(s, "move_z_down_dcc", 0, out move_z_down_dcc);
            file.ReadInt(s, "move_i_speed", 0, out move_i_speed);
            file.ReadInt(s, "move_i_acc", 0, out move_i_acc);
            // The lens axis limits go into the limt_pos structure: i_p_pos for the positive end,
            // i_n_pos for the negative one.
            file.ReadDouble(s, "i_p_pos", 0, out limt_pos.i_p_pos);
            file.ReadDouble(s, "i_n_pos", 0, out limt_pos.i_n_pos);
            file.ReadBool(s, "is_uart_8_to_4", false, out is_uart_8_to_4);
            file.ReadInt(s, "motor_image_xy_speed", 0, out motor_image_xy_speed);
            file.ReadInt(s, "motor_image_z_speed", 0, out motor_image_z_speed);
            file.ReadInt(s, "motor_image_acc", 0, out motor_image_acc);
            file.ReadInt(s, "motor_image_dcc", 0, out motor_image_dcc);
            file.ReadInt(s, "motor_image_kp", 0, out motor_image_kp);
            // The kp gains are read as integers, while the td values are read as doubles.
            file.ReadDouble(s, "motor_image_td", 0, out motor_image_td);
            file.ReadInt(s, "motor_probe_xy_speed", 0, out motor_probe_xy_speed);
            file.ReadInt(s, "motor_probe_z_speed", 0, out motor_probe_z_speed);
            file.ReadInt(s, "motor_probe_acc", 0, out motor_probe_acc);
            file.ReadInt(s, "motor_probe_dcc", 0, out motor_probe_dcc);
            file.ReadInt(s, "motor_probe_kp", 0, out motor_probe_kp);
            file.ReadDouble(s, "motor_probe_td", 0, out motor_probe_td);
            file.ReadInt(s, "motor_probe_close_speed", 0, out motor_probe_close_speed);
            file.ReadInt(s, "motor_accuracyX", 0, out motor_accuracyX);
            file.ReadInt(s, "motor_accuracyY", 0, out motor_accuracyY);
            file.ReadInt(s, "motor_accuracyZ", 0, out motor_accuracyZ);
            file.ReadInt(s, "motor_accuracyV", 0, out motor_accuracyV);
            file.ReadDouble(s, "motor_accuracy_stop_time", 0, out motor_accuracy_stop_time);
            file.ReadInt(s, "motor_accuracy_autoX", 0, out motor_accuracy_autoX);
            file.ReadInt(s, "motor_accuracy_autoY", 0, out motor_accuracy_autoY);
            file.ReadInt(s, "motor_accuracy_autoZ", 0, out motor_accuracy_autoZ);
            file.ReadInt(s, "motor_accuracy_autoV", 0, out motor_accuracy_autoV);
            file.ReadDouble(s, "motor_accuracy_auto_stop_time", 0, out motor_accuracy_auto_stop_time);
            file.ReadBool(s, "IsEarlyLockPrompt", false, out IsEarlyLockPrompt);
            file.ReadInt(s, "pms_motor_port", 0, out pms_motor_port);
            file.ReadBool(s, "IsJoystickOn", false, out IsJoystickOn);
        }
    }
}
