/*
 * Reads and writes keys in one INI file through the Win32 profile-string functions, addressing the
 * file only by the path given to the constructor. Each typed write turns its value into text and
 * goes through WriteString. Each typed read passes its default as text to ReadString, then parses
 * what comes back. A read's bool reports whether any text came back, the default included, while a
 * parse failure sets the out value to 0 or false.
 */
using System;

using System.IO;

using System.Runtime.InteropServices;

using System.Text;

namespace BribeTix
{
    public class IniFile
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        private string FileName;

        public IniFile(string FileName)
        {
            this.FileName = FileName;
        }

        public void DeleteIniFile()
        {
            try
            {
                FileInfo iFileInfo = new FileInfo(FileName);
                // Clears Hidden and ReadOnly first because File.Delete fails on a read-only file;
                // any exception, a missing file included, is swallowed, so the call then simply
                // does nothing.
                File.SetAttributes(FileName, iFileInfo.Attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly);
                File.Delete(FileName);
            }
            catch
            {
            }
        }

        // write Strings

        public bool WriteString(string section, string KeyName, string KeyValue)
        {
            return WritePrivateProfileString(section, KeyName, KeyValue, FileName);
        }

        // read Strings
        public bool ReadString(string section, string KeyName, string KeyDefaultValue, out string KeyValue)
        {
            StringBuilder sb = new StringBuilder(1000);
            // The native call copies at most 999 characters plus the terminator, so longer values
            // come back cut off; when the key or section is absent it copies the default instead.
            int res = GetPrivateProfileString(section, KeyName, KeyDefaultValue, sb, 1000, FileName);
            KeyValue = sb.ToString();
            // res is the count of characters copied, so a missing key with default "0" still gives
            // 1 and true; only an empty value together with an empty default gives false.
            return res >= 1;
        }

        // write bool
        public bool WriteBool(string section, string KeyName, bool KeyValue)
        {
            return WriteString(section, KeyName, (KeyValue == true ? 1 : 0).ToString());
        }

        //Read bool
        public bool ReadBool(string section, string KeyName, bool KeyDefaultValue, out bool KeyValue)
        {
            KeyValue = false;
            int res = 0;
            string str;
            bool b = ReadString(section, KeyName, (KeyDefaultValue == true ? 1 : 0).ToString(), out str);
            // Only the text 1 gives true: "2" gives false, and text that is not a number makes
            // Convert throw, which also leaves false.
            try { res = Convert.ToInt32(str); KeyValue = (res == 1); }
            catch { res = 0; }
            return b;
        }

        // write int
        public bool WriteInt(string section, string KeyName, int KeyValue)
        {
            return WriteString(section, KeyName, KeyValue.ToString());
        }

        public bool ReadInt(string section, string KeyName, int KeyDefaultValue, out int KeyValue)
        {
            string str;
            bool b = ReadString(section, KeyName, KeyDefaultValue.ToString(), out str);
            try { KeyValue = Convert.ToInt32(str); }
            catch { KeyValue = 0; }
            return b;
        }

        // write uint

        public bool WriteUint(string section, string KeyName, uint KeyValue)
        {
            return WriteString(section, KeyName, KeyValue.ToString());
        }

        public bool ReadUint(string section, string KeyName, uint KeyDefaultValue, out uint KeyValue)
        {
            string str;
            bool b = ReadString(section, KeyName, KeyDefaultValue.ToString(), out str);
            try { KeyValue = Convert.ToUInt32(str); }
            catch { KeyValue = 0; }
            return b;
        }

        // write double
        public bool WriteDouble(string section, string KeyName, double KeyValue)
        {
            string sValue = string.Format("{0,1:F8}", KeyValue);
            return WriteString(section, KeyName, sValue);
        }

        public bool ReadDouble(string section, string KeyName, double KeyDefaultValue, out double KeyValue)
        {
            string str;
            bool b = ReadString(section, KeyName, KeyDefaultValue.ToString(), out str);
            try { KeyValue = Convert.ToDouble(str); }
            catch { KeyValue = 0; }
            return b;
        }

    }
}
