/*
 * Reads and writes rows of T_AddressBook through OLE DB, using the connection string in
 * GlobalModel.Basedbstr. FillData is the one row-to-model mapping that every read path shares;
 * writes turn a model or a column dictionary into INSERT, UPDATE or DELETE text and run it through
 * SqlHelper. Text values travel as positional ? parameters built by TextParameter, while ints, ids
 * and the add time are written straight into the SQL. The bool writes succeed when SqlHelper
 * returns a positive count, and the list and single-row reads return null when they catch an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Globalization;
using model;

namespace dal
{
    /// <summary>
    /// Has no fields; each call builds its own SQL text and parameter array.
    /// </summary>
    public class AddressBookDAL
    {
        /// <summary>
        /// Reads columns by ordinal: 0 Id, 1 UserId, 2 GroupId, 3 Surname through 9 Memo, 10
        /// AddTime and 11 IsBirthdayWarn. The Select * queries must therefore return the columns in
        /// exactly that order.
        /// </summary>
        private model.AddressBookModel FillData(OleDbDataReader reader)
        {
            model.AddressBookModel mdt = new model.AddressBookModel();
            try
            {
                // These three columns have no DBNull check, so a null value here throws and ends
                // in the catch below.
                mdt.Id = reader.GetInt32(0);
                mdt.UserId = reader.GetString(1);
                mdt.GroupId = reader.GetInt32(2);
                // A null text column becomes an empty string rather than null. The same pattern
                // repeats for Sex, Birthday, Mobile, Company, Email and Memo.
                if (reader.IsDBNull(3))
                {
                    mdt.Surname = "";
                }
                else
                {
                    mdt.Surname = reader.GetString(3);
                }
                if (reader.IsDBNull(4))
                {
                    mdt.Sex = "";
                }
                else
                {
                    mdt.Sex = reader.GetString(4);
                }
                if (reader.IsDBNull(5))
                {
                    mdt.Birthday = "";
                }
                else
                {
                    mdt.Birthday = reader.GetString(5);
                }
                if (reader.IsDBNull(6))
                {
                    mdt.Mobile = "";
                }
                else
                {
                    mdt.Mobile = reader.GetString(6);
                }
                if (reader.IsDBNull(7))
                {
                    mdt.Company = "";
                }
                else
                {
                    mdt.Company = reader.GetString(7);
                }
                if (reader.IsDBNull(8))
                {
                    mdt.Email = "";
                }
                else
                {
                    mdt.Email = reader.GetString(8);
                }
                if (reader.IsDBNull(9))
                {
                    mdt.Memo = "";
                }
                else
                {
                    mdt.Memo = reader.GetString(9);
                }
                if (reader.IsDBNull(10))
                {
                    // A missing AddTime is replaced by the current local time, so the model cannot
                    // tell a null date from a fresh one.
                    mdt.AddTime = DateTime.Now;
                }
                else
                {
                    mdt.AddTime = reader.GetDateTime(10);
                }
                if (reader.IsDBNull(11))
                {
                    // A null warning flag reads as 0.
                    mdt.IsBirthdayWarn = 0;
                }
                else
                {
                    mdt.IsBirthdayWarn = reader.GetInt32(11);
                }
            }
            catch (Exception ex)
            {
            }
            // If any read above throws, the exception is dropped and the model is returned with
            // only the fields set before the failure.
            return mdt;
        }

        /// <summary>
        /// Binds the value as a string, and Convert.ToString turns a null object into an empty
        /// string. OLE DB text commands match ? marks to parameters by position, so the name is
        /// only a label and parameter order must follow ? order.
        /// </summary>
        private static OleDbParameter TextParameter(string name, object value)
        {
            return new OleDbParameter(name, Convert.ToString(value));
        }

        /// <summary>
        /// Parses each comma-separated part as an int and writes it back, so "3, 7 ,12" becomes
        /// "3,7,12". An empty or non-numeric part throws FormatException, an out-of-range number
        /// throws OverflowException, and a null ids throws before Split.
        /// </summary>
        private static string IdList(string ids)
        {
            return string.Join(",", ids.Split(',')
                .Select(part => int.Parse(part.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                .ToArray());
        }

        /// <summary>
        /// Inserts one contact and returns true only when the command reports a positive count.
        /// </summary>
        public bool Add(AddressBookModel m)
        {
            // The template uses only index 1 (GroupId) and index 9 (AddTime) from this array; the
            // other values reach the database through parms.
            object[] objs = { m.UserId, m.GroupId, m.Surname, m.Sex, m.Birthday, m.Mobile, m.Company,
           m.Email, m.Memo, m.AddTime };
            // AddTime is formatted with the current culture's default DateTime pattern and wrapped
            // in quotes as a date literal, so the database must accept that text form.
            string strsql = string.Format("Insert Into T_AddressBook(" +
            " [UserId]" +
            " , " +
            " [GroupId]" +
            " , " +
            " [Surname]" +
            " , " +
            " [Sex]" +
            " , " +
            " [Birthday]" +
            " , " +
            " [Mobile]" +
            " , " +
            " [Company]" +
            " , " +
            " [Email]" +
            " , " +
            " [Memo]" +
            " , " +
            " [AddTime]" +
            "  ) Values(" +
            "  ?" +
            "  , " +
            "  {1}" +
            "  , " +
            "  ?" +
            "  , " +
            "  ?" +
            "  , " +
            "  ?" +
            "  , " +
            "  ?" +
            "  , " +
            "  ?" +
            "  , " +
            "  ?" +
            "  , " +
            "  ?" +
            "  , " +
            "  '{9}'" +
            "    )", objs);//插入语句
            // Eight parameters fill the eight ? marks in column order. Adding or moving a column
            // means changing the SQL and this array together.
            OleDbParameter[] parms = {
                TextParameter("@UserId", m.UserId),
                TextParameter("@Surname", m.Surname),
                TextParameter("@Sex", m.Sex),
                TextParameter("@Birthday", m.Birthday),
                TextParameter("@Mobile", m.Mobile),
                TextParameter("@Company", m.Company),
                TextParameter("@Email", m.Email),
                TextParameter("@Memo", m.Memo)
            };

            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, parms);
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        ///<summary>
        ///批量新增
        ///</summary>
        public int AddBatch(List<String> sql)
        {
            // Each string is a complete statement run with no parameters, and the method returns
            // whatever count BathExecuteNonQuery reports.
            return SqlHelper.BathExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, sql, null);
        }

        ///<summary>
        ///更新函数
        ///</summary>
        public bool Modify(AddressBookModel m)
        {
            // GroupId and Id are written into the text through {1} and {10}. Every other value,
            // including the UserId in the Where clause, is bound from parms.
            object[] objs = { m.UserId, m.GroupId, m.Surname, m.Sex, m.Birthday, m.Mobile, m.Company,
           m.Email, m.Memo, m.UserId, m.Id };
            string strsql = string.Format("Update  T_AddressBook Set" +
            "   [UserId]=?" +
            "  , " +
            " [GroupId]={1}" +
            "  , " +
            " [Surname]=?" +
            "  , " +
            " [Sex]=?" +
            "  , " +
            " [Birthday]=?" +
            "  , " +
            " [Mobile]=?" +
            "  , " +
            " [Company]=?" +
            "  , " +
            " [Email]=?" +
            "  , " +
            " [Memo]=?" +
            "    Where UserId=? and Id={10}  ", objs);//修改语句
            // Nine parameters fill the nine ? marks: eight for the Set list, then UserId again for
            // the Where clause, which is the last mark.
            OleDbParameter[] parms = {
                TextParameter("@UserId", m.UserId),
                TextParameter("@Surname", m.Surname),
                TextParameter("@Sex", m.Sex),
                TextParameter("@Birthday", m.Birthday),
                TextParameter("@Mobile", m.Mobile),
                TextParameter("@Company", m.Company),
                TextParameter("@Email", m.Email),
                TextParameter("@Memo", m.Memo),
                TextParameter("@WhereUserId", m.UserId)
            };
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, parms);
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 修改生日提醒状态
        /// </summary>
        public bool UpdateBirthdayShow(string UserId, int Id)
        {
            // Sets IsBirthdayWarn to 1 for the row with this Id and owner. Id is interpolated
            // through {1}, and UserId is bound as the single parameter.
            string strsql = string.Format("Update  T_AddressBook Set" +
            "  IsBirthdayWarn =1" +
            " Where UserId=? and Id={1}  ", UserId, Id);//修改语句
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", UserId));
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }


        ///<summary>
        ///动态修改函数
        ///</summary>
        public bool Modify(Dictionary<string, object> dic, int id, string userId)
        {
            // Builds the Set list in dictionary enumeration order, using keys verbatim as column
            // names. Int values go into the text; any other value becomes ? with its parameter
            // added in the same pass, which keeps marks and parameters in step. Example:
            // {GroupId=3, Memo="x"} gives "GroupId=3,Memo=?" with one parameter.
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                // A value boxed as another numeric type, such as long or decimal, is not int and
                // so is bound as a text parameter.
                if (!(dic[key] is int))
                {
                    sb.Append("?");
                    parms.Add(TextParameter("@" + key, dic[key]));
                }
                else
                {
                    sb.Append(dic[key]);
                }
                sb.Append(",");//拼接字符串后一般还有

            }
            // Cuts the trailing comma. An empty dictionary leaves sb empty, so the length is -1
            // and ToString throws ArgumentOutOfRangeException before any SQL runs.
            object[] objs = { sb.ToString(0, sb.Length - 1), id, userId };//去掉多余的逗号，拼接Object对象组，用于格式化字符串

            string strsql = string.Format("Update  T_AddressBook Set {0} Where Id={1} and UserId=?", objs);//修改语句
            // Added last because UserId=? is the final mark, after all the Set parameters.
            parms.Add(TextParameter("@UserId", userId));
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, parms.ToArray());
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        ///<summary>
        ///根据条件动态修改函数
        ///</summary>
        public bool ModifyByCondition(Dictionary<string, object> dic, String condition)
        {
            // Builds the Set list the same way as the dictionary Modify, but the caller's
            // condition is placed after Where as is. Only dictionary values get parameters, so the
            // condition must carry its own literal values.
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                if (!(dic[key] is int))
                {
                    sb.Append("?");
                    parms.Add(TextParameter("@" + key, dic[key]));
                }
                else
                {
                    sb.Append(dic[key]);
                }
                sb.Append(",");//拼接字符串后一般还有
            }
            // An empty dictionary throws here, just as in Modify.
            object[] objs = { sb.ToString(0, sb.Length - 1), condition };
            string strsql = string.Format("Update  T_AddressBook Set {0} Where {1}", objs);//修改语句
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, parms.ToArray());
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        ///<summary>
        ///批量修改分组函数
        ///</summary>
        public bool ModifyMore(Dictionary<string, object> dic, string ids, string userId)
        {
            // Applies one Set list to several rows of one owner, with ids normalised by IdList
            // into an in(...) list.
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                if (!(dic[key] is int))
                {
                    sb.Append("?");
                    parms.Add(TextParameter("@" + key, dic[key]));
                }
                else
                {
                    sb.Append(dic[key]);
                }
                sb.Append(",");//拼接字符串后一般还有
            }
            // IdList runs before anything executes and is outside any try, so a malformed ids
            // string throws to the caller and nothing is updated.
            object[] objs = { sb.ToString(0, sb.Length - 1), IdList(ids), userId };
            string strsql = string.Format("Update  T_AddressBook Set {0} Where Id in({1}) and UserId=?", objs);//修改语句
            // The owner parameter goes last to match UserId=?, which follows every Set mark.
            parms.Add(TextParameter("@UserId", userId));
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, parms.ToArray());
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        ///<summary>
        ///删除表格函数
        ///</summary>
        public bool Delete(int id, string userId)
        {
            // Only Id is interpolated; the owner is matched through the ? parameter. An Id that
            // belongs to another user deletes nothing, and the method returns false.
            string strsql = string.Format("Delete From T_AddressBook Where id={0} and UserId=?", id, userId);
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", userId));
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        ///<summary>
        ///批量删除表格函数
        ///</summary>
        public bool DeleteMore(string ids, string userId)
        {
            // Example: ids "4, 9" becomes in(4,9). Every listed row must also match userId, and
            // the result is true if at least one row was removed.
            string strsql = string.Format("Delete From  T_AddressBook Where id in({0}) and UserId=?", IdList(ids), userId);
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", userId));
            if (flag > 0)
            {
                return true;
            }
            else
                return false;
        }

        ///<summary>
        ///获取最大Id
        ///</summary>
        public int GetId()
        {
            // Starts at 0, so any failure below leaves 0 as the result.
            int num = 0;
            try
            {
                string strsql = string.Format("Select max(Id) From T_AddressBook");
                Console.WriteLine(strsql);
                object result = SqlHelper.ExecuteScalar(GlobalModel.Basedbstr, CommandType.Text, strsql);
                // On an empty table max(Id) is DBNull, and Convert.ToInt32 throws
                // InvalidCastException for it. The catch absorbs that, so 0 is returned; a null
                // result also converts to 0.
                num = Convert.ToInt32(result);
            }
            catch (Exception ex)
            {
            }
            return num;
        }

        ///<summary>
        ///单体对象函数
        ///</summary>
        public AddressBookModel Get(int id, string userId)
        {
            try
            {
                // Id is interpolated and the owner is bound. Only the first matching row is read,
                // and both no match and a caught exception end in null.
                string strsql = string.Format("Select * From T_AddressBook Where Id={0} and UserId=?", id, userId);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", userId)))
                {
                    if (reader.Read())
                    {
                        return FillData(reader);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        ///<summary>
        ///总体对象函数
        ///</summary>
        public List<AddressBookModel> GetAll(string userId)
        {
            try
            {
                // The list is created inside try, so a caller gets an empty list when no rows
                // match but null when the query throws.
                List<AddressBookModel> list = new List<AddressBookModel>();
                string strsql = string.Format("Select * From T_AddressBook Where UserId=?", userId);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", userId)))
                {
                    while (reader.Read())
                    {
                        list.Add(FillData(reader));
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        ///<summary>
        ///总体对象函数，根据不同的条件
        ///</summary>
        public List<AddressBookModel> GetAllByCondition(string condition, params OleDbParameter[] parms)
        {
            // A null or empty condition returns null without querying, which is the same value a
            // failure returns.
            if (string.IsNullOrEmpty(condition))
            {
                return null;
            }
            try
            {
                List<AddressBookModel> list = new List<AddressBookModel>();
                // The condition text follows Where verbatim, and parms must supply one parameter
                // per ? in it, in order. Results come newest Id first.
                string strsql = string.Format("Select * From T_AddressBook Where {0} Order By Id Desc", condition);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, parms))
                {
                    while (reader.Read())
                    {
                        list.Add(FillData(reader));
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        ///<summary>
        ///检索函数
        ///</summary>
        public List<AddressBookModel> GetList(int groupId, string userId)
        {
            try
            {
                List<AddressBookModel> list = new List<AddressBookModel>();
                // Filters by group and owner, newest Id first; groupId is interpolated and userId
                // is bound.
                string strsql = string.Format("Select * From T_AddressBook Where GroupId={0} and UserId=? order by Id desc", groupId, userId);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", userId)))
                {
                    while (reader.Read())
                    {
                        list.Add(FillData(reader));
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        ///<summary>
        ///分页函数
        ///</summary>
        public DataPageModel GetPageList(string condition, string orderColumn, string order, int pageSize, int pageNum)
        {
            try
            {
                string tableName = "T_AddressBook";
                // DBPage.SelectPage returns a model holding an open reader. The using block
                // disposes it after all rows are copied into DataList, so callers should read
                // DataList, not Reader.
                DataPageModel mdl = DBPage.SelectPage(GlobalModel.Basedbstr, tableName, condition, orderColumn, order, pageSize, pageNum);
                if (mdl != null)
                {
                    using (OleDbDataReader reader = mdl.Reader)
                    {
                        List<AddressBookModel> list = new List<AddressBookModel>();
                        while (reader.Read())
                        {
                            list.Add(FillData(reader));
                        }
                        mdl.DataList = list;
                    }
                }
                // A null model from DBPage passes straight through as null.
                return mdl;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        public DataPageModel SelectPage(int pageSize, int pageNum, string condition, params OleDbParameter[] parms)
        {
            try
            {
                // Works like GetPageList, but always sorts by Id descending and forwards parms for
                // the ? marks in condition.
                DataPageModel mdl = DBPage.SelectPage2(GlobalModel.Basedbstr, "T_AddressBook", condition, "Id", "Desc", pageSize, pageNum, parms);
                if (mdl != null)
                {
                    List<AddressBookModel> list = new List<AddressBookModel>();
                    using (OleDbDataReader reader = mdl.Reader)
                    {
                        while (reader.Read())
                        {
                            list.Add(FillData(reader));
                        }
                    }
                    // DataList is set only after the reader has been drained and disposed; an
                    // exception while reading skips it and the method returns null.
                    mdl.DataList = list;
                }
                return mdl;
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
