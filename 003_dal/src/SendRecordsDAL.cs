using System;
using System.Collections.Generic;
using System.Data.OleDb;
using model;

namespace dal
{
    /// <summary>
    ///数据访问类:发送记录（T_SendRecords 与待发表 T_SendTmp 的列相同）
    /// </summary>
    public class SendRecordsDAL
    {
        #region 私有方法
        private SendRecordsModel FillData(OleDbDataReader reader)
        {
            SendRecordsModel m = new SendRecordsModel();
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

        internal static OleDbParameter CreateParameter(object value)
        {
            OleDbParameter p = new OleDbParameter();
            p.Value = value ?? DBNull.Value;
            if (value is DateTime)
            {
                p.OleDbType = OleDbType.Date;
            }
            return p;
        }

        /// <summary>
        /// 插入一条发送记录或待发记录
        /// </summary>
        internal static bool Insert(string table, SendTmpModel m)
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
            string sql = "Insert Into " + table + "( TaskId , UserId , Mobile , Surname , OldContent , Content , AddTime , SendTime , IsTime , Msgid , Falg , SubmitState , State , ReportState , SMSCount , Speed , ProductType ) Values( ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }
        #endregion

        #region 数据库操作方法
        public bool Add(SendTmpModel m)
        {
            return Insert("T_SendRecords", m);
        }

        /// <summary>
        /// 任务的发送记录，start/end 为空时不限发送时间
        /// </summary>
        public List<SendRecordsModel> GetByTask(int taskId, string userId, DateTime? start, DateTime? end)
        {
            List<OleDbParameter> parms = new List<OleDbParameter> { CreateParameter(taskId), CreateParameter(userId ?? "") };
            string sql = "Select * From T_SendRecords Where TaskId=? and UserId=?";
            if (start != null)
            {
                sql += " and SendTime>=? and SendTime<=?";
                parms.Add(CreateParameter(start.Value));
                parms.Add(CreateParameter(end.Value));
            }
            List<SendRecordsModel> lis = new List<SendRecordsModel>();
            using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql + " Order By Id", parms.ToArray()))
            {
                while (reader.Read())
                {
                    lis.Add(FillData(reader));
                }
            }
            return lis;
        }
        #endregion
    }
}
