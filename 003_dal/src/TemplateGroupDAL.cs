/*
 * Stores template groups in T_TemplateGroup, each row mapped by ordinal to an Id, a ProductType
 * and a GroupName in a TemplateGroupModel. Writes put numeric values into the SQL text and bind
 * the group name as a positional ? parameter, then report success when SqlHelper returns a
 * positive count. Unlike the address classes, the reads rethrow any exception instead of returning
 * null. A null from a single-row Get therefore means only that no row matched.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using model;

namespace dal
{
    public class TemplateGroupDAL
    {
        /// <summary>
        /// No DBNull handling: a null column throws, and the read methods pass that exception on to
        /// their caller.
        /// </summary>
        private model.TemplateGroupModel FillData(OleDbDataReader reader)
        {
            model.TemplateGroupModel mdt = new model.TemplateGroupModel();
            mdt.Id = reader.GetInt32(0);
            mdt.ProductType = reader.GetInt32(1);
            mdt.GroupName = reader.GetString(2);
            return mdt;
        }

        /// <summary>
        /// Binds the value as text; because OLE DB matches ? marks by position, each statement here
        /// has exactly one mark for this parameter.
        /// </summary>
        private static OleDbParameter TextParameter(string name, object value)
        {
            return new OleDbParameter(name, Convert.ToString(value));
        }

        ///<summary>
        ///新增函数
        ///</summary>
        public bool Add(TemplateGroupModel m)
        {
            // ProductType is written into the text through {0}, and GroupName fills the single ?
            // mark.
            object[] objs = { m.ProductType, m.GroupName };//方便使用
            string strsql = string.Format("Insert Into T_TemplateGroup(" +
            " [ProductType]" +
            "," +
            "[GroupName]" +
            "  " +
            ") Values(" +
            "  {0}" +
            "  , " +
            "  ?" +
            "  " +
            ")", objs);//插入语句

            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@GroupName", m.GroupName));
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
        public bool Modify(int id, string groupName)
        {
            // The id is interpolated through {1}, and the new name fills the ? mark from the bound
            // parameter.
            object[] objs = { groupName, id };//方便使用
            string strsql = string.Format("Update  T_TemplateGroup Set" +
            " [GroupName]=?" +
            " Where ID={1} ", objs);//修改语句
            Console.WriteLine(strsql);
            int flag = SqlHelper.ExecuteNonQuery(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@GroupName", groupName));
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
            // Deletes by ID only and returns false when no row has that ID.
            string strsql = string.Format("Delete From T_TemplateGroup Where ID={0}", id);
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
        ///单体对象函数
        ///</summary>
        public TemplateGroupModel Get(int id)
        {
            try
            {
                // Id is interpolated; the first row is mapped, and no match gives null.
                string strsql = string.Format("Select * From T_TemplateGroup Where ID={0}", id);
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
                // Rethrows to the caller, so connection and mapping failures surface instead of
                // becoming null.
                throw ex;
            }
            return null;
        }

        ///<summary>
        ///单体对象函数
        ///</summary>
        public TemplateGroupModel Get(int ptype, string groupName)
        {
            try
            {
                // Matches on GroupName, bound as the only parameter, and returns the first such
                // row or null.
                string strsql = string.Format("Select * From T_TemplateGroup Where [GroupName]=?", ptype, groupName);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@GroupName", groupName)))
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

        ///<summary>
        ///单体对象函数
        ///</summary>
        public TemplateGroupModel Get(string groupName)
        {
            try
            {
                // Same lookup by name; with duplicate names, whichever row the reader yields first
                // is returned.
                string strsql = string.Format("Select * From T_TemplateGroup Where [GroupName]=?", groupName);
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql, TextParameter("@GroupName", groupName)))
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

        ///<summary>
        ///总体对象函数
        ///</summary>
        public List<TemplateGroupModel> GetAll()
        {
            // The list is created before try, so no rows gives an empty list, while a failure
            // throws rather than returning partial results.
            List<TemplateGroupModel> list = new List<TemplateGroupModel>();
            try
            {
                string strsql = "Select * From T_TemplateGroup";
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql))
                {
                    while (reader.Read())
                    {
                        list.Add(FillData(reader));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        ///<summary>
        ///总体对象函数
        ///</summary>
        public List<TemplateGroupModel> GetAll(int productType)
        {
            // Rows are appended in reader order, and a failure while reading rethrows, so the
            // caller never receives a half-filled list.
            List<TemplateGroupModel> list = new List<TemplateGroupModel>();
            try
            {
                string strsql = "Select * From T_TemplateGroup";
                using (OleDbDataReader reader = SqlHelper
                .ExecuteReader(GlobalModel.Basedbstr, CommandType.Text, strsql))
                {
                    while (reader.Read())
                    {
                        list.Add(FillData(reader));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }
    }
}
