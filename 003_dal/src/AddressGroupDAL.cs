/*
 * Reads and writes contact groups in T_AddressGroup; FillData maps each row's Id, UserId and
 * GroupName by ordinal into an AddressGroupModel. Writes build UPDATE, INSERT and DELETE text that
 * SqlHelper runs against GlobalModel.Basedbstr. Names, owner ids and dictionary values go in as
 * positional ? parameters from TextParameter, while numeric ids are written into the text, with
 * IdList normalising comma-separated id lists first. Writes return true on a positive count; reads
 * return null for no row or a caught exception, and paging copies DBPage's reader into DataList.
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
    public class AddressGroupDAL
    {
        /// <summary>
        /// No DBNull checks: a null in any of the three columns throws, and every read method that
        /// calls this catches it and returns null.
        /// </summary>
        private model.AddressGroupModel FillData(OleDbDataReader reader)
        {
            model.AddressGroupModel mdt = new model.AddressGroupModel();
            mdt.Id = reader.GetInt32(0);
            mdt.UserId = reader.GetString(1);
            mdt.GroupName = reader.GetString(2);
            return mdt;
        }

        /// <summary>
        /// Binds the value as text, with null becoming an empty string; OLE DB matches ? marks to
        /// parameters by position, not by name.
        /// </summary>
        private static OleDbParameter TextParameter(string name, object value)
        {
            return new OleDbParameter(name, Convert.ToString(value));
        }

        /// <summary>
        /// Each comma-separated part must parse as an int, so "2,5" passes but "2,,5" throws
        /// FormatException on the empty part.
        /// </summary>
        private static string IdList(string ids)
        {
            return string.Join(",", ids.Split(',')
                .Select(part => int.Parse(part.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))
                .ToArray());
        }

        ///<summary>
        ///新增函数
        ///</summary>
        public bool Add(AddressGroupModel m)
        {
            // The template has no braces, so Format returns it unchanged and both values arrive
            // through parms.
            object[] objs = { m.UserId, m.GroupName };//方便使用
            string strsql = string.Format("Insert Into T_AddressGroup(" +
            " UserId" +
            " , " +
            " GroupName" +
            "  " +
            ") Values(" +
            "  ?" +
            "  , " +
            "  ?" +
            "    " +
            ")", objs);//插入语句
            // UserId comes first, then GroupName, to match the column order in the insert.
            OleDbParameter[] parms = {
                TextParameter("@UserId", m.UserId),
                TextParameter("@GroupName", m.GroupName)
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
        ///更新函数
        ///</summary>
        public bool Modify(AddressGroupModel m)
        {
            // Only {2}, the Id, is interpolated; GroupName and UserId fill the two ? marks in that
            // order.
            object[] objs = { m.GroupName, m.UserId, m.Id };//方便使用
            string strsql = string.Format("Update T_AddressGroup Set" +
            "   GroupName=?" +
            " Where UserId=? and Id={2}   ", objs);//修改语句
            OleDbParameter[] parms = {
                TextParameter("@GroupName", m.GroupName),
                TextParameter("@UserId", m.UserId)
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
        ///根据条件修改名称
        ///</summary>
        public bool ModifyByCondition(Dictionary<string, object> dic, String condition)
        {
            // Every dictionary value, ints included, becomes a text parameter, in the same
            // enumeration order as its ? mark.
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                sb.Append("?");
                parms.Add(TextParameter("@" + key, dic[key]));
                sb.Append(",");//拼接字符串后一般还有,
            }
            // An empty dictionary makes the length -1, and ToString throws
            // ArgumentOutOfRangeException.
            object[] objs = { sb.ToString(0, sb.Length - 1) };//去掉多余的逗号,拼接Object对象组
            string strsql = string.Format("Update  T_AddressGroup Set {0}", objs);//修改语句
            // Without a condition the statement has no Where clause and updates every row in
            // T_AddressGroup.
            if (!string.IsNullOrEmpty(condition))
            {
                objs = new object[] { sb.ToString(0, sb.Length - 1), condition };
                strsql = string.Format("Update  T_AddressGroup Set {0} Where {1}", objs);//修改语句
            }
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
        ///动态修改函数
        ///</summary>
        public bool Modify(Dictionary<string, object> dic, int id)
        {
            // The row is matched on Id only, and all values are bound as text in dictionary order.
            // An empty dictionary throws at the comma trim below.
            StringBuilder sb = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                sb.Append(key);
                sb.Append("=");
                sb.Append("?");
                parms.Add(TextParameter("@" + key, dic[key]));
                sb.Append(",");//拼接字符串后一般还有
            }
            object[] objs = { sb.ToString(0, sb.Length - 1), id };//去掉多余的逗号，拼接Object对象组，用于格式化字符串
            string strsql = string.Format("Update  T_AddressGroup Set {0} Where Id={1}", objs);//修改语句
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
        public bool Delete(int id)
        {
            // Removes by Id only; no parameters are passed because the only value is an int.
            string strsql = string.Format("Delete From T_AddressGroup Where id={0}", id);
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql);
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
        public bool DeleteMore(string ids)
        {
            // IdList throws for any non-integer part before the command runs, and there is no try
            // here, so the exception reaches the caller.
            string strsql = string.Format("Delete From T_AddressGroup Where id in({0})", IdList(ids));
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql);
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
            int num = 0;
            try
            {
                string strsql = string.Format("Select max(Id) From T_AddressGroup");
                Console.WriteLine(strsql);
                object result = SqlHelper.ExecuteScalar(GlobalModel.Basedbstr, CommandType.Text, strsql);
                // An empty table's max(Id) is DBNull, which Convert.ToInt32 rejects; the catch
                // turns that into a result of 0.
                num = Convert.ToInt32(result);
            }
            catch (Exception ex)
            {
            }
            return num;
        }

        ///<summary>
        ///列表函数
        ///</summary>
        public List<AddressGroupModel> GetAll(string userId)
        {
            try
            {
                List<AddressGroupModel> list = new List<AddressGroupModel>();
                // Newest groups come first, and the owner is bound through the single ? parameter.
                string strsql = string.Format("Select * From T_AddressGroup Where UserId=? Order By Id Desc", userId);
                Console.WriteLine(strsql);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@UserId", userId)))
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
        ///单体对象函数
        ///</summary>
        public AddressGroupModel Get(int id)
        {
            try
            {
                // Returns the first row with this Id, or null for no match or any caught
                // exception.
                string strsql = string.Format("Select * From T_AddressGroup Where Id={0}", id);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql))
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
        ///单体对象函数
        ///</summary>
        public AddressGroupModel Get(string groupName, string userId)
        {
            try
            {
                // GroupName and UserId are bound in that order to match the two ? marks; if a name
                // repeats for one owner, the first row the reader yields wins.
                string strsql = string.Format("Select * From T_AddressGroup Where GroupName=? and UserId=?", groupName, userId);
                OleDbParameter[] parms = {
                    TextParameter("@GroupName", groupName),
                    TextParameter("@UserId", userId)
                };
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, parms))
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

        public DataPageModel GetPageList(string condition, string orderColumn, string order, int pageSize, int pageNum)
        {
            try
            {
                string tableName = "T_AddressGroup";
                // Same pattern as the address book paging: the reader is drained into DataList and
                // disposed. A null model passes through, and an exception yields null.
                DataPageModel mdl = DBPage.SelectPage(GlobalModel.Basedbstr, tableName, condition, orderColumn, order, pageSize, pageNum);
                if (mdl != null)
                {
                    using (OleDbDataReader reader = mdl.Reader)
                    {
                        List<AddressGroupModel> list = new List<AddressGroupModel>();
                        while (reader.Read())
                        {
                            list.Add(FillData(reader));
                        }
                        mdl.DataList = list;
                    }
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
