/*
 * Holds one shared set of camera calibration parameters and stores them in an INI file in the
 * Machine folder next to the executable. Load must run first. It reads the camera motor type from
 * MachinePar and builds a twelve-entry camera position list, either from the PmsMotor list (type
 * 2) or by spacing equal steps between the machine's negative and positive limits. It then fills
 * built-in defaults through one of Init0 to Init3 and reads xyc_<type>.ini over them. Save deletes
 * the old file and writes the same BasePar and ProfPar_<n> keys back, using the file name and item
 * array that Load created. The constructor is private, so every caller reaches the same object
 * through the lazily created Instance.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DalleVia_Interface.CLR
{
    //校正参数管理类
    public class AutoProofResolver
    {
        //让这个类是一个单例
        public int camera_pos_len;
        /// <summary>
        /// Set by Load to camera_pos_list[0], the first calibration position, for every motor type.
        /// </summary>
        public int camera_min_pos;
        /// <summary>
        /// Set by Load to the last filled position: camera_pos_list[pms_len - 1] for motor type 2,
        /// camera_pos_list[11] for every other type.
        /// </summary>
        public int camera_max_pos;
        /// <summary>
        /// Step between neighbouring calibration positions in encoder units. Save also multiplies
        /// it by each item index to produce the Encoder key, so changing it changes what the next
        /// Save writes.
        /// </summary>
        public int camera_pitch;
        /// <summary>
        /// Chosen per motor type in Load: 5.0 for type 2, 3.5 for type 0, and 1.5 for every other
        /// value, including 1, 3 and unknown types.
        /// </summary>
        public double camera_ok_dist;
        
        
        /// <summary>
        /// Holds camera_pos_len encoder positions built by Load. For motor type 2, any slot beyond
        /// the length of the PMS list keeps the default 0 from the fresh array.
        /// </summary>
        public int[] camera_pos_list;        //点位置列表
        /// <summary>
        /// Stored as BasePar/current_index. Load reads it with the current value as default and
        /// Save writes it back with ToString, so it survives a Load/Save round trip unchanged.
        /// </summary>
        public int camera_current_index;     //当前执行校正位置标志

        /// <summary>
        /// The 50 is only the value before Load runs. Load replaces it with
        /// MachinePar.home_i_back_distance cast to int, so a fraction is dropped before it is
        /// stored back as a double (49.9 becomes 49).
        /// </summary>
        public double back_distance = 50;//后退距离

        /// <summary>
        /// Each Init method gives these a default per motor type, and Load then reads BasePar over
        /// them. Save writes them back with five decimals.
        /// </summary>
        public double x_base_center;         //选基准所指定的基准位置X
        public double y_base_center;         //选基准所指定的基准位置Y

        /// <summary>
        /// Default comes from the Init method for the motor type (65.067 for type 0, 35.366 for
        /// type 1, 86.414 for type 2, 59.017 for type 3) before Load reads BasePar/z_base_heigh.
        /// </summary>
        public double z_base_heigh;          //基板高度
        public double x_dir_center;          //X选向位置中心
        public double y_dir_center;          //Y选向位置中心
        /// <summary>
        /// Init0 and Init2 set 23.424 / 9.475, while Init1 and Init3 set 23.417 / 9.368. Load then
        /// reads BasePar over these.
        /// </summary>
        public double x_camera_lens_pos;     //相机镜头X位置
        public double y_camera_lens_pos;     //相机镜头Y位置

        /// <summary>
        /// These field initializers matter only before Load. All four Init methods reset the six
        /// offsets to the same values (X 0.4, 0, -0.4 and Y 0, -0.25, 0.25) before the INI file is
        /// read, so the file decides what each offset finally is.
        /// </summary>
        public double x_base_center_offset_x0 = 0.4;//0号光学探针测量位置对应的镜头X偏差：靠近INLEAD_MP
        public double y_base_center_offset_y0;//0号光学探针测量位置对应的镜头Y偏差
        public double x_base_center_offset_x1;//1号光学探针测量位置对应的镜头X偏差：靠近MP
        public double y_base_center_offset_y1 = -0.25;//1号光学探针测量位置对应的镜头Y偏差

        public double x_base_center_offset_x2 = -0.4;//2号光学探针测量位置对应的镜头X偏差  远离MP
        public double y_base_center_offset_y2 = 0.25;//2号光学探针测量位置对应的镜头Y偏差

        /// <summary>
        /// One calibration record per position. Load allocates camera_pos_len (12) entries whose
        /// index starts equal to their slot. The Init methods write item[0] to item[11] directly,
        /// so the array must hold at least twelve entries before any Init runs.
        /// </summary>
        public AutoProofResolverItem[] item;

        /// <summary>
        /// Full path of Machine\xyc_&lt;motor type&gt;.ini, assigned only in Load. Save opens,
        /// deletes and rewrites this path, so calling Save before Load has no file name and no item
        /// array to work with.
        /// </summary>
        private string strFileName;


        /// <summary>
        /// Backing field for Instance. Since the constructor is private, this is the only way an
        /// object of this class comes into being.
        /// </summary>
        private static AutoProofResolver _Instance = null;
        /// <summary>
        /// Builds the object on first access and gives it the PmsMotor singleton, which Load reads
        /// for motor type 2. Later accesses return the same object, so all callers share the public
        /// fields below.
        /// </summary>
        public static AutoProofResolver Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new AutoProofResolver();
                    // Only the PmsMotor reference is set here. The lens motor and machine
                    // parameters are fetched later, on every Load call.
                    _Instance.g_PmsMotor = PmsMotor.Instance;
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Source of the pitch and the position list when the camera motor type is 2.
        /// </summary>
        PmsMotor g_PmsMotor = null;
        /// <summary>
        /// Refreshed from ControlDevice.Instance at the start of every Load.
        /// </summary>
        ILensMotor g_LensMotor = null;

        /// <summary>
        /// MachinePar singleton, refreshed on every Load. It supplies the motor type, the back
        /// distance and the axis limits used to space the positions.
        /// </summary>
        MachinePar g_ConPar;
        /// <summary>
        /// Fiopa构造方法
        /// </summary>
        private AutoProofResolver()
        {


        }
        //保存校正信息
        public void Save()
        {
            AutoProofResolverItem xyProofItem = null;

            string section = "";

            // The IniFile object only receives the path here. Every value is written after the
            // delete below, so the new file is built from scratch.
            IniFile iniConfig = new IniFile(strFileName);

            // Deleting first means the rewritten file holds only the keys written below. Hidden
            // and ReadOnly are cleared first so those attributes cannot block the delete. Any
            // error, for instance the file not existing yet on a first save, is swallowed and
            // writing carries on.
            try
            {
                FileInfo FileAttr = new FileInfo(strFileName);
                File.SetAttributes(strFileName, FileAttr.Attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly);
                //先删除该INI文件
                File.Delete(strFileName);
            }
            catch
            {

            }

            // Doubles use {0,1:F5}: minimum width 1 with five decimals, so 269.761 is written as
            // "269.76100" and -0.25 as "-0.25000".
            section = "BasePar";
            // The index is written with plain ToString, e.g. "0". Load reads the same key back as
            // an int.
            iniConfig.WriteString(section, "current_index", camera_current_index.ToString());
            iniConfig.WriteString(section, "x_base_center", String.Format("{0,1:F5}", x_base_center));
            iniConfig.WriteString(section, "y_base_center", String.Format("{0,1:F5}", y_base_center));

            iniConfig.WriteString(section, "x_dir_center", String.Format("{0,1:F5}", x_dir_center));
            iniConfig.WriteString(section, "y_dir_center", String.Format("{0,1:F5}", y_dir_center));

            iniConfig.WriteString(section, "x_camera_lens_pos", String.Format("{0,1:F5}", x_camera_lens_pos));
            iniConfig.WriteString(section, "y_camera_lens_pos", String.Format("{0,1:F5}", y_camera_lens_pos));

            iniConfig.WriteString(section, "z_base_heigh", String.Format("{0,1:F5}", z_base_heigh));

            iniConfig.WriteString(section, "x_base_center_offset_x0", String.Format("{0,1:F5}", x_base_center_offset_x0));
            iniConfig.WriteString(section, "y_base_center_offset_y0", String.Format("{0,1:F5}", y_base_center_offset_y0));

            iniConfig.WriteString(section, "x_base_center_offset_x1", String.Format("{0,1:F5}", x_base_center_offset_x1));
            iniConfig.WriteString(section, "y_base_center_offset_y1", String.Format("{0,1:F5}", y_base_center_offset_y1));

            iniConfig.WriteString(section, "x_base_center_offset_x2", String.Format("{0,1:F5}", x_base_center_offset_x2));
            iniConfig.WriteString(section, "y_base_center_offset_y2", String.Format("{0,1:F5}", y_base_center_offset_y2));


            // Writes one ProfPar_<i> section per item, numbered from 0, so the twelve items Load
            // creates become ProfPar_0 to ProfPar_11.
            for (int i = 0; i < item.Length; i++)
            {
                section = "ProfPar_" + i;
                xyProofItem = item[i];
                // No carries the item's own index field, which Load filled from the same key or
                // from the slot number.
                iniConfig.WriteString(section, "No", xyProofItem.index.ToString());
                // Encoder is computed instead of stored per item: index times camera_pitch, read
                // through Instance, which is this same object. With pitch 1810, item 3 is written
                // as "5430"; D0 adds no padding.
                iniConfig.WriteString(section, "Encoder", string.Format("{0,1:D0}", xyProofItem.index * Instance.camera_pitch));
                // Flags are written as "1" or "0" and read back by Load's ReadBool.
                iniConfig.WriteString(section, "b_proof", xyProofItem.b_proof ? "1" : "0");
                iniConfig.WriteString(section, "b_scale", xyProofItem.b_scale ? "1" : "0");

                // The three X/Y pairs per item are written with the same five-decimal format as
                // the BasePar values.
                iniConfig.WriteString(section, "x0_pos", String.Format("{0,1:F5}", xyProofItem.x0_pos));
                iniConfig.WriteString(section, "y0_pos", String.Format("{0,1:F5}", xyProofItem.y0_pos));

                iniConfig.WriteString(section, "x1_pos", String.Format("{0,1:F5}", xyProofItem.x1_pos));
                iniConfig.WriteString(section, "y1_pos", String.Format("{0,1:F5}", xyProofItem.y1_pos));

                iniConfig.WriteString(section, "x2_pos", String.Format("{0,1:F5}", xyProofItem.x2_pos));
                iniConfig.WriteString(section, "y2_pos", String.Format("{0,1:F5}", xyProofItem.y2_pos));

                iniConfig.WriteString(section, "lens_D1", String.Format("{0,1:F5}", xyProofItem.lens_D1));
                iniConfig.WriteString(section, "lens_D2", String.Format("{0,1:F5}", xyProofItem.lens_D2));
                // light_down_value is an int and uses D0, so 469 is written as "469".
                iniConfig.WriteString(section, "light_down_value", String.Format("{0,1:D0}", xyProofItem.light_down_value));

                iniConfig.WriteString(section, "lens_zeroX", String.Format("{0,1:F5}", xyProofItem.lens_zeroX));
                iniConfig.WriteString(section, "lens_zeroY", String.Format("{0,1:F5}", xyProofItem.lens_zeroY));
                


                // The four scale values keep sixteen decimals (F16) instead of five, so 0 is
                // written as "0.0000000000000000" and small factors keep their precision.
                iniConfig.WriteString(section, "scale_X", String.Format("{0,1:F16}", xyProofItem.scale_X));
                iniConfig.WriteString(section, "scale_Y", String.Format("{0,1:F16}", xyProofItem.scale_Y));
                iniConfig.WriteString(section, "scale_R", String.Format("{0,1:F16}", xyProofItem.scale_R));
                iniConfig.WriteString(section, "scale_A", String.Format("{0,1:F16}", xyProofItem.scale_A));




            }



        }

        #region << xy_{0}.ini 文件读取 >>
        //读XY校正信息
        public void Load()
        {
            // Both singletons are fetched on each call, so a second Load sees changed machine
            // settings or a different motor type.
            g_LensMotor = ControlDevice.Instance.g_LensMotor;
            g_ConPar = MachinePar.Instance;


            // The motor type decides the position layout, the tolerance, which Init table supplies
            // defaults, and the suffix of the INI file name.
            int motor_type = g_ConPar.par.m_camera_motor_type;

            // Calibration files live in a Machine folder beside the executable. Save writes into
            // this same folder.
            string strPath = Application.StartupPath + "\\Machine";

            //转成0 1 2 3分别标识4个设备Config Dir
            camera_pos_len = 12;

            // The cast truncates toward zero before the value is stored as a double, so
            // back_distance always holds a whole number after Load.
            back_distance = (int)g_ConPar.home_i_back_distance;

            //先创建目录
            try
            {
                // If the folder is missing it is created. Any error here is swallowed and Load
                // goes on to build the tables anyway.
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
            }
            catch
            {

            }
            // For motor type 1 this gives ...\Machine\xyc_1.ini, so each motor type keeps its own
            // calibration file even when it shares Init0's defaults.
            strFileName = Application.StartupPath + "\\Machine\\xyc_" + motor_type + ".ini";


            // New arrays are built on every Load, replacing the earlier ones. Values changed in
            // memory but not saved are lost, and references to old items no longer match item.
            item = new AutoProofResolverItem[camera_pos_len];

            camera_pos_list = new int[camera_pos_len];

            int i = 0;
            for (i = 0; i < camera_pos_len; i++)
            {
                // Each item is created before the Init methods run, because they write into
                // item[k] without checking for null.
                this.item[i] = new AutoProofResolverItem();
                this.item[i].index = i;
            }

            // Motor type 2 takes its positions from the PMS motor configuration. Every other type
            // spaces them evenly between the axis limits.
            if (motor_type == 2)  //直线电机
            {
                // Pitch is the PMS pitch cast to int, dropping any fraction.
                camera_pitch = (int)g_PmsMotor.pms_motot_go_pitch;
                
                // Copies as many positions as the PMS list holds, at most camera_pos_len.
                int pms_len = Math.Min(camera_pos_len, g_PmsMotor.pms_motot_go_pos_list.Length);
                // Positions are copied with a cast to int, truncating any fraction, e.g. 1234.9
                // becomes 1234.
                for (int k = 0; k < pms_len; k++)
                {
                    camera_pos_list[k] = (int)g_PmsMotor.pms_motot_go_pos_list[k];
                }
                // Reading slot pms_len - 1 requires the PMS list to hold at least one entry. With
                // fewer than 12 entries, the maximum is the last copied position, not slot 11.
                camera_min_pos = camera_pos_list[0];
                camera_max_pos = camera_pos_list[pms_len - 1];
                // Type 2 uses the widest tolerance of the three choices.
                camera_ok_dist = 5.0;
            }
            else 
            {
                //转换为int类型 方便运算
                int endIndex = camera_pos_list.Length - 1;

                // Total travel between the negative and positive limits. With i_n_pos 0 and
                // i_p_pos 20000, endIndex 11 gives 20000 / 11 = 1818.18, then / 10 = 181.8,
                // truncated to 181, times 10 = 1810. The pitch is rounded down to a multiple of
                // ten, so the twelve points span 19910 rather than the full 20000.
                double camera_total_dist = (g_ConPar.limt_pos.i_p_pos - g_ConPar.limt_pos.i_n_pos);

                //每个点的距离 要整十
                camera_pitch = (int)(camera_total_dist / endIndex / 10) * 10;

                // The first point is the negative limit truncated to int, and each following point
                // adds one pitch: 0, 1810, 3620 … 19910 in the example above.
                int _value = (int)g_ConPar.limt_pos.i_n_pos;

                for (int k = 0; k <= endIndex; k++)
                {
                    camera_pos_list[k] = _value;
                    _value = _value + camera_pitch;
                }
                // Here the maximum is always slot 11, because all twelve slots were filled by the
                // loop.
                camera_min_pos = camera_pos_list[0];
                camera_max_pos = camera_pos_list[camera_pos_len - 1];
                // Only type 0 gets 3.5. Types 1 and 3, and any other value reaching this branch,
                // get 1.5.
                camera_ok_dist = ((motor_type == 0) ? 3.5 : 1.5);
            }
            //校正点位偏离范围 //圆盘电机 20000除以10长度 2000 所以须要小于500 实际要比这个还要小
            //编码器上同一点位 测量出的值多次会有偏差所以要设置成大于该值
            //偏差大DmaZero会报错


            switch (motor_type)
            {
                // An unknown motor type falls into default together with 0 and gets Init0's table,
                // while its file name still carries its own number.
                case 0:
                default:
                    i = 0;
                    Init0();
                    break;
                // Types 1 to 3 each have their own default table, selected here.
                case 1:
                    i = 0;
                    Init1();
                    break;
                case 2:
                    i = 0;
                    Init2();
                    break;
                case 3:
                    i = 0;
                    Init3();
                    break;
            }

            // Each Init method has just set every field read below. The reads pass that current
            // value as the default argument and write the result back into the same field through
            // out, so the INI values are layered on top of the built-in table.
            AutoProofResolverItem xyProofItem = null;

            string section = "";

            IniFile iniConfig = new IniFile(strFileName);
            int pulse;

            // Same fourteen BasePar keys, in the same order, that Save writes.
            section = "BasePar";
            iniConfig.ReadInt(section, "current_index", camera_current_index, out camera_current_index);
            iniConfig.ReadDouble(section, "x_base_center", x_base_center, out x_base_center);
            iniConfig.ReadDouble(section, "y_base_center", y_base_center, out y_base_center);
            iniConfig.ReadDouble(section, "x_dir_center", x_dir_center, out x_dir_center);
            iniConfig.ReadDouble(section, "y_dir_center", y_dir_center, out y_dir_center);
            iniConfig.ReadDouble(section, "x_camera_lens_pos", x_camera_lens_pos, out x_camera_lens_pos);
            iniConfig.ReadDouble(section, "y_camera_lens_pos", y_camera_lens_pos, out y_camera_lens_pos);
            iniConfig.ReadDouble(section, "z_base_heigh", z_base_heigh, out z_base_heigh);
            iniConfig.ReadDouble(section, "x_base_center_offset_x0", x_base_center_offset_x0, out x_base_center_offset_x0);
            iniConfig.ReadDouble(section, "y_base_center_offset_y0", y_base_center_offset_y0, out y_base_center_offset_y0);
            iniConfig.ReadDouble(section, "x_base_center_offset_x1", x_base_center_offset_x1, out x_base_center_offset_x1);
            iniConfig.ReadDouble(section, "y_base_center_offset_y1", y_base_center_offset_y1, out y_base_center_offset_y1);
            iniConfig.ReadDouble(section, "x_base_center_offset_x2", x_base_center_offset_x2, out x_base_center_offset_x2);
            iniConfig.ReadDouble(section, "y_base_center_offset_y2", y_base_center_offset_y2, out y_base_center_offset_y2);

            // Reads ProfPar_0 to ProfPar_11, matching the sections Save produces for twelve items.
            for (i = 0; i < item.Length; i++)
            {
                xyProofItem = item[i];
                 
                section = "ProfPar_" + i;
                // No defaults to the slot number and lands in item.index, which Save writes back
                // and uses for the Encoder key.
                iniConfig.ReadInt(section, "No", i, out xyProofItem.index);
                // Encoder is read into the local pulse, with i * camera_pitch as default, the same
                // product Save writes.
                iniConfig.ReadInt(section, "Encoder", i * camera_pitch, out pulse);
                // Flags default to the false set by the Init method when the file gives no value
                // for them.
                iniConfig.ReadBool(section, "b_proof", xyProofItem.b_proof, out xyProofItem.b_proof);
                iniConfig.ReadBool(section, "b_scale", xyProofItem.b_scale, out xyProofItem.b_scale);

                iniConfig.ReadDouble(section, "x0_pos", xyProofItem.x0_pos, out xyProofItem.x0_pos);
                iniConfig.ReadDouble(section, "y0_pos", xyProofItem.y0_pos, out xyProofItem.y0_pos);

                iniConfig.ReadDouble(section, "x1_pos", xyProofItem.x1_pos, out xyProofItem.x1_pos);
                iniConfig.ReadDouble(section, "y1_pos", xyProofItem.y1_pos, out xyProofItem.y1_pos);

                iniConfig.ReadDouble(section, "x2_pos", xyProofItem.x2_pos, out xyProofItem.x2_pos);
                iniConfig.ReadDouble(section, "y2_pos", xyProofItem.y2_pos, out xyProofItem.y2_pos);

                iniConfig.ReadDouble(section, "lens_D1", xyProofItem.lens_D1, out xyProofItem.lens_D1);
                iniConfig.ReadDouble(section, "lens_D2", xyProofItem.lens_D2, out xyProofItem.lens_D2);
                // light_down_value is read as an int, matching the D0 format Save uses.
                iniConfig.ReadInt(section, "light_down_value", xyProofItem.light_down_value, out xyProofItem.light_down_value);

                iniConfig.ReadDouble(section, "lens_zeroX", xyProofItem.lens_zeroX, out xyProofItem.lens_zeroX);
                iniConfig.ReadDouble(section, "lens_zeroY", xyProofItem.lens_zeroY, out xyProofItem.lens_zeroY);

                // scale_X to scale_A are read with the Init values as defaults. Save writes them
                // with sixteen decimals.
                iniConfig.ReadDouble(section, "scale_X", xyProofItem.scale_X, out xyProofItem.scale_X);
                iniConfig.ReadDouble(section, "scale_Y", xyProofItem.scale_Y, out xyProofItem.scale_Y);
                iniConfig.ReadDouble(section, "scale_R", xyProofItem.scale_R, out xyProofItem.scale_R);
                iniConfig.ReadDouble(section, "scale_A", xyProofItem.scale_A, out xyProofItem.scale_A);





               
            }

        }
        #endregion

        //圆盘机种初始化
        #region 电机机种初始化 Init0
        private void Init0()
        {
            // Default table for motor type 0 and for any unrecognised type. It only assigns fields
            // of the existing item array, so Load must have allocated at least twelve items first.
            // Every field it sets is then passed as the default to Load's INI reads. Any new item
            // field must be added to all four Init methods, to Load and to Save to round-trip.
            AutoProofResolverItem xyProofItem = null;

            // In this table x_dir_center lies 27.987 beyond x_base_center (297.748 − 269.761) and
            // y_dir_center is 0.586 higher.
            x_base_center = 269.761;
            y_base_center = 186.256;

            x_dir_center = 297.748;
            y_dir_center = 186.842;

            // Same lens position as Init2. Init1 and Init3 use 23.417 / 9.368.
            x_camera_lens_pos = 23.424;
            y_camera_lens_pos = 9.475;

            z_base_heigh = 65.067;

            // These six offsets are identical in all four Init methods, so they differ between
            // machines only through the INI file.
            x_base_center_offset_x0 = 0.4;
            x_base_center_offset_x1 = 0;
            x_base_center_offset_x2 = -0.4;


            y_base_center_offset_y0 = 0;
            y_base_center_offset_y1 = -0.25;
            y_base_center_offset_y2 = 0.25;


            //左位置9点
            xyProofItem = item[0];
            // Each item holds three X/Y pairs, x0/y0 to x2/y2. Items 0 to 2 share lens_D1 3.5 and
            // lens_D2 4.5 in every Init table.
            xyProofItem.x0_pos = 18.725;
            xyProofItem.y0_pos = 12.037;

            xyProofItem.x1_pos = 15.842;
            xyProofItem.y1_pos = 10.298;

            xyProofItem.x2_pos = 13.440;
            xyProofItem.y2_pos = 13.391;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            // In this table every one of the twelve items uses light_down_value 469.
            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            // scale_X, scale_A and scale_R start at 0, and both flags start false, for every item
            // of this table.
            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点 U5 
            xyProofItem = item[1];
            // Item 1 sits close to item 0, e.g. x0 18.720 against 18.725.
            xyProofItem.x0_pos = 18.720;
            xyProofItem.y0_pos = 12.565;

            xyProofItem.x1_pos = 15.220;
            xyProofItem.y1_pos = 10.120;

            xyProofItem.x2_pos = 13.286;
            xyProofItem.y2_pos = 13.669;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点U15
            xyProofItem = item[2];
            // Item 2 is the last entry of the 3.5 / 4.5 lens group.
            xyProofItem.x0_pos = 18.233;
            xyProofItem.y0_pos = 12.270;

            xyProofItem.x1_pos = 15.375;
            xyProofItem.y1_pos = 10.340;

            xyProofItem.x2_pos = 13.791;
            xyProofItem.y2_pos = 13.420;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U19 4.28 (2.4)
            xyProofItem = item[3];
            // Items 3 to 5 switch to lens_D1 2.8 and lens_D2 2.2 in every Init table.
            xyProofItem.x0_pos = 17.656;
            xyProofItem.y0_pos = 11.999;

            xyProofItem.x1_pos = 15.401;
            xyProofItem.y1_pos = 11.004;

            xyProofItem.x2_pos = 14.242;
            xyProofItem.y2_pos = 12.939;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U13
            xyProofItem = item[4];
            // From item 4 the Y values drop to around 6 (5.951 here), and to around 3 for items 7
            // to 9 of this table.
            xyProofItem.x0_pos = 17.425;
            xyProofItem.y0_pos = 5.951;

            xyProofItem.x1_pos = 15.823;
            xyProofItem.y1_pos = 5.277;

            xyProofItem.x2_pos = 14.751;
            xyProofItem.y2_pos = 6.809;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[5];
            // Item 5 closes the 2.8 / 2.2 group.
            xyProofItem.x0_pos = 17.155;
            xyProofItem.y0_pos = 5.957;

            xyProofItem.x1_pos = 15.862;
            xyProofItem.y1_pos = 5.336;

            xyProofItem.x2_pos = 14.895;
            xyProofItem.y2_pos = 6.981;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[6];
            // Items 6 to 8 use lens_D1 1.3 and lens_D2 1.7 in every Init table.
            xyProofItem.x0_pos = 17.132;
            xyProofItem.y0_pos = 6.051;

            xyProofItem.x1_pos = 15.924;
            xyProofItem.y1_pos = 5.340;

            xyProofItem.x2_pos = 14.875;
            xyProofItem.y2_pos = 6.593;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U9
            xyProofItem = item[7];
            // In this table items 7 to 9 have Y values near 3 (2.971 for y0 here).
            xyProofItem.x0_pos = 12.870;
            xyProofItem.y0_pos = 2.971;

            xyProofItem.x1_pos = 11.843;
            xyProofItem.y1_pos = 2.486;

            xyProofItem.x2_pos = 11.205;
            xyProofItem.y2_pos = 3.494;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置U11
            xyProofItem = item[8];
            xyProofItem.x0_pos = 12.861;
            xyProofItem.y0_pos = 3.077;

            xyProofItem.x1_pos = 11.775;
            xyProofItem.y1_pos = 2.478;

            xyProofItem.x2_pos = 11.178;
            xyProofItem.y2_pos = 3.482;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            // Item 8 is the only entry whose lens_zeroY default is 10. All other items use 0, and
            // this holds in all four Init tables.
            xyProofItem.lens_zeroY = 10;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置ANODE2
            xyProofItem = item[9];
            // Items 9 to 11 use lens_D1 0.7 and lens_D2 0.3 in every Init table.
            xyProofItem.x0_pos = 12.648;
            xyProofItem.y0_pos = 2.930;

            xyProofItem.x1_pos = 11.800;
            xyProofItem.y1_pos = 2.636;

            xyProofItem.x2_pos = 11.390;
            xyProofItem.y2_pos = 3.374;

            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置DCP
            xyProofItem = item[10];
            // In this table items 10 and 11 move back to Y values near 12.
            xyProofItem.x0_pos = 8.596;
            xyProofItem.y0_pos = 12.105;

            xyProofItem.x1_pos = 7.742;
            xyProofItem.y1_pos = 11.593;

            xyProofItem.x2_pos = 7.385;
            xyProofItem.y2_pos = 12.375;


            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;
            //左位置CATHODE
            xyProofItem = item[11];
            // item[11] is the last slot. Raising the item count would need camera_pos_len changed
            // in Load and new entries in every Init method.
            xyProofItem.x0_pos = 8.436;
            xyProofItem.y0_pos = 11.954;

            xyProofItem.x1_pos = 7.899;
            xyProofItem.y1_pos = 11.728;

            xyProofItem.x2_pos = 7.557;
            xyProofItem.y2_pos = 12.234;


            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

        }
        #endregion


        #region 线性电机机种 Init1
        /// <summary>
        /// Default table for motor type 1, with the same field set and lens groups as Init0 but its
        /// own coordinates and per-item light values.
        /// </summary>
        private void Init1()
        {
            AutoProofResolverItem xyProofItem = null;

            // Here x_dir_center lies 27.989 beyond x_base_center (418.940 − 390.951), and
            // y_dir_center is 0.052 lower.
            x_base_center = 390.951;
            y_base_center = 290.518;

            x_dir_center = 418.940;
            y_dir_center = 290.466;

            // Same lens position as Init3, slightly different from Init0 and Init2.
            x_camera_lens_pos = 23.417;
            y_camera_lens_pos = 9.368;

            // Lowest default substrate height of the four tables.
            z_base_heigh = 35.366;

            x_base_center_offset_x0 = 0.4;
            x_base_center_offset_x1 = 0;
            x_base_center_offset_x2 = -0.4;


            y_base_center_offset_y0 = 0;
            y_base_center_offset_y1 = -0.25;
            y_base_center_offset_y2 = 0.25;


            //左位置9点
            xyProofItem = item[0];
            // Items 0 to 2 again share lens_D1 3.5 and lens_D2 4.5.
            xyProofItem.x0_pos = 19.560;
            xyProofItem.y0_pos = 11.948;

            xyProofItem.x1_pos = 15.894;
            xyProofItem.y1_pos = 9.912;

            xyProofItem.x2_pos = 13.944;
            xyProofItem.y2_pos = 13.586;


            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;



            // Unlike Init0, light_down_value varies per item here: 453 for items 0 and 5, 428 for
            // items 1 to 4 and 6, 489 for items 7 and 8, then 808, 942 and 1064 for items 9 to 11.
            xyProofItem.light_down_value = 453;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点 U5 
            xyProofItem = item[1];
            // Item 1 uses 428, the value shared by most of this table.
            xyProofItem.x0_pos = 18.962;
            xyProofItem.y0_pos = 11.933;

            xyProofItem.x1_pos = 15.978;
            xyProofItem.y1_pos = 10.330;

            xyProofItem.x2_pos = 14.345;
            xyProofItem.y2_pos = 13.254;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点U15
            xyProofItem = item[2];
            // Item 2's positions are smaller than in Init0 (x0 14.601 against 18.233).
            xyProofItem.x0_pos = 14.601;
            xyProofItem.y0_pos = 8.978;

            xyProofItem.x1_pos = 11.856;
            xyProofItem.y1_pos = 7.466;

            xyProofItem.x2_pos = 10.464;
            xyProofItem.y2_pos = 10.145;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U19 4.28 (2.4)
            xyProofItem = item[3];
            // Items 3 to 5 use the 2.8 / 2.2 lens pair.
            xyProofItem.x0_pos = 14.023;
            xyProofItem.y0_pos = 8.959;

            xyProofItem.x1_pos = 11.857;
            xyProofItem.y1_pos = 7.883;

            xyProofItem.x2_pos = 10.799;
            xyProofItem.y2_pos = 9.85;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;


            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U13
            xyProofItem = item[4];
            // Item 4 moves the Y values down to around 6.
            xyProofItem.x0_pos = 17.772;
            xyProofItem.y0_pos = 5.970;

            xyProofItem.x1_pos = 15.842;
            xyProofItem.y1_pos = 4.957;

            xyProofItem.x2_pos = 14.847;
            xyProofItem.y2_pos = 6.838;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;


            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[5];
            // Item 5 goes back to light value 453, like item 0.
            xyProofItem.x0_pos = 17.359;
            xyProofItem.y0_pos = 5.996;

            xyProofItem.x1_pos = 15.853;
            xyProofItem.y1_pos = 5.258;

            xyProofItem.x2_pos = 15.105;
            xyProofItem.y2_pos = 6.603;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;


            xyProofItem.light_down_value = 453;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[6];
            // Items 6 to 8 use the 1.3 / 1.7 lens pair, and item 6 already has Y values near 3
            // here.
            xyProofItem.x0_pos = 13.230;
            xyProofItem.y0_pos = 2.954;

            xyProofItem.x1_pos = 11.878;
            xyProofItem.y1_pos = 2.251;

            xyProofItem.x2_pos = 11.107;
            xyProofItem.y2_pos = 3.635;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;


            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U9
            xyProofItem = item[7];
            // Items 7 and 8 share light value 489.
            xyProofItem.x0_pos = 12.931;
            xyProofItem.y0_pos = 3.001;

            xyProofItem.x1_pos = 11.893;
            xyProofItem.y1_pos = 2.468;

            xyProofItem.x2_pos = 11.307;
            xyProofItem.y2_pos = 3.472;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;


            xyProofItem.light_down_value = 489;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置U11
            xyProofItem = item[8];
            // As in every table, item 8 carries lens_zeroY 10.
            xyProofItem.x0_pos = 8.796;
            xyProofItem.y0_pos = 12.067;

            xyProofItem.x1_pos = 7.884;
            xyProofItem.y1_pos = 11.540;

            xyProofItem.x2_pos = 7.366;
            xyProofItem.y2_pos = 12.437;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;


            xyProofItem.light_down_value = 489;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 10;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置ANODE2
            xyProofItem = item[9];
            // Items 9 to 11 use 0.7 / 0.3. From here the light value rises with each item: 808,
            // 942, 1064.
            xyProofItem.x0_pos = 8.590;
            xyProofItem.y0_pos = 12.001;

            xyProofItem.x1_pos = 7.876;
            xyProofItem.y1_pos = 11.670;

            xyProofItem.x2_pos = 7.489;
            xyProofItem.y2_pos = 12.327;

            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 808;


            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置DCP
            xyProofItem = item[10];
            // Item 10 has the smallest X values of this table, around 3.5 to 4.6.
            xyProofItem.x0_pos = 4.553;
            xyProofItem.y0_pos = 9.034;

            xyProofItem.x1_pos = 3.872;
            xyProofItem.y1_pos = 8.663;

            xyProofItem.x2_pos = 3.478;
            xyProofItem.y2_pos = 9.349;



            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 942;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;
            //左位置CATHODE
            xyProofItem = item[11];
            // Last slot of this table, with the highest light value, 1064.
            xyProofItem.x0_pos = 4.465;
            xyProofItem.y0_pos = 9.047;

            xyProofItem.x1_pos = 3.871;
            xyProofItem.y1_pos = 8.729;

            xyProofItem.x2_pos = 3.526;
            xyProofItem.y2_pos = 9.302;

            xyProofItem.lens_D1 =0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 1064;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;
        }
        #endregion


        #region Z2619试剂盘机种初始化 Init2
        /// <summary>
        /// Default table for motor type 2, the type whose positions come from the PMS motor list.
        /// Its layout matches the other tables.
        /// </summary>
        private void Init2()
        {
            AutoProofResolverItem xyProofItem = null;

            // Here x_dir_center lies 27.995 beyond x_base_center (186.628 − 158.633), and
            // y_dir_center is 0.214 higher.
            x_base_center = 158.633;
            y_base_center = 101.102;

            x_dir_center = 186.628;
            y_dir_center = 101.316;

            // Same lens position as Init0.
            x_camera_lens_pos = 23.424;
            y_camera_lens_pos = 9.475;

            // Highest default substrate height of the four tables.
            z_base_heigh = 86.414;

            x_base_center_offset_x0 = 0.4;
            x_base_center_offset_x1 = 0;
            x_base_center_offset_x2 = -0.4;


            y_base_center_offset_y0 = 0;
            y_base_center_offset_y1 = -0.25;
            y_base_center_offset_y2 = 0.25;


            //左位置9点
            xyProofItem = item[0];
            // Items 0 to 2 again use the 3.5 / 4.5 lens pair.
            xyProofItem.x0_pos = 18.405;
            xyProofItem.y0_pos = 12.374;

            xyProofItem.x1_pos = 15.153;
            xyProofItem.y1_pos = 10.378;

            xyProofItem.x2_pos = 13.531;
            xyProofItem.y2_pos = 13.381;
            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;


            // Items 0 to 3 use 469. From item 4 the light value changes per item: 136, 160, 173,
            // 209, 229, 297, 409, and back to 469 for item 11.
            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点 U5 
            xyProofItem = item[1];
            // Item 1 stays close to item 0 in Y (12.322 against 12.374).
            xyProofItem.x0_pos = 17.945;
            xyProofItem.y0_pos = 12.322;

            xyProofItem.x1_pos = 15.208;
            xyProofItem.y1_pos = 10.776;

            xyProofItem.x2_pos = 13.952;
            xyProofItem.y2_pos = 13.119;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点U15
            xyProofItem = item[2];
            // Item 2 has smaller positions than items 0 and 1 (x0 13.784).
            xyProofItem.x0_pos = 13.784;
            xyProofItem.y0_pos = 9.216;

            xyProofItem.x1_pos = 11.318;
            xyProofItem.y1_pos = 7.807;

            xyProofItem.x2_pos = 10.098;
            xyProofItem.y2_pos = 10.135;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U19 4.28 (2.4)
            xyProofItem = item[3];
            // Items 3 to 5 use the 2.8 / 2.2 lens pair.
            xyProofItem.x0_pos = 13.443;
            xyProofItem.y0_pos = 9.227;

            xyProofItem.x1_pos = 11.455;
            xyProofItem.y1_pos = 8.157;

            xyProofItem.x2_pos = 10.521;
            xyProofItem.y2_pos = 9.782;
            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;
            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U13
            xyProofItem = item[4];
            // Item 4 is the first with a light value other than 469, namely 136.
            xyProofItem.x0_pos = 17.165;
            xyProofItem.y0_pos = 6.229;

            xyProofItem.x1_pos = 15.558;
            xyProofItem.y1_pos = 5.249;

            xyProofItem.x2_pos = 14.772;
            xyProofItem.y2_pos = 6.703;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;

            xyProofItem.light_down_value = 136;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[5];
            // In this table item 5 already has Y values near 3.
            xyProofItem.x0_pos = 13.028;
            xyProofItem.y0_pos = 3.143;

            xyProofItem.x1_pos = 11.691;
            xyProofItem.y1_pos = 2.283;

            xyProofItem.x2_pos = 10.947;
            xyProofItem.y2_pos = 3.611;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;
            xyProofItem.light_down_value = 160;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[6];
            // Items 6 to 8 use the 1.3 / 1.7 lens pair.
            xyProofItem.x0_pos = 12.779;
            xyProofItem.y0_pos = 3.097;

            xyProofItem.x1_pos = 11.660;
            xyProofItem.y1_pos = 2.500;

            xyProofItem.x2_pos = 11.194;
            xyProofItem.y2_pos = 3.468;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;
            xyProofItem.light_down_value = 173;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U9
            xyProofItem = item[7];
            // Item 7 moves back to Y values near 12.
            xyProofItem.x0_pos = 8.718;
            xyProofItem.y0_pos = 12.120;

            xyProofItem.x1_pos = 7.762;
            xyProofItem.y1_pos = 11.506;

            xyProofItem.x2_pos = 7.235;
            xyProofItem.y2_pos = 12.462;


            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;
            xyProofItem.light_down_value = 209;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置U11
            xyProofItem = item[8];
            xyProofItem.x0_pos = 8.581;
            xyProofItem.y0_pos = 12.114;

            xyProofItem.x1_pos = 7.744;
            xyProofItem.y1_pos = 11.645;

            xyProofItem.x2_pos = 7.389;
            xyProofItem.y2_pos = 12.335;

            xyProofItem.lens_D1 =1.3;
            xyProofItem.lens_D2 = 1.7;
            xyProofItem.light_down_value = 229;

            xyProofItem.lens_zeroX = 0;
            // Item 8 carries lens_zeroY 10, as in every table.
            xyProofItem.lens_zeroY = 10;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置ANODE2
            xyProofItem = item[9];
            // Items 9 to 11 use the 0.7 / 0.3 lens pair.
            xyProofItem.x0_pos = 4.537;
            xyProofItem.y0_pos = 9.109;

            xyProofItem.x1_pos = 3.791;
            xyProofItem.y1_pos = 8.644;

            xyProofItem.x2_pos = 3.437;
            xyProofItem.y2_pos = 9.319;


            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;
            xyProofItem.light_down_value = 297;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置DCP
            xyProofItem = item[10];
            // Item 10 uses light value 409, the highest in this table after 469.
            xyProofItem.x0_pos = 4.418;
            xyProofItem.y0_pos = 9.050;

            xyProofItem.x1_pos = 3.842;
            xyProofItem.y1_pos = 8.746;

            xyProofItem.x2_pos = 3.569;
            xyProofItem.y2_pos = 9.242;

            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;
            xyProofItem.light_down_value = 409;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;
            //左位置CATHODE
            xyProofItem = item[11];
            // Item 11 returns to light value 469, the same as items 0 to 3.
            xyProofItem.x0_pos = 8.423;
            xyProofItem.y0_pos = 6.090;

            xyProofItem.x1_pos = 7.876;
            xyProofItem.y1_pos = 5.737;

            xyProofItem.x2_pos = 7.591;
            xyProofItem.y2_pos = 6.242;

            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;
            xyProofItem.light_down_value = 469;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

        }
        #endregion
        #region LX2636试剂盘机种初始化 Init3
        /// <summary>
        /// Default table for motor type 3. Its lens position and its per-item light values match
        /// Init1, while its coordinates are its own.
        /// </summary>
        private void Init3()
        {
            AutoProofResolverItem xyProofItem = null;

            // Both Y centres are 176.300, so the direction point differs from the base point only
            // in X, by 28.006 (292.405 − 264.399).
            x_base_center = 264.399;
            y_base_center = 176.300;

            x_dir_center = 292.405;
            y_dir_center = 176.300;

            x_camera_lens_pos = 23.417;
            y_camera_lens_pos = 9.368;

            // Default substrate height for type 3.
            z_base_heigh = 59.017;

            x_base_center_offset_x0 = 0.4;
            x_base_center_offset_x1 = 0;
            x_base_center_offset_x2 = -0.4;


            y_base_center_offset_y0 = 0;
            y_base_center_offset_y1 = -0.25;
            y_base_center_offset_y2 = 0.25;


            //左位置9点
            xyProofItem = item[0];
            // Items 0 to 2 use the 3.5 / 4.5 lens pair.
            xyProofItem.x0_pos = 19.151;
            xyProofItem.y0_pos = 12.582;

            xyProofItem.x1_pos = 15.115;
            xyProofItem.y1_pos = 9.857;

            xyProofItem.x2_pos = 12.864;
            xyProofItem.y2_pos = 13.981;


            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;


            // Light values follow Init1: 453, 428, 428, 428, 428, 453, 428, 489, 489, 808, 942,
            // 1064.
            xyProofItem.light_down_value = 453;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点 U5 
            xyProofItem = item[1];
            // Item 1 uses light value 428.
            xyProofItem.x0_pos = 18.667;
            xyProofItem.y0_pos = 12.602;

            xyProofItem.x1_pos = 15.186;
            xyProofItem.y1_pos = 10.330;

            xyProofItem.x2_pos = 13.296;
            xyProofItem.y2_pos = 13.656;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置9点U15
            xyProofItem = item[2];
            // Item 2 closes the 3.5 / 4.5 group.
            xyProofItem.x0_pos = 14.436;
            xyProofItem.y0_pos = 9.453;

            xyProofItem.x1_pos = 11.189;
            xyProofItem.y1_pos = 7.409;

            xyProofItem.x2_pos = 9.623;
            xyProofItem.y2_pos = 10.449;

            xyProofItem.lens_D1 = 3.5;
            xyProofItem.lens_D2 = 4.5;

            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U19 4.28 (2.4)
            xyProofItem = item[3];
            // Items 3 to 5 use the 2.8 / 2.2 lens pair.
            xyProofItem.x0_pos = 13.907;
            xyProofItem.y0_pos = 9.300;

            xyProofItem.x1_pos = 11.389;
            xyProofItem.y1_pos = 7.835;

            xyProofItem.x2_pos = 10.129;
            xyProofItem.y2_pos = 10.105;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;

            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U13
            xyProofItem = item[4];
            // Item 4 moves Y down to around 6.
            xyProofItem.x0_pos = 17.707;
            xyProofItem.y0_pos = 6.472;

            xyProofItem.x1_pos = 15.954;
            xyProofItem.y1_pos = 4.860;

            xyProofItem.x2_pos = 14.361;
            xyProofItem.y2_pos = 7.039;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;


            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[5];
            // Item 5 uses 453 again, like item 0.
            xyProofItem.x0_pos = 17.208;
            xyProofItem.y0_pos = 6.205;

            xyProofItem.x1_pos = 15.559;
            xyProofItem.y1_pos = 5.250;

            xyProofItem.x2_pos = 14.770;
            xyProofItem.y2_pos = 6.745;

            xyProofItem.lens_D1 = 2.8;
            xyProofItem.lens_D2 = 2.2;



            xyProofItem.light_down_value = 453;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U23
            xyProofItem = item[6];
            // Items 6 to 8 use the 1.3 / 1.7 lens pair. Item 6 has Y values near 3.
            xyProofItem.x0_pos = 13.160;
            xyProofItem.y0_pos = 3.206;

            xyProofItem.x1_pos = 11.624;
            xyProofItem.y1_pos = 2.255;

            xyProofItem.x2_pos = 10.854;
            xyProofItem.y2_pos = 3.722;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;


            xyProofItem.light_down_value = 428;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置U9
            xyProofItem = item[7];
            // Item 7 moves back to Y values near 12, with light value 489.
            xyProofItem.x0_pos = 8.995;
            xyProofItem.y0_pos = 12.136;

            xyProofItem.x1_pos = 7.729;
            xyProofItem.y1_pos = 11.406;

            xyProofItem.x2_pos = 7.054;
            xyProofItem.y2_pos = 12.599;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;

            xyProofItem.light_down_value = 489;


            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置U11
            xyProofItem = item[8];
            xyProofItem.x0_pos = 4.812;
            xyProofItem.y0_pos = 9.146;

            xyProofItem.x1_pos = 3.758;
            xyProofItem.y1_pos = 8.483;

            xyProofItem.x2_pos = 3.195;
            xyProofItem.y2_pos = 9.513;

            xyProofItem.lens_D1 = 1.3;
            xyProofItem.lens_D2 = 1.7;


            xyProofItem.light_down_value = 489;

            xyProofItem.lens_zeroX = 0;
            // Item 8 carries lens_zeroY 10, as in every table.
            xyProofItem.lens_zeroY = 10;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;


            //左位置ANODE2
            xyProofItem = item[9];
            // Items 9 to 11 use the 0.7 / 0.3 lens pair, with light values rising 808, 942, 1064.
            xyProofItem.x0_pos = 4.625;
            xyProofItem.y0_pos = 9.092;

            xyProofItem.x1_pos = 3.801;
            xyProofItem.y1_pos = 8.656;

            xyProofItem.x2_pos = 3.394;
            xyProofItem.y2_pos = 9.370;

            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 808;


            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

            //左位置DCP
            xyProofItem = item[10];
            // Item 10 has Y values near 6 in this table.
            xyProofItem.x0_pos = 8.623;
            xyProofItem.y0_pos = 6.137;

            xyProofItem.x1_pos = 7.835;
            xyProofItem.y1_pos = 5.654;

            xyProofItem.x2_pos = 7.431;
            xyProofItem.y2_pos = 6.320;



            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 942;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;
            //左位置CATHODE
            xyProofItem = item[11];
            // Last slot. Everything set here can still be replaced by the ProfPar_11 section when
            // Load reads the file.
            xyProofItem.x0_pos = 8.528;
            xyProofItem.y0_pos = 6.113;

            xyProofItem.x1_pos = 7.815;
            xyProofItem.y1_pos = 5.650;

            xyProofItem.x2_pos = 7.532;
            xyProofItem.y2_pos = 6.261;

            xyProofItem.lens_D1 = 0.7;
            xyProofItem.lens_D2 = 0.3;

            xyProofItem.light_down_value = 1064;

            xyProofItem.lens_zeroX = 0;
            xyProofItem.lens_zeroY = 0;


            xyProofItem.scale_X = 0;
            xyProofItem.scale_X = 0;
            xyProofItem.scale_A = 0;
            xyProofItem.scale_R = 0;

            xyProofItem.b_proof = false;
            xyProofItem.b_scale = false;

        }
        #endregion





    }
}
