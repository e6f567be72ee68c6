/*
 * Holds one user record as plain properties and exposes three of them as a name-to-value
 * dictionary.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;


namespace model
{
    public class AllUserModel
    {
        /// <summary>
        /// Starts as "", so DisplayNum reads as an empty string rather than null until it is
        /// assigned.
        /// </summary>
        private string _displayNum = "";
        private int _id;
        private string _userId;
        private string _password;
        private int _isKeep;
        public string DisplayNum { get { return _displayNum; } set { _displayNum = value; } }
        public int Id { get { return _id; } set { _id = value; } }
        public string UserId { get { return _userId; } set { _userId = value; } }
        public string Password { get { return _password; } set { _password = value; } }
        public int IsKeep { get { return _isKeep; } set { _isKeep = value; } }
        /// <summary>
        /// Returns a new dictionary keyed by property name that holds only UserId, Password and
        /// IsKeep; Id and DisplayNum are not included.
        /// </summary>
        public Dictionary<string, object> ToDic()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("UserId", UserId);
            dic.Add("Password", Password);
            dic.Add("IsKeep", IsKeep);

            return dic;
        }

    }
}
