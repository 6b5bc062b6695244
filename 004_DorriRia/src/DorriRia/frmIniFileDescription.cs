/*
 * Shows read-only help text for five configuration files and lets the user save a trimmed copy of
 * that text. On Load it fixes the help folder, the language and the camera motor type, and fills
 * the combo box. SelectIniFile then loads the help file for the chosen entry into the text box and
 * keeps its lines in Lines. The save button writes those lines to a user-chosen file with comments
 * and blank lines removed. One instance is kept through Instance and cleared when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    public partial class frmIniFileDescription : Form
    {
        private static frmIniFileDescription _Instance;

        /// <summary>
        /// Help folder under the startup path, set on Load; help files are read from here, not from
        /// the configuration files they describe.
        /// </summary>
        private string szPath = "";
        /// <summary>
        /// Appended to the third file name; for example, type 3 gives "xyc_3.ini".
        /// </summary>
        private int camera_motor_type = 0;
        /// <summary>
        /// 0 selects English help files and labels; any other value selects the "_CN" files and
        /// Chinese labels.
        /// </summary>
        private int langeID = 0;

        private frmIniFileDescription()
        {
            InitializeComponent();            
        }

        #region 单体模式部分

        public static frmIniFileDescription Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmIniFileDescription();
                }

                return _Instance;
            }
        }
        #endregion

        private void frmIniFileDescription_Load(object sender, EventArgs e)
        {
            camera_motor_type = MachinePar.Instance.par.m_camera_motor_type;
            langeID = MachinePar.Instance.LanguageID;
            szPath = Application.StartupPath + "\\Machine\\Help";
            try
            {
                // Failures to create the folder are ignored; a missing help file later just shows
                // an empty box.
                Directory.CreateDirectory(szPath);
            }
            catch { }

            cmbFileName.Items.Clear();
            IniName = new String[5];
            IniName[0] = "Machine";
            IniName[1] = "MachineApp";
            IniName[2] = "xyc";
            IniName[3] = "SV2000E";
            IniName[4] = "video_card";

            cmbFileName.Items.Add(IniName[0] + ".ini");
            cmbFileName.Items.Add(IniName[1] + ".ini");
            cmbFileName.Items.Add(IniName[2] + "_" + camera_motor_type + ".ini");
            cmbFileName.Items.Add(IniName[3] + ".ini");
            cmbFileName.Items.Add(IniName[4] + ".ini");

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // first file is loaded explicitly.
            SelectIniFile(0);
            cmbFileName.SelectedIndex = 0;

            // The title has its own mapping: 1 is simplified Chinese, 2 is traditional Chinese,
            // and 0 or any other value is English.
            switch (langeID)
            {
                case 0:
                default:
                    this.Text = "Parameter file specification";
                    break;
                case 1:
                    this.Text = "参数文件说明";
                    break;
                case 2:
                    this.Text = "參數文件說明";
                    break;
            }
        }

        private void frmIniFileDescription_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the singleton makes the next Instance call build a new form instead of
            // returning a closed one.
            _Instance = null;
        }

        private void cmbFileName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int index = cmbFileName.SelectedIndex;
            SelectIniFile(index);
        }

        /// <summary>
        /// IniName holds the five base names set in Load. Lines holds the last loaded help text and
        /// is what btnSaveIniFile_Click writes out.
        /// </summary>
        String[] IniName; String[] Lines;
        private void SelectIniFile(int index)
        {
            rtxFileValue.Lines = new String[0];
            rtxFileValue.Text = "";

            // The help file name drops the camera type. For example, index 2 with langeID 1 reads
            // "...\Machine\Help\xyc_CN.ini".
            String FileName = szPath + "\\" + IniName[index] + (langeID == 0 ? "_EN" : "_CN") + ".ini";
            Lines = null;
            // Any read error leaves Lines null, which shows as an empty box and saves as an empty
            // list.
            try { Lines = File.ReadAllLines(FileName, System.Text.Encoding.Default); }
            catch { }        

            rtxFileValue.Lines = Lines ?? new String[0];
            rtxFileValue.Focus();

            // The label and path describe the real configuration file under "\Machine", not the
            // help file shown above.
            if (langeID == 0)
            {
                switch (index)
                {
                    case 0:
                        labFileUses.Text = "Machine configuration parameter file ";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[0] + ".ini";
                        break;
                    case 1:
                        labFileUses.Text = "Software configuration parameter file ";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[1] + ".ini";
                        break;
                    case 2:
                        labFileUses.Text = "Automatic configuration parameter file ";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[2] + "_" + camera_motor_type + ".ini";
                        break;
                    case 3:
                        labFileUses.Text = "SV2000E / HD200S video card configuration parameter file ";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[3] + ".ini";
                        break;
                    case 4:
                        labFileUses.Text = "Video card type ";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[4] + ".ini";
                        break;

                }
            }
            else
            {
                switch (index)
                {
                    case 0:
                        labFileUses.Text = "机器配置参数文件";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[0] + ".ini";
                        break;
                    case 1:
                        labFileUses.Text = "软件配置参数文件";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[1] + ".ini";

                        break;
                    case 2:
                        labFileUses.Text = "自动校正配置参数文件";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[2] + "_" + camera_motor_type + ".ini";

                        break;
                    case 3:
                        labFileUses.Text = "SV2000E/HD200S视频卡配置参数文件";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[3] + ".ini";
                        break;
                    case 4:
                        labFileUses.Text = "视频卡类型 ";
                        rtxPath.Text = Application.StartupPath + "\\Machine\\" + IniName[4] + ".ini";
                        break;

                }
            }

        }

        private void btnSaveIniFile_Click(object sender, EventArgs e)
        {
            int file_index = cmbFileName.SelectedIndex;
            String szName = IniName[file_index];
            // Builds the same default name as the combo box entry; only index 2 adds the camera
            // type.
            switch (file_index)
            {
                case 0:
                    szName += ".ini";
                    break;
                case 1:
                    szName += ".ini";
                    break;
                case 2:
                    szName = szName + "_" + camera_motor_type + ".ini";
                    break;
                case 3:
                    szName += ".ini";
                    break;
                case 4:
                    szName += ".ini";
                    break;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "ini files (*.ini)|*.ini";
            sfd.FileName = szName;
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            szName = sfd.FileName;

            List<String> Configuration = new List<String>();
            String szRead = ""; bool bRead = false;
            // Blank lines and lines starting with ';' after trimming are dropped, and anything
            // from the first ';' onward is cut. For example, "speed=10 ;mm/s" becomes "speed=10 ",
            // keeping the space before the ';'.
            for (int i = 0; Lines != null && i < Lines.Length; i++)
            {
                szRead = Lines[i].Trim();
                if (string.IsNullOrWhiteSpace(szRead) == true) continue;

                // file_index is reused here for the position of ';' in the line.
                file_index = szRead.IndexOf(";");
                if (file_index == 0)
                {
                    continue;
                }
                else if (file_index == -1)
                {
                    Configuration.Add(szRead);
                }
                else
                {
                    szRead = szRead.Substring(0, file_index);
                    Configuration.Add(szRead);
                }
            }
            // The saved content comes from the help text loaded in Lines, not from the
            // configuration file shown in rtxPath.
            ParameterSerialize.SaveTxt(szName, System.Text.Encoding.Default, Configuration);
        }  


    }

}
