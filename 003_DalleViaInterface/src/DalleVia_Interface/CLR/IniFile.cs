/*
 * Wraps one INI file path given at construction and writes typed values. Each value is turned into
 * text and handed to WriteString, and each method returns WriteString's bool result. Ints and
 * uints use their default string form, and bools become 1 or 0.
 */
using System;


namespace DalleVia_Interface.CLR
{
    public partial class IniFile
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public IniFile(string IniFileName)
        {
            this.m_IniFileName = IniFileName;

        }
        #endregion

        #region 写入INI文件
        public bool WriteInt(string section, string KeyName, int KeyValue)
        {

            return WriteString(section, KeyName, "" + KeyValue);
        }

        public bool WriteUint(string section, string KeyName, uint KeyValue)
        {
            return WriteString(section, KeyName, "" + KeyValue);
        }
        public bool WriteDouble(string section, string KeyName, double KeyValue)
        {
            // F8 always writes eight decimals and a width of 1 never pads, so 3.5 becomes
            // 3.50000000; the decimal separator follows the current culture.
            string val = String.Format("{0,1:F8}", KeyValue);
            return WriteString(section, KeyName, val);
        }
        public bool WriteBool(string section, string KeyName, bool KeyValue)
        {
            string val = "";
            if (KeyValue == true)
            {
                val = "1";
            }
            else
            {
                val = "0";
            }
            return WriteString(section, KeyName, val);
        }
        #endregion



        public string FileName
        {
            get { return this.m_IniFileName; }
        }

        #region INI文件所使用的成员变量
      
        private string m_IniFileName;
        #endregion


    }
}
