/*
 * Business layer for the current user's address book and its groups, passing GlobalModel.UserId to
 * the DAL to keep each user's rows apart. Write operations are wrapped in try/catch, log errors
 * through LoginCheck, and return false or 0; ErrMsg is set where a message is shown. DeleteGroup
 * moves a group's contacts to group 0 before removing the group. Import maps spreadsheet columns
 * onto model properties by reflection and calls Add for each row. Search and paging build OleDb
 * conditions whose ? marks are filled by position from the parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using dal;
using model;

namespace bll
{
    /// <summary>
    /// 通讯录：当前用户（GlobalModel.UserId）的联系人与分组。出错时记日志，返回 false 或 null
    /// </summary>
    public class AddressBLL
    {
        AddressBookDAL dal = new AddressBookDAL();
        AddressGroupDAL groupDal = new AddressGroupDAL();
        /// <summary>
        /// Only the log writer of LoginCheck is used here.
        /// </summary>
        LoginCheck log = new LoginCheck();

        /// <summary>
        /// 上一次操作失败的原因
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// Builds the column/value map that ModifyMore applies to every listed contact; here it
        /// changes only the group column.
        /// </summary>
        private static Dictionary<string, object> GroupDic(int groupId)
        {
            return new Dictionary<string, object> { { "GroupId", groupId } };
        }

        #region 分组
        public List<AddressGroupModel> GetAllGroup()
        {
            return groupDal.GetAll(GlobalModel.UserId);
        }

        /// <summary>
        /// 新建分组，返回新Id；同名分组已有时返回0
        /// </summary>
        public int AddGroup(string groupName)
        {
            try
            {
                // An existing group with this name for the current user stops the insert.
                if (groupDal.Get(groupName, GlobalModel.UserId) != null)
                {
                    ErrMsg = "组名已存在!";
                    return 0;
                }
                if (groupDal.Add(new AddressGroupModel { UserId = GlobalModel.UserId, GroupName = groupName }))
                {
                    // The new Id is read back by looking the name up again, which works because
                    // the name was just checked to be unique for this user.
                    return groupDal.Get(groupName, GlobalModel.UserId).Id;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.AddGroup()=>Exception:" + ex.Message);
            }
            // Reached both when the DAL insert returns false and when an exception was caught.
            ErrMsg = "添加失败!";
            return 0;
        }

        /// <summary>
        /// 重命名；与另一分组同名时不改
        /// </summary>
        public bool ModifyGroupName(string groupId, string groupName)
        {
            try
            {
                AddressGroupModel same = groupDal.Get(groupName, GlobalModel.UserId);
                // Ids are compared as strings, so the group may keep its own name. groupId must be
                // plain digits, for example "5" rather than "05", or the group's own name match
                // counts as a clash.
                if (same != null && same.Id.ToString() != groupId)
                {
                    ErrMsg = "组名已存在!";
                    return false;
                }
                // int.Parse throws on a non-numeric groupId, and the catch turns that into a
                // failed rename.
                if (groupDal.Modify(new AddressGroupModel { Id = int.Parse(groupId), UserId = GlobalModel.UserId, GroupName = groupName }))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.ModifyGroupName()=>Exception:" + ex.Message);
            }
            ErrMsg = "修改失败!";
            return false;
        }

        /// <summary>
        /// 删除分组，组内联系人转入未分组
        /// </summary>
        public bool DeleteGroup(int groupId)
        {
            try
            {
                List<AddressBookModel> list = dal.GetList(groupId, GlobalModel.UserId);
                if (list != null && list.Count > 0)
                {
                    // Contacts are moved to group 0 before the group row is deleted, so none point
                    // at a group that no longer exists. If the move throws, the group is not
                    // deleted.
                    dal.ModifyMore(GroupDic(0), string.Join(",", list.Select(m => m.Id)), GlobalModel.UserId);
                }
                return groupDal.Delete(groupId);
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.DeleteGroup()=>Exception:" + ex.Message);
            }
            return false;
        }
        #endregion

        #region 联系人
        public AddressBookModel Get(int id)
        {
            return dal.Get(id, GlobalModel.UserId);
        }

        /// <summary>
        /// 新增联系人，返回新Id，失败为0
        /// </summary>
        public int Add(AddressBookModel m)
        {
            try
            {
                m.UserId = GlobalModel.UserId;
                // Owner and timestamp are written onto the caller's model object, so the caller
                // sees these values after the call.
                m.AddTime = DateTime.Now;
                if (dal.Add(m))
                {
                    // GetId is called right after the insert to obtain the new contact's Id.
                    return dal.GetId();
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.Add()=>Exception:" + ex.Message);
            }
            ErrMsg = "添加失败!";
            return 0;
        }

        public bool Modify(AddressBookModel m)
        {
            try
            {
                m.UserId = GlobalModel.UserId;
                return dal.Modify(m);
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.Modify()=>Exception:" + ex.Message);
            }
            return false;
        }

        public bool Delete(int id)
        {
            try
            {
                return dal.Delete(id, GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.Delete()=>Exception:" + ex.Message);
            }
            return false;
        }

        public bool DeleteMore(string ids)
        {
            try
            {
                return dal.DeleteMore(ids, GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.DeleteMore()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 把联系人（逗号分隔的Id）转到分组
        /// </summary>
        public bool Move(string ids, int groupId)
        {
            try
            {
                return dal.ModifyMore(GroupDic(groupId), ids, GlobalModel.UserId);
            }
            catch (Exception ex)
            {
                log.WriteLog("AddressBLL.Move()=>Exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 分组的联系人；groupId 小于1（全部）时为所有联系人
        /// </summary>
        public List<AddressBookModel> GetList(int groupId)
        {
            // Both 0 and negative values return every contact here. SelectPage differs: there only
            // -1 means all groups and 0 means ungrouped.
            if (groupId < 1)
            {
                return dal.GetAll(GlobalModel.UserId);
            }
            return dal.GetList(groupId, GlobalModel.UserId);
        }

        /// <summary>
        /// 姓名或号码含有 text 的联系人
        /// </summary>
        public List<AddressBookModel> GetListByCondition(string text)
        {
            List<OleDbParameter> parms = new List<OleDbParameter> { new OleDbParameter("@UserId", GlobalModel.UserId) };
            parms.AddRange(Like(text));
            // Parameters are added in the order of the ? marks: user first, then the name pattern,
            // then the mobile pattern. OleDb binds them by position, not by name.
            return dal.GetAllByCondition("UserId=? and (Surname like ? or Mobile like ?)", parms.ToArray());
        }

        /// <summary>
        /// 分页：groupId 为 -1 时全部分组，0 为未分组；text 按姓名或号码查找
        /// </summary>
        public DataPageModel SelectPage(int pageSize, int pageNum, int groupId, string text)
        {
            List<OleDbParameter> parms = new List<OleDbParameter> { new OleDbParameter("@UserId", GlobalModel.UserId) };
            string condition = "UserId=?";
            // -1 leaves the group unfiltered. Any other value, including 0 for ungrouped, adds an
            // exact GroupId match.
            if (groupId != -1)
            {
                condition += " and GroupId=?";
                parms.Add(new OleDbParameter("@GroupId", groupId));
            }
            if (!string.IsNullOrEmpty(text))
            {
                condition += " and (Surname like ? or Mobile like ?)";
                parms.AddRange(Like(text));
            }
            return dal.SelectPage(pageSize, pageNum, condition, parms.ToArray());
        }

        private static OleDbParameter[] Like(string text)
        {
            // The text is wrapped in % on both sides for a contains match; for example, "138"
            // becomes "%138%".
            string like = "%" + text + "%";
            return new OleDbParameter[] { new OleDbParameter("@Surname", like), new OleDbParameter("@Mobile", like) };
        }

        /// <summary>
        /// 导入工作表的行到分组：txtFilds 的各列依次存入 dbFilds（逗号分隔）的各字段，
        /// 号码列 mobileFild 为空的行不导入；返回导入的条数
        /// </summary>
        public int Import(DataTable dt, string dbFilds, List<string> txtFilds, int groupId, string mobileFild)
        {
            // Field names and txtFilds are paired by index, so txtFilds needs at least as many
            // entries as dbFilds has names.
            string[] fields = dbFilds.Split(',');
            int count = 0;
            foreach (DataRow row in dt.Rows)
            {
                // A row whose mobile cell is empty or whitespace is skipped and not counted.
                // DBNull counts as empty, because Convert.ToString turns it into "".
                if (string.IsNullOrWhiteSpace(Convert.ToString(row[mobileFild])))
                {
                    continue;
                }
                AddressBookModel m = new AddressBookModel { GroupId = groupId };
                for (int i = 0; i < fields.Length; i++)
                {
                    object value = row[txtFilds[i]];
                    // Date cells are written as yyyy-MM-dd text and every other value as trimmed
                    // text, because each target property is given a string.
                    string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : Convert.ToString(value).Trim();
                    // Each field name must match a public property of AddressBookModel that
                    // accepts a string.
                    typeof(AddressBookModel).GetProperty(fields[i]).SetValue(m, text, null);
                }
                // Add fills in UserId and AddTime and returns 0 on failure, so the count includes
                // only rows actually stored.
                if (Add(m) > 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 导入时可以对应的联系人字段：Value 为列名，Display 为中文名
        /// </summary>
        public List<ComboboxItem> GetFiled()
        {
            // Value is the property name that Import sets through reflection, so these strings
            // must match AddressBookModel's properties.
            return new List<ComboboxItem> {
                new ComboboxItem("Surname", "姓名"),
                new ComboboxItem("Mobile", "手机号码"),
                new ComboboxItem("Sex", "性别"),
                new ComboboxItem("Birthday", "生日"),
                new ComboboxItem("Company", "公司"),
                new ComboboxItem("Email", "邮箱"),
                new ComboboxItem("Memo", "备注")
            };
        }
        #endregion
    }
}
