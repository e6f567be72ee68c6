using System;
using System.Data.OleDb;
using model;

namespace dal
{
    /// <summary>
    ///数据访问类:发送记录
    /// </summary>
    public class SendRecordsDAL
    {
        #region 私有方法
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
        public bool Add(SendTmpModel m)
        {
            OleDbParameter[] parms = new OleDbParameter[]{
            CreateParameter(m.TaskId),
            CreateParameter(m.UserId ?? ""),
            CreateParameter(m.Mobile ?? ""),
            CreateParameter(m.Surname),
            CreateParameter(m.OldContent ?? ""),
            CreateParameter(m.Content ?? ""),
            CreateParameter(m.AddTime),
            CreateParameter(m.SendTime),
            CreateParameter(m.IsTime),
            CreateParameter(m.Msgid ?? ""),
            CreateParameter(m.Falg),
            CreateParameter(m.SubmitState),
            CreateParameter(m.State ?? ""),
            CreateParameter(m.ReportState),
            CreateParameter(m.SMSCount),
            CreateParameter(m.Speed ?? ""),
            CreateParameter(m.ProductType)
        };
            string sql = "Insert Into T_SendRecords( TaskId , UserId , Mobile , Surname , OldContent , Content , AddTime , SendTime , IsTime , Msgid , Falg , SubmitState , State , ReportState , SMSCount , Speed , ProductType ) Values( ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }
        #endregion
    }
}
