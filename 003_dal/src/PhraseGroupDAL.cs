/*
 * Reads and writes phrase-group rows of T_PhraseGroup through SqlHelper on the
 * GlobalModel.Basedbstr connection, and FillData maps each row to a PhraseGroupModel. OleDb binds
 * "?" placeholders by position, not by name, so each method adds its parameters in the order the
 * placeholders appear in the SQL text. The write methods return true only when at least one row
 * was affected. The read methods catch exceptions and return null, and GetId returns 0 instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using model;
namespace dal
{
    /// <summary>
    /// 短语分组类
    /// </summary>
    public class PhraseGroupDAL
    {
        /// <summary>
        /// Columns are read by ordinal, so Select * must return Id, UserId and GroupName in that
        /// order. A DBNull in UserId or GroupName makes GetString throw, and the calling read
        /// methods catch this and return null.
        /// </summary>
        private PhraseGroupModel FillData(OleDbDataReader reader) {
            PhraseGroupModel m = new PhraseGroupModel();
            m.Id = reader.GetInt32(0);
            m.UserId = reader.GetString(1);
            m.GroupName = reader.GetString(2);
            return m;
        }
        /// <summary>
        /// 获取自增ID
        /// </summary>
        public int GetId() { 
            // This returns the current largest Id, not a new one. On an empty table max(Id) yields
            // DBNull, Convert.ToInt32 throws on it, and the catch leaves id at 0.
            int id=0;
            try {
                 string strSql = string.Format("Select max(Id) From T_PhraseGroup");
                 Console.WriteLine(strSql);
                 object obj = SqlHelper.ExecuteScalar(GlobalModel.Basedbstr, CommandType.Text, strSql);
                 id = Convert.ToInt32(obj);
            } catch (Exception e) { }
            return id;
        }
        /// <summary>
        /// 新增一条数据
        /// </summary>
        public bool Add(PhraseGroupModel m) {
            string strSql = "Insert Into T_PhraseGroup( UserId ,  GroupName  ) Values(  ?  ,   ?    )";
            Console.WriteLine(strSql);
            // Null strings are stored as empty strings, and the parameters follow placeholder
            // order: UserId first, then GroupName.
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strSql,
                new OleDbParameter("@UserId", m.UserId ?? string.Empty),
                new OleDbParameter("@GroupName", m.GroupName ?? string.Empty));
            if (result > 0) return true;
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Modify(PhraseGroupModel m) {
            object[] param = new object[] { m.Id };
            // Id is formatted into the text, while GroupName and UserId stay placeholders, so
            // GroupName must be added before UserId. A row is renamed only when both its Id and
            // its UserId match.
            string strSql = string.Format("Update   T_PhraseGroup Set    GroupName=?  Where Id={0} and UserId=? ", param);
            Console.WriteLine(strSql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strSql,
                new OleDbParameter("@GroupName", m.GroupName ?? string.Empty),
                new OleDbParameter("@UserId", m.UserId ?? string.Empty));
            if (result > 0) return true;
            return false;
        }
        public bool Modify(Dictionary<string, object> dic, string condition)
        {
            // Builds the Set list. Int values are written straight into the SQL text, and any
            // other value becomes a positional parameter @p0, @p1 and so on, with null sent as
            // DBNull. For example, {GroupName:"Work", Sort:2} gives "GroupName=?,Sort=2" with one
            // parameter.
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                if (!(dic[key] is int))
                {
                    sb.Append("?");
                    parameters.Add(new OleDbParameter("@p" + parameters.Count, dic[key] ?? DBNull.Value));
                }
                else
                {
                    sb.Append(dic[key]);
                }
                sb.Append(",");
            }
            // Cutting the last character drops the trailing comma. dic must hold at least one
            // entry, because an empty builder would ask for length -1 and throw.
            object[] param = new object[] { sb.ToString(0, sb.Length - 1) };
            string strSql = string.Format("Update  T_PhraseGroup Set {0}", param);
            // condition is inserted as raw Where text. When it is null or empty, the statement has
            // no Where and updates every row in the table.
            if (!string.IsNullOrEmpty(condition))
            {
                param = new object[] { sb.ToString(0,sb.Length-1),condition };
                strSql = string.Format("Update  T_PhraseGroup Set {0} Where {1}",param);
            }
            Console.WriteLine(strSql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strSql, parameters.ToArray());
            if (result > 0) return true;

            return false;
        }
        public bool Modify(Dictionary<string, object> dic, int id, string userId) {
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                if (!(dic[key] is int))
                {
                    sb.Append("?");
                    parameters.Add(new OleDbParameter("@p" + parameters.Count, dic[key] ?? DBNull.Value));
                }
                else
                {
                    sb.Append(dic[key]);
                }
                sb.Append(",");
            }
            // UserId is added after the Set parameters because its placeholder comes last in the
            // statement. Id is formatted into the text as a number.
            parameters.Add(new OleDbParameter("@UserId", userId ?? string.Empty));
            object[] param = new object[] {  sb.ToString(0,sb.Length-1),id };
            string strSql = string.Format("Update  T_PhraseGroup Set {0} Where Id={1} and UserId=?", param);
            Console.WriteLine(strSql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strSql, parameters.ToArray());
            if (result > 0) return true;
            return false;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id, string userId)
        {
            // Only the row with this ID that also belongs to userId is removed, and false means no
            // such row existed.
            string strSql = string.Format("Delete From T_PhraseGroup Where ID={0} and UserId=?",id);
            Console.WriteLine(strSql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strSql,
                new OleDbParameter("@UserId", userId ?? string.Empty));
            if (result > 0) return true;
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteMore(string ids, string userId)
        {
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // UserId goes first because its placeholder comes before the id list, so the Id
            // parameters are numbered from 1.
            parameters.Add(new OleDbParameter("@UserId", userId ?? string.Empty));
            StringBuilder sb = new StringBuilder();
            // For example, "3, 5,,7" is trimmed and the empty token skipped, which gives "?,?,?"
            // bound to 3, 5 and 7. Any token that is not an integer returns false before the
            // database is touched, and input with no ids also returns false.
            foreach (string part in (ids ?? string.Empty).Split(','))
            {
                string item = part.Trim();
                if (item.Length == 0) continue;
                int value;
                if (!int.TryParse(item, out value)) return false;
                if (sb.Length > 0) sb.Append(",");
                sb.Append("?");
                parameters.Add(new OleDbParameter("@Id" + parameters.Count, value));
            }
            if (sb.Length == 0) return false;
            string strSql = string.Format("Delete From T_PhraseGroup Where UserId=? and id in({0})", sb.ToString());
            Console.WriteLine(strSql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strSql, parameters.ToArray());
            if (result > 0) return true;
            return false;
        }
        /// <summary>
        /// 根据ID获取数据
        /// </summary>
        public PhraseGroupModel Get(int id)
        {
            try {
                // Looks up by Id alone, with no user check, and returns the first matching row, or
                // null when none exists or the read fails.
                string strSql = string.Format("Select * From T_PhraseGroup Where Id={0}",id);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strSql)) {
                    if (reader.Read()) {
                        return FillData(reader);
                    }                
                }
            } catch(Exception e){}
            return null;
        }
        /// <summary>
        /// 获取用户所有短语分组
        /// </summary>
        public List<PhraseGroupModel> GetAll(string userId) {
            try {
                // Returns an empty list when the user has no groups, and null only when the query
                // or the mapping throws.
                List<PhraseGroupModel> list = new List<PhraseGroupModel>();
                string strSql = "Select * From T_PhraseGroup Where UserId=?";
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strSql,
                    new OleDbParameter("@UserId", userId ?? string.Empty))) {
                    while (reader.Read()) {
                        PhraseGroupModel model = FillData(reader);
                        list.Add(model);
                    }                
                }
                return list;
            } catch(Exception e){}
            return null;
        }
        public PhraseGroupModel Get(string groupName) {
            try {
                // Matches the name across all users and returns only the first row found.
                string strSql = "Select * From T_PhraseGroup Where GroupName=?";
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strSql,
                    new OleDbParameter("@GroupName", groupName ?? string.Empty))) {
                    if (reader.Read())
                    {
                        return FillData(reader);
                    }
                }
            } catch(Exception e){}
            return null;
        }
        /// <summary>
        /// 根据分页获取数据列表
        /// </summary>
        public DataPageModel GetPageList(string condition,string orderColumn,string order,int pageSize,int pageNum)
        {
            try
            {
                string tableName="T_PhraseGroup";
                // SelectPage supplies the page data together with an open reader. The reader is
                // mapped into DataList and then disposed here, so callers read DataList rather
                // than Reader. A null page is passed back unchanged.
                DataPageModel dataPage = DBPage.SelectPage(GlobalModel.Basedbstr, tableName, condition,orderColumn,order, pageSize, pageNum);
                if (dataPage != null)
                {
                    using(OleDbDataReader reader = dataPage.Reader){
                        List<PhraseGroupModel> list = new List<PhraseGroupModel>();
                        while(reader.Read()){
                            list.Add(FillData(reader));
                        }
                        dataPage.DataList = list;
                    }
                }
                return dataPage;
            }
            catch (Exception e) {}
            return null;
        }
    }
}
