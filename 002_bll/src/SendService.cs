/*
 * Runs a background thread that takes a batch of pending messages, removes each one from the
 * pending table, submits it through MessagePlatform and stores the outcome as a send record. Run
 * loops while _running, calls SendOnce when IsSend allows, then sleeps in 100 ms steps so that
 * Stop takes effect quickly. Records fetched but not yet sent wait in _held between passes, under
 * a lock. Events report which rows left the queue, how many were processed and how many were
 * refused.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using bll;
using model;
using Platform;

namespace sms
{
    /// <summary>
    /// 发送服务：在自己的线程上每隔 GlobalModel.SendDelay 毫秒取出最早的待发记录，提交到短信平台，
    /// 结果存入发送记录并移出待发队列
    /// </summary>
    public class SendService
    {
        public event MyDelegate.UpdateProgressHandler updateProgressEvent;
        public event MyDelegate.DgvDelRowHandler DgvDelRowsEvent;
        public event MyDelegate.UpdateProgressHandler UpdateUserBalanceEvent;

        /// <summary>
        /// 为 false 时暂停发送
        /// </summary>
        public bool IsSend { get; set; }

        private readonly List<SendTmpModel> _held = new List<SendTmpModel>();
        /// <summary>
        /// volatile so the loop thread sees Stop's write without caching the old value.
        /// </summary>
        private volatile bool _running;
        private Thread _thread;
        private LoginCheck log = new LoginCheck();

        public SendService()
        {
            IsSend = true;
        }

        public void Start()
        {
            // A second Start while running is ignored, so each instance runs at most one loop
            // thread at a time.
            if (_running)
            {
                return;
            }
            _running = true;
            _thread = new Thread(Run);
            _thread.IsBackground = true;
            _thread.Start();
        }

        public bool Stop()
        {
            _running = false;
            if (_thread != null)
            {
                // Join waits for the loop to finish its current pass and its current 100 ms sleep.
                _thread.Join();
            }
            return true;
        }

        public int GetQueueCount()
        {
            return new SendTmpBLL().GetSendTmpCount();
        }

        /// <summary>
        /// 丢掉已取出未发的记录，再开始时重新读取队列
        /// </summary>
        public void InitData()
        {
            lock (_held)
            {
                _held.Clear();
            }
        }

        private void Run()
        {
            while (_running)
            {
                if (IsSend)
                {
                    SendOnce();
                }
                // Waits at least 100 ms even when SendDelay is zero or negative. SendDelay 250
                // gives three sleeps (at 0, 100 and 200, all below 250), about 300 ms in all.
                for (int waited = 0; _running && waited < Math.Max(GlobalModel.SendDelay, 100); waited += 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 发送一批：取出记录后先移出队列（已取消的不再发送），再提交并存入发送记录
        /// </summary>
        public void SendOnce()
        {
            List<int> dequeued = new List<int>();
            int refused = 0;
            try
            {
                lock (_held)
                {
                    if (_held.Count == 0)
                    {
                        // The table is read only when no fetched records remain, taking TopNum
                        // rows, or 50 when TopNum is not positive.
                        _held.AddRange(new SendTmpBLL().GetTop(GlobalModel.TopNum > 0 ? GlobalModel.TopNum : 50));
                    }
                    SendRecordsBLL records = new SendRecordsBLL();
                    // Clearing IsSend stops the batch between two records; the rest stay in _held
                    // for the next pass.
                    while (IsSend && _held.Count > 0)
                    {
                        SendTmpModel m = _held[0];
                        _held.RemoveAt(0);
                        // The pending row is deleted before submitting. When the delete fails, the
                        // record was already cancelled and is dropped without being sent.
                        if (!log.DeleteWaitRecord(m.Id))
                        {
                            continue;
                        }
                        m.Msgid = MessagePlatform.Submit(m.Mobile, m.Content);
                        // A null Msgid marks a refused submit, stored as SubmitState 1 and
                        // ReportState 1. Otherwise SubmitState is 0 and ReportState is -1 while a
                        // report is awaited.
                        m.SubmitState = m.Msgid == null ? 1 : 0;
                        m.ReportState = m.Msgid == null ? 1 : -1;
                        m.SendTime = DateTime.Now;
                        records.Add(m);
                        dequeued.Add(m.Id);
                        if (m.Msgid == null)
                        {
                            refused++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("SendService.SendOnce()=>Exception:" + ex.Message);
            }
            if (dequeued.Count > 0)
            {
                if (DgvDelRowsEvent != null) DgvDelRowsEvent(dequeued);
                if (updateProgressEvent != null) updateProgressEvent(dequeued.Count);
                // Events are raised on the send thread after the lock is released. The balance
                // event receives the negated refused count, for example -2 when two submits were
                // refused.
                if (refused > 0 && UpdateUserBalanceEvent != null) UpdateUserBalanceEvent(-refused);
            }
        }
    }
}
