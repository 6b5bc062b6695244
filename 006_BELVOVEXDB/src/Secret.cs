/*
 * Secret turns strings into Base64 of their UTF-8 bytes and back; 加密 and Fun_Secret have the same
 * body, as do 解密 and Fun_UnSecret. Api uses 加密 and 解密 for the UserID and UserPwd values in the
 * config file. No key is involved, so any Base64 decoder gives back the original text.
 */
using System;

namespace BELVOVEX.DB
{
    #region 加密解密
    public static class Secret
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Send_String">未加密字符串</param>
        /// <returns>加密后字符串</returns>
        public static string Fun_Secret(string Send_String)
        {
            //加密
            byte[] KEYs = System.Text.Encoding.UTF8.GetBytes(Send_String);
            // For example, "ab" is the bytes 0x61 0x62 and becomes "YWI=".
            string KeyString = Convert.ToBase64String(KEYs);

            return KeyString;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="Get_String">已加密字符串</param>
        /// <returns>未加密字符串</returns>
        public static string Fun_UnSecret(string Get_String)
        {
            //解密
            byte[] Key = Convert.FromBase64String(Get_String);
            // FromBase64String throws FormatException for text that is not valid Base64, such as a
            // plain value typed into the config file.
            string KeyString = System.Text.Encoding.UTF8.GetString(Key);

            return KeyString;
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Send_String">未加密字符串</param>
        /// <returns>加密后字符串</returns>
        public static string 加密(string Send_String)
        {
            //加密
            byte[] KEYs = System.Text.Encoding.UTF8.GetBytes(Send_String);
            // Produces the same output as Fun_Secret, so values from either method decode with
            // either decoder.
            string KeyString = Convert.ToBase64String(KEYs);

            return KeyString;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="Get_String">已加密字符串</param>
        /// <returns>未加密字符串</returns>
        public static string 解密(string Get_String)
        {
            //解密
            byte[] Key = Convert.FromBase64String(Get_String);
            string KeyString = System.Text.Encoding.UTF8.GetString(Key);

            return KeyString;
        }
    }
    #endregion
}
