/*
 * Holds one set of 11 laser compensation points plus a filter value. It moves them between a
 * Unicode text file under the application's Machine\LaserDataCmp folder and the compensation
 * hardware. Load fills CmpData and FilterValue from the file named by FileName, and Save writes
 * them back in the same N/F/D line format. Check validates the ordering, and Burn streams the
 * points to ILaserCompensation. FileName must be set before Save or Load.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalleVia_Interface.CLR;
using System.IO;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace DorriRia {
  #region LaserCmpDataItem
  /// <summary>
  /// One compensation point: its index no and its L and Z values.
  /// </summary>
  public class LaserCmpDataItem {
    public int no;
    public double L;
    public double Z;
  }
  #endregion
  /// <summary>
  /// 激光补偿项值
  /// </summary>
  public class LaserCmpDataLibItem {
    ILaserCompensation g_LaserCompensation;
    ControlDevice g_Device;

    public LaserCmpDataItem[] CmpData;
    public int FilterValue;
    public string FileName = "";

    #region 构造
    /// <summary>
    /// Takes the compensation interface from ControlDevice.Instance once. It prefills 11 points
    /// numbered 0 to 10, with L and Z at 0.
    /// </summary>
    public LaserCmpDataLibItem() {
      g_Device = ControlDevice.Instance;
      g_LaserCompensation = g_Device.g_LaserCompensation;
      FilterValue = 0;
      //分配内存
      CmpData = new LaserCmpDataItem[11];
      for (int i = 0; i < 11; ++i) {
        CmpData[i] = new LaserCmpDataItem();
        CmpData[i].no = i;
      }
    }
    #endregion

    #region 检查补偿数值是否正确
    /// <summary>
    /// 检查补偿数值是否正确
    /// </summary>
    /// <returns></returns>
    public bool Check() {
      // Walks from the last point down and stops at the first pair where L or no fails to rise
      // strictly. For example, L values 0, 10, 10 fail at the last pair. An array of one item or
      // none passes.
      bool b = true;
      for (int i = CmpData.Length - 1; b && i >= 1; --i) {
        b = b && (CmpData[i].L > CmpData[i - 1].L) && (CmpData[i].no > CmpData[i - 1].no);
      }
      return b;
    }
    #endregion
    /// <summary>
    /// 补偿数据到硬件
    /// </summary>
    public void Burn() {
      // Sends the filter, opens a new table, sends all 11 points and closes the table, pausing 500
      // ms after each step, so the call blocks for about 7 seconds. Z is sent relative to point 0:
      // with Z0 = 1.20 and Z3 = 1.50, point 3 gets 0.30 and point 0 always gets 0.
      g_LaserCompensation.FilterValue = FilterValue;
      Thread.Sleep(500);
      // 触发硬件准备好新的补偿项
      g_LaserCompensation.StartCmpData();
      Thread.Sleep(500);

      // 发送11项补偿效数据
      double BaseZ = CmpData[0].Z;
      for (int i = 0; i < 11; ++i) {
        g_LaserCompensation.SetCmpData(CmpData[i].no, CmpData[i].L, CmpData[i].Z - BaseZ);
        Thread.Sleep(500);
      }
      // 触发硬件启用激光补偿
      Thread.Sleep(500);
      g_LaserCompensation.EndCmpData();
    }
    /// <summary>
    /// 保存补偿数据项
    /// </summary>
    public void Save() {
      string sFName = Application.StartupPath + "\\Machine\\LaserDataCmp\\" + FileName + ".txt";
      FileInfo fileInfo;
      try {
        // Clears the read-only and hidden attributes so that Delete can remove an old file. Errors
        // here, such as a missing file, are ignored. If the file still exists afterwards,
        // FileMode.CreateNew below throws.
        fileInfo = new FileInfo(sFName);
        File.SetAttributes(sFName, fileInfo.Attributes & ~FileAttributes.ReadOnly & ~FileAttributes.Hidden);

        File.Delete(sFName);
      } catch { }

      string str = "";

      FileStream fileStream = new FileStream(sFName, FileMode.CreateNew);
      StreamWriter strWriter = new StreamWriter(fileStream, Encoding.Unicode);

      //保存 补偿项目名称
      str = "N, " + FileName;
      strWriter.WriteLine(str);

      //保存 滤波值
      str = "F, " + FilterValue;
      strWriter.WriteLine(str);

      //保存 11项补偿数据
      for (int i = 0; i < 11; ++i) {
        LaserCmpDataItem cItem = CmpData[i];
        // Example: no 3, L 1500 and Z 0.12345 write "D,  3 ,       1500 ,        0.12345". F0
        // rounds L to a whole number, and Load reads it back as an integer.
        str = String.Format("D, {0,2:D0} , {1,10:F0} ,{2,15:F5}", cItem.no, cItem.L, cItem.Z);
        strWriter.WriteLine(str);
      }

      //关闭流和释放资源
      strWriter.Flush();
      // Closing the writer also closes fileStream.
      strWriter.Close();
    }

    /// <summary>
    /// 装载补偿项数据
    /// </summary>
    /// <returns></returns>
    public bool Load() {
      string sFName = Application.StartupPath + "\\Machine\\LaserDataCmp\\" + FileName + ".txt";
      FileStream fileStream = null;

      StreamReader strReader = null;
      try {
        // A file that cannot be opened returns false without changing any field.
        fileStream = new FileStream(sFName, FileMode.Open);
      } catch {
        return false;
      }

      List<string> lsSLine = new List<string>();

      strReader = new StreamReader(fileStream, Encoding.Unicode);
      while (!strReader.EndOfStream) {
        lsSLine.Add(strReader.ReadLine());
      }
      strReader.Close();

      // A file with one line or none is rejected.
      if (lsSLine.Count <= 1) {
        return false;
      }

      string strLine = "";
      string[] foldBlock = null;

      double[] tmpDoubleVal = new double[10];
      int[] tmpIntVal = new int[10];

      LaserCmpDataItem cItem;

      // Each nonblank line is split on commas and dispatched on its first character. Lines with a
      // single field or an unknown leading letter are skipped. A false return can follow lines
      // that already changed FilterValue or CmpData, and points absent from the file keep their
      // old values.
      for (int i = 0; i < lsSLine.Count; ++i) {
        strLine = lsSLine[i].Trim();
        if (!String.IsNullOrWhiteSpace(strLine)) {
          foldBlock = strLine.Split(',');
          if ((foldBlock != null) && foldBlock.Length > 1) {
            switch (foldBlock[0][0]) {
              //保存 文件来源的注释行
              case 'E':
                break;
              //保存 补偿项目名称
              case 'N':
                // The N line must match FileName after trimming, or the load fails.
                if (foldBlock[1].Trim().Equals(FileName) == false) {
                  return false;
                }
                break;

              //保滤波器参数
              case 'F':
                if (int.TryParse(foldBlock[1], out tmpIntVal[1])) {
                  FilterValue = tmpIntVal[1];
                } else {
                  return false;
                }
                break;

              //保存 11项补偿数据
              case 'D':
                // A D line needs an index from 0 to 10, an integer L and a numeric Z. int.TryParse
                // accepts the padding that Save writes. The index picks the CmpData slot to
                // overwrite, so a repeated index replaces the earlier line's values.
                if (foldBlock.Length > 3) {
                  if (int.TryParse(foldBlock[1], out tmpIntVal[1])) {
                    if (tmpIntVal[1] < 0) {
                      return false;
                    } else if (tmpIntVal[1] > 10) {
                      return false;
                    }
                  } else {
                    return false;
                  }
                  if (int.TryParse(foldBlock[2], out tmpIntVal[2]) == false) {
                    return false;
                  }
                  if (double.TryParse(foldBlock[3], out tmpDoubleVal[3]) == false) {
                    return false;
                  }
                  cItem = CmpData[tmpIntVal[1]];
                  cItem.no = tmpIntVal[1];
                  cItem.L = tmpIntVal[2];
                  cItem.Z = tmpDoubleVal[3];
                } else {
                  return false;
                }
                break;
            }
          }
        }
      }
      return true;
    }
  }
}
