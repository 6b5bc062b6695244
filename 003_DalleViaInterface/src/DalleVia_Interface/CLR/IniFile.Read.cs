/*
 * Reads and writes keys in the INI file named by m_IniFileName through Win32 profile functions
 * imported in Module1. Every typed reader goes through ReadString and parses the text it returns,
 * so a missing key yields the default's text.
 */
using System;

namespace DalleVia_Interface.CLR
{
    public partial class IniFile
    {
        /// <summary>
        /// Writes through the module's profile import (WritePrivateProfileStringW).
        /// </summary>
        public unsafe bool WriteString(string section, string KeyName, string KeyValue)
        {
            // Fixed pins each string so its char pointer stays valid during the native call; a
            // null string pins as a null pointer.
            fixed (char* s = section, k = KeyName, v = KeyValue, f = this.m_IniFileName)
            {
                return Module1.WritePrivateProfileStringW(s, k, v, f) != 0;
            }
        }

        /// <summary>
        /// Reads through the module's profile import (GetPrivateProfileStringW). Returns false when
        /// nothing was copied; values longer than 999 characters come back cut.
        /// </summary>
        public unsafe bool ReadString(string section, string KeyName, string KeyDefaultValue, out string KeyValue)
        {
            char[] buf = new char[1000];
            uint res;
            fixed (char* s = section, k = KeyName, d = KeyDefaultValue, r = buf, f = this.m_IniFileName)
            {
                // 1000 is the buffer length in chars; res counts the chars copied, without the
                // closing null.
                res = Module1.GetPrivateProfileStringW(s, k, d, r, 1000, f);
            }
            KeyValue = new string(buf, 0, (int)res);
            // A missing key still returns true when the default is non-empty, since the default
            // text is copied; an empty value returns false.
            return res >= 1;
        }

        public bool ReadInt(string section, string KeyName, int KeyDefaultValue, out int KeyValue)
        {
            string str;
            // The default goes in as text, so a missing key with default 5 reads "5" and gives 5.
            bool b = ReadString(section, KeyName, "" + KeyDefaultValue, out str);
            // Text that is not a number, such as "abc", gives 0, not the default, while the return
            // value can stay true.
            try { KeyValue = Convert.ToInt32(str); }
            catch { KeyValue = 0; }
            return b;
        }

        public bool ReadDouble(string section, string KeyName, double KeyDefaultValue, out double KeyValue)
        {
            string str;
            bool b = ReadString(section, KeyName, "" + KeyDefaultValue, out str);
            // Both the default's text and this parse use the current culture, so the file's
            // decimal separator must match it.
            try { KeyValue = Convert.ToDouble(str); }
            catch { KeyValue = 0; }
            return b;
        }

        /// <summary>
        /// Only "1" reads as true, as WriteBool stores it.
        /// </summary>
        public bool ReadBool(string section, string KeyName, bool KeyDefaultValue, out bool KeyValue)
        {
            string str;
            bool b = ReadString(section, KeyName, KeyDefaultValue ? "1" : "0", out str);
            // Any other text, such as "true" or "0", gives false.
            KeyValue = str == "1";
            return b;
        }
    }
}
