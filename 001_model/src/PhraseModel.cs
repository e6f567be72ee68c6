/*
 * Holds one user's phrase record as plain get/set properties over private fields, and can flatten
 * itself into a dictionary keyed by property name.
 */
using System;
using System.Collections.Generic;

namespace model {
    public class PhraseModel
    {
        private int _id;
        /// <summary>
        /// 唯一ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _userId;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private int _groupId;
        /// <summary>
        /// 分组
        /// </summary>
        public int GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        private string _content;
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        private DateTime _addTime;
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime
        {
            get { return _addTime; }
            set { _addTime = value; }
        }
        
        /// <summary>
        /// Builds a fresh dictionary of four entries on each call, and Id is left out, so a record
        /// with Id 5 yields only UserId, GroupId, Content and AddTime.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("UserId", this.UserId);
            dic.Add("GroupId", this.GroupId);
            dic.Add("Content", this.Content);
            // AddTime goes in as a boxed DateTime rather than a formatted string, so an unset
            // record gives DateTime.MinValue here.
            dic.Add("AddTime", this.AddTime);
            return dic;
        }
    }
}
