/*
 * Sends measurement-compensation commands of the form 'G', 200, axis byte, command letter.
 * SetErrorSwitch adds two argument bytes. The axis index that callers pass is mapped through the
 * AXIS table before it goes into the packet.
 */
#pragma warning restore 1591

#pragma warning disable SA1201 // Elements must appear in the correct order
#pragma warning disable SA1204 // Static elements must appear before instance elements
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1600 // Element should not be documented
#pragma warning disable SA1623 // Property summary documentation should match accessors
#pragma warning disable SA1649 // File name should match first type name
using DalleVia_Interface.CLR;

/// <summary>
/// 测量补偿操作类
/// </summary>
internal partial class CmpLib : ICmpLib
{
    private static CmpLib m_Instance = null;

    private string _strMsg;

    /// <summary>
    /// Maps axis index 0..3 to the byte placed at send_buf[2]; any other index throws
    /// IndexOutOfRangeException before anything is sent.
    /// </summary>
    private byte[] AXIS;

    private CmpLib()
    {
        this.AXIS = new byte[] { 88, 89, 90, 73 };
    }

    /// <summary>
    /// 获取或设置 获取补偿类实例
    /// </summary>
    public static CmpLib Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new CmpLib();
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
    /// 清除没测量的补偿点
    /// </summary>
    /// <param name="axis">轴</param>
    public virtual void ClearNoLineCmpPoint(int axis)
    {
        byte[] send_buf = new byte[4];
        send_buf[0] = (byte)'G';
        send_buf[1] = 200;
        send_buf[2] = this.AXIS[axis];
        // 'C' here and 'R' in ClearRefPoint are the only difference between the two 4-byte
        // packets.
        send_buf[3] = (byte)'C';

        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// 清除测量参考点
    /// </summary>
    /// <param name="axis">轴</param>
    public virtual void ClearRefPoint(int axis)
    {
        byte[] send_buf = new byte[4];
        send_buf[0] = (byte)'G';
        send_buf[1] = 200;
        send_buf[2] = this.AXIS[axis];
        send_buf[3] = (byte)'R';

        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// 设置误差开关
    /// </summary>
    /// <param name="axis">轴</param>
    /// <param name="no">编号</param>
    /// <param name="state">状态</param>
    public virtual void SetErrorSwitch(int axis, int no, int state)
    {
        byte[] send_buf = new byte[6];
        send_buf[0] = (byte)'G';
        send_buf[1] = 200;
        send_buf[2] = this.AXIS[axis];
        send_buf[3] = (byte)'W';
        // no and state are each truncated to one byte, so 257 is sent as 1.
        send_buf[4] = (byte)no;
        send_buf[5] = (byte)state;

        Module1.SendCmd(send_buf);
    }
}
