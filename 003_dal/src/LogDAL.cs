using System;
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
    }
}
