/*
 * Holds one per-recipient send record: the task number, recipient mobile and name, two content
 * strings, two times, several status codes, product and timer type numbers, and period fields kept
 * as strings. ToDic copies a subset into a new dictionary keyed by property name. The period
 * fields and the two type numbers live only on the object, since ToDic never reads them.
 */
using System;
using System.Collections.Generic;

namespace model {
    public class SendRecordsModel {

        private int _id;
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private int _taskId;
        public int TaskId {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private string _userId;
        public string UserId {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _mobile;
        public string Mobile {
            get { return _mobile; }
            set { _mobile = value; }
        }

        private string _surname;
        public string Surname {
            get { return _surname; }
            set { _surname = value; }
        }

        private string _content;
        public string Content {
            get { return _content; }
            set { _content = value; }
        }
        private DateTime _addTime;
        public DateTime AddTime {
            get { return _addTime; }
            set { _addTime = value; }
        }
        /// <summary>
        /// SendTime and AddTime both read DateTime.MinValue when unset, and ToDic exports both
        /// regardless.
        /// </summary>
        private DateTime _sendTime;
        public DateTime SendTime {
            get { return _sendTime; }
            set { _sendTime = value; }
        }
        private int _isTime;
        public int IsTime {
            get { return _isTime; }
            set { _isTime = value; }
        }
        private string _msgid;
        public string Msgid {
            get { return _msgid; }
            set { _msgid = value; }
        }
        private int _falg;
        public int Falg {
            get { return _falg; }
            set { _falg = value; }
        }
        /// <summary>
        /// The status fields mix types: SubmitState and ReportState are ints while State is a
        /// string, and ToDic exports all three.
        /// </summary>
        private int _submitState;
        public int SubmitState {
            get { return _submitState; }
            set { _submitState = value; }
        }
        private string _state;
        public string State {
            get { return _state; }
            set { _state = value; }
        }
        private int _reportState;
        public int ReportState {
            get { return _reportState; }
            set { _reportState = value; }
        }
        private int _sMSCount;
        public int SMSCount {
            get { return _sMSCount; }
            set { _sMSCount = value; }
        }

        /// <summary>
        /// Stored as a bare int; EnumName.ProductTypeEnum accepts such a number and returns the
        /// matching description, or the digits when no member matches.
        /// </summary>
        private int _productType;

        public int ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        /// <summary>
        /// Likewise a bare int that EnumName.TimerTypeEnum can turn into a description.
        /// </summary>
        private int _timerType;

        /// <summary>
        /// 发送周期类型
        /// </summary>
        public int TimerType
        {
            get { return _timerType; }
            set { _timerType = value; }
        }
        /// <summary>
        /// 周期年
        /// </summary>
        private string _year;

        /// <summary>
        /// Year through Week are strings with no initializer, so each reads null until set, unlike
        /// the same fields on TaskModel, which start as empty strings.
        /// </summary>
        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

        /// <summary>
        /// 周期月
        /// </summary>
        private string _month;

        public string Month
        {
            get { return _month; }
            set { _month = value; }
        }

        /// <summary>
        /// 周期日
        /// </summary>
        private string _day;

        public string Day
        {
            get { return _day; }
            set { _day = value; }
        }

        /// <summary>
        /// 周期小时
        /// </summary>
        private string _hour;

        public string Hour
        {
            get { return _hour; }
            set { _hour = value; }
        }

        /// <summary>
        /// 周期分钟
        /// </summary>
        private string _minute;

        public string Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }

        /// <summary>
        /// 周
        /// </summary>
        private string _week;

        public string Week
        {
            get { return _week; }
            set { _week = value; }
        }

        private string _oldcontent;

        public string OldContent
        {
            get { return _oldcontent; }
            set { _oldcontent = value; }
        }

        /// <summary>
        /// Speed is free text; nothing here checks that it holds a number.
        /// </summary>
        private string _speed;

        public string Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }


        /// <summary>
        /// Exports TaskId, UserId, Mobile, Surname, both content strings, both times, IsTime,
        /// Msgid, Falg, the three status fields, SMSCount and Speed. Id, ProductType, TimerType and
        /// the period fields are left out, so changes to them never reach the dictionary.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("TaskId", TaskId);
            dic.Add("UserId", UserId);
            dic.Add("Mobile", Mobile);
            dic.Add("Surname", Surname);
            dic.Add("OldContent", OldContent);
            dic.Add("Content", Content);
            dic.Add("AddTime", AddTime);
            dic.Add("SendTime", SendTime);
            dic.Add("IsTime", IsTime);
            dic.Add("Msgid", Msgid);
            dic.Add("Falg", Falg);
            dic.Add("SubmitState", SubmitState);
            dic.Add("State", State);
            dic.Add("ReportState", ReportState);
            dic.Add("SMSCount", SMSCount);
            dic.Add("Speed", Speed);
            return dic;
        }
    }
}
