/*
 * Checks and forwards template-group operations to TemplateGroupDAL, one DAL call per public
 * method. Methods that take an id, model or name first reject empty input (a zero id, a null
 * model, a null or empty name) without reaching the data layer. Each DAL call is wrapped in a
 * try/catch that logs the exception message and then returns false or null instead of rethrowing.
 * A caller therefore cannot tell rejected input from a failed call by the return value alone.
 */
using System;
using System.Collections.Generic;
using dal;
using model;

namespace bll
{
    public class TemplateGroupBLL
    {
        TemplateGroupDAL dal = null;
        LoginCheck log = null;

        /// <summary>
        /// Both dependencies are created once per instance and shared by every method: dal does the
        /// work and log is used only in the catch blocks.
        /// </summary>
        public TemplateGroupBLL()
        {
            dal = new TemplateGroupDAL();
            log = new LoginCheck();
        }

        /// <summary>
        /// 增加一组短信模板
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool Add(TemplateGroupModel m)
        {
            try
            {
                // A null model returns false before the DAL is reached, so nothing is logged for
                // it.
                if (m == null)
                {
                    return false;
                }
                return dal.Add(m);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.add()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 修改一组短信模板
        /// </summary>
        /// <param name="id"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public bool Modify(int id, string groupName)
        {
            try
            {
                // An id of 0 counts as unset, and both checks must pass, so Modify(5, "") returns
                // false without calling the DAL.
                if (id == 0 || string.IsNullOrEmpty(groupName))
                {
                    return false;
                }
                return dal.Modify(id, groupName);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.Modify()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 删除一组短信模板
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            try
            {
                // As in Modify, 0 is the only id rejected here; a negative id still reaches
                // dal.Delete.
                if (id == 0)
                {
                    return false;
                }
                return dal.Delete(id);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.Delete()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 查询单个实体信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TemplateGroupModel Get(int id)
        {
            try
            {
                // Returns the same null as the catch path, so a null result does not tell whether
                // the id was 0 or the lookup threw.
                if (id == 0)
                {
                    return null;
                }
                return dal.Get(id);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.Get()=>Exception:" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// 查询单个实体信息
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public TemplateGroupModel Get(string groupName,ProductTypeEnum t)
        {
            try
            {
                // This works like string.IsNullOrEmpty, so a whitespace-only name such as " "
                // passes and reaches the DAL.
                if (groupName == null || groupName == "")
                {
                    return null;
                }
                // The DAL overload takes the product type first, as its int value, then the name,
                // which is the reverse of this method's parameter order.
                return dal.Get((int)t,groupName);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.Get()=>Exception:" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 获取所有组
        /// </summary>
        /// <returns></returns>
        public List<TemplateGroupModel> GetAll()
        {
            try
            {
                // No input to check here; null comes back from this method when dal.GetAll throws.
                return dal.GetAll();
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.GetAll()=>Exception:" + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// 获取所有组
        /// </summary>
        /// <param name="productType"></param>
        /// <returns></returns>
        public List<TemplateGroupModel> GetAll(ProductTypeEnum productType)
        {
            try
            {
                // The enum is passed as its underlying int, the same conversion Get(string,
                // ProductTypeEnum) uses.
                return dal.GetAll((int)productType);
            }
            catch (Exception ex)
            {
                log.WriteLog("TemplateGroupBLL.GetAll()=>Exception:" + ex.Message);
            }
            return null;
        }
    }
}
