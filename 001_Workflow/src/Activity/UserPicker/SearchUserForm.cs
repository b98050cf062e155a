/*
 * Backs the modal form that UserListEditor shows to pick approvers. Choosing a mode in the combo
 * box fills the list box with one of three things: users, user groups, or the names of
 * DynamicSearchUser's public static methods. The users and groups are loaded for the form's BgId
 * and cached after the first load. Pressing OK with both boxes selected builds a UserSearchResult
 * holding only the matching field, sets DialogResult to OK and closes. Cancel just closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELRAVIK.ZENSANIA.Workflow.Service;
using TELRAVIK.ZENSANIA.Workflow.DynamicMethod;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.Factory.BA.UPM;
using TELRAVIK.Framework.Common.Utility;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    public partial class SearchUserForm : Form
    {
        /// <summary>
        /// Cached results of the first user and group loads; switching back to a mode reuses them
        /// without another query.
        /// </summary>
        ZENSANIAList<UserSummaryDTO> _users;
        ZENSANIAList<UserGroupSummaryDTO> _groups;
        public int BgId { get; set; }

        public SearchUserForm()
        {
            InitializeComponent();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;

            // SelectedIndex is -1 when nothing is chosen, and then the list box is left unchanged.
            if (s == null || s.SelectedIndex < 0)
            {
                return;
            }
            
            // The cases follow the designer's item order: 0 SpecificUser, 1 SpecificGroup, 2
            // Dynamic. button2_Click relies on the same order.
            switch (s.SelectedIndex)
            {
                case 0:                    
                    //初始化UserList
                    if (_users == null)
                    {
                        _users = GetUsersByBgId(this.BgId);
                    }
                    listBox1.DisplayMember = "FullName";
                    listBox1.DataSource = _users.Items;
                    break;
                case 1:                    
                                        
                    //初始化GroupList
                    if (_groups == null)
                    {
                        _groups = GetGroupsByBgId(this.BgId);
                    }
                    listBox1.DisplayMember = "UserGroupName";
                    listBox1.DataSource = _groups.Items;
                    
                    break;
                case 2:
                    //Reflection get DynamicSearchUser's Static Methods
                    Type t = typeof(DynamicSearchUser);
                    // Without FlattenHierarchy, only static methods declared on DynamicSearchUser
                    // itself are returned, not inherited ones.
                    var list = t.GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

                    // An empty DisplayMember makes the list show each name string itself, and that
                    // string later becomes SpecificGetMethod.
                    listBox1.DisplayMember = "";
                    listBox1.DataSource = (from item in list
                                           select item.Name).ToList();
                    break;

                default:
                    break;
            }
        }
        


        /// <summary>
        /// Fetches the first page of up to 100 users whose BGEntity.Id equals bgId and converts
        /// each with UserFactory. TotalRecordCount keeps the full match count, so with 250 matches
        /// the list holds 100 items and the count reads 250.
        /// </summary>
        public ZENSANIAList<UserSummaryDTO> GetUsersByBgId(int bgId)
        {
            PagingOptions _pagingOptions = new PagingOptions
            {
                PageSize = 100,
                PageNumber = 1
            };

            List<Filter> _filters = new List<Filter>();
            _filters.Add(Filter.Equal("BGEntity.Id", bgId));

            ZENSANIAList<UserSummaryDTO> result = new ZENSANIAList<UserSummaryDTO>();
            UserManager manager = new UserManager();
            ZENSANIAList<User> users = manager.GetByCriteria(_pagingOptions, _filters);
            users.Items.Select(p => UserFactory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
            result.TotalRecordCount = users.TotalRecordCount;
            return result;
        }

        /// <summary>
        /// Loads the first page of up to 100 groups filtered on BGEntity.Id. It names CreatedUser
        /// and BGEntity in the third argument, and ConvertDomainToDTO reads both.
        /// </summary>
        private ZENSANIAList<UserGroupSummaryDTO> GetGroupsByBgId(int bgId) {
            PagingOptions pagingOptions = new PagingOptions
            {
                PageSize = 100,
                PageNumber = 1
            };

            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("BGEntity.Id", BgId));
            UserGroupManager manager = new UserGroupManager();
            
            ZENSANIAList<UserGroupSummaryDTO> result = new ZENSANIAList<UserGroupSummaryDTO>();
            ZENSANIAList<UserGroup> groups = manager.GetByCriteria(pagingOptions, filters,
                 new List<string> { "CreatedUser", "BGEntity" });
            groups.Items.Select(p => ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
            result.TotalRecordCount = groups.TotalRecordCount;
            return result;

        }

        /// <summary>
        /// Returns null for a null group. Otherwise CreatedUser, UpdatedUser and BGEntity are
        /// dereferenced directly, so each must be present.
        /// </summary>
        private UserGroupSummaryDTO ConvertDomainToDTO(UserGroup usergroup)
        {
            if (usergroup == null)
                return null;

            UserGroupSummaryDTO dto = new UserGroupSummaryDTO();
            dto.Id = usergroup.Id;
            dto.UserGroupName = usergroup.UserGroupName;
            dto.UserGroupDesc = usergroup.UserGroupDesc;
            dto.Status = usergroup.Status;
            dto.CreatedUserID = usergroup.CreatedUser.Id;


            dto.CreatedDate = usergroup.CreatedDate;

            dto.EntityId = usergroup.BGEntity.Id;
            dto.UpdatedUserID = usergroup.UpdatedUser.Id;
            dto.UpdatedDate = usergroup.UpdatedDate;
            dto.UpdatedUserName = usergroup.UpdatedUser.UserName;
            dto.CreatedUserName = usergroup.CreatedUser.UserName;
            return dto;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Without both selections OK only closes the form; DialogResult is not set to OK, so
            // the editor keeps the old value.
            if (comboBox1.SelectedIndex >= 0 && listBox1.SelectedIndex >= 0)
            {
                // A fresh result starts with every field unset, so only the chosen mode's field is
                // filled. For example, picking the user with Id 7 gives SpecificUserId 7, group -1
                // and method null.
                Result = new UserSearchResult();
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        Result.SpecificUserId = ((UserSummaryDTO)listBox1.SelectedItem).Id;
                        break;
                    case 1:
                        Result.SpecificGourpId = ((UserGroupSummaryDTO)listBox1.SelectedItem).Id;
                        break;
                    case 2:
                        Result.SpecificGetMethod = (string)listBox1.SelectedItem;
                        break;
                    default:
                        break;
                }
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        public UserSearchResult Result;
    }
}
