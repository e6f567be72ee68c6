/*
 * Reads and writes rows of the T_Template table over OLE DB, always with GlobalModel.Basedbstr as
 * the connection string. Inserts and updates bind values positionally through CreateParameter and
 * report true on a positive result from SqlHelper.ExecuteNonQuery. Readers are turned into
 * TemplateModel objects by FillData. Lookup methods differ in failure handling: Get, GetByGroupId
 * and GetAll rethrow exceptions, while GetByCondition returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using model;

namespace dal
{
    public class TemplateDAL
    {
        #region 私有方法
        /// <summary>
        /// Columns are read by ordinal, so Select * must yield Id, GroupId, Content, ColumnStr,
        /// ProductType, AddTime in that order. No column is checked for DBNull, so a null in any of
        /// them makes its typed getter throw.
        /// </summary>
        private TemplateModel FillData(OleDbDataReader reader)
        {
            TemplateModel m = new TemplateModel();
			m.Id =reader.GetInt32(0);
 
			m.GroupId =reader.GetInt32(1);

			m.Content =reader.GetString(2);

			m.ColumnStr =reader.GetString(3);

			m.ProductType =reader.GetInt32(4);

			m.AddTime =reader.GetDateTime(5);

            
            return m;
        }

        /// <summary>
        /// Unnamed because OLE DB matches ? by position. null becomes DBNull.Value, and DateTime
        /// values are explicitly typed OleDbType.Date.
        /// </summary>
        private static OleDbParameter CreateParameter(object value)
        {
            OleDbParameter p = new OleDbParameter();
            p.Value = value ?? DBNull.Value;
            if (value is DateTime)
            {
                p.OleDbType = OleDbType.Date;
            }
            return p;
        }
        #endregion

        #region 数据库操作方法
        public bool Add(TemplateModel m)
        {
            // The order must follow the bracketed column list of the insert. Content and ColumnStr
            // fall back to "" when null, and Id is not inserted.
            OleDbParameter[] parms = new OleDbParameter[]{
			CreateParameter(m.GroupId),
			CreateParameter(m.Content ?? ""),
			CreateParameter(m.ColumnStr ?? ""),
			CreateParameter(m.ProductType),
			CreateParameter(m.AddTime)
        };
            string sql = "Insert Into T_Template( [GroupId],[Content] ,[ColumnStr],[ProductType],[AddTime]  ) Values(  ?  ,   ?  ,   ? ,?,?)";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        public bool Modify(TemplateModel m)
        {
            // The same five values as Add, in the same order, followed by Id for the Where ID=?
            // placeholder.
            OleDbParameter[] parms = new OleDbParameter[]{
			CreateParameter(m.GroupId),
			CreateParameter(m.Content ?? ""),
			CreateParameter(m.ColumnStr ?? ""),
			CreateParameter(m.ProductType),
			CreateParameter(m.AddTime),
			CreateParameter(m.Id)
        };
            string sql = "Update  T_Template Set   [GroupId]=?,[Content]=? ,[ColumnStr]=?,[ProductType]=?,[AddTime]=? Where ID=?   ";
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Each key becomes "key=?" in the text and its value a parameter at the same position.
        /// Unlike the string-keyed updates that substitute "", a null value here goes to
        /// CreateParameter as is and is stored as DBNull.Value.
        /// </summary>
        public bool Modify(Dictionary<string, Object> dic, int id)
        {
            StringBuilder sbr = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (var key in dic.Keys)
            {
                sbr.Append(key);
                sbr.Append("=?");
                parms.Add(CreateParameter(dic[key]));
                sbr.Append(",");
            }
            // The trailing comma is cut off, and id is formatted into the text rather than bound.
            Object[] objs = new object[]{
			sbr.ToString(0,sbr.Length-1),
			id
        };
            string sql = string.Format("Update  T_Template Set {0} Where Id={1}", objs);
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms.ToArray());
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        public bool Delete(int id)
        {
            string sql = string.Format("Delete From T_Template Where id={0}", id);
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        public bool DeleteMore(string ids)
        {
            string sql = string.Format("Delete From T_Template Where id in({0})", ids);
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql);
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Exceptions are rethrown to the caller; null is returned only when no row has the given
        /// ID.
        /// </summary>
        public TemplateModel Get(int id)
        {
            try
            {
                string sql = string.Format("Select * From T_Template Where ID={0}", id);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, null))
                {
                    if (reader.Read())
                    {
                        return FillData(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }
        /// <summary>
        /// condition is the body of the Where clause and may contain ? placeholders, bound in order
        /// to parms. Rows come back newest Id first. Any exception returns null, so null signals
        /// failure while an empty list means no match.
        /// </summary>
        public List<TemplateModel> GetByCondition(string condition, params OleDbParameter[] parms)
        {
            List<TemplateModel> lis = new List<TemplateModel>();
            try
            {
                string sql = string.Format("Select * From T_Template Where {0} Order By Id DESC", condition);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms))
                {
                    while (reader.Read())
                    {
                        lis.Add(FillData(reader));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return lis;
        }
        /// <summary>
        /// The Set list is built as in the id-based overload, with parameters only from the
        /// dictionary values, so condition gets none of its own. With a null or empty condition no
        /// Where clause is added and the update applies to every row of T_Template.
        /// </summary>
        public bool Modify(Dictionary<string, Object> dic, string condition)
        {
            StringBuilder sbr = new StringBuilder();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            foreach (var key in dic.Keys)
            {
                sbr.Append(key);
                sbr.Append("=?");
                parms.Add(CreateParameter(dic[key]));
                sbr.Append(",");
            }
            // Only {0} is used by this first format; the condition element is used by the second
            // format.
            Object[] objs = new object[] { sbr.ToString(0, sbr.Length - 1), condition };
            string sql = string.Format("Update  T_Template Set {0}", objs);
            if (!string.IsNullOrEmpty(condition))
            {
                objs = new object[] { sbr.ToString(0, sbr.Length - 1), condition };
                sql = string.Format("Update  T_Template Set {0} Where {1}", objs);
            }
            Console.WriteLine(sql);
            int result = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, parms.ToArray());
            if (result > 0)
            {
                return true;
            }
            else return false;
        }

        #endregion
        #region
        /// <summary>
        /// The query filters on GroupId alone and keeps the database's row order; exceptions reach
        /// the caller.
        /// </summary>
        public List<TemplateModel> GetByGroupId(int groupId, int ptype)
        {
            List<TemplateModel> lis = new List<TemplateModel>();
            try
            {
                string sql = string.Format("Select * From T_Template Where [GroupId]={0}",groupId);
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, null))
                {
                    while (reader.Read())
                    {
                        lis.Add(FillData(reader));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lis;
        }
        #endregion
        #region
        /// <summary>
        /// Loads every template row in the database's order; exceptions reach the caller.
        /// </summary>
        public List<TemplateModel> GetAll(int ptype)
        {
            List<TemplateModel> lis = new List<TemplateModel>();
            try
            {
                string sql = "Select * From T_Template";
                using (OleDbDataReader reader = SqlHelper.ExecuteReader(GlobalModel.Basedbstr, System.Data.CommandType.Text, sql, null))
                {
                    while (reader.Read())
                    {
                        lis.Add(FillData(reader));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lis;
        }
        #endregion
    }
}
