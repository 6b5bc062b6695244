/*
 * DataTableAndCSV converts between DataTable and files. Reading goes through the Jet OLE DB
 * provider, and writing builds comma-separated text by hand.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace BELVOVEX.DB
{
    public static class DataTableAndCSV
    {
        /// <summary>
        /// CSV转化Table
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static DataTable csvToDataTable(string file)
        {
            // By default the file is opened as an Excel 8.0 workbook. EndsWith is case-sensitive,
            // so a file ending in ".CSV" takes this Excel route.
            string str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Extended Properties='Excel 8.0;'";
            if (file.EndsWith(".csv"))
            {
                // The text driver takes the folder as its data source and treats each file in it
                // as a table; HDR=Yes reads the first line as column names.
                str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(Path.GetFullPath(file)) + ";Extended Properties='TEXT;HDR=Yes;FMT=Delimited;'";
            }

            OleDbConnection conn = new OleDbConnection(str);
            conn.Open();
            // The schema lists the tables or sheets the provider sees; when there are none, the
            // method returns null.
            DataTable dtSheetName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            if (dtSheetName == null || dtSheetName.Rows.Count < 1)
            {
                return null;
            }
            // For a workbook, the first table listed is read.
            string TableName = dtSheetName.Rows[0]["TABLE_NAME"].ToString();
            if (file.EndsWith(".csv"))
            {
                // For CSV, the file name itself is the table name in the query.
                TableName = Path.GetFileName(file);
            }
            String commandText = "select * from [" + TableName + "]";
            if (file.EndsWith(".csv"))
            {
                commandText = "select * from [" + TableName + "]";
            }
            OleDbCommand conm = new OleDbCommand(commandText, conn);
            conm.Connection = conn;
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = conm;
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            conn.Close();
            // The result is the single table that Fill created.
            return ds.Tables[0];
        }

        /// <summary>
        /// Table 转化成Csv（只包括DataTable.Select()）
        /// </summary>
        /// <param name="table"></param>
        /// <param name="file"></param>
        public static void dataTableToCsv(DataTable table, string file)
        {
            String title = "";
            // FileMode.Create replaces any existing file, and Encoding.Default writes in the
            // system's ANSI code page.
            FileStream fs = new FileStream(file, System.IO.FileMode.Create);
            StreamWriter rd = new StreamWriter(new BufferedStream(fs), System.Text.Encoding.Default);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                title += table.Columns[i].ColumnName + ",";
            }
            // Removes the trailing comma. A table with no columns leaves title empty, and
            // Substring(0, -1) throws ArgumentOutOfRangeException.
            title = title.Substring(0, title.Length - 1) + "\n";
            rd.Write(title);
            foreach (DataRow row in table.Rows)
            {
                // Deleted rows are skipped because reading their values throws
                // DeletedRowInaccessibleException.
                if (row.RowState != DataRowState.Deleted)
                {
                    String line = "";
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Commas are removed from values instead of quoted, so each field stays in
                        // its column; for example, "1,200" is written as 1200. Lines end with
                        // "\n".
                        line += row[i].ToString().Replace(",", "") + ",";
                    }
                    line = line.Substring(0, line.Length - 1) + "\n";
                    rd.Write(line);
                }
            }
            // Closing the writer flushes the buffered data to the file.
            rd.Close();
            fs.Close();
        }
    }
}
