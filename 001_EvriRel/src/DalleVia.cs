/*
 * Sends fixed message codes through Module1.PostMessageA to a value read at byte offset 32 of the
 * view or main-frame pointer, or passes the main-frame pointer to Module1.ixl.
 */
using System;
using System.Windows.Forms;



internal  class DalleVia
{
     public Boolean m_ready; 
        public unsafe void ProbeTrigger()
        {
            Module1.PostMessageA(*(int*)((byte*)Module1.pView + 32), 7035, 0, 0); 
        }

        public unsafe void MouseRightClick()
        {
            Module1.PostMessageA(*(int*)((byte*)Module1.pMainFrame + 32), 7036, 0, 0);
        }
        public unsafe void UnlockFail()
        {
            Module1.ixl(Module1.pMainFrame);
        }
}
