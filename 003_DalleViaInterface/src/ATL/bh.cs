/*
 * Wraps a four-byte value type whose two static methods take raw pointers to it and pass them
 * unchanged to Module1.yg and Module1.yi, so callers must supply valid pointers.
 */
namespace ATL
{
    [Microsoft.VisualC.DebugInfoInPDB, Microsoft.VisualC.MiscellaneousBits(0x40), System.Runtime.CompilerServices.NativeCppClass, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
    internal struct bh
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void zk(bh* ptr1, bh* ptr2)
        {
            Module1.yg(ptr1, ptr2);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void zl(bh* ptr)
        {
            Module1.yi(ptr);
        }
    }
}
