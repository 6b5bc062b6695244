/*
 * Dialog that collects a product number, kept in the shared e2d object, and a serial number.
 * Pressing Enter in each box moves focus on, and a button fills in a timestamp serial. OK closes
 * the dialog only when both numbers are present, setting IsOk for ShowInputSerialN_GUI.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows;

namespace BELVOVEX.Convert
{
    internal partial class frmInputSerialNo : Form
    {
        /// <summary>
        /// Must be set before ShowDialog, because GUI reads it during Load.
        /// </summary>
        internal int LangeID = 0;

        internal string strtSerialNo = "";
        internal bool  IsOk = false;

		e2d				g_e2d;

        public frmInputSerialNo()
        {
            InitializeComponent();
            IsOk = false;
        }
        private void frmInputSerialNo_Load(object sender, EventArgs e)
        {
			g_e2d = e2d.Instance;
            txtProductNo.Text =g_e2d.productNo;

            GUI();

        }

        private void btn产生时间戳序列号_Click(object sender, EventArgs e)
        {
            // Gives 14 digits: two-digit year, month, day, hour on a 24-hour clock, minute, second
            // and hundredths of a second.
            string s= DateTime.Now.ToString("yyMMddHHmmssff");
            txtSerialNo.Text = s;
        }

 

        private void txtProductNo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string s = "";

                s = txtProductNo.Text.Trim();
                // Blank input is ignored, so the previous productNo stays in place.
                if (s.Length >= 1)
                {
                    g_e2d.productNo = s;
                    txtSerialNo.Focus();
                }

            }
        }

        private void txtSerialNo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string s = "";

                s = txtSerialNo.Text.Trim();
                if (s.Length >= 1)
                {
                    this.strtSerialNo = s;
                    btnOk.Focus();
                }

            }
        }

        /// <summary>
        /// Blank boxes do not clear earlier values: a productNo already in e2d, or a serial stored
        /// by Enter, still counts. If either value is still blank, the form stays open and IsOk
        /// stays false.
        /// </summary>
        private void btnOk_Client(object sender, EventArgs e)
        {
            string s = "";

            s = txtProductNo.Text.Trim();
            if (s.Length >= 1)
            {
                g_e2d.productNo = s;
            }
            s = txtSerialNo.Text.Trim();
            if (s.Length >= 1)
            {
                this.strtSerialNo = s;
            }

            if (!string.IsNullOrWhiteSpace(g_e2d.productNo) && !string.IsNullOrWhiteSpace(strtSerialNo))
            {
                IsOk = true;
                Close();
            }
        }
        private void GUI()
        {   
            switch (LangeID)
            {
                case 0:
                // Any LangeID value other than 1 or 2 falls through to the English texts.
                default:
                    this.labProductNo.Text = "ProductNo";
                    this.labSerialNo.Text = "SerialNo";
                    this.btn产生时间戳序列号.Text = "generate timestamp serial number";
                    btnOk.Text = "OK";
                    break;
                case 1:
                    this.labProductNo.Text = "产品型号";
                    this.labSerialNo.Text = "产品编号";
                    this.btn产生时间戳序列号.Text = "创建时间戳序列号";
                    btnOk.Text = "确定";
                    break;
                case 2:
                    this.labProductNo.Text = "產品型號";
                    this.labSerialNo.Text = "產品編號";
                    this.btn产生时间戳序列号.Text = "創建時間戳序列號";
                    btnOk.Text = "確定";
                    break;
            }
        }



    }
}
