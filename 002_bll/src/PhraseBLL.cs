/*
 * Business layer for the current user's saved phrases and their groups; queries are limited with
 * GlobalModel.UserId. Group names are matched case-insensitively in memory over the user's group
 * list. Group Ids arrive as strings parsed with int.Parse, so a non-numeric Id ends in the catch.
 * AddGroup also leaves its result in GroupId, so callers can learn the Id of an existing group.
 * DeleteGroup reuses GetByGroupId and MoveGroup to send a group's phrases to group "0".
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using dal;
using model;

namespace bll
{
    /// <summary>
    /// 常用短语：当前用户（GlobalModel.UserId）的短语与分组，分组Id以字符串传入，"0"为未分组。
    /// 出错时记日志，返回 false 或 0
    /// </summary>
    public class PhraseBLL
    {
        PhraseDAL dal = new PhraseDAL();
        PhraseGroupDAL groupDal = new PhraseGroupDAL();
        /// <summary>
        /// Only the log writer of LoginCheck is used here.
        /// </summary>
        LoginCheck log = new LoginCheck();

        /// <summary>
        /// AddGroup 之后的分组Id（新建的或同名已有的）
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// A new parameter is created for each call, because an OleDbParameter can belong to only
        /// one parameter collection at a time.
        /// </summary>
        private static OleDbParameter User()
        {
            return new OleDbParameter("@UserId", GlobalModel.UserId);
        }

        #region 分组
        public List<PhraseGroupModel> GetAllGroup()
        {
            return groupDal.GetAll(GlobalModel.UserId);
        }

        private PhraseGroupModel FindGroup(string groupName)
        {
            // A null list from the DAL is treated as empty, so the lookup then finds nothing.
            List<PhraseGroupModel> list = GetAllGroup() ?? new List<PhraseGroupModel>();
            // OrdinalIgnoreCase makes "Work" and "work" the same group.
            return list.Find(g => string.Equals(g.GroupName, groupName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 新建分组，返回新Id；同名分组已有（或名称为空即未分组）时返回0，Id在GroupId中
        /// </summary>
        public int AddGroup(string groupName)
        {
            try
            {
                PhraseGroupModel same = FindGroup(groupName);
                // An empty name stands for the ungrouped bucket. AddGroup("") returns 0 with
                // GroupId 0, while a duplicate name returns 0 with GroupId set to the existing
                // group's Id.
                if (string.IsNullOrEmpty(groupName) || same != null)
                {
                    GroupId = same == null ? 0 : same.Id;
                    return 0;
                }
                groupDal.Add(new PhraseGroupModel { UserId = GlobalModel.UserId, GroupName = groupName });
                // GetId is read right after the insert to get the new group's Id.
                GroupId = groupDal.GetId();
                return GroupId;
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.AddGroup()=>Exception:" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// 重命名；与另一分组同名时不改
        /// </summary>
        public bool ModifyGroupName(string groupId, string groupName)
        {
            try
            {
                PhraseGroupModel same = FindGroup(groupName);
                // Ids are compared as strings, so a group may match itself, which lets a rename
                // change only the letter case.
                if (same != null && same.Id.ToString() != groupId)
                {
                    return false;
                }
                return groupDal.Modify(new PhraseGroupModel { Id = int.Parse(groupId), UserId = GlobalModel.UserId, GroupName = groupName });
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.ModifyGroupName()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 删除分组，组内短语转入未分组
        /// </summary>
        public bool DeleteGroup(int id)
        {
            try
            {
                // The phrases are listed before the group is deleted and moved only when the
                // delete succeeds. MoveGroup's result is not part of the return value, so true is
                // returned once the group row is gone.
                List<PhraseModel> list = GetByGroupId(id.ToString());
                if (groupDal.Delete(id, GlobalModel.UserId))
                {
                    if (list != null && list.Count > 0)
                    {
                        MoveGroup("0", string.Join(",", list.ConvertAll(p => p.Id.ToString())));
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.DeleteGroup()=>Exception:" + ex.Message);
            }
            return false;
        }
        #endregion

        #region 短语
        public PhraseModel Get(int id)
        {
            return dal.Get(id);
        }

        /// <summary>
        /// 新增短语，返回新Id，失败为0
        /// </summary>
        public int AddPhrase(string groupId, string content)
        {
            try
            {
                // GroupId is parsed from the string, so "0" files the phrase as ungrouped.
                PhraseModel m = new PhraseModel { UserId = GlobalModel.UserId, GroupId = int.Parse(groupId), Content = content, AddTime = DateTime.Now };
                if (dal.Add(m))
                {
                    return dal.GetId();
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.AddPhrase()=>Exception:" + ex.Message);
            }
            return 0;
        }

        public bool ModifyPhrase(int id, string groupId, string content)
        {
            try
            {
                // The stored phrase is loaded and only its group and content are changed, so
                // UserId and AddTime keep their saved values.
                PhraseModel m = dal.Get(id);
                if (m != null)
                {
                    m.GroupId = int.Parse(groupId);
                    m.Content = content;
                    return dal.Modify(m);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.ModifyPhrase()=>Exception:" + ex.Message);
            }
            return false;
        }

        public bool Delete(string ids)
        {
            try
            {
                return dal.DeleteMore(ids);
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.Delete()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 把短语（逗号分隔的Id）转到分组
        /// </summary>
        public bool MoveGroup(string groupId, string ids)
        {
            try
            {
                bool ok = true;
                // Each Id gets its own update. Because ok is combined with &=, one failed update
                // makes the result false while the other updates still apply. An Id that is not a
                // number throws, and after logging the method returns false.
                foreach (string id in ids.Split(','))
                {
                    ok &= dal.Modify(new Dictionary<string, object> { { "GroupId", int.Parse(groupId) } }, int.Parse(id));
                }
                return ok;
            }
            catch (Exception ex)
            {
                log.WriteLog("PhraseBLL.MoveGroup()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// groupId 为空时全部短语，"0" 为未分组
        /// </summary>
        public List<PhraseModel> GetByGroupId(string groupId)
        {
            // Null or empty means every phrase of the user, while "0" selects only the ungrouped
            // ones.
            if (string.IsNullOrEmpty(groupId))
            {
                return dal.GetByCondition("UserId=?", User());
            }
            // Parameters follow the order of the ? marks, GroupId then UserId, because OleDb binds
            // them by position.
            return dal.GetByCondition("GroupId=? and UserId=?", new OleDbParameter("@GroupId", int.Parse(groupId)), User());
        }

        public List<PhraseModel> GetByText(string text)
        {
            // Wrapping the text in % gives a contains match on Content.
            return dal.GetByCondition("UserId=? and Content like ?", User(), new OleDbParameter("@Content", "%" + text + "%"));
        }
        #endregion
    }
}
