/*
 * Holds one message record with sender number and name, receive time, text, an IsNew int and an
 * insert time; ToDic exports everything but Id, keyed by property name.
 */
using System;
using System.Collections.Generic;

namespace model {
    public class SmsRecvModel {

        private int _id;
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private string _userId;
        public string UserId {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _sendNum;
        public string SendNum {
            get { return _sendNum; }
            set { _sendNum = value; }
        }
        private string _sendName;
        public string SendName {
            get { return _sendName; }
            set { _sendName = value; }
        }
        private DateTime _recvTime;
        public DateTime RecvTime {
            get { return _recvTime; }
            set { _recvTime = value; }
        }
        private string _content;
        public string Content {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// An int, so any value, not just 0 or 1, can be stored and exported.
        /// </summary>
        private int _isNew;
        public int IsNew {
            get { return _isNew; }
            set { _isNew = value; }
        }
        private DateTime _addTime;
        public DateTime AddTime {
            get { return _addTime; }
            set { _addTime = value; }
        }

        /// <summary>
        /// RecvTime and AddTime are separate DateTimes; each exports as DateTime.MinValue when
        /// unset, so an unassigned time looks the same as one really set to that minimum.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("UserId", UserId);
            dic.Add("SendNum", SendNum);
            dic.Add("SendName", SendName);
            dic.Add("RecvTime", RecvTime);
            dic.Add("Content", Content);
            dic.Add("IsNew", IsNew);
            dic.Add("AddTime", AddTime);
            return dic;
        }
    }
}
