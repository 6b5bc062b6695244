/*
 * Moves the controller parameters held in a ControlerPar between three places: an INI file, the
 * controller board itself, and the shared Module1 settings. The INI overload reads each key with a
 * fallback default, or deletes the file and writes every key again. The board overload asks for
 * the parameter block with "para" and waits for the reply in Module1.g_data_buf, or sends the
 * whole block under a "PARA" header. Both overloads look up Module1.m_linescale_resolution from
 * the same six-entry table, keyed by xyz_linescale_resolution_index, so any later length
 * conversions follow whichever call ran last.
 */
using System;
using System.Collections.Generic;

namespace DalleVia_Interface.CLR
{
    public partial class ControlDevice
    {
        /// <summary>
        /// IsRead picks the direction. When reading, par is filled from the file. When writing,
        /// par's values replace the file's contents. In both cases the reference directions and the
        /// line-scale resolution are derived again from par.
        /// </summary>
        public virtual void AccessParameters(bool IsRead, string IniFilename, ControlerPar par)
        {
            IniFile file = new IniFile(IniFilename);
            int intvar = 0;
            double doublevar = 0;
            // The table maps the resolution index 0 to 5 onto a length per count. Index 2, the
            // file default, gives 0.0001.
            double[] resolutionvalue = new double[6] { 0.00001, 0.00005, 0.0001, 0.0005, 0.001, 0.005 };
            // A key that is missing from the file falls back to the default passed as the third
            // argument. Each flag counts as true only when its stored integer is exactly 1, so a
            // value such as 2 reads as false.
            if (IsRead)
            {
                file.ReadInt("LineScale ", "x_LineScaleExit", 1, out intvar);
                par.x_LineScaleExit = (intvar == 1);
                file.ReadInt("LineScale ", "y_LineScaleExit", 1, out intvar);
                par.y_LineScaleExit = (intvar == 1);
                file.ReadInt("LineScale ", "z_LineScaleExit", 1, out intvar);
                par.z_LineScaleExit = (intvar == 1);
                file.ReadInt("LineScale ", "i_LineScaleExit", 1, out intvar);
                par.i_LineScaleExit = (intvar == 1);

                file.ReadInt("LineScale ", "x_is_abs", 1, out intvar);
                par.x_abs_flag = (intvar == 1);
                file.ReadInt("LineScale ", "y_is_abs", 1, out intvar);
                par.y_abs_flag = (intvar == 1);
                file.ReadInt("LineScale ", "z_is_abs", 1, out intvar);
                par.z_abs_flag = (intvar == 1);
                file.ReadInt("LineScale ", "i_is_abs", 0, out intvar);
                par.i_abs_flag = (intvar == 1);

                file.ReadInt("LineScale ", "x_read_dir_reverse", 0, out intvar);
                par.x_read_dir = (intvar == 1);
                file.ReadInt("LineScale ", "y_read_dir_reverse", 0, out intvar);
                par.y_read_dir = (intvar == 1);
                file.ReadInt("LineScale ", "z_read_dir_reverse", 0, out intvar);
                par.z_read_dir = (intvar == 1);
                file.ReadInt("LineScale ", "i_read_dir_reverse", 0, out intvar);
                par.i_read_dir = (intvar == 1);
                // This index is read like the flags, but it is checked against the table only
                // after the reference directions are set below.
                file.ReadInt("LineScale ", "xyz_resolution_index", 2, out intvar);
                par.xyz_linescale_resolution_index = intvar;

                // The reference directions are not stored in the file; they always come from the
                // abs flags. An axis with an absolute scale gets 1. Otherwise x and y get 2 and z
                // gets 3, while i always gets 1.
                par.x_ref_dir = (par.x_abs_flag ? 1 : 2);
                par.y_ref_dir = (par.y_abs_flag ? 1 : 2);
                par.z_ref_dir = (par.z_abs_flag ? 1 : 3);
                par.i_ref_dir = 1;

                // The index is clamped to the table range so the lookup cannot go out of bounds.
                // Example: a stored 7 becomes 5 and gives 0.005, while -1 becomes 0 and gives
                // 0.00001.
                if (par.xyz_linescale_resolution_index <= 0)
                    par.xyz_linescale_resolution_index = 0;
                if (par.xyz_linescale_resolution_index >= 5)
                    par.xyz_linescale_resolution_index = 5;
                Module1.m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                file.ReadInt("MotorExist ", "x_motor_exist", 1, out intvar);
                par.x_MotorExist = (intvar == 1);
                file.ReadInt("MotorExist ", "y_motor_exist", 1, out intvar);
                par.y_MotorExist = (intvar == 1);
                file.ReadInt("MotorExist ", "z_motor_exist", 1, out intvar);
                par.z_MotorExist = (intvar == 1);
                file.ReadInt("MotorExist ", "i_motor_exist", 1, out intvar);
                par.i_MotorExist = (intvar == 1);

                file.ReadInt("MotorEnable ", "x_motor_enable", 1, out intvar);
                par.x_MotorEnabled = (intvar == 1);
                file.ReadInt("MotorEnable ", "y_motor_enable", 1, out intvar);
                par.y_MotorEnabled = (intvar == 1);
                file.ReadInt("MotorEnable ", "z_motor_enable", 1, out intvar);
                par.z_MotorEnabled = (intvar == 1);
                file.ReadInt("MotorEnable ", "i_motor_enable", 1, out intvar);
                par.i_MotorEnabled = (intvar == 1);

                file.ReadInt("MotorDeclStitch ", "x_motor_decl_sw_enabled", 1, out intvar);
                par.x_MotorDeclSwiitch = (intvar == 1);
                file.ReadInt("MotorDeclStitch ", "y_motor_decl_sw_enabled", 1, out intvar);
                par.y_MotorDeclSwiitch = (intvar == 1);
                file.ReadInt("MotorDeclStitch ", "z_motor_decl_sw_enabled", 1, out intvar);
                par.z_MotorDeclSwiitch = (intvar == 1);
                file.ReadInt("MotorDeclStitch ", "i_motor_decl_sw_enabled", 1, out intvar);
                par.i_MotorDeclSwiitch = (intvar == 1);

                // The section string here has no trailing space, unlike the other sections. The
                // write branch uses the same spelling, so the read and write section names must be
                // changed together.
                file.ReadInt("MotorControlMode", "IsServo", 1, out intvar);
                par.IsSevro = (intvar == 1);
                file.ReadInt("MotorControlMode", "IsSpeedMode", 0, out intvar);
                par.IsSpeedMode = (intvar == 1);

                file.ReadDouble("MotorControlMode ", "x_screw_pitch", 10.0, out doublevar);
                par.x_screw_pitch = doublevar;
                file.ReadDouble("MotorControlMode ", "y_screw_pitch", 10.0, out doublevar);
                par.y_screw_pitch = doublevar;
                file.ReadDouble("MotorControlMode ", "z_screw_pitch", 10.0, out doublevar);
                par.z_screw_pitch = doublevar;
                file.ReadDouble("MotorControlMode ", "i_screw_pitch", 1.0, out doublevar);
                par.i_screw_pitch = doublevar;

                file.ReadDouble("MotorControlMode ", "x_motor_pulse", 10000.0, out doublevar);
                par.x_motor_pulse = doublevar;
                file.ReadDouble("MotorControlMode ", "y_motor_pulse", 10000.0, out doublevar);
                par.y_motor_pulse = doublevar;
                file.ReadDouble("MotorControlMode ", "z_motor_pulse", 18330.0, out doublevar);
                par.z_motor_pulse = doublevar;

                // The lens axis has only a pulse default here (8.56) and no separate pitch default
                // beyond the 1.0 above.
                file.ReadDouble("MotorControlMode ", "i_motor_pulse", 8.56, out doublevar);
                par.i_motor_pulse = doublevar;

                // The speeds and accelerations are whole integers in the file. The board overload
                // later scales the accelerations by 100 when it moves them over the wire.
                file.ReadInt("MachineGoSpeed ", "go_xy_speed", 500000, out intvar);
                par.xy_go_speed = intvar;
                file.ReadInt("MachineGoSpeed ", "go_acc", 800000, out intvar);
                par.xyz_go_acc = intvar;
                file.ReadInt("MachineGoSpeed ", "go_dcc", 500000, out intvar);
                par.xyz_go_dcc = intvar;

                file.ReadInt("CameraLensGoSpeed ", "go_speed", 10000, out intvar);
                par.i_go_speed = intvar;
                file.ReadInt("CameraLensGoSpeed ", "go_acc", 50000, out intvar);
                par.i_go_acc = intvar;
                file.ReadInt("CameraLensGoSpeed ", "go_dcc", 50000, out intvar);
                par.i_go_dcc = intvar;

                file.ReadInt("GoAccuracy ", "x_error", 0, out intvar);
                par.x_go_error = intvar;
                file.ReadInt("GoAccuracy ", "y_error", 0, out intvar);
                par.y_go_error = intvar;
                file.ReadInt("GoAccuracy ", "z_error", 0, out intvar);
                par.z_go_error = intvar;
                // t_error is the only non-integer value in GoAccuracy, and it lands in
                // go_stop_time rather than a per-axis error field.
                file.ReadDouble("GoAccuracy ", "t_error", 0.1, out doublevar);
                par.go_stop_time = doublevar;
            }
            else
            {
                //设置文件恢复默认
                try
                {
                    // The read-only and hidden attributes are cleared first because File.Delete
                    // does not remove a read-only file. Any failure, including a file that does
                    // not exist, is ignored, and the writes below still go ahead.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(IniFilename);
                    System.IO.File.SetAttributes(IniFilename, fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly & ~System.IO.FileAttributes.Hidden);
                    System.IO.File.Delete(IniFilename);
                }
                catch
                {

                }

                // After the delete, the file holds only the keys written below. Each bool is
                // stored as 1 or 0, which the read branch turns back into true only for 1.
                file.WriteInt("LineScale ", "x_LineScaleExit", par.x_LineScaleExit ? 1 : 0);
                file.WriteInt("LineScale ", "y_LineScaleExit", par.y_LineScaleExit ? 1 : 0);
                file.WriteInt("LineScale ", "z_LineScaleExit", par.z_LineScaleExit ? 1 : 0);
                file.WriteInt("LineScale ", "i_LineScaleExit", par.i_LineScaleExit ? 1 : 0);

                file.WriteInt("LineScale ", "x_is_abs", par.x_abs_flag ? 1 : 0);
                file.WriteInt("LineScale ", "y_is_abs", par.y_abs_flag ? 1 : 0);
                file.WriteInt("LineScale ", "z_is_abs", par.z_abs_flag ? 1 : 0);
                file.WriteInt("LineScale ", "i_is_abs", par.i_abs_flag ? 1 : 0);

                file.WriteInt("LineScale ", "x_read_dir_reverse", par.x_read_dir ? 1 : 0);
                file.WriteInt("LineScale ", "y_read_dir_reverse", par.y_read_dir ? 1 : 0);
                file.WriteInt("LineScale ", "z_read_dir_reverse", par.z_read_dir ? 1 : 0);
                file.WriteInt("LineScale ", "i_read_dir_reverse", par.i_read_dir ? 1 : 0);
                
                // The index is written exactly as par holds it, before the clamp further down is
                // applied.
                file.WriteInt("LineScale ", "xyz_resolution_index", par.xyz_linescale_resolution_index);

                // These lines overwrite par's reference directions from the abs flags, exactly as
                // on read. Any other directions par carried, such as ones loaded from the board,
                // are replaced.
                par.x_ref_dir = (par.x_abs_flag ? 1 : 2);
                par.y_ref_dir = (par.y_abs_flag ? 1 : 2);
                par.z_ref_dir = (par.z_abs_flag ? 1 : 3);

                par.i_ref_dir = 1;

                // The clamp keeps the resolution lookup within the table. It changes par but not
                // the value already written to the file.
                if (par.xyz_linescale_resolution_index <= 0)
                    par.xyz_linescale_resolution_index = 0;
                if (par.xyz_linescale_resolution_index >= 5)
                    par.xyz_linescale_resolution_index = 5;
                Module1.m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                file.WriteInt("MotorExist ", "x_motor_exist", par.x_MotorExist ? 1 : 0);
                file.WriteInt("MotorExist ", "y_motor_exist", par.y_MotorExist ? 1 : 0);
                file.WriteInt("MotorExist ", "z_motor_exist", par.z_MotorExist ? 1 : 0);
                file.WriteInt("MotorExist ", "i_motor_exist", par.i_MotorExist ? 1 : 0);

                file.WriteInt("MotorEnable ", "x_motor_enable", par.x_MotorEnabled ? 1 : 0);
                file.WriteInt("MotorEnable ", "y_motor_enable", par.y_MotorEnabled ? 1 : 0);
                file.WriteInt("MotorEnable ", "z_motor_enable", par.z_MotorEnabled ? 1 : 0);
                file.WriteInt("MotorEnable ", "i_motor_enable", par.i_MotorEnabled ? 1 : 0);

                file.WriteInt("MotorDeclStitch ", "x_motor_decl_sw_enabled", par.x_MotorDeclSwiitch ? 1 : 0);
                file.WriteInt("MotorDeclStitch ", "y_motor_decl_sw_enabled", par.y_MotorDeclSwiitch ? 1 : 0);
                file.WriteInt("MotorDeclStitch ", "z_motor_decl_sw_enabled", par.z_MotorDeclSwiitch ? 1 : 0);
                file.WriteInt("MotorDeclStitch ", "i_motor_decl_sw_enabled", par.i_MotorDeclSwiitch ? 1 : 0);

                // The section spelling here matches the read branch, without a trailing space.
                file.WriteInt("MotorControlMode", "IsServo", par.IsSevro ? 1 : 0);
                file.WriteInt("MotorControlMode", "IsSpeedMode", par.IsSpeedMode ? 1 : 0);

                file.WriteDouble("MotorControlMode ", "x_screw_pitch", par.x_screw_pitch);
                file.WriteDouble("MotorControlMode ", "y_screw_pitch", par.y_screw_pitch);
                file.WriteDouble("MotorControlMode ", "z_screw_pitch", par.z_screw_pitch);
                file.WriteDouble("MotorControlMode ", "i_screw_pitch", par.i_screw_pitch);

                file.WriteDouble("MotorControlMode ", "x_motor_pulse", par.x_motor_pulse);
                file.WriteDouble("MotorControlMode ", "y_motor_pulse", par.y_motor_pulse);
                file.WriteDouble("MotorControlMode ", "z_motor_pulse", par.z_motor_pulse);
                file.WriteDouble("MotorControlMode ", "i_motor_pulse", par.i_motor_pulse);

                file.WriteInt("MachineGoSpeed ", "go_xy_speed", par.xy_go_speed);
                file.WriteInt("MachineGoSpeed ", "go_acc", par.xyz_go_acc);
                file.WriteInt("MachineGoSpeed ", "go_dcc", par.xyz_go_dcc);

                file.WriteInt("CameraLensGoSpeed ", "go_speed", par.i_go_speed);
                file.WriteInt("CameraLensGoSpeed ", "go_acc", par.i_go_acc);
                file.WriteInt("CameraLensGoSpeed ", "go_dcc", par.i_go_dcc);

                file.WriteInt("GoAccuracy ", "x_error", par.x_go_error);
                file.WriteInt("GoAccuracy ", "y_error", par.y_go_error);
                file.WriteInt("GoAccuracy ", "z_error", par.z_go_error);
                file.WriteDouble("GoAccuracy ", "t_error", par.go_stop_time);
            }
        }
        /// <summary>
        /// Does nothing unless m_TypeVerInfo.IsReay is set. On read, par changes only when the
        /// board answers; on write, the block is sent without waiting for any reply.
        /// </summary>
        public virtual void AccessParameters(bool IsRead, ControlerPar par)
        {
            if (!m_TypeVerInfo.IsReay)
                return;

            // This is the same resolution table as in the INI overload. The board's byte 9 indexes
            // into it directly.
            double[] resolutionvalue = new double[6] { 0.00001, 0.00005, 0.0001, 0.0005, 0.001, 0.005 };
             
            int intvar = 0;
            float floatvar = 0;
            {
                // isACK is set to false again before every wait, so its starting value of true has
                // no effect on the result.
                bool isACK = true;
                Byte[] buf = null;
                if (IsRead)
                {
                    // Nothing is copied out of g_data_buf: the loop watches this shared buffer
                    // until its first four bytes read "para", and the fields are then decoded from
                    // it in place.
                    Byte[] data = Module1.g_data_buf;
                    // There are up to three requests, each followed by up to 200 polls 50 ms
                    // apart. That is up to about 10 seconds per try and about 30 seconds in all
                    // before giving up.
                    for (int i = 0; i < 3; ++i)
                    {
                        buf = new Byte[4];
                        buf[0] = (byte)'p';
                        buf[1] = (byte)'a';
                        buf[2] = (byte)'r';
                        buf[3] = (byte)'a';
                        Module1.SendCmd(buf);
                        isACK = false;
                        for (int idx = 0; idx < 200; idx++)
                        {
                            Module1.Sleep(50);
                            if ((data[0] == (byte)'p') && (data[1] == (byte)'a') &&
                             (data[2] == (byte)'r') && (data[3] == (byte)'a'))
                            {
                                isACK = true;
                                break;
                            }
                        }
                        if (isACK)
                            break;
                    }

                    intvar = 0;
                    // Without an answer, par is left exactly as it was passed in, and IsEnable is
                    // not set.
                    if (isACK)
                    {
                        // The parameters are valid once the controller has sent them.
                        par.IsEnable = true;

                        // Bytes 9 and 10 are the two resolution indexes. Because a byte cannot be
                        // negative, only the upper end needs clamping: a 9 from the board becomes
                        // 5.
                        par.xyz_linescale_resolution_index = data[9];
                        par.i_encoder_resolution_index = data[10];
                        if (par.xyz_linescale_resolution_index >= resolutionvalue.Length)
                            par.xyz_linescale_resolution_index = resolutionvalue.Length - 1;
                        Module1.m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                        // Bytes 11, 12, 13, 18, 19 and 20 are bit masks with bit 0 for x, bit 1
                        // for y, bit 2 for z and bit 3 for i. Example: 0x05 sets the flag for x
                        // and z only. Any higher bits are ignored.
                        intvar = data[11];
                        par.x_LineScaleExit = ((intvar & 0x01) == 0x01);
                        par.y_LineScaleExit = ((intvar & 0x02) == 0x02);
                        par.z_LineScaleExit = ((intvar & 0x04) == 0x04);
                        par.i_LineScaleExit = ((intvar & 0x08) == 0x08);

                        intvar = data[12];
                        par.x_abs_flag = ((intvar & 0x01) == 0x01);
                        par.y_abs_flag = ((intvar & 0x02) == 0x02);
                        par.z_abs_flag = ((intvar & 0x04) == 0x04);
                        par.i_abs_flag = ((intvar & 0x08) == 0x08);

                        intvar = data[13];
                        par.x_read_dir = ((intvar & 0x01) == 0x01);
                        par.y_read_dir = ((intvar & 0x02) == 0x02);
                        par.z_read_dir = ((intvar & 0x04) == 0x04);
                        par.i_read_dir = ((intvar & 0x08) == 0x08);

                        // Unlike the INI overload, here the reference directions are taken as
                        // sent, one byte per axis in bytes 14 to 17.
                        par.x_ref_dir = data[14];
                        par.y_ref_dir = data[15];
                        par.z_ref_dir = data[16];
                        par.i_ref_dir = data[17];

                        intvar = data[18];
                        par.x_MotorExist = ((intvar & 0x01) == 0x01);
                        par.y_MotorExist = ((intvar & 0x02) == 0x02);
                        par.z_MotorExist = ((intvar & 0x04) == 0x04);
                        par.i_MotorExist = ((intvar & 0x08) == 0x08);

                        intvar = data[19];
                        par.x_MotorEnabled = ((intvar & 0x01) == 0x01);
                        par.y_MotorEnabled = ((intvar & 0x02) == 0x02);
                        par.z_MotorEnabled = ((intvar & 0x04) == 0x04);
                        par.i_MotorEnabled = ((intvar & 0x08) == 0x08);

                        intvar = data[20];
                        par.x_MotorDeclSwiitch = ((intvar & 0x01) == 0x01);
                        par.y_MotorDeclSwiitch = ((intvar & 0x02) == 0x02);
                        par.z_MotorDeclSwiitch = ((intvar & 0x04) == 0x04);
                        par.i_MotorDeclSwiitch = ((intvar & 0x08) == 0x08);

                        // These flags are true only when the byte is exactly 1.
                        par.IsSevro = (data[21] == 0x01);
                        par.IsSpeedMode = (data[22] == 0x01);

                        // Bytes 23 to 54 hold eight singles in BitConverter's byte order: four
                        // screw pitches, then four motor pulse values. Each is widened into a
                        // double field, so 8.56 comes back as the nearest float rather than
                        // exactly 8.56.
                        floatvar = BitConverter.ToSingle(data, 23);
                        par.x_screw_pitch = floatvar;
                        floatvar = BitConverter.ToSingle(data, 27);
                        par.y_screw_pitch = floatvar;
                        floatvar = BitConverter.ToSingle(data, 31);
                        par.z_screw_pitch = floatvar;
                        floatvar = BitConverter.ToSingle(data, 35);
                        par.i_screw_pitch = floatvar;

                        floatvar = BitConverter.ToSingle(data, 39);
                        par.x_motor_pulse = floatvar;
                        floatvar = BitConverter.ToSingle(data, 43);
                        par.y_motor_pulse = floatvar;
                        floatvar = BitConverter.ToSingle(data, 47);
                        par.z_motor_pulse = floatvar;
                        floatvar = BitConverter.ToSingle(data, 51);
                        par.i_motor_pulse = floatvar;
                        
                        // Bytes 59 to 62 and 71 to 74 sit between fields and are read by neither
                        // branch.
                        par.xy_go_speed = BitConverter.ToInt32(data, 55);
                        // The accelerations travel in units of 100, so a wire value of 8000
                        // becomes 800000 here. The speeds are taken without scaling.
                        par.xyz_go_acc = BitConverter.ToInt32(data, 63) * 100;
                        par.xyz_go_dcc = BitConverter.ToInt32(data, 67) * 100;
                        par.i_go_speed = BitConverter.ToInt32(data, 75);
                        par.i_go_acc = BitConverter.ToInt32(data, 79) * 100;
                        par.i_go_dcc = BitConverter.ToInt32(data, 83) * 100;

                        // The per-axis errors are single bytes at 91 to 93. Byte 94 is skipped.
                        par.x_go_error = data[91];
                        par.y_go_error = data[92];
                        par.z_go_error = data[93];
                        // The stop time travels in hundredths, so a wire value of 10 becomes 0.1.
                        par.go_stop_time = BitConverter.ToInt32(data, 95) / 100.0;
                        // The camera motor type (0 board motor, 2 PMS) picks the lens motor.
                        Module1.i_motor_type = par.m_camera_motor_type;
                    }

                }
                else
                {
                    // The 150-byte block uses the same offsets as the reply decoded above, but it
                    // carries the upper-case "PARA" header. Bytes 4 to 8 and every gap between
                    // fields stay zero.
                    Byte[] data = new Byte[150];
                    data[0] = (byte)'P';
                    data[1] = (byte)'A';
                    data[2] = (byte)'R';
                    data[3] = (byte)'A';
                    // The casts keep only the low 8 bits of each index. The resolution is updated
                    // before the block is sent, so local length conversions switch at once,
                    // whether or not the board takes the new block.
                    data[9] = (byte)par.xyz_linescale_resolution_index;
                    data[10] = (byte)par.i_encoder_resolution_index;
                    Module1.m_linescale_resolution = resolutionvalue[par.xyz_linescale_resolution_index];

                    // Each mask is built with the same bit order the read branch decodes: x, y, z,
                    // i from bit 0 up.
                    intvar = 0;
                    intvar |= par.x_LineScaleExit ? 0x01 : 0;
                    intvar |= par.y_LineScaleExit ? 0x02 : 0;
                    intvar |= par.z_LineScaleExit ? 0x04 : 0;
                    intvar |= par.i_LineScaleExit ? 0x08 : 0;
                    data[11] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_abs_flag ? 0x01 : 0;
                    intvar |= par.y_abs_flag ? 0x02 : 0;
                    intvar |= par.z_abs_flag ? 0x04 : 0;
                    intvar |= par.i_abs_flag ? 0x08 : 0;
                    data[12] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_read_dir ? 0x01 : 0;
                    intvar |= par.y_read_dir ? 0x02 : 0;
                    intvar |= par.z_read_dir ? 0x04 : 0;
                    intvar |= par.i_read_dir ? 0x08 : 0;
                    data[13] = (byte)intvar;

                    // The reference directions are sent as par holds them, one byte per axis,
                    // without being derived from the abs flags.
                    data[14] = (byte)par.x_ref_dir;
                    data[15] = (byte)par.y_ref_dir;
                    data[16] = (byte)par.z_ref_dir;
                    data[17] = (byte)par.i_ref_dir;

                    intvar = 0;
                    intvar |= par.x_MotorExist ? 0x01 : 0;
                    intvar |= par.y_MotorExist ? 0x02 : 0;
                    intvar |= par.z_MotorExist ? 0x04 : 0;
                    intvar |= par.i_MotorExist ? 0x08 : 0;
                    data[18] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_MotorEnabled ? 0x01 : 0;
                    intvar |= par.y_MotorEnabled ? 0x02 : 0;
                    intvar |= par.z_MotorEnabled ? 0x04 : 0;
                    intvar |= par.i_MotorEnabled ? 0x08 : 0;
                    data[19] = (byte)intvar;

                    intvar = 0;
                    intvar |= par.x_MotorDeclSwiitch ? 0x01 : 0;
                    intvar |= par.y_MotorDeclSwiitch ? 0x02 : 0;
                    intvar |= par.z_MotorDeclSwiitch ? 0x04 : 0;
                    intvar |= par.i_MotorDeclSwiitch ? 0x08 : 0;
                    data[20] = (byte)intvar;

                    data[21] = (byte)(par.IsSevro ? 1 : 0);
                    data[22] = (byte)(par.IsSpeedMode ? 1 : 0);

                    // Each double is narrowed to a float, so precision beyond a single is lost on
                    // the board.
                    floatvar = (float)(par.x_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[23] = buf[0];
                    data[24] = buf[1];
                    data[25] = buf[2];
                    data[26] = buf[3];

                    floatvar = (float)(par.y_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[27] = buf[0];
                    data[28] = buf[1];
                    data[29] = buf[2];
                    data[30] = buf[3];

                    floatvar = (float)(par.z_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[31] = buf[0];
                    data[32] = buf[1];
                    data[33] = buf[2];
                    data[34] = buf[3];

                    floatvar = (float)(par.i_screw_pitch);
                    buf = BitConverter.GetBytes(floatvar);
                    data[35] = buf[0];
                    data[36] = buf[1];
                    data[37] = buf[2];
                    data[38] = buf[3];

                    floatvar = (float)(par.x_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[39] = buf[0];
                    data[40] = buf[1];
                    data[41] = buf[2];
                    data[42] = buf[3];

                    floatvar = (float)(par.y_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[43] = buf[0];
                    data[44] = buf[1];
                    data[45] = buf[2];
                    data[46] = buf[3];

                    floatvar = (float)(par.z_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[47] = buf[0];
                    data[48] = buf[1];
                    data[49] = buf[2];
                    data[50] = buf[3];

                    floatvar = (float)(par.i_motor_pulse);
                    buf = BitConverter.GetBytes(floatvar);
                    data[51] = buf[0];
                    data[52] = buf[1];
                    data[53] = buf[2];
                    data[54] = buf[3];

                    // The speeds are sent unscaled as int32 values.
                    intvar = (par.xy_go_speed);
                    buf = BitConverter.GetBytes(intvar);
                    data[55] = buf[0];
                    data[56] = buf[1];
                    data[57] = buf[2];
                    data[58] = buf[3];

                    // The accelerations are divided by 100 and rounded to the nearest whole
                    // number. Example: 123456 gives 1234.56 + 0.5, truncated to 1235, which reads
                    // back as 123500. Adding 0.5 rounds this way only for values that are not
                    // negative.
                    intvar = (int)(par.xyz_go_acc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[63] = buf[0];
                    data[64] = buf[1];
                    data[65] = buf[2];
                    data[66] = buf[3];
                    intvar = (int)(par.xyz_go_dcc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[67] = buf[0];
                    data[68] = buf[1];
                    data[69] = buf[2];
                    data[70] = buf[3];

                    intvar = (par.i_go_speed);
                    buf = BitConverter.GetBytes(intvar);
                    data[75] = buf[0];
                    data[76] = buf[1];
                    data[77] = buf[2];
                    data[78] = buf[3];

                    intvar = (int)(par.i_go_acc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[79] = buf[0];
                    data[80] = buf[1];
                    data[81] = buf[2];
                    data[82] = buf[3];
                    intvar = (int)(par.i_go_dcc / 100.0 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[83] = buf[0];
                    data[84] = buf[1];
                    data[85] = buf[2];
                    data[86] = buf[3];
                    // Only the low byte of each error is sent, so values above 255 wrap.
                    data[91] = (byte)par.x_go_error;
                    data[92] = (byte)par.y_go_error;
                    data[93] = (byte)par.z_go_error;

                    // The stop time goes out in hundredths, rounded. Example: 0.1 gives 10.5,
                    // which truncates to 10.
                    intvar = (int)(par.go_stop_time * 100 + 0.5);
                    buf = BitConverter.GetBytes(intvar);
                    data[95] = buf[0];
                    data[96] = buf[1];
                    data[97] = buf[2];
                    data[98] = buf[3];

                    // The block is sent once. Unlike the read path, there is no retry and no wait
                    // for a reply here.
                    Module1.SendCmd(data);
                }
            }
        }
    }
}
