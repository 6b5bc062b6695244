/*
 * Loads or saves logo settings, three strings and eight integer coordinates, in the Logo section
 * of Logo.ini inside the folder named by path.
 */
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DalleVia_Interface.CLR;

internal class  ZalnotixLogo
{
   public string path;
   public string Password;
   public string Web;
   public string Copyright;
   public int x_VerInfo;
   public int y_VerInfo;
   public int x_Protocol;
   public int y_Protocol;
   public int x_Date ;
   public int y_Date ; 
   public int x_Copyright;
   public int y_Copyright;
   /// <summary>
   /// true writes the current field values. false reads each key back, giving the call a default
   /// for that key.
   /// </summary>
   public void SerializeInit([MarshalAs(UnmanagedType.U1)] bool IsSave)
   {
       // path must be set first. A backslash is added between path and the file name, so a
       // trailing backslash in path gives a doubled separator.
       IniFile ini = new IniFile(path + "\\Logo.ini");
       
       if (IsSave)
       {
           ini.WriteString("Logo", "Web", Web);
           ini.WriteString("Logo", "Copyright", Copyright);
           ini.WriteString("Logo", "Password", Password);
           ini.WriteInt("Logo", "x_VerInfo", x_VerInfo);
           ini.WriteInt("Logo", "y_VerInfo", y_VerInfo);
           ini.WriteInt("Logo", "x_Protocol", x_Protocol);
           ini.WriteInt("Logo", "y_Protocol", y_Protocol);
           ini.WriteInt("Logo", "x_Date", x_Date);
           ini.WriteInt("Logo", "y_Date", y_Date);
           ini.WriteInt("Logo", "x_Copyright", x_Copyright);
           ini.WriteInt("Logo", "y_Copyright", y_Copyright);
       }
       else
       {
           ini.ReadString("Logo", "Web","http://www.sample-metrology.example", out Web);
           ini.ReadString("Logo", "Copyright", "Copyright Sample Metrology Ltd. 2003-2017", out Copyright);
           ini.ReadString("Logo", "Password", "PASSWORD_PLACEHOLDER", out Password);
           ini.ReadInt("Logo", "x_VerInfo", 705, out x_VerInfo);
           ini.ReadInt("Logo", "y_VerInfo", 0, out y_VerInfo);
           ini.ReadInt("Logo", "x_Protocol", 735, out x_Protocol);
           ini.ReadInt("Logo", "y_Protocol", 22, out y_Protocol);
           ini.ReadInt("Logo", "x_Date", 735, out x_Date);
           ini.ReadInt("Logo", "y_Date", 38, out y_Date);
           ini.ReadInt("Logo", "x_Copyright", 150, out x_Copyright);
           ini.ReadInt("Logo", "y_Copyright", 550, out y_Copyright);
       }
   }
}
