/*
 * Combines the shared log writer with thin queries for the current user: pending sends, operation
 * logs, contacts and per-task send records. Each query creates a DAL object for that call and
 * passes GlobalModel.UserId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using dal;
using model;

namespace bll
{
    /// <summary>
    /// 写日志文件，以及待发记录、操作日志和发送报表的查询
    /// </summary>
    public class LoginCheck
    {
        /// <summary>
        /// Static, so that writes from every LoginCheck instance and every thread, the send loop
        /// included, are serialised on one lock.
        /// </summary>
        private static readonly object LogLock = new object();

        /// <summary>
        /// 在程序目录的 log.txt 末尾写一行带时间的日志，出错时不抛出
        /// </summary>
        public void WriteLog(string msg)
        {
            // Any I/O failure is swallowed, because WriteLog is called from catch blocks where a
            // second exception would escape.
            try
            {
                lock (LogLock)
                {
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 待发记录，每页50条，DataList 为 SendTmpModel
        /// </summary>
        public DataPageModel GetWaitRecord(int pageNum)
        {
            // Pages are fixed at 50 rows.
            return new SendTmpDAL().GetPageList(50, pageNum, GlobalModel.UserId);
        }

        /// <summary>
        /// 取消一条待发记录；已发出的记录不在队列中，返回 false
        /// </summary>
        public bool DeleteWaitRecord(int id)
        {
            // SendService relies on this result: false means the record has already left the
            // queue, and SendService then skips sending it.
            return new SendTmpDAL().Delete(id, GlobalModel.UserId);
        }

        public void InsertOperateLog(DateTime time, string content)
        {
            new LogDAL().Add(new LogModel { UserId = GlobalModel.UserId, Content = content, AddTime = time });
        }

        /// <summary>
        /// 当前用户的操作日志，新的在前
        /// </summary>
        public List<LogModel> GetOperateLog()
        {
            return new LogDAL().GetList(GlobalModel.UserId);
        }

        /// <summary>
        /// 当前用户的全部联系人（生日提醒用）
        /// </summary>
        public List<AddressBookModel> GetContacts()
        {
            return new AddressBookDAL().GetAll(GlobalModel.UserId);
        }

        public List<string> GetTasksId()
        {
            return new TaskDAL().GetIds(GlobalModel.UserId);
        }

        public TaskModel GetContent(int taskId)
        {
            return new TaskDAL().Get(taskId, GlobalModel.UserId);
        }

        /// <summary>
        /// 第一项为任务已提交的条数
        /// </summary>
        public List<string> GetNum(int taskId)
        {
            // The count is the number of records GetData returns for the task, wrapped in a
            // one-item list.
            return new List<string> { GetData(taskId).Count.ToString() };
        }

        public List<string> GetNum(int taskId, DateTime start, DateTime end)
        {
            return new List<string> { GetData(taskId, start, end).Count.ToString() };
        }

        public List<SendRecordsModel> GetData(int taskId)
        {
            // Passing null bounds asks GetByTask for records of any send time.
            return new SendRecordsDAL().GetByTask(taskId, GlobalModel.UserId, null, null);
        }

        /// <summary>
        /// 发送时间在 start 与 end 之间的记录
        /// </summary>
        public List<SendRecordsModel> GetData(int taskId, DateTime start, DateTime end)
        {
            return new SendRecordsDAL().GetByTask(taskId, GlobalModel.UserId, start, end);
        }
    }
}
