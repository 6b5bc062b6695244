using System;
using System.IO;
using System.IO.Compression;

namespace ICSharpCode.Zip
{
    /// <summary>
    /// Packs a folder into a zip file and unpacks one, over the framework's zip support.
    /// </summary>
    public static class Zip
    {
        /// <summary>
        /// Every file under setting_path goes in with its path below that folder; the zip file
        /// itself may lie in the folder and is left out.
        /// </summary>
        public static bool CreateZipFile(string setting_path, string file_name)
        {
            try
            {
                string root = setting_path.Replace('\\', '/').TrimEnd('/') + "/";
                string zip_name = Path.GetFullPath(file_name.Replace('\\', '/'));
                using (ZipArchive zip = ZipFile.Open(file_name, ZipArchiveMode.Create))
                {
                    foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    {
                        string name = f.Replace('\\', '/');
                        if (Path.GetFullPath(name) == zip_name)
                        {
                            continue;
                        }
                        zip.CreateEntryFromFile(f, name.Substring(root.Length));
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static bool UnZipFile(string setting_path, string file_name)
        {
            try
            {
                ZipFile.ExtractToDirectory(file_name, setting_path);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
