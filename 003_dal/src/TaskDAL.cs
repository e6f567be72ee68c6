using System;
using System.Collections.Generic;
using System.Data.OleDb;
using model;

namespace dal
{
    /// <summary>
    ///数据访问类:发送任务
    /// </summary>
    public class TaskDAL
    {
        #region 私有方法
        private TaskModel FillData(OleDbDataReader reader)
        {
            TaskModel m = new TaskModel();
            m.Id = reader.GetInt32(0);
            m.UserId = reader.GetString(1);
            m.MobileCount = reader.GetInt32(2);
            m.Content = reader.GetString(3);
            m.OldContent = reader.GetString(4);
            m.SMSCount = reader.GetInt32(5);
            m.IsTime = reader.GetInt32(6);
            m.AddTime = reader.GetDateTime(7);
            m.SendTime = reader.GetDateTime(8);
            m.Msgid = reader.GetString(9);
            m.ProductType = reader.GetInt32(10);
            m.TimerType = reader.GetInt32(11);
            m.Speed = reader.GetString(12);
            return m;
        }
        #endregion

        #region 数据库操作方法
        /// <summary>
        /// 新增任务，返回任务Id
        /// </summary>
        public int Add(TaskModel m)
        {
            OleDbParameter[] parms = new OleDbParameter[]{
            SendRecordsDAL.CreateParameter(m.UserId ?? ""),
            SendRecordsDAL.CreateParameter(m.MobileCount),
            SendRecordsDAL.CreateParameter(m.Content ?? ""),
            SendRecordsDAL.CreateParameter(m.OldContent ?? ""),
            SendRecordsDAL.CreateParameter(m.SMSCount),
            SendRecordsDAL.CreateParameter(m.IsTime),
            SendRecordsDAL.CreateParameter(m.AddTime),
            SendRecordsDAL.CreateParameter(m.SendTime),
            SendRecordsDAL.CreateParameter(m.Msgid ?? ""),
            SendRecordsDAL.CreateParameter(m.ProductType),
            SendRecordsDAL.CreateParameter(m.TimerType),
            SendRecordsDAL.CreateParameter(m.Speed ?? "")
        };
            string sql = "Insert Into T_Task( UserId , MobileCount , Content , OldContent , SMSCount , IsTime , AddTime , SendTime , Msgid , ProductType , TimerType , Speed ) Values( ?,?,?,?,?,?,?,?,?,?,?,? )";
            Console.WriteLine(sql);
            SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms);
            object id = SqlHelper.ExecuteScalar(GlobalModel.Basedbstr, System.Data.CommandType.Text, "Select max(Id) From T_Task Where UserId=?", SendRecordsDAL.CreateParameter(m.UserId ?? ""));
            return Convert.ToInt32(id);
        }

        public TaskModel Get(int id, string userId)
        {
            string sql = "Select * From T_Task Where Id=? and UserId=?";
            using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, SendRecordsDAL.CreateParameter(id), SendRecordsDAL.CreateParameter(userId ?? "")))
            {
                if (reader.Read())
                {
                    return FillData(reader);
                }
            }
            return null;
        }

        public List<string> GetIds(string userId)
        {
            List<string> ids = new List<string>();
            string sql = "Select Id From T_Task Where UserId=? Order By Id";
            using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, SendRecordsDAL.CreateParameter(userId ?? "")))
            {
                while (reader.Read())
                {
                    ids.Add(reader.GetInt32(0).ToString());
                }
            }
            return ids;
        }
        #endregion
    }
}
