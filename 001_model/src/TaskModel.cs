/*
 * Holds one batch task: recipient count, text, message count, a timing flag, two times, owner,
 * product and timer type numbers, a Msgid and period fields. Unlike SendRecordsModel, Msgid,
 * OldContent and the period strings start as empty strings, so they read "" rather than null when
 * never set. ToDic exports only part of this state, reading OldContent and Speed, which are
 * declared after it.
 */
using System;
using System.Collections.Generic;

namespace model {
    public class TaskModel {

        private int _id;
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private int _mobileCount;
        public int MobileCount {
            get { return _mobileCount; }
            set { _mobileCount = value; }
        }
        private string _content;
        public string Content {
            get { return _content; }
            set { _content = value; }
        }
        private int _sMSCount;
        public int SMSCount {
            get { return _sMSCount; }
            set { _sMSCount = value; }
        }
        private int _isTime;
        public int IsTime {
            get { return _isTime; }
            set { _isTime = value; }
        }
        private DateTime _addTime;
        public DateTime AddTime {
            get { return _addTime; }
            set { _addTime = value; }
        }



        private string _userId;


        public string UserId {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        private int _productType;

        /// <summary>
        /// Holds the same kind of int code that EnumName.ProductTypeEnum accepts, as TimerType does
        /// for TimerTypeEnum; ToDic exports neither.
        /// </summary>
        public int ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        private int _timerType;

        /// <summary>
        /// 发送周期类型
        /// </summary>
        public int TimerType
        {
            get { return _timerType; }
            set { _timerType = value; }
        }

        //定时时间
        private DateTime _sendTime;

        public DateTime SendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }


        /// <summary>
        /// Exports MobileCount, Content, SMSCount, IsTime, AddTime, UserId, OldContent and Speed;
        /// Id, ProductType, TimerType, SendTime, Msgid and the period fields are left out.
        /// OldContent exports "" when unset because of its initializer, while Speed, which has
        /// none, exports null.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("MobileCount", MobileCount);
            dic.Add("Content", Content);
            dic.Add("SMSCount", SMSCount);
            dic.Add("IsTime", IsTime);
            dic.Add("AddTime", AddTime);
            dic.Add("UserId", UserId);
            dic.Add("OldContent", OldContent);
            dic.Add("Speed", Speed);
            return dic;
        }
        /// <summary>
        /// Starts as an empty string, so a task never given a Msgid reads "" rather than null.
        /// </summary>
        private string _msgid = "";

        public string Msgid
        {
            get { return _msgid; }
            set { _msgid = value; }
        }


        private string _speed;

        /// <summary>
        /// 发送速度
        /// </summary>
        public string Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        private string _oldContent = "";

        public string OldContent
        {
            get { return _oldContent; }
            set { _oldContent = value; }
        }

        /// <summary>
        /// 周期年
        /// </summary>
        private string _year = "";

        /// <summary>
        /// Year through Week all start as "", so a null check alone will not detect period fields
        /// that were never set.
        /// </summary>
        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

        /// <summary>
        /// 周期月
        /// </summary>
        private string _month = "";

        public string Month
        {
            get { return _month; }
            set { _month = value; }
        }

        /// <summary>
        /// 周期日
        /// </summary>
        private string _day = "";

        public string Day
        {
            get { return _day; }
            set { _day = value; }
        }

        /// <summary>
        /// 周期小时
        /// </summary>
        private string _hour = "";

        public string Hour
        {
            get { return _hour; }
            set { _hour = value; }
        }

        /// <summary>
        /// 周期分钟
        /// </summary>
        private string _minute = "";

        public string Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }

        /// <summary>
        /// 周
        /// </summary>
        private string _week = "";

        public string Week
        {
            get { return _week; }
            set { _week = value; }
        }
    }
}
