using System;
using System.Collections.Generic;
using dal;
using model;

namespace bll
{
    /// <summary>
    /// 待发队列：当前用户（GlobalModel.UserId）的待发记录。出错时记日志
    /// </summary>
    public class SendTmpBLL
    {
        SendTmpDAL dal = new SendTmpDAL();
        LoginCheck log = new LoginCheck();

        /// <summary>
        /// 继续发送：待发记录的添加时间改为现在，返回条数
        /// </summary>
        public int UpdateAddTime()
        {
            try
            {
                return dal.UpdateAddTime(GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("SendTmpBLL.UpdateAddTime()=>Exception:" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// 清除待发记录
        /// </summary>
        public void Clear()
        {
            try
            {
                dal.Clear(GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("SendTmpBLL.Clear()=>Exception:" + ex.Message);
            }
        }

        public int GetSendTmpCount()
        {
            try
            {
                return dal.GetCount(GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("SendTmpBLL.GetSendTmpCount()=>Exception:" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// 最早的 count 条待发记录
        /// </summary>
        public List<SendTmpModel> GetTop(int count)
        {
            try
            {
                return dal.GetTop(count, GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("SendTmpBLL.GetTop()=>Exception:" + ex.Message);
            }
            return new List<SendTmpModel>();
        }

        /// <summary>
        /// 把一个发送任务加入待发队列：先存任务，每个号码一条待发记录。返回加入的条数
        /// </summary>
        public int Add(TaskModel task, List<SendTmpModel> list)
        {
            int count = 0;
            try
            {
                task.UserId = GlobalModel.UserId;
                int taskId = new TaskDAL().Add(task);
                foreach (SendTmpModel m in list)
                {
                    m.TaskId = taskId;
                    m.UserId = GlobalModel.UserId;
                    if (dal.Add(m))
                    {
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("SendTmpBLL.Add()=>Exception:" + ex.Message);
            }
            return count;
        }
    }
}
