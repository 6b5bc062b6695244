/*
 * Saves a window's position and client size in an XML file as one "Config" row of four text
 * columns. Build it with a file name and default values, and call Init to load the values into the
 * public fields. If the file can't be read, Init deletes it and writes a new one holding the
 * defaults. Call UnInit to write the current field values back. Location and ClientSize read and
 * set the same four fields as a Point and a Size.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using BELVOVEX.DB;
using System.Drawing;

namespace BELVOVEX.Convert
{
    #region 序列化FormPos
    public class SerialzationFormPos
    {
        public int xLocation;
        public int yLocation;
        public int Width = 100;
        public int Height = 100;

        /// <summary>
        /// The order of these names sets the column indexes 0 to 3 that Init and UnInit use for x,
        /// y, width and height.
        /// </summary>
        private string[] col_name;
        private string FileName;
        private int default_x_location;
        private int default_y_location;
        private int default_width;
        private int default_height;
               
        public SerialzationFormPos(string FileName, int default_x_location, int default_y_location, int default_width, int default_height)
        {
            col_name = new String[] { "xLocation", "yLocation", "Width", "Height" };
            this.FileName = FileName;
            this.default_x_location = default_x_location;
            this.default_y_location = default_y_location;
            this.default_width = default_width;
            this.default_height = default_height;
        }

        public void Init()
        {
            DataRow dr = null;
            try
            {                
                DataSet ds = new DataSet("Industry ");
                ds.ReadXml(FileName);
                // If the table or row 0 is missing, this or the next line throws, and the catch
                // rebuilds the file from the defaults.
                DataTable dt = ds.Tables["Config"];
                dr = dt.Rows[0];
                //更新系列化文件
                if (dt.Columns.Count < col_name.Length)
                {
                    DeleteFile(FileName);
                    dr = InitError(dr);
                }
            }
            catch//初始化错误
            {
                DeleteFile(FileName);  
                dr = InitError(dr);
            }
            // Parsing happens outside the try, so a value in the file that is not a number throws
            // to the caller.
            xLocation = int.Parse(dr[0].ToString().Trim());
            yLocation = int.Parse(dr[1].ToString().Trim());
            Width = int.Parse(dr[2].ToString().Trim());
            Height = int.Parse(dr[3].ToString().Trim());         
        }

        /// <summary>
        /// The incoming dr is not read; a new one-row table is filled with the defaults, written to
        /// FileName and returned.
        /// </summary>
        private DataRow InitError(DataRow dr)
        {
            DataSet ds = new DataSet("Industry ");
            DataTable dt = ds.Tables.Add("Config");
            foreach (string col in col_name)
            {
                dt.Columns.Add(col);
            }
            dr = dt.Rows.Add();
            dr[0] = default_x_location.ToString();
            dr[1] = default_y_location.ToString();
            dr[2] = default_width.ToString();
            dr[3] = default_height.ToString();
            ds.WriteXml(FileName);
            return dr;
        }
        

        /// <summary>
        /// Overwrites the file with the current values, in the column order that Init reads back.
        /// </summary>
        public void UnInit()
        {
            //序列化DataSet
            DataSet ds = new DataSet("Industry");
            DataTable dt = null;
            DataRow dr = null;
            dt = ds.Tables.Add("Config");
            foreach (string col in col_name)
            {
                dt.Columns.Add(col);
            }
            dr = dt.Rows.Add();
            dr[0] = xLocation.ToString();
            dr[1] = yLocation.ToString();
            dr[2] = Width.ToString();
            dr[3] = Height.ToString();
            ds.WriteXml(FileName);
        }

        public Point Location
        {
            get 
            {
                Point p = new Point(xLocation,yLocation);
                return p;
            }
            set
            {
                xLocation = value.X;
                yLocation = value.Y;
            }
        }

        public Size ClientSize
        {
            get
            {
                Size s = new Size(Width, Height);
                return s;
            }
            set
            {
                Width = value.Width;
                Height = value.Height;
            }
        }

        internal void DeleteFile(string fileName)
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                // The Hidden and ReadOnly attributes are cleared first, because File.Delete fails
                // on a read-only file.
                System.IO.File.SetAttributes(fileName,
                fi.Attributes & ~System.IO.FileAttributes.Hidden & ~System.IO.FileAttributes.ReadOnly);
                System.IO.File.Delete(fileName);
            }
            catch
            { }
        }
    }
    #endregion
}
