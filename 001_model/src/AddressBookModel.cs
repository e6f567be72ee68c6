/*
 * Holds one contact record as mutable properties with no checks, and ToDic copies most of them
 * into a new name-to-value dictionary. Nothing is validated or converted: text fields keep
 * whatever strings were assigned, and a DateTime left unset reads as DateTime.MinValue. Callers
 * fill the properties first and then call ToDic, which reads them at that moment.
 */
using System;
using System.Collections.Generic;

namespace model {
    public class AddressBookModel {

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
        private int _groupId;
        public int GroupId {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private string _surname;
        public string Surname {
            get { return _surname; }
            set { _surname = value; }
        }
        private string _sex;
        public string Sex {
            get { return _sex; }
            set { _sex = value; }
        }
        /// <summary>
        /// Birthday is kept as text, not a DateTime, so its format is whatever the caller stored;
        /// nothing here parses it.
        /// </summary>
        private string _birthday;
        public string Birthday {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private string _mobile;
        public string Mobile {
            get { return _mobile; }
            set { _mobile = value; }
        }
        private string _company;
        public string Company {
            get { return _company; }
            set { _company = value; }
        }
        private string _email;
        public string Email {
            get { return _email; }
            set { _email = value; }
        }
        private string _memo;
        public string Memo {
            get { return _memo; }
            set { _memo = value; }
        }
        private DateTime _addTime;
        public DateTime AddTime {
            get { return _addTime; }
            set { _addTime = value; }
        }

        /// <summary>
        /// An int rather than a bool, and ToDic never reads it, so it does not reach the exported
        /// dictionary.
        /// </summary>
        private int _isBirthdayWarn;
        public int IsBirthdayWarn
        {
            get { return _isBirthdayWarn; }
            set { _isBirthdayWarn = value; }
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, keyed by the property names, leaving out Id and
        /// IsBirthdayWarn. Value-type fields are boxed and always present, so an unset GroupId
        /// exports as 0 and an unset AddTime as DateTime.MinValue.
        /// </summary>
        public Dictionary<string, object> ToDic() {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("UserId", UserId);
            dic.Add("GroupId", GroupId);
            dic.Add("Surname", Surname);
            dic.Add("Sex", Sex);
            dic.Add("Birthday", Birthday);
            dic.Add("Mobile", Mobile);
            dic.Add("Company", Company);
            dic.Add("Email", Email);
            dic.Add("Memo", Memo);
            dic.Add("AddTime", AddTime);
            return dic;
        }
    }
}
