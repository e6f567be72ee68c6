/*
 * Copies settings from the first row of T_Params, on the GlobalModel.Publicdbstr connection, into
 * static members of GlobalModel, and can write the software version back to that table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using model;
namespace dal
{
    public class SParamsDAL{
        /// <summary>
        /// 获取参数信息
        /// </summary>
        public bool GetParams()
        {
            try
            {
                string sql = "Select * From T_Params";
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Publicdbstr, CommandType.Text, sql))
                {
                    // Only the first row is read, and column 0 is skipped. Columns 1 to 9 map by
                    // ordinal: two strings, then seven integers read with GetInt32. A DBNull
                    // column leaves the current GlobalModel value unchanged.
                    if (reader.Read())
                    {
                        if (!reader.IsDBNull(1))
                        {
                            GlobalModel.Version = reader.GetString(1);
                        }
                        if (!reader.IsDBNull(2))
                        {
                            GlobalModel.UpdateXMLUrl= reader.GetString(2);
                        }
                        if (!reader.IsDBNull(3))
                        {
                            GlobalModel.RecvDelay = reader.GetInt32(3);
                        }
                        if (!reader.IsDBNull(4))
                        {
                            GlobalModel.StatDelay = reader.GetInt32(4);
                        }
                        if (!reader.IsDBNull(5))
                        {
                            GlobalModel.SendDelay = reader.GetInt32(5);
                        }
                        if (!reader.IsDBNull(6))
                        {
                            GlobalModel.CollectDelay = reader.GetInt32(6);
                        }
                        if (!reader.IsDBNull(7))
                        {
                            GlobalModel.Maxpkgsize = reader.GetInt32(7);
                        }
                        if (!reader.IsDBNull(8))
                        {
                            GlobalModel.TopNum = reader.GetInt32(8);
                        }
                        if (!reader.IsDBNull(9))
                        {
                            GlobalModel.MaxQueue = reader.GetInt32(9);
                        }
                    }
                    
                }
                // Returns true even when the table has no rows, since nothing is assigned then. It
                // returns false when any read throws, for example a non-integer value in a
                // GetInt32 column. In that case, members assigned before the failing column keep
                // their new values.
                return true;
            }
            catch (Exception e) { }
            return false;
        }
        /// <summary>
        /// 更新软件版本
        /// </summary>
        public bool UpdateVersion(string ver)
        {
            try
            {
                // The statement has no Where, so every row of T_Params receives the version. The
                // method returns true when at least one row changed.
                string sql = "Update T_Params Set [Version]=?";
                int result = SqlHelper.ExecuteNonQuery(GlobalModel.Publicdbstr, CommandType.Text, sql,
                    new OleDbParameter("@Version", ver ?? string.Empty));
                if (result > 0) return true;
            }
            catch (Exception e) { }
            return false;
        }

    }
}
