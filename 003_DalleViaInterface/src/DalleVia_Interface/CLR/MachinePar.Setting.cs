namespace DalleVia_Interface.CLR
{
    public partial class MachinePar
    {
        /// <summary>
        /// Link to the board, and the address the Ethernet pairing packet (SEIP) goes to.
        /// </summary>
        public CommunicationProtocol Protocol;
        public string PairIP;

        /// <summary>
        /// Reads the communication settings from the settings file that ships with the program
        /// (DalleVia_Interface.ini beside the assembly). Missing keys fall back to the loopback
        /// board.
        /// </summary>
        public void AccessSetting(string FileName)
        {
            IniFile file = new IniFile(FileName);
            int intvar;
            double doublevar;
            file.ReadInt("Communication", "Protocol", (int)CommunicationProtocol.Ethernet, out intvar);
            Protocol = (CommunicationProtocol)intvar;
            file.ReadString("Communication", "SocketBusIP", "127.0.0.1", out SocketBusIP);
            file.ReadInt("Communication", "SocketBusPort", 8001, out SocketBusPort);
            file.ReadString("Communication", "PcIP", "127.0.0.1", out PcIP);
            file.ReadInt("Communication", "PcPort", 8002, out PcPort);
            file.ReadString("Communication", "PairIP", "127.0.0.1", out PairIP);
            file.ReadDouble("Communication", "waite_time", 3.0, out doublevar);
            waite_time = doublevar;
            file.ReadInt("System", "LanguageID", 0, out LanguageID);
        }
    }
}
