/*
 * Passes a send record to the data layer for adding, and turns every outcome into a bool: false
 * for a null model, for a thrown exception (its message is logged through log.WriteLog), or when
 * dal.Add returns false.
 */
using System;
using dal;
using model;

namespace bll
{
    public class SendRecordsBLL
    {
        SendRecordsDAL dal = null;
        LoginCheck log = null;
        public SendRecordsBLL() 
        {
            dal = new SendRecordsDAL();
            log = new LoginCheck();
        }
        /// <summary>
        /// 新增发送记录
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool Add(SendTmpModel m)
        {
            try
            {
                if (m != null)
                {
                    return dal.Add(m);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("SendRecordsBLL.Add()=>Exception:" + ex.Message);
            }
            return false;
        }
    }
}
