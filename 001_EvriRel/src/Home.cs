/*
 * Clears Module1.g_IsHomeDoing and the first four home_dir entries, then shows and focuses the
 * single frmHome form set to the requested axis; home_dir must already hold at least four
 * elements.
 */
using DorriRia;
using System.Drawing.Imaging;
using System.Windows.Forms;

internal  class Home
{
    public int[] home_dir;

    public void GoHome(int home_axis)
    {
        Module1.g_IsHomeDoing = false;

        home_dir[0] = 0;
        home_dir[1] = 0;
        home_dir[2] = 0;
        home_dir[3] = 0;
        frmHome m_FrmHome = frmHome.Instance;
        m_FrmHome.HomeAxis = home_axis;
        m_FrmHome.Show();
        m_FrmHome.Focus();
    }
}
