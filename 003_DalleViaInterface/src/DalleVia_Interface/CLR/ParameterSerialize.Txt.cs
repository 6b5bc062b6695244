using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DalleVia_Interface.CLR
{
    public partial class ParameterSerialize
    {
        /// <summary>
        /// Writes the lines to a text file in the given encoding, replacing the file.
        /// </summary>
        public static void SaveTxt(string FileName, Encoding encoding, List<string> lst)
        {
            File.WriteAllLines(FileName, lst, encoding);
        }
    }
}
