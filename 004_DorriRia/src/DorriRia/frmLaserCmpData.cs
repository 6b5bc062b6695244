using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DalleVia_Interface.CLR;

namespace DorriRia
{
    /// <summary>
    /// Laser compensation data: edits one LaserCmpDataLibItem table (11 rows of no, laser value L
    /// and Z, plus the filter value), takes the live laser value and Z into a row, checks, saves,
    /// loads (by the name asked with frmLaserDataCmpFileName) and burns the table to the controller.
    /// </summary>
    public class frmLaserCmpData : Form
    {
        private static frmLaserCmpData _Instance = null;
        public static frmLaserCmpData Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmLaserCmpData();
                }
                return _Instance;
            }
        }

        private LaserCmpDataLibItem LibItem;
        private DataGridView dgvData;
        private NumericUpDown nudFilter;
        private Label labFileName;
        private Label labFilter;
        private Label labMsg;
        private Button btnNew, btnLoad, btnSave, btnCheck, btnBurn, btnTake;
        /// <summary>
        /// Set while a burn runs on its thread; the buttons wait for it.
        /// </summary>
        private volatile bool IsBurnDoing;
        private string[] strLangArray = new string[10];

        private frmLaserCmpData()
        {
            LibItem = new LaserCmpDataLibItem();
            dgvData = new DataGridView();
            dgvData.Dock = DockStyle.Fill;
            dgvData.AllowUserToAddRows = false;
            dgvData.Columns.Add("no", "no");
            dgvData.Columns.Add("L", "L");
            dgvData.Columns.Add("Z", "Z");
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Right;
            panel.Width = 150;
            panel.FlowDirection = FlowDirection.TopDown;
            labFileName = new Label();
            labFileName.AutoSize = true;
            labFilter = new Label();
            labFilter.AutoSize = true;
            nudFilter = new NumericUpDown();
            nudFilter.Maximum = 100000;
            btnNew = AddButton(panel, btnNew_Click);
            btnLoad = AddButton(panel, btnLoad_Click);
            btnSave = AddButton(panel, btnSave_Click);
            btnCheck = AddButton(panel, btnCheck_Click);
            btnBurn = AddButton(panel, btnBurn_Click);
            btnTake = AddButton(panel, btnTake_Click);
            panel.Controls.Add(labFilter);
            panel.Controls.Add(nudFilter);
            panel.Controls.Add(labFileName);
            labMsg = new Label();
            labMsg.Dock = DockStyle.Bottom;
            this.Controls.Add(dgvData);
            this.Controls.Add(panel);
            this.Controls.Add(labMsg);
            this.ClientSize = new Size(520, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += (sender, e) => { _Instance = null; };
            Language();
            ShowItem();
        }

        private static Button AddButton(FlowLayoutPanel panel, EventHandler click)
        {
            Button btn = new Button();
            btn.Width = 130;
            btn.Click += click;
            panel.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// LanguageID 0 is English, 1 Simplified and 2 Traditional Chinese; any other value shows
        /// English.
        /// </summary>
        public void Language()
        {
            switch (MachinePar.Instance.LanguageID)
            {
                default:
                case 0:
                    this.Text = "Laser compensation";
                    btnNew.Text = "New"; btnLoad.Text = "Load"; btnSave.Text = "Save";
                    btnCheck.Text = "Check"; btnBurn.Text = "Burn"; btnTake.Text = "Take L, Z";
                    labFilter.Text = "Filter";
                    strLangArray[0] = "Data error: L and no must rise row by row";
                    strLangArray[1] = "Data OK"; strLangArray[2] = "Saved"; strLangArray[3] = "Load failed";
                    strLangArray[4] = "Burning..."; strLangArray[5] = "Burn done";
                    break;
                case 1:
                    this.Text = "激光补偿";
                    btnNew.Text = "新建"; btnLoad.Text = "装载"; btnSave.Text = "保存";
                    btnCheck.Text = "检查"; btnBurn.Text = "烧录"; btnTake.Text = "取 L, Z";
                    labFilter.Text = "滤波";
                    strLangArray[0] = "数据错误: L 与 no 须逐行递增";
                    strLangArray[1] = "数据正确"; strLangArray[2] = "已保存"; strLangArray[3] = "装载失败";
                    strLangArray[4] = "正在烧录..."; strLangArray[5] = "烧录完成";
                    break;
                case 2:
                    this.Text = "激光補償";
                    btnNew.Text = "新建"; btnLoad.Text = "裝載"; btnSave.Text = "保存";
                    btnCheck.Text = "檢查"; btnBurn.Text = "燒錄"; btnTake.Text = "取 L, Z";
                    labFilter.Text = "濾波";
                    strLangArray[0] = "數據錯誤: L 與 no 須逐行遞增";
                    strLangArray[1] = "數據正確"; strLangArray[2] = "已保存"; strLangArray[3] = "裝載失敗";
                    strLangArray[4] = "正在燒錄..."; strLangArray[5] = "燒錄完成";
                    break;
            }
        }

        /// <summary>
        /// The table into the grid.
        /// </summary>
        private void ShowItem()
        {
            dgvData.Rows.Clear();
            foreach (LaserCmpDataItem cItem in LibItem.CmpData)
            {
                dgvData.Rows.Add(cItem.no, cItem.L, cItem.Z);
            }
            nudFilter.Value = Math.Max(nudFilter.Minimum, Math.Min(nudFilter.Maximum, LibItem.FilterValue));
            labFileName.Text = LibItem.FileName;
        }

        /// <summary>
        /// The grid into the table. False when a cell is not a number.
        /// </summary>
        private bool TakeItem()
        {
            for (int i = 0; i < LibItem.CmpData.Length; i++)
            {
                DataGridViewRow row = dgvData.Rows[i];
                int no;
                double L, Z;
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out no)
                    || !double.TryParse(Convert.ToString(row.Cells[1].Value), out L)
                    || !double.TryParse(Convert.ToString(row.Cells[2].Value), out Z))
                {
                    return false;
                }
                LibItem.CmpData[i].no = no;
                LibItem.CmpData[i].L = L;
                LibItem.CmpData[i].Z = Z;
            }
            LibItem.FilterValue = (int)nudFilter.Value;
            return true;
        }

        /// <summary>
        /// Asks for a table name; empty when cancelled.
        /// </summary>
        private string AskFileName()
        {
            frmLaserDataCmpFileName frm = new frmLaserDataCmpFileName();
            frm.ShowDialog();
            return frm.strFileName;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (IsBurnDoing) { return; }
            string name = AskFileName();
            if (string.IsNullOrEmpty(name)) { return; }
            LibItem = new LaserCmpDataLibItem();
            LibItem.FileName = name;
            ShowItem();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (IsBurnDoing) { return; }
            string name = AskFileName();
            if (string.IsNullOrEmpty(name)) { return; }
            LaserCmpDataLibItem item = new LaserCmpDataLibItem();
            item.FileName = name;
            if (!item.Load())
            {
                labMsg.Text = strLangArray[3];
                return;
            }
            LibItem = item;
            ShowItem();
            labMsg.Text = "";
        }

        private bool CheckItem()
        {
            bool b = TakeItem() && LibItem.Check();
            labMsg.Text = b ? strLangArray[1] : strLangArray[0];
            return b;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckItem();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsBurnDoing || !CheckItem()) { return; }
            if (string.IsNullOrEmpty(LibItem.FileName))
            {
                LibItem.FileName = AskFileName();
                if (string.IsNullOrEmpty(LibItem.FileName)) { return; }
                labFileName.Text = LibItem.FileName;
            }
            Directory.CreateDirectory(Application.StartupPath + "\\Machine\\LaserDataCmp");
            LibItem.Save();
            labMsg.Text = strLangArray[2];
        }

        private void btnBurn_Click(object sender, EventArgs e)
        {
            if (IsBurnDoing || !CheckItem()) { return; }
            IsBurnDoing = true;
            labMsg.Text = strLangArray[4];
            LaserCmpDataLibItem item = LibItem;
            // Burn blocks for about 7 s, so it runs on its own thread.
            new Thread(() =>
            {
                item.Burn();
                IsBurnDoing = false;
                if (!this.IsDisposed)
                {
                    this.BeginInvoke(new Action(() => { labMsg.Text = strLangArray[5]; }));
                }
            }).Start();
        }

        /// <summary>
        /// Puts the live laser value and Z position into the selected row.
        /// </summary>
        private void btnTake_Click(object sender, EventArgs e)
        {
            if (dgvData.CurrentRow == null) { return; }
            ControlDevice device = ControlDevice.Instance;
            dgvData.CurrentRow.Cells[1].Value = device.g_LaserCompensation.LaserValue;
            dgvData.CurrentRow.Cells[2].Value = device.real_data[2];
        }
    }
}
