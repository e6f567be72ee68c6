/*
 * Reads spreadsheet files through the ACE OLE DB provider: one method lists the sheet names and
 * the other fills a DataSet from a chosen sheet. Each call opens its own short-lived connection
 * and logs failures through LoginCheck. On error, the list method returns null and the read method
 * returns an empty table instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace bll
{
    /// <summary>
    /// 通过 OleDb 读取 Excel 文件
    /// </summary>
    public class ExcelOptions
    {
        LoginCheck log = new LoginCheck();

        private static string ConnectionString(string filePath, string hdr)
        {
            // IMEX=1 makes the provider read mixed-type columns as text, and HDR decides whether
            // the first row supplies the column names.
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;HDR=" + hdr + ";IMEX=1\"";
        }

        /// <summary>
        /// 工作表名称（如 Sheet1$），出错时为 null
        /// </summary>
        public string[] GetExcelSheetNames(string filePath)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectionString(filePath, "Yes")))
                {
                    conn.Open();
                    List<string> names = new List<string>();
                    // Each row of the Tables schema names one table the provider exposes;
                    // worksheet names carry a trailing $.
                    foreach (DataRow row in conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
                    {
                        names.Add(row["TABLE_NAME"].ToString());
                    }
                    return names.ToArray();
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("ExcelOptions.GetExcelSheetNames()=>Exception:" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 读取一个工作表；hdr 为 "Yes" 时第一行为列名。出错时表为空
        /// </summary>
        public DataSet ReadExcelUseOleDb(string filePath, string hdr, string sheetName)
        {
            DataSet ds = new DataSet();
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectionString(filePath, hdr)))
                {
                    conn.Open();
                    // Sheets are addressed as [Name$], and the $ is added when it is missing, so
                    // "Sheet1" and "Sheet1$" read the same sheet.
                    string name = sheetName.EndsWith("$") ? sheetName : sheetName + "$";
                    new OleDbDataAdapter("Select * From [" + name + "]", conn).Fill(ds);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("ExcelOptions.ReadExcelUseOleDb()=>Exception:" + ex.Message);
            }
            // An empty table is added when nothing was read, so callers can use Tables[0] without
            // a check.
            if (ds.Tables.Count == 0)
            {
                ds.Tables.Add();
            }
            return ds;
        }
    }
}
