/*
 * Holds one outgoing message task: recipients, content, timing, schedule parts, and submission and
 * report states. ToDic copies a subset of these properties into a name-to-value dictionary, and
 * the Surname getter turns empty values into "".
 */
using System;
using System.Collections.Generic;

namespace model
{
    public class SendTmpModel
    {
        private int _id;
        private string _ids;
        private int _taskId;
        private string _userId;
        private string _mobile;
        private string _mobiles;
        private int _count;
        private string _content;
        /// <summary>
        /// DateTime fields that are never set read as DateTime.MinValue, and ToDic passes that
        /// value on for AddTime and SendTime.
        /// </summary>
        private DateTime _addTime;
        private DateTime _sendTime;
        private int _isTime;
        private string _msgid;
        private int _falg;
        private int _submitState;
        private string _state;
        private int _reportState;
        private int _sMSCount;
        private int _productType;
        private int _timerType;
        /// <summary>
        /// The schedule parts Year through Week are plain strings with no validation; none of them,
        /// and not TimerType either, go into ToDic.
        /// </summary>
        private string _year;
        private string _month;
        private string _day;
        private string _hour;
        private string _minute;
        private string _week;
        private string _speed;
        /// <summary>
        /// These three start as "", so Surnames and OldContent read as "" rather than null until
        /// assigned, and ToDic writes "" for OldContent by default.
        /// </summary>
        private string _surname = "";
        private string _surnames = "";
       
        private string _oldContent = "";
      
        public int Count { get => _count; set => _count = value; }
        public string Surnames { get => _surnames; set => _surnames = value; }
        public string OldContent { get => _oldContent; set => _oldContent = value; }
        public string Speed { get => _speed; set => _speed = value; }
        public string Week { get => _week; set => _week = value; }
        public string Minute { get => _minute; set => _minute = value; }
        public string Hour { get => _hour; set => _hour = value; }
        public string Day { get => _day; set => _day = value; }
        public string Month { get => _month; set => _month = value; }
        public string Year { get => _year; set => _year = value; }
        public int TimerType { get => _timerType; set => _timerType = value; }
        public int ProductType { get => _productType; set => _productType = value; }
        public int Id { get { return _id; } set { _id = value; } }
        public string Ids { get { return _ids; } set { _ids = value; } }
       
        public int TaskId { get { return _taskId; } set { _taskId = value; } }
        public string UserId { get { return _userId; } set { _userId = value; } }
        public string Mobile { get { return _mobile; } set { _mobile = value; } }
        public string Mobiles { get { return _mobiles; } set { _mobiles = value; } }

        /// <summary>
        /// Returns "" whenever the field is null or empty, so Surname never returns null, even
        /// after being set to null; ToDic therefore never stores null under Surname.
        /// </summary>
        public string Surname { get { if (string.IsNullOrEmpty(_surname))
                { return ""; }else return _surname; } set { _surname = value; } }
        public string Content { get { return _content; } set { _content = value; } }
        public DateTime AddTime { get { return _addTime; } set { _addTime = value; } }
        public DateTime SendTime { get { return _sendTime; } set { _sendTime = value; } }
        public int IsTime { get { return _isTime; } set { _isTime = value; } }
        public string Msgid { get { return _msgid; } set { _msgid = value; } }
        public int Falg { get { return _falg; } set { _falg = value; } }
        public int SubmitState { get { return _submitState; } set { _submitState = value; } }
        public string State { get { return _state; } set { _state = value; } }
        public int ReportState { get { return _reportState; } set { _reportState = value; } }
        public int SMSCount { get { return _sMSCount; } set { _sMSCount = value; } }
        /// <summary>
        /// Builds a new dictionary of 16 entries keyed by property name. Id, Ids, Mobiles, Count,
        /// Surnames, ProductType, TimerType and the schedule strings are not included. Each key is
        /// added once, so Add cannot throw for a duplicate key.
        /// </summary>
        public Dictionary<string, object> ToDic()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("TaskId", TaskId);
            dic.Add("UserId", UserId);
            dic.Add("Mobile", Mobile);
            dic.Add("Surname", Surname);
            dic.Add("Content", Content);
            // Value-type properties are boxed into object here, so IsTime arrives as a boxed int
            // and AddTime as a boxed DateTime.
            dic.Add("AddTime", AddTime);
            dic.Add("SendTime", SendTime);
            dic.Add("IsTime", IsTime);
            dic.Add("Msgid", Msgid);
            dic.Add("Falg", Falg);
            dic.Add("SubmitState", SubmitState);
            dic.Add("State", State);
            dic.Add("ReportState", ReportState);
            dic.Add("SMSCount", SMSCount);
            dic.Add("OldContent", OldContent);
            dic.Add("Speed", Speed);

            return dic;

        }

    }
}
