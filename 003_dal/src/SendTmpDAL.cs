using System;
using System.Collections.Generic;
using System.Data.OleDb;
using model;

namespace dal
{
    /// <summary>
    ///数据访问类:待发记录
    /// </summary>
    public class SendTmpDAL
    {
        #region 私有方法
        private SendTmpModel FillData(OleDbDataReader reader)
        {
            SendTmpModel m = new SendTmpModel();
            m.Id = reader.GetInt32(0);
            m.TaskId = reader.GetInt32(1);
            m.UserId = reader.GetString(2);
            m.Mobile = reader.GetString(3);
            m.Surname = reader.GetString(4);
            m.OldContent = reader.GetString(5);
            m.Content = reader.GetString(6);
            m.AddTime = reader.GetDateTime(7);
            m.SendTime = reader.GetDateTime(8);
            m.IsTime = reader.GetInt32(9);
            m.Msgid = reader.GetString(10);
            m.Falg = reader.GetInt32(11);
            m.SubmitState = reader.GetInt32(12);
            m.State = reader.GetString(13);
            m.ReportState = reader.GetInt32(14);
            m.SMSCount = reader.GetInt32(15);
            m.Speed = reader.GetString(16);
            m.ProductType = reader.GetInt32(17);
            return m;
        }

        private static OleDbParameter User(string userId)
        {
            return SendRecordsDAL.CreateParameter(userId ?? "");
        }

        private List<SendTmpModel> GetList(string sql, params OleDbParameter[] parms)
        {
            List<SendTmpModel> lis = new List<SendTmpModel>();
            using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms))
            {
                while (reader.Read())
                {
                    lis.Add(FillData(reader));
                }
            }
            return lis;
        }
        #endregion

        #region 数据库操作方法
        public bool Add(SendTmpModel m)
        {
            return SendRecordsDAL.Insert("T_SendTmp", m);
        }

        public bool Delete(int id, string userId)
        {
            string sql = "Delete From T_SendTmp Where Id=? and UserId=?";
            Console.WriteLine(sql);
            return SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, SendRecordsDAL.CreateParameter(id), User(userId)) > 0;
        }

        public int Clear(string userId)
        {
            string sql = "Delete From T_SendTmp Where UserId=?";
            Console.WriteLine(sql);
            return SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, User(userId));
        }

        public int UpdateAddTime(string userId)
        {
            string sql = "Update T_SendTmp Set AddTime=? Where UserId=?";
            Console.WriteLine(sql);
            return SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, SendRecordsDAL.CreateParameter(DateTime.Now), User(userId));
        }

        public int GetCount(string userId)
        {
            string sql = "Select count(*) From T_SendTmp Where UserId=?";
            return Convert.ToInt32(SqlHelper.ExecuteScalar(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, User(userId)));
        }

        /// <summary>
        /// 最早的 count 条待发记录
        /// </summary>
        public List<SendTmpModel> GetTop(int count, string userId)
        {
            return GetList(string.Format("Select Top {0} * From T_SendTmp Where UserId=? Order By Id", count), User(userId));
        }

        public DataPageModel GetPageList(int pageSize, int pageNum, string userId)
        {
            DataPageModel page = DBPage.SelectPage2(GlobalModel.Basedbstr, "T_SendTmp", "UserId=?", "Id", "Desc", pageSize, pageNum, User(userId));
            if (page != null)
            {
                List<SendTmpModel> lis = new List<SendTmpModel>();
                using (OleDbDataReader reader = page.Reader)
                {
                    while (reader.Read())
                    {
                        lis.Add(FillData(reader));
                    }
                }
                page.DataList = lis;
            }
            return page;
        }
        #endregion
    }
}
