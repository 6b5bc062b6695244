/*
 * Keeps the laser compensation settings in shared Module1 globals and in two instance fields, and
 * turns each setting change into a short 'X'-prefixed command passed to Module1.SendCmd. The
 * setters for IsExst, IsOpen, IsRaw and FilterValue store the new value first and then send it.
 * When the protocol is PciCanBus they only store it. Init rebuilds the open flag from the globals
 * and resends the link state in a fixed order with pauses. StartCmpData and EndCmpData bracket a
 * compensation run, and IsOver and LaserValue only read globals that other code fills in.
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
/// 激光补偿操作类
/// </summary>
internal partial class CLaserCompensation : ILaserCompensation
{
    /// <summary>
    /// Created on the first read of Instance; later reads get the same object.
    /// </summary>
    private static CLaserCompensation _Instance = null;

    internal int m_FilterValue;

    internal double m_OffsetValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="CLaserCompensation"/> class.
    /// </summary>
    private CLaserCompensation()
    {
        // The filter value starts at 15 and the offset at 0 until a setter changes them; the
        // constructor sends nothing to the controller.
        this.m_FilterValue = 15;
        this.m_OffsetValue = 0.0;
    }

    /// <summary>
    /// 获取或设置 获取补偿类实例
    /// </summary>
    public static CLaserCompensation Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new CLaserCompensation();
            }

            return _Instance;
        }
    }

    /// <summary>
    /// 获取或设置 激光补偿是否存在
    /// </summary>
    public virtual bool IsExst
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return Module1.g_IsLaserCmpExst; }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.g_IsLaserCmpExst = value;
            // On PciCanBus the flag is only stored; other protocols get the 3-byte packet 'X','S'
            // followed by 0 or 1.
            if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
            {
            }
            else
            {
                byte[] send_buf = new byte[3];
                send_buf[0] = (byte)'X';
                send_buf[1] = (byte)'S';
                int val;
                val = !value ? 0 : 1;
                send_buf[2] = (byte)val;

                Module1.SendCmd(send_buf);
            }
        }
    }

    /// <summary>
    /// 获取或设置 激光是否一直打开
    /// </summary>
    public virtual bool IsLaserAlwaysOpen
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return Module1.g_IsLaserAlwaysOpen; }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.g_IsLaserAlwaysOpen = value;
        }
    }

    /// <summary>
    /// 获取或设置 激光是否打开
    /// </summary>
    public virtual bool IsOpen
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return Module1.g_IsLaserOpen; }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.g_IsLaserOpen = value;
            if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
            {
            }
            else
            {
                byte[] send_buf = new byte[3];
                send_buf[0] = (byte)'X';
                // Lower-case 's' selects this command, distinct from the upper-case 'S' used by
                // IsExst, so the case of the letter matters.
                send_buf[1] = (byte)'s';
                int val;
                // Reads the global that was just written rather than value; both hold the same
                // state at this point.
                val = (!Module1.g_IsLaserOpen) ? 0 : 1;
                send_buf[2] = (byte)val;

                Module1.SendCmd(send_buf);
            }
        }
    }

    /// <summary>
    /// 获取或设置 是否使用原始数据
    /// </summary>
    public virtual bool IsRaw
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get { return Module1.g_IsLaserCmpRaw; }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.g_IsLaserCmpRaw = value;
            if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
            {
            }
            else
            {
                byte[] send_buf = new byte[3];
                send_buf[0] = (byte)'X';
                send_buf[1] = (byte)'T';
                int val;
                val = (!value) ? 0 : 1;
                send_buf[2] = (byte)val;

                Module1.SendCmd(send_buf);
            }
        }
    }

    /// <summary>
    /// 获取或设置 滤波值
    /// </summary>
    public virtual int FilterValue
    {
        get { return this.m_FilterValue; }
        // Clamps to the single byte the packet carries: -4 becomes 0 and 300 becomes 255. The
        // clamped value is both stored and sent.
        set
        {
            if (value < 0)
            {
                value = 0;
            }
            else if (value > 0xFF)
            {
                value = 0xFF;
            }

            this.m_FilterValue = value;

            if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
            {
            }
            else
            {
                byte[] send_buf = new byte[3];
                send_buf[0] = (byte)'X';
                send_buf[1] = (byte)'F';
                send_buf[2] = (byte)value;

                Module1.SendCmd(send_buf);
            }
        }
    }

    /// <summary>
    /// 获取 偏置数值
    /// </summary>
    public virtual double OffsetValue
    {
        get { return this.m_OffsetValue; }
        // Only kept in the field; unlike the other setters, this one sends nothing to the
        // controller.
        set { this.m_OffsetValue = value; }
    }

    /// <summary>
    /// 获取或设置 指示是否结束
    /// </summary>
    public virtual bool IsOver
    {
        // Read-only view of a Module1 flag; this class never sets it, and LaserValue below works
        // the same way for the measured value.
        [return: MarshalAs(UnmanagedType.U1)]
        get { return Module1.g_LaserCmpOver; }
    }

    /// <summary>
    /// 获取读取 激光补偿数值
    /// </summary>
    public virtual double LaserValue
    {
        get { return Module1.g_LaserCmpData; }
    }

    /// <summary>
    /// 初始化操作
    /// </summary>
    public virtual void Init()
    {
        // Writes the globals directly instead of going through the setters, so each packet below
        // goes out once. The open flag is derived: it is true only when both always-open and
        // laser-exists are true.
        Module1.g_IsLaserCmpRaw = false;
        Module1.g_IsLaserOpen = Module1.g_IsLaserAlwaysOpen && Module1.g_IsLaserCmpExst;
        // On PciCanBus the globals are still updated, but no packets are sent.
        if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
        {
            return;
        }

        byte[] send_buf;
        send_buf = new byte[3];
        send_buf[0] = (byte)'X';
        send_buf[1] = (byte)'S';
        int val;
        val = (!Module1.g_IsLaserCmpExst) ? 0 : 1;
        send_buf[2] = (byte)val;

        Module1.SendCmd(send_buf);
        // 200 ms pauses separate the three commands, and the same buffer is refilled for each
        // send.
        Module1.Sleep(200);

        send_buf[0] = (byte)'X';
        send_buf[1] = (byte)'T';
        // Raw mode is sent as off, which matches g_IsLaserCmpRaw being cleared at the top of Init.
        send_buf[2] = 0;
        Module1.SendCmd(send_buf);
        Module1.Sleep(200);

        send_buf[0] = (byte)'X';
        send_buf[1] = (byte)'s';
        send_buf[2] = (byte)(!Module1.g_IsLaserOpen ? 0 : 1);

        Module1.SendCmd(send_buf);
    }

    /// <summary>
    /// 开始补偿
    /// </summary>
    public virtual void StartCmpData()
    {
        // Sends the 2-byte packet 'X','@' with no value byte; on PciCanBus nothing is sent.
        if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
        {
        }
        else
        {
            byte[] send_buf = new byte[2];
            send_buf[0] = (byte)'X';
            send_buf[1] = (byte)'@';

            Module1.SendCmd(send_buf);
        }
    }

    /// <summary>
    /// 结束补偿
    /// </summary>
    public virtual void EndCmpData()
    {
        // Same shape as StartCmpData, with '%' as the second byte.
        if (Module1.g_CommunicationProtocol == CommunicationProtocol.PciCanBus)
        {
        }
        else
        {
            byte[] send_buf = new byte[2];
            send_buf[0] = (byte)'X';
            send_buf[1] = (byte)'%';

            Module1.SendCmd(send_buf);
        }
    }
}
