namespace BribeTix
{
    //socket client 连接要求配置的参数
    public class SocketBusPar
    {
        /// <summary>
        /// PcIP and PcPort address the local machine running the relay service, while SocketBusIP
        /// and SocketBusPort address the relay itself; all four start null or zero until set.
        /// </summary>
        public string PcIP;//打开本地socket中心服务程序机器IP
        public int PcPort;//打开本地socket中心服务程序机器Port
        public string SocketBusIP;//Socket中心服务程序机器IP
        public int SocketBusPort;//Socket中心服务程序机器Port
        public string BroadcastIP = "255.255.255.255";//配对广播地址 (pairing address; runs and tests use 127.0.0.1)
        public double waite_time;//等待时间
    }
}
