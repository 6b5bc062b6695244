using System;
using System.Drawing;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// The road lights of the 2B/2C machines (is_uart_8_to_4): seven channels, each switched and
    /// set 0..1023, sent together through ILamp.Set_All_LightEx. The values are static, kept in
    /// Machine\LightAllValue.INI by LightValueSerialize.
    /// </summary>
    public class frmAllLight : Form
    {
        private static frmAllLight _Instance = null;
        public static frmAllLight Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmAllLight();
                }
                return _Instance;
            }
        }

        public static LampValue[] Val = new LampValue[7] { new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue(), new LampValue() };
        /// <summary>
        /// True while the window is open, so GUI() never builds one.
        /// </summary>
        private static bool IsGUI = false;

        private CheckBox[] chbOpen = new CheckBox[7];
        private TrackBar[] trbValue = new TrackBar[7];
        private Label[] labValue = new Label[7];
        private ILamp g_Light;
        /// <summary>
        /// Set while GUI() fills the controls, so their events send nothing.
        /// </summary>
        private bool IsUpdating;

        private frmAllLight()
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = 3;
            panel.RowCount = 7;
            for (int i = 0; i < 7; i++)
            {
                chbOpen[i] = new CheckBox();
                chbOpen[i].Text = (i + 1).ToString();
                chbOpen[i].CheckedChanged += new EventHandler(Light_Changed);
                trbValue[i] = new TrackBar();
                trbValue[i].Maximum = 1023;
                trbValue[i].TickFrequency = 64;
                trbValue[i].Width = 260;
                trbValue[i].ValueChanged += new EventHandler(Light_Changed);
                labValue[i] = new Label();
                labValue[i].AutoSize = true;
                panel.Controls.Add(chbOpen[i], 0, i);
                panel.Controls.Add(trbValue[i], 1, i);
                panel.Controls.Add(labValue[i], 2, i);
            }
            this.Controls.Add(panel);
            this.ClientSize = new Size(400, 360);
            this.Text = "Light";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(frmAllLight_Load);
            this.FormClosing += new FormClosingEventHandler(frmAllLight_FormClosing);
        }

        private void frmAllLight_Load(object sender, EventArgs e)
        {
            g_Light = ControlDevice.Instance.g_Lamp;
            IsGUI = true;
            GUI();
        }

        private void frmAllLight_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsGUI = false;
            LightValueSerialize(false);
            _Instance = null;
        }

        /// <summary>
        /// Shows Val in the open window; does nothing when none is open.
        /// </summary>
        public static void GUI()
        {
            if (!IsGUI) { return; }
            frmAllLight gui = frmAllLight.Instance;
            gui.IsUpdating = true;
            for (int i = 0; i < 7; i++)
            {
                gui.chbOpen[i].Checked = Val[i].IsOpen;
                gui.trbValue[i].Value = Val[i].RealValue;
                gui.labValue[i].Text = Val[i].RealValue.ToString();
            }
            gui.IsUpdating = false;
        }

        /// <summary>
        /// A switch or a slider moved: takes all seven into Val and sends them.
        /// </summary>
        private void Light_Changed(object sender, EventArgs e)
        {
            if (IsUpdating) { return; }
            bool[] open = new bool[7];
            int[] value = new int[7];
            for (int i = 0; i < 7; i++)
            {
                Val[i].IsOpen = chbOpen[i].Checked;
                Val[i].RealValue = trbValue[i].Value;
                labValue[i].Text = Val[i].RealValue.ToString();
                open[i] = Val[i].IsOpen;
                value[i] = Val[i].RealValue;
            }
            g_Light.Set_All_LightEx(open, value, 0);
        }

        /// <summary>
        /// Reads (IsRead true) or writes each channel's flag and value in section LightValue of
        /// Machine\LightAllValue.INI under the start-up folder. Values read are clamped to
        /// 0..1023; a flag counts as open only when it reads 1.
        /// </summary>
        public static void LightValueSerialize(bool IsRead)
        {
            string filePath = Application.StartupPath + @"\Machine\" + "LightAllValue.INI";
            IniFile INI = new IniFile(filePath);
            int ReadINI_Data = 0;
            for (int i = 0; i < Val.Length; i++)
            {
                if (IsRead)
                {
                    INI.ReadInt("LightValue", "Light" + i + "Flag", 0, out ReadINI_Data);
                    Val[i].IsOpen = ReadINI_Data == 1;
                    INI.ReadInt("LightValue", "Light" + i + "Value", 512, out ReadINI_Data);
                    if (ReadINI_Data > 1023) { ReadINI_Data = 1023; }
                    else if (ReadINI_Data < 0) { ReadINI_Data = 0; }
                    Val[i].RealValue = ReadINI_Data;
                }
                else
                {
                    INI.WriteInt("LightValue", "Light" + i + "Flag", (Val[i].IsOpen) ? 1 : 0);
                    INI.WriteInt("LightValue", "Light" + i + "Value", Val[i].RealValue);
                }
            }
        }
    }
}
