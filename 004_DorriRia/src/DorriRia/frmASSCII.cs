using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DorriRia
{
    /// <summary>
    /// The alphabet (ASCII table) of the Help menu: each code 0..127 in decimal and hex beside its
    /// character, for reading the letter commands the controller exchanges.
    /// </summary>
    public class frmASSCII : Form
    {
        private static frmASSCII _Instance = null;
        public static frmASSCII Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmASSCII();
                }
                return _Instance;
            }
        }

        private static readonly string[] ControlNames = { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL",
            "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB",
            "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP" };

        private frmASSCII()
        {
            StringBuilder sb = new StringBuilder();
            // Four columns of 32 codes: row r shows r, r + 32, r + 64 and r + 96.
            for (int r = 0; r < 32; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    int code = c * 32 + r;
                    string ch = (code <= 32) ? ControlNames[code] : (code == 127) ? "DEL" : ((char)code).ToString();
                    sb.AppendFormat("{0,3} {0:X2}  {1,-5}   ", code, ch);
                }
                sb.Append("\n");
            }
            RichTextBox rtxTable = new RichTextBox();
            rtxTable.Dock = DockStyle.Fill;
            rtxTable.ReadOnly = true;
            rtxTable.Font = new Font(FontFamily.GenericMonospace, 10);
            rtxTable.Text = sb.ToString();
            this.Controls.Add(rtxTable);
            this.ClientSize = new Size(560, 560);
            this.Text = "ASCII";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += (sender, e) => { _Instance = null; };
        }
    }
}
