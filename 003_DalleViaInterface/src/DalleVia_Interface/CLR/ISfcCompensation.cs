using System.Runtime.InteropServices;
namespace DalleVia_Interface.CLR
{
    /// <summary>
    /// Surface (SFC) compensation: machine number and on/off switch.
    /// </summary>
    public interface ISfcCompensation
    {
        string strMsg { get; }
        void SetMachineNo(uint MachineNo, uint ModelMo, uint ModelSize);
        void SetSwitch([MarshalAs(UnmanagedType.U1)] bool status);
    }
}
