using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorriRia
{
    /// <summary>
    /// The about window: shows the image given to Init with the caller's painting on top. A right
    /// click runs the caller's action, a left click closes the window.
    /// </summary>
    public class frmWelcome : Form
    {
        private static frmWelcome _Instance = null;
        public static frmWelcome Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmWelcome();
                }
                return _Instance;
            }
        }

        private Action MouseRightClick;
        private PaintEventHandler PaintWelcome;

        private frmWelcome()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(900, 600);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ShowInTaskbar = false;
            this.MouseUp += new MouseEventHandler(frmWelcome_MouseUp);
            this.FormClosing += new FormClosingEventHandler(frmWelcome_FormClosing);
        }

        public void Init(Action MouseRightClick, PaintEventHandler PaintWelcome, Image img)
        {
            if (this.PaintWelcome != null)
            {
                this.Paint -= this.PaintWelcome;
            }
            this.MouseRightClick = MouseRightClick;
            this.PaintWelcome = PaintWelcome;
            this.Paint += PaintWelcome;
            this.BackgroundImage = img;
        }

        private void frmWelcome_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (MouseRightClick != null)
                {
                    MouseRightClick();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void frmWelcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Instance = null;
        }
    }
}
