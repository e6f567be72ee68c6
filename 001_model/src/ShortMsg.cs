/*
 * Holds a short message with ids, mobiles and content as strings and Msgid as an int, whereas
 * SendTmpModel keeps Msgid as a string.
 */
using System.Data.OleDb;
using System.Runtime.Serialization.Json;

namespace model
{
    public class ShortMsg
    {
        private string _ids;
        private string _mobiles;
        private int _msgid;
        private string _content;
        

        public string Content { get => _content; set => _content = value; }
        public int Msgid { get => _msgid; set => _msgid = value; }
        public string Mobiles { get => _mobiles; set => _mobiles = value; }
        public string Ids { get => _ids; set => _ids = value; }
    }
}
