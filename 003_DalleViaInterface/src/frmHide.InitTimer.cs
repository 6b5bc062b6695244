using System;
using DalleVia_Interface.CLR;

partial class frmHide
{
    /// <summary>
    /// Once the link's search is over (init_step 1), wires the controller up when it is ready and
    /// raises FindDone, on this form's thread.
    /// </summary>
    internal void timerInit_Tick(System.Object sender, System.EventArgs e)
    {
        if (init_step != 1)
        {
            return;
        }
        init_step = 2;
        ControlDevice dev = ControlDevice.Instance;
        if (dev.m_TypeVerInfo.IsReay)
        {
            timerInitDone();
        }
        dev.OnFindDone();
    }
}
