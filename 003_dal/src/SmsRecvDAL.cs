/*
 * Reads and writes rows of the T_SmsRecv table over OLE DB, always with the connection string
 * GlobalModel.Datadbstr. Writes build positional ? parameters with CreateParameter and report true
 * when SqlHelper.ExecuteNonQuery returns a positive result. Single-row reads and paged reads both
 * turn rows into SmsRecvModel objects through FillData, which depends on the table's column order.
 * Paging is delegated to DBPage.SelectPage; GetPageList then drains and disposes the open reader
 * that SelectPage leaves in the DataPageModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using model;

namespace dal
{
    public class SmsRecvDAL
    {
        #region 私有方法
        /// <summary>
        /// Columns are read by ordinal, so Select * must return Id, UserId, SendNum, SendName,
        /// RecvTime, Content, IsNew, AddTime in that order. SendName is the only column checked for
        /// DBNull, so a database null in any other column makes its typed getter throw.
        /// </summary>
        private SmsRecvModel FillData(OleDbDataReader reader)
        {
            SmsRecvModel m = new SmsRecvModel();
			m.Id =reader.GetInt32(0);
 
			m.UserId =reader.GetString(1);

			m.SendNum =reader.GetString(2);

			// A null SendName leaves the model's property at its default value instead of
			// throwing.
			if (!reader.IsDBNull(3))
			{
			m.SendName =reader.GetString(3);

			}

			m.RecvTime =reader.GetDateTime(4);

			m.Content =reader.GetString(5);

			m.IsNew =reader.GetInt32(6);

			m.AddTime =reader.GetDateTime(7);

            
            return m;
        }

        /// <summary>
        /// The parameter is unnamed because OLE DB binds ? placeholders by position, not by name. A
        /// null becomes DBNull.Value, and a DateTime is explicitly typed OleDbType.Date so the
        /// provider binds it as a date.
        /// </summary>
        private static OleDbParameter CreateParameter(object value)
        {
            OleDbParameter p = new OleDbParameter();
            p.Value = value ?? DBNull.Value;
            if (value is DateTime)
            {
                p.OleDbType = OleDbType.Date;
            }
            return p;
        }
        #endregion

        #region 数据库操作方法
        public bool Add(SmsRecvModel m)
        {
            // The order of this array must match the column order in the insert text, since
            // binding is positional. Null strings are sent as "", so these columns get empty text
            // rather than null. Id is not part of the insert.
            OleDbParameter[] parms = new OleDbParameter[]{
			CreateParameter(m.UserId ?? ""),
			CreateParameter(m.SendNum ?? ""),
			CreateParameter(m.SendName ?? ""),
			CreateParameter(m.RecvTime),
			CreateParameter(m.Content ?? ""),
			CreateParameter(m.IsNew),
			CreateParameter(m.AddTime)
        };
            string sql = "Insert Into T_SmsRecv( UserId ,  SendNum ,  SendName ,  RecvTime ,  Content ,  IsNew ,  AddTime  ) Values(  ?  ,   ?  ,   ?  ,   ?  ,   ?  ,   ?  ,   ?    )";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Datadbstr, System.Data.CommandType.Text, sql, parms);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        public bool Modify(SmsRecvModel m)
        {
            // Same seven values in the same order as Add, with Id appended last to fill the
            // trailing Where Id=? placeholder.
            OleDbParameter[] parms = new OleDbParameter[]{
			CreateParameter(m.UserId ?? ""),
			CreateParameter(m.SendNum ?? ""),
			CreateParameter(m.SendName ?? ""),
			CreateParameter(m.RecvTime),
			CreateParameter(m.Content ?? ""),
			CreateParameter(m.IsNew),
			CreateParameter(m.AddTime),
			CreateParameter(m.Id)
        };
            string sql = "Update  T_SmsRecv Set   UserId=?  ,  SendNum=?  ,  SendName=?  ,  RecvTime=?  ,  Content=?  ,  IsNew=?  ,  AddTime=?   Where Id=? ";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Datadbstr, System.Data.CommandType.Text, sql, parms);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Each key is written into the SQL text as a column name, and its value is added as a
        /// parameter in the same loop, so placeholder and parameter positions always line up. A
        /// null value is sent as "". Example: {"IsNew": 0, "Content": "hi"} with id 5 produces
        /// "Update  T_SmsRecv Set IsNew=?,Content=? Where Id=5" with parameters 0 and "hi".
        /// </summary>
        public bool Modify(Dictionary<string, Object> dic, int id)
        {
            StringBuilder sbr = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (var key in dic.Keys)
            {
                sbr.Append(key);
                sbr.Append("=?");
                parms.Add(CreateParameter(dic[key] ?? ""));
                sbr.Append(",");
            }
            // ToString(0, Length-1) drops the last character, which is the trailing comma appended
            // after the final key.
            Object[] objs = new object[]{
			sbr.ToString(0,sbr.Length-1),
			id
        };
            string sql = string.Format("Update  T_SmsRecv Set {0} Where Id={1}", objs);
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Datadbstr, System.Data.CommandType.Text, sql, parms.ToArray());
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// The id is formatted straight into the text, so no parameters are passed; true only when
        /// ExecuteNonQuery returns a positive result.
        /// </summary>
        public bool Delete(int id)
        {
            string sql = string.Format("Delete From T_SmsRecv Where ID={0}", id);
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Datadbstr, System.Data.CommandType.Text, sql);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// ids is inserted verbatim between the parentheses of in(...), so the caller passes a
        /// comma-separated list such as "3,7,9".
        /// </summary>
        public bool DeleteMore(string ids)
        {
            string sql = string.Format("Delete From T_SmsRecv Where id in({0})", ids);
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Datadbstr, System.Data.CommandType.Text, sql);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Only the first row is read. Both an empty result and any exception lead to the null at
        /// the end.
        /// </summary>
        public SmsRecvModel Get(int id)
        {
            try
            {
                string sql = string.Format("Select * From T_SmsRecv Where Id={0}", id);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Datadbstr, System.Data.CommandType.Text, sql, null))
                {
                    if (reader.Read())
                    {
                        return FillData(reader);
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// The caller's condition, order column, order and paging values pass unchanged to
        /// DBPage.SelectPage, which applies its own defaults and limits.
        /// </summary>
        public DataPageModel GetPageList(string condition, string orderColumn, string order, int pageSize, int pageNum)
        {
            try
            {
                string tableName = "T_SmsRecv";
                DataPageModel pages = DBPage.SelectPage(GlobalModel.Datadbstr, tableName, condition, orderColumn, order, pageSize, pageNum);
                if (pages != null)
                {
                    // SelectPage returns with this reader still open; it is read to the end here
                    // and disposed in the finally, even when FillData throws partway.
                    OleDbDataReader reader = pages.Reader;
                    try
                    {
                        List<SmsRecvModel> lis = new List<SmsRecvModel>();
                        while (reader.Read())
                        {
                            lis.Add(FillData(reader));
                        }
                        pages.DataList = lis;
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Dispose();//一定要释放
                    }
                }
                return pages;
            }
            catch (Exception)
            {
            }
            // Reached when an exception is thrown while paging or filling, after the finally has
            // disposed the reader.
            return null;
        }
        #endregion
    }
}
