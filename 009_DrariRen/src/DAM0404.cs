/*
 * Drives a four-input, four-output serial I/O module through one shared instance. Open loads and
 * clamps the settings from an ini file, opens the COM port at 9600 baud and switches all outputs
 * off; Close switches them off again, stops polling, closes the port and writes the settings back.
 * Each output change goes through SendCmd, which pauses input polling, writes a fixed command from
 * op_cmd on a worker thread and compares the reply in recv_buf with an expected command, leaving
 * the verdict in IsCmdOk. Between commands a timer sends the read-inputs command every 200 ms, and
 * the DataReceived handler unpacks the reply into _InputFlag, while _OutputFlag only mirrors what
 * was last requested.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using BribeTix;

namespace DrariRen
{
    /// <summary>
    /// 这是一个适用于双点电磁阀驱动及双点接近开关输入控制模块(DAM-0404)的控制类
    /// 调用方法：
    /// 1.全部代码均位于名为“DrariRen”的命名空间
    /// 2.将文件夹“Machine”及其中的“DAM0404.ini”拷贝到Debug或Release目录。“DAM0404.ini”中的参数非常重要，务必正确设置
    /// 3.开始项目前，确保光控串口板通过RS-232串口线连好。在代码中调用DAM0404.Instance.Open()函数。
    /// 4.项目结束前，一定要记得在代码中调用DAM0404.Instance.Close()函数来释放串口资源
    /// 5.判断设备是否初始化完成调用DAM0404.Instance.IsRadey
    /// 6.获取最后一次初始化的文字描述调用 DAM0404.Instance.GetResult()
    /// 7.读取输入点信号调用 DAM0404.Instance.InputFlag 这是一个bool 数组     []
    /// 8.读取输出点信号调用 DAM0404.Instance.OutputFlag 这是一个bool 数组     []
    /// 9.弹出人机界面调用 DAM0404.Instance.ShowGUI()
    /// 10.设置输出信号：DAM0404.Instance.SetOut(int no,bool IsOpen)
    /// 11.测试结果输出：DAM0404.Instance.SetMeasResult(bool IsNg)，NG与OK所用的输出点在DAM0404.ini中设置
    /// 12.读取操作机构返回的结果：DAM0404.Instance.MeasResultInputFlag，最长等待时间为 DAM0404.Instance.WatitMeasResult
    /// 13.设置三色灯显示状态：DAM0404.Instance.SetPilotLamp(bool IsGreen) 如果要显示绿灯(OK)传入参数为true;如果要显示红灯(NG)传入参数为false;
    /// 14.复位所有输出点：DAM0404.Instance.SetAllClose()
    /// </summary>
    public class DAM0404
    {
        //串口对象
        SerialPort serialPort= new SerialPort();
        //设备类型
        private int _DeviceType = 0;
        //命令代码
        private readonly byte[][] op_cmd = new byte[][]{
            new byte[1],//时此命令，仅用于发送一次测试数据，测试数据发送成功通常会得到一个错误的无效数据
            new byte[]{0xFE,0x05,0x00,0x00,0xFF,0x00,0x98,0x35},//打开一号输出
            new byte[]{0xFE,0x05,0x00,0x01,0xFF,0x00,0xC9,0xF5},//打开二号输出
            new byte[]{0xFE,0x05,0x00,0x02,0xFF,0x00,0x39,0xF5},//打开三号输出
            new byte[]{0xFE,0x05,0x00,0x03,0xFF,0x00,0x68,0x35},//打开四号输出 
            new byte[]{0xFE,0x05,0x00,0x00,0x00,0x00,0xD9,0xC5},//关闭一号输出
            new byte[]{0xFE,0x05,0x00,0x01,0x00,0x00,0x88,0x05},//关闭二号输出
            new byte[]{0xFE,0x05,0x00,0x02,0x00,0x00,0x78,0x05},//关闭三号输出
            new byte[]{0xFE,0x05,0x00,0x03,0x00,0x00,0x29,0xC5},//关闭四号输出
            new byte[]{0xFE,0x0F,0x00,0x00,0x00,0x04,0x01,0x00,0x71,0x92},//关闭所有通道
            new byte[]{0xFE,0x0F,0x00,0x00,0x00,0x04,0x40,0x07},//打开所有通道
            new byte[]{0xFE,0x02,0x00,0x00,0x00,0x04,0x6D,0xC6}//读取输入状态
        };
        //串口端口号
        private int ComNo = 1;
        //Ini文件名
        private string IniFilename = "";
        //读取输入状态的定时器
        private System.Threading.Timer tmReadInput;
        //读取输入是否正在进行操作
        private bool IsReadInputDoing = true;
        //读取的字节数据
        private byte[] recv_buf;
        //是否设备状态检测完成
        private bool _IsRadey = false;
        //操作是否成功
        private bool IsCmdOk = false;
        //串口是否打开
        private bool _IsOpen = false;
        //是否启用
        private bool _IsEnabled = false;
        //接收事件是否已挂接
        private bool _IsRecvHooked = false;
        /// <summary>
        /// 设备是否初始化完成
        /// </summary>
        public bool IsRadey
        {
            // Open resets this to false and sets it to true only when the clear-all command it
            // sends is confirmed by the device; Close sets it back to false.
            get { return _IsRadey; }
        }
        //输入点
        internal bool[] _InputFlag = new bool[7];
        /// <summary>
        /// Indexed by point number, so slots 1 to 4 hold inputs 1 to 4. The getter returns the live
        /// array that the receive handler overwrites, not a snapshot.
        /// </summary>
        public bool[] InputFlag
        {
            get { return _InputFlag; }
        }

        /// <summary>
        /// 输出点
        /// </summary>
        internal bool[] _OutputFlag = new bool[7];
        /// <summary>
        /// 输出点信号
        /// </summary>
        public bool[] OutputFlag
        {
            // Returns the live array. Every setter writes its slot before sending anything, so a
            // slot shows the requested state even when the port is closed or the device gave no
            // confirmation.
            get { return _OutputFlag; }
        }
        
        
        //操作机构需要的参數
        /// <summary>
        /// NG(失败时)输出到操作机构的输出点
        /// </summary>
        private int _NG_Out;
        /// <summary>
        /// OK(成功时)输出到操作机构的输出点
        /// </summary>
        private int _OK_Out;
        /// <summary>
        /// NG(失败时)从操作机构的输入点读取结果
        /// </summary>
        private int _NG_In;
        /// <summary>
        /// OK(成功时)从操作机构的输入点读取结果
        /// </summary>
        private int _OK_In;
        /// <summary>
        /// 从操作机构读取结果时，是Ok还是NG
        /// </summary>
        private bool _IsMeasResNg = false;
        /// <summary>
        /// 读取结果的信号值：按最近一次输出的结果(NG或OK)读取对应的输入点
        /// </summary>
        public bool MeasResultInputFlag
        {
            // Chooses the input slot from the result last passed to SetMeasResult: after
            // SetMeasResult(true) with NG_In set to 1 this reads _InputFlag[1], and otherwise it
            // reads _InputFlag[_OK_In].
            get { return _IsMeasResNg ? _InputFlag[_NG_In] : _InputFlag[_OK_In]; }
        }

        //等待读取结果的最长时间，单位s
        private int _WatitMeasResult;

        /// <summary>
        /// 等待读取结果的最长时间，单位ms
        /// </summary>
        public int WatitMeasResult
        {
            // The ini file stores this value in seconds, so the default of 60 read by LoadIni
            // gives 60000 here.
            get { return _WatitMeasResult*1000; }
        }

        /// <summary>
        /// 设备版本号：0 RS232,1 RS485
        /// </summary>
        public int DeviceType
        {
            // LoadIni clamps this to 0 or 1, and Open uses it to choose the start-up sequence.
            get { return _DeviceType; }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain the object.
        /// </summary>
        private DAM0404()
        {
            // Eight bytes of this buffer are cleared before each command and before each poll, and
            // they are compared against the expected reply. The receive handler reads six or eight
            // bytes into the start of the buffer.
            recv_buf = new byte[10];
            // The ini file sits in a Machine folder under the application start-up directory.
            // Creating the folder here gives SaveIni a place to write, and any failure to create
            // it is ignored.
            string dir = System.Windows.Forms.Application.StartupPath + "\\Machine";
            this.IniFilename = dir + "\\" + "DAM0404.ini";
            try
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            catch
            {
            }
        }

        private static DAM0404 _Instance;
        public static DAM0404 Instance
        {
            get
            {
                // The object is created on first access and then shared, so every caller and the
                // debug window use the same port and the same flag arrays.
                if (_Instance == null)
                {
                    _Instance = new DAM0404();
                }
                return _Instance;
            }
        }
        /// <summary>
        /// 打开调试窗体
        /// </summary>
        public void ShowGUI()
        {
            // Shows the singleton debug window, which reads this instance's flag arrays on its own
            // timer.
            frmDAM0404.Instance.Show();
        }
        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadIni()
        {
            int IsEnabled = 0;
            IniFile ini = new IniFile(IniFilename);
            // Enabled counts as on only when the stored value is exactly 1.
            ini.ReadInt("DAM0404", "Enabled", 0, out IsEnabled);
            //启用或者禁用
            this._IsEnabled = IsEnabled == 1;
            // The values read here are clamped below: ComNo into 1 to 20, DeviceType into 0 to 1,
            // and the output, input and lamp numbers into 1 to 4. A setting of 0 therefore becomes
            // 1 and 7 becomes 4, which keeps each number a valid index into the flag arrays and
            // into the open commands op_cmd[1..4].
            ini.ReadInt("DAM0404", "ComNo", 3, out ComNo);
            ini.ReadInt("DAM0404", "DeviceType", 0, out _DeviceType);
            ini.ReadInt("Manipulator", "NG_Out", 1, out _NG_Out);
            ini.ReadInt("Manipulator", "OK_Out", 2, out _OK_Out);
            ini.ReadInt("Manipulator", "NG_In", 1, out _NG_In);
            ini.ReadInt("Manipulator", "OK_In", 2, out _OK_In);
            ini.ReadInt("Manipulator", "WatitTimeResult", 60, out _WatitMeasResult);
            ini.ReadInt("PilotLamp", "RedLampNo", 2, out _RedLampNo);
            ini.ReadInt("PilotLamp", "GreenLampNo", 3, out _GreenLampNo);
            //参数检测以防止意外
            if (ComNo <= 1)
            {
                ComNo = 1;
            }
            if (_DeviceType <= 0)
            {
                _DeviceType = 0;
            }
            if (_NG_Out <= 1)
            {
                _NG_Out = 1;
            }
            if (_OK_Out <= 1)
            {
                _OK_Out = 1;
            }
            if (_NG_In <= 1)
            {
                _NG_In = 1;
            }
            if (_OK_In <= 1)
            {
                _OK_In = 1;
            }
            if (ComNo >= 20)
            {
                ComNo = 20;
            }
            if (_NG_Out >= 4)
            {
                _NG_Out = 4;
            }
            if (_OK_Out >= 4)
            {
                _OK_Out = 4;
            }
            if (_NG_In >= 4)
            {
                _NG_In = 4;
            }
            if (_OK_In >= 4)
            {
                _OK_In = 4;
            }
            if (_DeviceType >= 1)
            {
                _DeviceType = 1;
            }
            if (_RedLampNo <= 1)
            {
                _RedLampNo = 1;
            }
            if (_GreenLampNo <= 1)
            {
                _GreenLampNo = 1;
            }
            if (_RedLampNo >= 4)
            {
                _RedLampNo = 4;
            }
            if (_GreenLampNo >= 4)
            {
                _GreenLampNo = 4;
            }
        }

        /// <summary>
        /// 将参数保存至Ini文件
        /// </summary>
        private void SaveIni()
        {
            IniFile ini = new IniFile(IniFilename);
            try
            {
                // Clears the hidden and read-only attributes and deletes the old file, so the
                // writes below start from no file. If the file is absent or cannot be changed, the
                // error is swallowed and the writes still run.
                System.IO.FileInfo fi = new System.IO.FileInfo(this.IniFilename);
                System.IO.File.SetAttributes(this.IniFilename, fi.Attributes & ~System.IO.FileAttributes.Hidden & ~System.IO.FileAttributes.ReadOnly);
                System.IO.File.Delete(this.IniFilename);
            }
            catch
            {
            }
            // Writes the clamped values, so any out-of-range setting found at load is stored
            // corrected when Close runs.
            ini.WriteInt("DAM0404", "Enabled", _IsEnabled?1:0);
            ini.WriteInt("DAM0404", "ComNo", ComNo);
            ini.WriteInt("DAM0404", "DeviceType", _DeviceType);
            ini.WriteInt("Manipulator", "NG_Out", _NG_Out);
            ini.WriteInt("Manipulator", "OK_Out", _OK_Out);
            ini.WriteInt("Manipulator", "NG_In", _NG_In);
            ini.WriteInt("Manipulator", "OK_In", _OK_In);
            ini.WriteInt("Manipulator", "WatitTimeResult", _WatitMeasResult);
            ini.WriteInt("PilotLamp", "RedLampNo", _RedLampNo);
            ini.WriteInt("PilotLamp", "GreenLampNo", _GreenLampNo);
        }
        /// <summary>
        /// 打开设备串口并初始DAM0404
        /// </summary>
        public void Open()
        {
            // Settings are reloaded on every Open, so ini edits take effect at the next Open.
            LoadIni();
            serialPort.BaudRate = 9600;
            serialPort.PortName = "COM" + ComNo;
            
            /*****安置定时器，用于定时读取DAM0404的输入状态***/
            this.tmReadInput = new System.Threading.Timer(new System.Threading.TimerCallback(obj=>{
                // The poll timer is created stopped (due time and period both Infinite), and only
                // SendCmd's worker starts it, with a 200 ms period. Each tick clears the reply
                // bytes and sends the read-inputs command op_cmd[11]; write errors, such as on a
                // closed port, are ignored.
                try
                {
                    System.Array.Clear(this.recv_buf, 0, 8);
                    this.serialPort.Write(this.op_cmd[11], 0, 8);
                }
                catch
                {
                }
            }),null,System.Threading.Timeout.Infinite,System.Threading.Timeout.Infinite);
            // The receive handler is attached only once, because Open may run again on the same
            // port object and a second attachment would add another reader of the same incoming
            // data.
            if (!this._IsRecvHooked)
            serialPort.DataReceived+=new SerialDataReceivedEventHandler((sender,e)=>{
                try
                {
                    // Reads six bytes while inputs are being polled and eight while a command is
                    // waiting for its echo, matching the ReceivedBytesThreshold that SendCmd sets.
                    // Read errors are swallowed.
                    serialPort.Read(recv_buf, 0, this.IsReadInputDoing ? 6 : 8);
                    //如果是读取输入，更新输入点状态
                    if ((this.IsReadInputDoing) &&
                        (this.recv_buf[0] == 0xFE) &&
                        (this.recv_buf[1] == 0x02) &&
                        (this.recv_buf[2] == 0x01))
                    {
                        // Only a reply whose first three bytes match the input-status header is
                        // unpacked. Byte 3 carries inputs 1 to 4 in its low four bits, so a value
                        // of 0x05 sets inputs 1 and 3 and clears inputs 2 and 4.
                        this._InputFlag[1] = (this.recv_buf[3] & 0x01) == 0x01;
                        this._InputFlag[2] = (this.recv_buf[3] & 0x02) == 0x02;
                        this._InputFlag[3] = (this.recv_buf[3] & 0x04) == 0x04;
                        this._InputFlag[4] = (this.recv_buf[3] & 0x08) == 0x08;
                    }
                }
                catch
                {
                }
            });
            this._IsRecvHooked = true;
            //执行设备开启代码
            if (this._IsEnabled)
            {
                // Any earlier connection is closed before the port is reopened, and open errors
                // are ignored; success is judged from IsOpen below. When the module is disabled,
                // the port is left in whatever state it is already in.
                try
                {
                    this.serialPort.Close();
                }
                catch { }
                try
                {
                    this.serialPort.Open();
                }
                catch { } 
            }
            
            // Readiness is recomputed on every Open and stays false unless the port is open and
            // the clear-all command is confirmed.
            this._IsRadey = false;
            this._IsOpen = serialPort.IsOpen;
            if (this._IsOpen)
            {//串口开启状态下，根据设备类型初始化DAM0404板卡

                //RS232初始化
                if (this._DeviceType == 0)
                {
                    // Outputs are marked off first. Then clear-all (op_cmd[9]) is sent with
                    // op_cmd[10] as the expected reply, and SendCmd returns after its 500 ms wait,
                    // with IsCmdOk already set by its worker.
                    IsCmdOk = false;//设置操作标志为失败
                    /***1.首先关闭所有输出信号***/
                    this._OutputFlag[1] = false;
                    this._OutputFlag[2] = false;
                    this._OutputFlag[3] = false;
                    this._OutputFlag[4] = false;
                    SendCmd(9, 10);
                    this._IsRadey = IsCmdOk;
                }
                else if (_DeviceType == 1)
                {
                    //RS485初始化
                    IsCmdOk = false;//设置操作标志为失败
                    /***1.首先关闭所有输出信号***/
                    this._OutputFlag[1] = false;
                    this._OutputFlag[2] = false;
                    this._OutputFlag[3] = false;
                    this._OutputFlag[4] = false;
                    SendCmd(9, 10);
                    this._IsRadey = IsCmdOk;
                    //至打开红灯输出
                    if (this._IsRadey)
                    {
                        // Only in this mode is the red lamp output switched on, and only after the
                        // board has answered the clear-all command.
                        IsCmdOk = false;//设置操作标志为失败
                        this._OutputFlag[_RedLampNo] = true;
                        SendCmd(_RedLampNo, _RedLampNo);
                    }
                    
                    //停止设备输入监控定时器
                    this.tmReadInput.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                    // The timer stop above comes after SendCmd's 500 ms wait, so it halts the
                    // polling that SendCmd's worker restarts when it finishes. In this mode no
                    // periodic input reads continue from here, and the receive threshold is raised
                    // to eight bytes.
                    this.serialPort.ReceivedBytesThreshold = 8;
                }
            }
        }
        /// <summary>
        /// 释放资源并关闭设备
        /// </summary>
        public void Close()
        {
            // Outputs are switched off only if Open found the port open. The timer is stopped and
            // disposed either way, so Close expects Open to have created the timer first.
            if (this._IsOpen)
            {
                /***1.首先关闭所有输出信号***/
                IsCmdOk = false;//设置操作标志为失败
                this._OutputFlag[1] = false;
                this._OutputFlag[2] = false;
                this._OutputFlag[3] = false;
                this._OutputFlag[4] = false;
                SendCmd(9, 10);
            }
            //释放定时器
            this.tmReadInput.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.tmReadInput.Dispose();


            //关闭设备串口
            this._IsRadey = false;
            this._IsOpen = false;
            // Errors while closing the port are ignored, and the settings are still saved
            // afterwards even if the device was never opened.
            try
            {
                this.serialPort.Close();
            }
            catch
            {
            }

            //保存信息至INI文件
            SaveIni();

            //释放全部输入点
            this._InputFlag[1] = false;
            this._InputFlag[2] = false;
            this._InputFlag[3] = false;
            this._InputFlag[4] = false;
        }
        /// <summary>
        /// 设置DAM0404的输出点状态
        /// </summary>
        /// <param name="no">输出点标号</param>
        /// <param name="IsOpen">是否开启</param>
        /// <returns></returns>
        public bool SetOut(int no,bool IsOpen)
        {
            // no must be 1 to 4. The flag is set before sending, so it keeps the request even if
            // the port is closed or the send fails. Open commands are op_cmd[1..4] and close
            // commands op_cmd[5..8], so closing point 2 sends index 6. The reply is expected to
            // equal the sent command. The method returns IsCmdOk after SendCmd's 500 ms wait, or
            // false when the port is not open.
            this._OutputFlag[no] = IsOpen;
            no = IsOpen ? no : no + 4;
            IsCmdOk = false;//设置操作标志为失败
            if (_IsOpen)
            {
                SendCmd(no, no);
            }
            return IsCmdOk;
        }
        /// <summary>
        /// 设置测试结果输出：NG时开启NG输出点，OK时开启OK输出点
        /// </summary>
        /// <param name="IsNg">是正确还是错误的结果</param>
        /// <returns></returns>
        public bool SetMeasResult(bool IsNg)
        {
            // Only the chosen result point is switched on, and the other result output is left as
            // it was. The NG or OK choice is stored so that MeasResultInputFlag reads the matching
            // input.
            int no = IsNg ? this._NG_Out : this._OK_Out;
            this._OutputFlag[no] = true;
            this._IsMeasResNg = IsNg;
            IsCmdOk = false;//设置操作标志为失败
            //DAM0404开启状态，则向DAM0404输出结果
            if (this._IsOpen)
            {
                SendCmd(no, no);
            }
            return IsCmdOk;
        }
        /// <summary>
        /// Lamp point numbers come from the PilotLamp section of the ini file and are clamped to 1
        /// to 4 by LoadIni.
        /// </summary>
        private int _RedLampNo;
        private int _GreenLampNo = 1;
        /// <summary>
        /// 设置三色灯状态：输出红灯或绿灯
        /// </summary>
        /// <param name="IsGreen">为真输出绿灯，为假输出红灯</param>
        public void SetPilotLamp(bool IsGreen)
        {
            // All four flags are cleared and only the chosen lamp is set, matching the sequence
            // sent below: clear all, then 20 ms later open that single point.
            this._OutputFlag[1] = false;
            this._OutputFlag[2] = false;
            this._OutputFlag[3] = false;
            this._OutputFlag[4] = false;
            int no = IsGreen ? _GreenLampNo : _RedLampNo;
            byte[] send_cmd = null;
            this._OutputFlag[no] = true;
            
            //DAM0404开启状态，则向输出
            if (!this._IsOpen)
            {
                return;
            }
            // The worker's writes are not checked against any reply, and IsCmdOk is left
            // untouched. If the clear-all write fails, the lamp is not switched on. The caller
            // waits only 50 ms, so it can return before the second write happens.
            new System.Threading.Thread(()=>{
                try
                {
                    send_cmd = this.op_cmd[9];//关闭所有通道
                    serialPort.Write(send_cmd, 0, send_cmd.Length);
                }
                catch
                {
                    return;
                }
                System.Threading.Thread.Sleep(20);
                try{
                    send_cmd = this.op_cmd[no];//打开指定通道
                    serialPort.Write(send_cmd, 0, send_cmd.Length);
                }
                catch { }
            }).Start();
            System.Threading.Thread.Sleep(50);
        }

        /// <summary>
        /// 关闭所有输出通道，此操作不影响输入状态
        /// </summary>
        /// <returns>指定操作是否成功</returns>
        public bool SetAllClose()
        {

            IsCmdOk = false;//设置操作标志为失败

            this._OutputFlag[1] = false;
            this._OutputFlag[2] = false;
            this._OutputFlag[3] = false;
            this._OutputFlag[4] = false;
            if (_IsOpen)
            {
                SendCmd(9, 10);
            }
            return IsCmdOk;
        }

        /// <summary>
        /// 将指定的数据写到设备，不等待也不判断反馈结果
        /// </summary>
        /// <param name="send_cmd_index">指令索引</param>
        /// <param name="recv_cmd_index">期待结果索引</param>
        private void SendCmdEx(int send_cmd_index, int recv_cmd_index)
        {
            
            // Unlike SendCmd, this neither pauses polling nor waits for a reply. A failed write
            // resets the receive threshold to the six-byte input size.
            byte[] send_cmd = this.op_cmd[send_cmd_index];//获取指令
            byte[] cmpr_cmd = this.op_cmd[recv_cmd_index];//获取期待结果的数据
            //开始写数据
            try
            {
                serialPort.Write(send_cmd, 0, send_cmd.Length);
            }
            catch
            {
                this.serialPort.ReceivedBytesThreshold = 6;
            }
        }

        /// <summary>
        /// 将指定的数据写到设备并监控期反馈结果，占用线程
        /// </summary>
        /// <param name="send_cmd_index">指令索引</param>
        /// <param name="recv_cmd_index">期待结果索引</param>
        private void SendCmd(int send_cmd_index, int recv_cmd_index)
        {
            // The exchange runs on a new thread while the caller sleeps 500 ms, so callers read
            // IsCmdOk after that wait. The worker stops polling, switches the receive handler to
            // eight-byte replies, and waits 200 ms before clearing the buffer and writing the
            // command.
            new System.Threading.Thread(()=>{
                byte[] send_cmd = this.op_cmd[send_cmd_index];//获取指令
                byte[] cmpr_cmd = this.op_cmd[recv_cmd_index];//获取期待结果的数据
                // 中断读取输入状态的定时器
                this.tmReadInput.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                this.IsReadInputDoing = false;
                Thread.Sleep(200);
                System.Array.Clear(this.recv_buf, 0, 8);
                this.serialPort.ReceivedBytesThreshold = 8;
                //开始写数据
                try
                {
                    // On a write error the polling mode is restored, but the timer stays stopped
                    // and IsCmdOk keeps the false that every caller sets beforehand.
                    serialPort.Write(send_cmd, 0, send_cmd.Length);
                }
                catch
                {
                    this.IsReadInputDoing = true;
                    this.serialPort.ReceivedBytesThreshold = 6;
                    return;
                }
                /*****等待响应数据，并判断是否有效****/
                int i = 0;
                // IsCmdOk is the loop condition, so callers must reset it to false first or no
                // check runs. The loop checks up to three times, 50 ms apart, whether the first
                // eight bytes of recv_buf equal the expected command, and it ends at the first
                // full match. The worst case is 200 + 3 × 50 = 350 ms plus the write, which fits
                // inside the caller's 500 ms sleep.
                while ((!this.IsCmdOk) && (i < 3))
                {
                    System.Threading.Thread.Sleep(50);
                    this.IsCmdOk = true;
                    //匹配接受到的命令数据
                    for (int j = 0; this.IsCmdOk && (j < 8); j++)
                    {
                        this.IsCmdOk = this.IsCmdOk && cmpr_cmd[j] == this.recv_buf[j];
                    }
                    i++;
                }
                this.IsReadInputDoing = true;
                this.serialPort.ReceivedBytesThreshold = 6;
                // Polling resumes at once and then repeats every 200 ms, whether or not the reply
                // matched.
                this.tmReadInput.Change(0, 200);
            }).Start();
            Thread.Sleep(500);
        }
        /// <summary>
        /// 获取最近一次操作的消息：此消息通常在开启设备时传入弹出窗口的文字
        /// </summary>
        /// <returns></returns>
        public string GetResult()
        {
            string str= "";
            // The checks run in order (enabled, port open, device ready) and give one of four
            // messages, three of which include the COM number.
            if (this._IsEnabled)
            {
                if (this._IsOpen)
                {
                    if (this.IsRadey)
                    {
                        str = "通过串口" + this.ComNo + ",成功开启设备！";
                    }
                    else
                    {
                        str = "开启串口" + this.ComNo + "成功,但设备无响应!";
                    }
                }
                else
                {
                    str = "开启串口" + this.ComNo + "失败";
                }
            }
            else
            {
                str = "没有启用DAM0404控制器!";
            }
            return str;
            
            
        }
    }
}
