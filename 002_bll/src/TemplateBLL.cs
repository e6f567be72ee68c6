using System;
using System.Collections.Generic;
using System.Data.OleDb;
using dal;
using model;

namespace bll
{
    /// <summary>
    /// 模版：产品类型按 DAL 的方式传入。出错时记日志，返回 false 或 null
    /// </summary>
    public class TemplateBLL
    {
        TemplateDAL dal = new TemplateDAL();
        LoginCheck log = new LoginCheck();

        public TemplateModel Get(int id)
        {
            try
            {
                return dal.Get(id);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.Get()=>Exception:" + ex.Message);
            }
            return null;
        }

        public bool Add(TemplateModel m)
        {
            try
            {
                return dal.Add(m);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.Add()=>Exception:" + ex.Message);
            }
            return false;
        }

        public bool Modify(TemplateModel m)
        {
            try
            {
                return dal.Modify(m);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.Modify()=>Exception:" + ex.Message);
            }
            return false;
        }

        public bool Delete(int id)
        {
            try
            {
                return dal.Delete(id);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.Delete()=>Exception:" + ex.Message);
            }
            return false;
        }

        public bool DeleteMore(string ids)
        {
            try
            {
                return dal.DeleteMore(ids);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.DeleteMore()=>Exception:" + ex.Message);
            }
            return false;
        }

        public List<TemplateGroupModel> GetAllGroup(ProductTypeEnum t)
        {
            try
            {
                return new TemplateGroupDAL().GetAll((int)t);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.GetAllGroup()=>Exception:" + ex.Message);
            }
            return null;
        }

        public List<TemplateModel> GetAll(ProductTypeEnum t)
        {
            try
            {
                return dal.GetAll((int)t);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.GetAll()=>Exception:" + ex.Message);
            }
            return null;
        }

        public List<TemplateModel> GetByGroupId(int groupId, ProductTypeEnum t)
        {
            try
            {
                return dal.GetByGroupId(groupId, (int)t);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.GetByGroupId()=>Exception:" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 内容含有 content 的模版
        /// </summary>
        public List<TemplateModel> GetByText(string content)
        {
            return dal.GetByCondition("Content like ?", new OleDbParameter("@Content", "%" + content + "%"));
        }

        public List<TemplateModel> GetByText(string content, ProductTypeEnum t)
        {
            return GetByText(content);
        }

        /// <summary>
        /// 把模版（逗号分隔的Id）转到分组
        /// </summary>
        public bool MoveGroups(int groupId, string ids)
        {
            try
            {
                bool ok = true;
                foreach (string id in ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    ok &= dal.Modify(new Dictionary<string, object> { { "GroupId", groupId } }, int.Parse(id));
                }
                return ok;
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateBLL.MoveGroups()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 把分组 fromGroupId 的模版全部转到 toGroupId
        /// </summary>
        public bool MoveGroup(int toGroupId, string fromGroupId)
        {
            List<TemplateModel> list = GetByGroupId(int.Parse(fromGroupId), 0);
            return list != null && MoveGroups(toGroupId, string.Join(",", list.ConvertAll(t => t.Id.ToString())));
        }
    }
}
