/*
 * Sends SFC settings to the controller as packets that start with 'G', 0x16 and a command letter.
 * SetMachineNo also stores a message text for strMsg. Neither method checks the communication
 * protocol; each hands its packet to Module1.SendCmd as built.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1600 // Element should not be documented
#pragma warning disable SA1623 // Property summary documentation should match accessors
#pragma warning disable SA1649 // File name should match first type name
using System.Runtime.InteropServices;
using DalleVia_Interface.CLR;

/// <summary>
/// SFC补偿操作类
/// </summary>
internal partial class CSfcCompensation : ISfcCompensation
{
    /// <summary>
    /// Created on the first read of Instance; _strMsg stays null until SetMachineNo runs.
    /// </summary>
    private static CSfcCompensation m_Instance = null;
    private string _strMsg;

    private CSfcCompensation()
    {
    }

    /// <summary>
    /// 获取或设置 获取补偿类实例
    /// </summary>
    public static CSfcCompensation Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new CSfcCompensation();
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// 获取或设置 文本提示
    /// </summary>
    public virtual string strMsg
    {
        get { return this._strMsg; }
    }

    /// <summary>
    /// 设置SFC机号
    /// </summary>
    /// <param name="MachineNo">机号</param>
    /// <param name="ModelMo">机种</param>
    /// <param name="ModelSize">区分大小</param>
    public virtual void SetMachineNo(uint MachineNo, uint ModelMo, uint ModelSize)
    {
        // Width 1 and D0 add no padding, so machine number 1234 gives "A ,1234".
        this._strMsg = string.Format("A ,{0,1:D0}", MachineNo);

        byte[] send_buf = new byte[9];
        send_buf[0] = (byte)'G';
        send_buf[1] = (byte)'\x0016';
        send_buf[2] = (byte)'A';
        // The machine number goes out low byte first, so 0x00012345 is sent as 45 23 01 00.
        // ModelMo and ModelSize keep only their low byte, so 300 becomes 44.
        send_buf[3] = (byte)MachineNo;
        send_buf[4] = (byte)(MachineNo >> 8);
        send_buf[5] = (byte)(MachineNo >> 16);
        send_buf[6] = (byte)(MachineNo >> 24);
        send_buf[7] = (byte)ModelMo;
        send_buf[8] = (byte)ModelSize;

        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// 设置SFC开关
    /// </summary>
    /// <param name="status">状态(True-开启，False-关闭)</param>
    public virtual void SetSwitch([MarshalAs(UnmanagedType.U1)] bool status)
    {
        byte[] send_buf = new byte[4];
        send_buf[0] = (byte)'G';
        send_buf[1] = (byte)'\x0016';
        send_buf[2] = (byte)'B';
        int val;
        // True is sent as 1 and false as 0 in the last byte of the 4-byte packet.
        val = !status ? 0 : 1;
        send_buf[3] = (byte)val;

        Module1.SendCmd(send_buf);
    }
}
