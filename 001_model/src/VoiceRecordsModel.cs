/*
 * Holds one voice record with its recipient, content, timing, and submission and report states,
 * and copies most of them into a name-to-value dictionary through ToDic.
 */
using System;
using System.Collections.Generic;

namespace model
{
    public class VoiceRecordsModel
    {
        private int _id;
        private int _taskId;
        private string _userId;
        private string _mobile;
        private string _surname;
        private string _content;
        private DateTime _addTime;
        private DateTime _sendTime;
        private int _isTime;
        private string _msgid;
        private int _falg;
        private int _submitState;
        private string _state;
        private int _reportState;
        private int _sMSCount;
        /// <summary>
        /// SMSType exists only in this class and, like Id, is not included in ToDic.
        /// </summary>
        private int _sMSType;
        public int SMSType { get { return _sMSType; } set { _sMSType = value; } }
        public int Id { get { return _id; } set { _id = value; } }
        public int TaskId { get { return _taskId; } set { _taskId = value; } }
        public string UserId { get { return _userId; } set { _userId = value; } }
        public string Mobile { get { return _mobile; } set { _mobile = value; } }
        /// <summary>
        /// Unlike SendTmpModel.Surname, this getter returns the field as it is, so it can be null
        /// and ToDic may store null under Surname.
        /// </summary>
        public string Surname { get { return _surname; } set { _surname = value; } }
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
        /// Creates a new dictionary of 14 entries keyed by property name. These are the same keys
        /// SendTmpModel.ToDic writes, without OldContent and Speed.
        /// </summary>
        public Dictionary<string, object> ToDic()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("TaskId", TaskId);
            dic.Add("UserId", UserId);
            dic.Add("Mobile", Mobile);
            dic.Add("Surname", Surname);
            dic.Add("Content", Content);
            // Unset DateTime values are passed on as DateTime.MinValue, and int properties are
            // boxed into object.
            dic.Add("AddTime", AddTime);
            dic.Add("SendTime", SendTime);
            dic.Add("IsTime", IsTime);
            dic.Add("Msgid", Msgid);
            dic.Add("Falg", Falg);
            dic.Add("SubmitState", SubmitState);
            dic.Add("State", State);
            dic.Add("ReportState", ReportState);
            dic.Add("SMSCount", SMSCount);
            return dic;

        }

    }
}
