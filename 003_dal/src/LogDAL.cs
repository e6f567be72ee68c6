using System;
using System.Collections.Generic;
using System.Data.OleDb;
using model;

namespace dal
{
    /// <summary>
    ///数据访问类:操作日志
    /// </summary>
    public class LogDAL
    {
        public bool Add(LogModel m)
        {
            string sql = "Insert Into T_Log( UserId , Content , AddTime ) Values( ?,?,? )";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql,
                SendRecordsDAL.CreateParameter(m.UserId ?? ""), SendRecordsDAL.CreateParameter(m.Content ?? ""), SendRecordsDAL.CreateParameter(m.AddTime));
            return result > 0;
        }

        /// <summary>
        /// 用户的操作日志，新的在前
        /// </summary>
        public List<LogModel> GetList(string userId)
        {
            List<LogModel> lis = new List<LogModel>();
            string sql = "Select Id, UserId, Content, AddTime From T_Log Where UserId=? Order By AddTime Desc, Id Desc";
            using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, SendRecordsDAL.CreateParameter(userId ?? "")))
            {
                while (reader.Read())
                {
                    lis.Add(new LogModel { Id = reader.GetInt32(0), UserId = reader.GetString(1), Content = reader.GetString(2), AddTime = reader.GetDateTime(3) });
                }
            }
            return lis;
        }
    }
}
