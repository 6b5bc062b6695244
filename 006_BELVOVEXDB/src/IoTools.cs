/*
 * IoTools reads a whole file into a byte array and writes a byte array to a file, reporting
 * failures through the return value instead of exceptions.
 */
using System.IO;

namespace BELVOVEX.DB
{
    public static class IoTools
    {
        //读取文件二进制值
        public static byte[] ReadFile(string fileName)
        {
            FileStream fs = null;
            byte[] buffur = new byte[0];
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                br.BaseStream.Seek(0, SeekOrigin.Begin);
                // Reads the full length in one call. On any error, the method returns the empty
                // array it started with, so a failed read cannot be told apart from an empty file.
                buffur = br.ReadBytes((int)(fs.Length));

                return buffur;
            }
            catch
            {
                return buffur;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// 将二进制数据写入到文件中
        /// </summary>
        /// <param name="pReadByte">文件二进制</param>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static bool writeFile(byte[] pReadByte, string fileName)
        {
            FileStream pFileStream = null;
            try
            {
                // Creates the file or overwrites it; a null pReadByte throws inside the try, which
                // returns false.
                pFileStream = new FileStream(fileName, FileMode.Create);
                pFileStream.Write(pReadByte, 0, pReadByte.Length);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (pFileStream != null)
                {
                    pFileStream.Close();
                }
            }
            return true;
        }

    }
}
