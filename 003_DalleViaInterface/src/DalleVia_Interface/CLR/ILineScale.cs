/*
 * Declares the line-scale operations open to callers: probe enable and start, zeroing, reference
 * search and direction per axis or axis group, scale type, and the probe lock. Each U1 bool
 * crosses to native callers as one byte.
 */
using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Line scales, reference search and the probe, with its lock.
    /// </summary>
    public interface ILineScale
    {
        void EnabledProbe([MarshalAs(UnmanagedType.U1)] bool IsEnabled);
        void start_probe();
        void zero_x_axis();
        void zero_y_axis();
        void zero_z_axis();
        void zero_i_axis();
        void zero_xyz_axis();
        void zero_xyzi_axis();
        void find_x_ref();
        void find_y_ref();
        void find_z_ref();
        void find_i_ref();
        void find_xy_ref();
        void find_xyz_ref();
        void find_xyzi_ref();
        void abandon_ref();
        void ref_dir(int x_ref_dir, int y_ref_dir, int z_ref_dir, int i_ref_dir);
        void SetLineScaleType([MarshalAs(UnmanagedType.U1)] bool x_IsAbs, [MarshalAs(UnmanagedType.U1)] bool y_IsAbs, [MarshalAs(UnmanagedType.U1)] bool z_IsAbs, [MarshalAs(UnmanagedType.U1)] bool i_IsAbs);
        /// <summary>
        /// Reads the reference flags back from the board into RefFlag and RefLibFlag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateRefFlag();
        /// <summary>
        /// LineScale.GetProbeUnlockCode sets the matching module flags from reply bytes 13 and 14,
        /// and a successful UnLockProbe sets the open flag.
        /// </summary>
        void GetLockProbeState(out bool locck_exist, out bool lock_open);
        void GetProbeUnlockCode(out uint MachineNo, out uint ModelNo, out uint ModelSize, out uint CardType, out uint LockKey);
        /// <summary>
        /// In LineScale, IsUnLockOk is false both when the board rejects the key and when no reply
        /// comes within 500 ms.
        /// </summary>
        void UnLockProbe(uint key, out bool IsUnLockOk);
    }
}
