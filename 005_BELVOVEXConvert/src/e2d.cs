/*
 * Turns a flat list of measured elements into upload batches and sends them to the database and to
 * XML files. FillData splits the list at header entries (FLAG 52). For each header it builds an
 * UpdataDB_Item whose DataSet holds an "ele_list" table plus one table per element with its
 * measured items, and it keeps these batches in the private MemDB list. Upload then reads MemDB
 * and sends each batch through BELVOVEX.DB.Api when e2p reports the database usable. It also
 * writes each batch to an XML file that frmManuallyUpload_e2d can load later. FillData must run
 * before Upload, and both work on the one shared object returned by Instance.
 */
using BELVOVEX.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BELVOVEX.Convert
{
    /// <summary>
    /// One measured item of an element. FillData copies its eight strings, in field order, into the
    /// eight columns of the element's table, and skips any item whose Name is blank.
    /// </summary>
    public class e2d_data_item
    {
        public string Name = "";

        public string Meas = "";

        public string Stand = "";

        public string OverError = "";

        public string P_Error = "";

        public string N_Error = "";

        public string Val_Error = "";

        public string Check_Error = "";
    }

    /// <summary>
    /// One entry of the measurement list. For a header entry (FLAG 52), FillData reads the product
    /// number from item[0].Meas and the serial number from item[1].Meas. For any other entry, id
    /// names the element's table and item holds up to 20 measured items.
    /// </summary>
    public class e2d_ele_item
    {
        public int id;

        public int FLAG;

        public string ItemName;

        /// <summary>
        /// Fixed at 20 slots. FillData loops 0..19 over it with no bounds or null checks, so the
        /// constructor fills every slot.
        /// </summary>
        public e2d_data_item[] item = new e2d_data_item[20];

        public e2d_ele_item()
        {
            for (int i = 0; i < 20; i++)
            {
                item[i] = new e2d_data_item();
            }
        }
    }
    /// <summary>
    /// One upload batch: the header numbers of a group, and a DataSet with its "ele_list" table and
    /// one table per element.
    /// </summary>
    public class UpdataDB_Item
    {
        public string serialNo = "";
        public string productNo = "";
        public DataSet ds = new DataSet();
    }

    /// <summary>
    /// Position of a group in the list given to FillData. FlagIndex is the header entry, and
    /// StartIndex to EndIndex is the inclusive range of element entries after it.
    /// </summary>
    public class e2d_Index
    {
        public int FlagIndex;
        public int StartIndex;
        public int EndIndex;
    }

    public class e2d
    {
        /// <summary>
        /// Polled by frmAutoUpload_e2d's timer. That form sets IsUploadDoing to true and
        /// IsUploadDoneOk to false before raising UploadEvent, stops polling once IsUploadDoing is
        /// false, and closes only if IsUploadDoneOk is true.
        /// </summary>
        public bool IsUploadDoing;
        public bool IsUploadDoneOk;
        private static e2d _Instance;
        /// <summary>
        /// Raised by DoUpload; with no subscriber, nothing happens.
        /// </summary>
        public event Action UploadEvent;

        private e2d()
        {
        }

        /// <summary>
        /// Created on first access. The private constructor makes this the only way to get an e2d,
        /// so the batches FillData builds are the ones Upload sends.
        /// </summary>
        public static e2d Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new e2d();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Rebuilds MemDB from ls. Entries before the first header are ignored. Each header's group
        /// runs up to the entry before the next header, or to the end of the list for the last
        /// header. At least one header is needed: with none, groups is empty, groups[groups.Length
        /// - 1] indexes -1 and throws, and this happens before MemDB is cleared.
        /// </summary>
        public void FillData(List<e2d_ele_item> ls)
        {
            // Positions of the header entries, in list order.
            List<int> list = new List<int>();
            for (int i = 0; i < ls.Count; i++)
            {
                if (ls[i].FLAG == 52)
                {
                    list.Add(i);
                }
            }
            // Example: headers at 0 and 4 in a list of 7 give {0, 1..3} and {4, 5..6}. Adjacent
            // headers at 4 and 5 give StartIndex 5 and EndIndex 4, an empty range, so that group
            // gets an "ele_list" table with no rows.
            e2d_Index[] groups = new e2d_Index[list.Count];
            // Stops one short because each group ends just before the next header; the last group
            // is set up after the loop.
            for (int j = 0; j < groups.Length - 1; j++)
            {
                groups[j] = new e2d_Index();
                groups[j].FlagIndex = list[j];
                groups[j].StartIndex = list[j] + 1;
                groups[j].EndIndex = list[j + 1] - 1;
            }
            groups[groups.Length - 1] = new e2d_Index();
            groups[groups.Length - 1].FlagIndex = list[groups.Length - 1];
            groups[groups.Length - 1].StartIndex = list[groups.Length - 1] + 1;
            groups[groups.Length - 1].EndIndex = ls.Count - 1;
            // Column orders match the dataRow index writes below. Element rows are id, type code,
            // name. Item rows are name, measured, standard, over-tolerance, plus tolerance, minus
            // tolerance, error, judgement.
            string[] elementColumns = new string[3] { "元素ID", "元素类型", "元素名称" };
            string[] itemColumns = new string[8] { "项目名称", "测量值", "标准值", "超出公差", "正公差", "负公差", "误差", "判定" };
            DataRow dataRow = null;
            DataTable dataTable = null;
            DataTable dataTable2 = null;

            // Each call replaces the batches from the previous call.
            MemDB.Clear();
            UpdataDB_Item updataDB_Item = null;

            for (int k = 0; k < groups.Length; k++)
            {
                updataDB_Item = new UpdataDB_Item();
                // Added before it is filled. The list holds the reference, so the tables added
                // below still reach Upload.
                MemDB.Add(updataDB_Item);
                updataDB_Item.ds = new DataSet();
                dataTable2 = new DataTable("ele_list");
                foreach (string columnName in elementColumns)
                {
                    dataTable2.Columns.Add(columnName);
                }
                updataDB_Item.ds.Tables.Add(dataTable2);
                // Each group keeps its own product number. The field keeps the last group's value.
                productNo = ls[groups[k].FlagIndex].item[0].Meas.Trim();
                updataDB_Item.productNo = productNo;

                // The serial number comes from the header's second slot.
                updataDB_Item.serialNo = ls[groups[k].FlagIndex].item[1].Meas.Trim();

                string cleanName;
                for (int l = groups[k].StartIndex; l <= groups[k].EndIndex; l++)
                {
                    dataRow = dataTable2.Rows.Add();
                    dataRow[0] = ls[l].id.ToString();
                    // The int FLAG is cast to FLAG_TYPE; a value with no case in FlagToString
                    // gives "".
                    dataRow[1] = FlagToString((FLAG_TYPE)ls[l].FLAG);
                    dataRow[2] = ls[l].ItemName;
                    // Each element gets a table named by its id. Two elements with the same id in
                    // one group would make Tables.Add throw a DuplicateNameException.
                    dataTable = updataDB_Item.ds.Tables.Add(ls[l].id.ToString());
                    foreach (string columnName2 in itemColumns)
                    {
                        dataTable.Columns.Add(columnName2);
                    }
                    cleanName = "";
                    // Normalises names in place in the caller's items: trim, spaces to
                    // underscores, lower case, then keep only letters, digits and underscores.
                    // Example: " Dia 1 (mm)" becomes "dia_1_mm". A name made only of dropped
                    // characters, such as "()", becomes "", and that slot is then skipped like an
                    // empty one.
                    for (int m = 0; m < 20; m++)
                    {
                        if (string.IsNullOrWhiteSpace(ls[l].item[m].Name))
                        {
                            continue;
                        }
                        cleanName = new string(ls[l].item[m].Name.Trim().Replace(" ", "_").ToLower().Where((char c) => char.IsLetterOrDigit(c) || c == '_')
                            .ToArray());
                        ls[l].item[m].Name = cleanName;
                    }
                    // Only neighbouring equal names are told apart: "x","x" becomes "x_1","x_2".
                    // For "x","x","x", the first pair is renamed and the third stays "x", since
                    // "x_2" no longer matches it. The n <= 18 test stops the lookahead before
                    // item[20].
                    for (int n = 0; n < 20; n++)
                    {
                        if (!string.IsNullOrWhiteSpace(ls[l].item[n].Name) && n <= 18 && ls[l].item[n].Name.Equals(ls[l].item[n + 1].Name))
                        {
                            ls[l].item[n].Name += "_1";
                            ls[l].item[n + 1].Name += "_2";
                        }
                    }
                    // Rows keep slot order. Slots with a blank name are left out, so a table can
                    // have fewer than 20 rows.
                    for (int slot = 0; slot < 20; slot++)
                    {
                        if (!string.IsNullOrWhiteSpace(ls[l].item[slot].Name))
                        {
                            dataRow = dataTable.Rows.Add();
                            dataRow[0] = ls[l].item[slot].Name;
                            dataRow[1] = ls[l].item[slot].Meas;
                            dataRow[2] = ls[l].item[slot].Stand;
                            dataRow[3] = ls[l].item[slot].OverError;
                            dataRow[4] = ls[l].item[slot].P_Error;
                            dataRow[5] = ls[l].item[slot].N_Error;
                            dataRow[6] = ls[l].item[slot].Val_Error;
                            dataRow[7] = ls[l].item[slot].Check_Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the element type to the short code stored in "ele_list". Angle and angle label
        /// share "t". The spatial types, point-more, and any value without a case return "".
        /// </summary>
        private string FlagToString(FLAG_TYPE flag)
        {
            string code = "";
            switch (flag)
            {
                case FLAG_TYPE._type_point:
                    code = "p";
                    break;
                case FLAG_TYPE._type_line:
                    code = "l";
                    break;
                case FLAG_TYPE._type_circle:
                    code = "c";
                    break;
                case FLAG_TYPE._type_anglearc:
                    code = "a";
                    break;
                case FLAG_TYPE._type_spline:
                    code = "s";
                    break;
                case FLAG_TYPE._type_rectangle:
                    code = "r";
                    break;
                case FLAG_TYPE._type_polygon:
                    code = "pol";
                    break;
                case FLAG_TYPE._type_round_keyway:
                    code = "k";
                    break;
                case FLAG_TYPE._type_ellipse:
                    code = "e";
                    break;
                case FLAG_TYPE._type_cross_point:
                    code = "i";
                    break;
                case FLAG_TYPE._type_distance:
                    code = "d";
                    break;
                case FLAG_TYPE._type_regress_line:
                    code = "rl";
                    break;
                case FLAG_TYPE._type_height:
                    code = "h";
                    break;
                case FLAG_TYPE._type_angle:
                case FLAG_TYPE._type_angle_label:
                    code = "t";
                    break;
                case FLAG_TYPE._type_pointmore:
                    break;
                case FLAG_TYPE._type_space_point:
                    break;
                case FLAG_TYPE._type_sphere:
                    break;
                case FLAG_TYPE._type_plane:
                    break;
                case FLAG_TYPE._type_cylinder:
                    break;
                case FLAG_TYPE._type_cone:
                    break;
                case FLAG_TYPE._type_space_line:
                    break;
                case FLAG_TYPE._type_space_spline:
                    break;
            }
            return code;
        }

        /// <summary>
        /// Asks the database whether data exists for this product and serial number under e2p's
        /// current workProcessNo. Any exception is swallowed and reported as false, the same as
        /// "not present".
        /// </summary>
        public bool CheckIsExist(string productNo, string serialNo)
        {
            bool result = false;
            e2p instance = e2p.Instance;
            try
            {
                result = BELVOVEX.DB.Api.e2d_data_IsExist(productNo, instance.workProcessNo, serialNo);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Sends every batch in MemDB in two passes. The database pass runs first, before the
        /// "e2d_upload" header table is added, so the database receives only "ele_list" and the
        /// element tables. The file pass then appends that header table and writes each DataSet as
        /// XML under e2p's e2d_upload_path. Write errors are ignored and do not change the result.
        /// With MemDB empty, both passes do nothing and the result is true.
        /// </summary>
        public bool Upload()
        {
            bool result = true;
            e2p instance = e2p.Instance;

            UpdataDB_Item updataDB_Item = null;
            for (int i = 0; i < MemDB.Count; i++)
            {
                updataDB_Item = MemDB[i];
                if (instance.IsDbOk)
                {
                    try
                    {
                        // result is false once any group fails or throws. With IsDbOk clear the
                        // groups go to the files only, and result stays true.
                        result &= BELVOVEX.DB.Api.e2d_data_upload(updataDB_Item.productNo, instance.workProcessNo, updataDB_Item.serialNo, instance.machineNo, instance.OperateWorkerNo, updataDB_Item.ds, true);
                    }
                    catch
                    {
                        result = false;
                    }
                }
            }

            for (int i = 0; i < MemDB.Count; i++)
            {
                updataDB_Item = MemDB[i];
                DataTable dataTable = new DataTable("e2d_upload");
                // This column order is the one frmManuallyUpload_e2d.ResolveXML reads back by
                // index 0 to 4.
                string[] columnNames = new string[5] { "productNo", "workProcessNo", "serialNo", "machineNo", "OperateWorkerNo" };
                foreach (string columnName in columnNames)
                {
                    dataTable.Columns.Add(columnName);
                }
                DataRow dataRow = dataTable.Rows.Add();
                dataRow[0] = updataDB_Item.productNo;
                dataRow[1] = instance.workProcessNo;
                dataRow[2] = updataDB_Item.serialNo;
                dataRow[3] = instance.machineNo;
                dataRow[4] = instance.OperateWorkerNo;
                updataDB_Item.ds.Tables.Add(dataTable);
                // Example: workProcessNo "OP10", productNo "A1", serialNo "S7", machineNo "M2" and
                // worker "W5" give "OP10_A1_S7_M2_W5.XML". Batches with the same five values write
                // to the same path, and the later one replaces the earlier.
                string fileName = instance.workProcessNo + "_" + updataDB_Item.productNo + "_" + updataDB_Item.serialNo + "_" + instance.machineNo + "_" + instance.OperateWorkerNo + ".XML";
                string path = instance.e2d_upload_path + "\\" + fileName;
                try
                {
                    updataDB_Item.ds.WriteXml(path);
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Only raises UploadEvent and does not call Upload itself, so the event's handler does the
        /// work.
        /// </summary>
        internal void DoUpload()
        {
            if (UploadEvent != null)
            {
                UploadEvent();
            }
        }
        public string productNo = "";

        /// <summary>
        /// Batches built by FillData and read by Upload; only FillData clears it.
        /// </summary>
        private List<UpdataDB_Item> MemDB = new List<UpdataDB_Item>();
    }
}
