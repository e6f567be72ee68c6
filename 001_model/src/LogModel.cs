/*
 * Holds one text entry per user with a timestamp; ToDic exports UserId, Content and AddTime keyed
 * by property name and leaves Id out.
 */
using System;
using System.Collections.Generic;

namespace model {
    public class LogModel {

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
        /// An unset AddTime exports as DateTime.MinValue, since DateTime is a value type and cannot
        /// be null.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("UserId", UserId);
            dic.Add("Content", Content);
            dic.Add("AddTime", AddTime);
            return dic;
        }
    }
}
