/*
 * Holds an Id, a UserId and a GroupName; ToDic exports the last two, keyed by property name.
 */
using System.Collections.Generic;

namespace model {
    public class AddressGroupModel {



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
        private string _groupName;
        public string GroupName {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// Id is left out; a null GroupName still gets its key with a null value, since
        /// Dictionary.Add accepts null values.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("UserId", UserId);
            dic.Add("GroupName", GroupName);
            return dic;
        }
    }
}
