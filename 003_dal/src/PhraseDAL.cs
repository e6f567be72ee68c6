/*
 * Reads and writes rows of the T_Phrase table through SqlHelper and DBPage, always using the
 * connection string in model.GlobalModel.Basedbstr. Rows coming back are turned into PhraseModel
 * objects by FillData, which reads columns by position, so every "Select *" depends on the table's
 * column order. Writes build SQL with string.Format: int and date values go straight into the
 * text, while string values become positional ? placeholders whose OleDbParameter list must follow
 * the same order. Each command text is echoed to the console, and GetId, Get, GetByCondition and
 * GetPageList swallow exceptions, while the other methods let them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;

namespace dal
{
    /// <summary>
    ///数据访问类:常用语
    /// </summary>
	public class PhraseDAL
	{
		#region 私有方法

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        private model.PhraseModel FillData(OleDbDataReader reader)
        {
            // Ordinals 0 to 4 must be Id, UserId, GroupId, Content and AddTime with these exact
            // types; the typed getters throw on a NULL column, which the reading callers catch and
            // turn into a null result.
            model.PhraseModel m = new model.PhraseModel();
            m.Id = reader.GetInt32(0);
               m.UserId = reader.GetString(1);
               m.GroupId = reader.GetInt32(2);
               m.Content = reader.GetString(3);
               m.AddTime = reader.GetDateTime(4);
            return m; //返回对象
        }
		#endregion

        #region 公共方法

        /// <summary>
        /// 获取最大的Id
        /// </summary>
        /// <returns></returns>
        public int GetId()
        {
            int id = 0;
            try
            {
                string sqlCmd = string.Format("Select max(Id) From T_Phrase");

                Console.WriteLine(sqlCmd);

                // On an empty table max(Id) comes back as DBNull, Convert.ToInt32 throws on it and
                // the catch leaves id at 0, so an empty table and a failed query both return 0.
                object obj = SqlHelper.ExecuteScalar(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd);
                id = Convert.ToInt32(obj);
            }
            catch (Exception)
            { }
            return id;
        }

        /// <summary>
        /// 查询某查询组下总数
        /// </summary>
        /// <param name="groupId">组Id</param>
        /// <param name="userId">员工手机号</param>
        /// <returns></returns>
        public int GetCount(int groupId, string userId)
        {
            int count = 0;

            // groupId is an int and is written into the text, while userId is bound to the single
            // ? placeholder; for groupId 2 the text reads "GroupId=2 and userId=?".
            string sqlCmd = string.Format("Select count(*) From T_Phrase Where GroupId={0} and userId=?", groupId);

            object obj = SqlHelper.ExecuteScalar(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd,
                new OleDbParameter("@userId", (object)userId ?? DBNull.Value));
            count = Convert.ToInt32(obj);
            return count;
        }
        
        /// <summary>
        /// 添加常用语
        /// </summary>
        /// <param name="m">常用语Model对象</param>
        /// <returns></returns>
        public bool Add(model.PhraseModel m)
        {
            // Only the two ? placeholders are parameters, UserId first and Content second, and the
            // parameters below are passed in that same order. GroupId and AddTime are formatted
            // into the text, AddTime through its default string form inside quotes. Id is not in
            // the column list.
            string sqlCmd = string.Format("Insert Into T_Phrase(" +
                "  UserId " + // 手机号
                ",  GroupId " + // 常用语Id
                ",  Content " + // 常用语内容
                ",  AddTime " + // 添加日
                " ) Values( " +
                "  ?  " + // 手机号
                ",   {0}  " + // 常用语Id
                ",   ?  " + // 常用语内容
                ",   '{1}'    " + // 添加日
                " )", 
                m.GroupId, // 常用语Id
                m.AddTime // 添加日
                );

            Console.WriteLine(sqlCmd);

            // A null UserId or Content is sent as DBNull.Value, so it is stored as SQL NULL
            // instead of failing.
            int result = SqlHelper.ExecuteNonQuery(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd,
                new OleDbParameter("@UserId", (object)m.UserId ?? DBNull.Value),
                new OleDbParameter("@Content", (object)m.Content ?? DBNull.Value));
            // True when at least one row was inserted.
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改常用语
        /// </summary>
        /// <param name="m">常用语Model对象</param>
        /// <returns></returns>
        public bool Modify(model.PhraseModel m)
        {
            // UserId is left unchanged. GroupId and AddTime are written into the text inside
            // quotes, and Content is the only ? parameter. The row is chosen by m.Id.
            string sqlCmd = string.Format("Update  T_Phrase Set " +
                "    " + // 手机号
                "GroupId='{0}'  " + // 常用语Id
                ",  Content=?  " + // 常用语内容
                ",  AddTime='{1}' " + // 添加日
                "Where Id={2}   " + // 标识
                "", 
                m.GroupId, // 常用语Id
                m.AddTime, // 添加日
                m.Id // 标识
                );

            Console.WriteLine(sqlCmd);

            int result = SqlHelper.ExecuteNonQuery(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd,
                new OleDbParameter("@Content", (object)m.Content ?? DBNull.Value));
            // False when no row has m.Id.
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过编号修改常用语
        /// </summary>
        /// <param name="dic">修改内容集合</param>
        /// <param name="id">常用语标识</param>
        /// <returns></returns>
        public bool Modify(Dictionary<string, object> dic, int id)
        {
            // Builds a "column=value," list from the dictionary. Int values are written literally,
            // and any other value, null included, becomes a ? with a matching parameter in loop
            // order. For {Content:"hi", GroupId:3} the list is "Content=?,GroupId=3" with
            // @p0="hi".
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                strSql.Append(key);
                strSql.Append("=");
                if (!(dic[key] is int))
                {
                    strSql.Append("?");
                    parameters.Add(new OleDbParameter("@p" + parameters.Count, dic[key] ?? DBNull.Value));
                }
                else
                {
                    strSql.Append(dic[key]);
                    
                }
                strSql.Append(",");
            }

            // ToString(0, Length-1) drops the trailing comma; an empty dictionary makes the length
            // -1 and throws, so at least one entry is required.
            string sqlCmd = string.Format("Update  T_Phrase Set {0} Where Id={1}", strSql.ToString(0,strSql.Length-1), id);

            Console.WriteLine(sqlCmd);

            int result = SqlHelper.ExecuteNonQuery(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd, parameters.ToArray());
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据条件修改常用语信息
        /// </summary>
        /// <param name="dic">条件修改内容集合</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public bool Modify(Dictionary<string, object> dic, string condition)
        {
            // Builds the same "column=value" list as the Modify overload that takes an id: ints
            // are written inline, and every other value becomes a positional ? parameter.
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            foreach (string key in dic.Keys)
            {
                strSql.Append(key);
                strSql.Append("=");
                if (!(dic[key] is int))
                {
                    strSql.Append("?");
                    parameters.Add(new OleDbParameter("@p" + parameters.Count, dic[key] ?? DBNull.Value));
                }
                else
                {
                    strSql.Append(dic[key]);

                }
                strSql.Append(",");
            }

            // With a null or empty condition the statement has no Where, so every row in T_Phrase
            // is updated.
            string sqlCmd = string.Format("Update  T_Phrase Set {0}", strSql.ToString(0, strSql.Length - 1));
            if (!string.IsNullOrEmpty(condition))
            {
                // condition is inserted as raw SQL text; only the dictionary values are passed as
                // parameters.
                sqlCmd = string.Format("Update  T_Phrase Set {0} Where {1}", strSql.ToString(0, strSql.Length - 1), condition);
            }
            Console.WriteLine(sqlCmd);

            int result = SqlHelper.ExecuteNonQuery(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd, parameters.ToArray());
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过编号删除常用语
        /// </summary>
        /// <param name="id">常用语标识</param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            // True only if a row with this id was removed.
            string sqlCmd = string.Format("Delete From T_Phrase Where id={0}", id);

            Console.WriteLine(sqlCmd);

            int result = SqlHelper.ExecuteNonQuery(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd);
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过多个编号字符串删除多条信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteMore(string ids)
        {
            List<int> idList = new List<int>();
            // Each comma-separated piece is trimmed and parsed, so "3, 5,8" becomes "Id
            // in(3,5,8)". An empty piece, as in "3,5,", or a non-numeric one throws
            // FormatException before any SQL is sent.
            foreach (string part in ids.Split(','))
            {
                idList.Add(int.Parse(part.Trim()));
            }
            string sqlCmd = string.Format("Delete From T_Phrase Where Id in({0})", string.Join(",", idList));
            Console.WriteLine(sqlCmd);
            // True when at least one of the listed ids was deleted.
            int result = SqlHelper.ExecuteNonQuery(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd);
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过标识查询常用语
        /// </summary>
        /// <param name="id">常用语标识</param>
        /// <returns></returns>
        public model.PhraseModel Get(int id)
        {
            try
            {
                // Only the first matching row is read. Null is returned both when no row matches
                // and when any exception occurs.
                string sqlCmd = string.Format("Select * From T_Phrase Where Id={0}", id);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(model.GlobalModel.Basedbstr, CommandType.Text, sqlCmd, null))
                {
                    if (reader.Read())
                    {
                        return FillData(reader);
                    }
                }
            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// 根据条件获取常用语
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public List<model.PhraseModel> GetByCondition(string condition, params OleDbParameter[] parms)
        {
            // The query always contains "Where", so condition must not be empty. parms are bound
            // in order to the ? placeholders inside condition. Results come back with the highest
            // Id first.
            List<model.PhraseModel> dataList = new List<model.PhraseModel>();
            try
            {
                string sql = string.Format("Select * From T_Phrase Where {0} Order By Id DESC", condition);

                using (OleDbDataReader reader = SqlHelper.ExecuteReader(model.GlobalModel.Basedbstr, CommandType.Text, sql, parms))
                {
                    while (reader.Read())
                    {
                        dataList.Add(FillData(reader));
                    }
                }
            }
            catch (Exception)
            {
                // Null here signals an error, which callers can tell apart from an empty list
                // meaning no match.
                return null;
            }
            return dataList;
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="condition">查询条件</param>
        ///<param name="orderColumn">排序字段</param>
        /// <param name="order">升降方式</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageNum">页号</param>
        /// <returns></returns>
        public model.DataPageModel GetPageList(string condition, string orderColumn, string order, int pageSize, int pageNum)
        {
            try
            {
                string tableName = "T_Phrase";

                // SelectPage hands back a page whose Reader is still open; it is read here and
                // closed by the using block once DataList is filled.
                model.DataPageModel page = DBPage.SelectPage(model.GlobalModel.Basedbstr, tableName, condition, orderColumn, order, pageSize, pageNum);
                if (page != null)
                {
                    using (OleDbDataReader reader = page.Reader)
                    {
                        List<model.PhraseModel> dataList = new List<model.PhraseModel>();
                        while (reader.Read())
                        {
                            dataList.Add(FillData(reader));
                        }

                        page.DataList = dataList;
                    }

                }

                // A null page from SelectPage is passed through as null, the same value returned
                // when an exception is caught.
                return page;
            }
            catch (Exception) { }
            return null;
        }

        #endregion
	}
}
