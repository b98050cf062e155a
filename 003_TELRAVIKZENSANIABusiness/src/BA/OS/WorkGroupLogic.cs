/*
 * Provides the business operations for work groups. It saves, deletes, lists and looks up groups,
 * manages group membership through detail rows that link a contact to a group, and manages the
 * group codes assigned to a group. Each method creates its own manager instances and converts
 * between domain objects and DTOs through the factory classes, so calls share no state. The
 * summary methods page through the manager when a page size is given and otherwise load every row.
 * The selection methods return a three-way dictionary (All, Selected, None), so callers can show
 * what is assigned and what can still be added.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Configuration;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;
using System.Collections.Generic;
using System.Linq;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Business.BA.OS
{
    public class WorkGroupLogic
    {
        #region WorkGroup
        /// <summary>
        /// Converts the DTO to a domain object and saves or updates it. The returned Id is read
        /// from that same domain object after the save, so a newly created group reports the id it
        /// was given.
        /// </summary>
        public int SaveWorkGroup(WorkGroupDTO dto)
        {
            var domain = ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDTOToDomain(dto);

            var manager = new WorkGroupManager();

            manager.SaveOrUpdate(domain);

            return domain.Id;
        }

        /// <summary>
        /// All the given ids are passed to the manager in a single delete call.
        /// </summary>
        public void RemoveWorkGroup(List<int> ids)
        {
            var manager = new WorkGroupManager();
            manager.Delete(ids);
        }

        public ZENSANIAList<WorkGroupDTO> GetWorkGroupSummary(PagingOptions pageOptions, List<Filter> filters)
        {
            var manager = new WorkGroupManager();

            var result = new ZENSANIAList<WorkGroupDTO>();

            // A page size of zero means no paging: every work group is loaded, and the total
            // equals the number of items returned. Otherwise the manager's total counts all
            // matches, not just one page. For example, a page size of 20 with 45 matches gives 20
            // items and a total of 45.
            if (pageOptions.PageSize != 0)
            {
                var response = manager.GetByCriteria(pageOptions, filters);

                result.Items = response.Items.Select(p => ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = response.TotalRecordCount;
            }
            else
            {
                result.Items = manager.GetAll().Select(p => ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = result.Items.Count;
            }

            return result;
        }

        public WorkGroupDTO GetWorkGroupById(int id)
        {
            var manager = new WorkGroupManager();

            // The entity loaded by id goes straight to the factory for conversion.
            return ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(manager.LoadById(id));
        }

        public List<WorkGroupDTO> GetWorkGroupByType(int typeId)
        {
            var manager = new WorkGroupManager();

            // Every work group is loaded first, and the type filter is applied in memory
            // afterwards.
            return manager.GetAll().Where(p => p.WorkGroupType == typeId).Select(p => ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(p)).ToList();
        }

        /// <summary>
        /// Finds the contacts for this user with the given role, then the detail rows that point at
        /// any of those contacts. It returns the work group of the first such row. If the rows
        /// reference several groups, only the first one returned is used.
        /// </summary>
        public WorkGroupDTO GetWorkGroupByUserId(int userId, ContactRoleTypeEnum roleType)
        {
            var manager = new ContactManager();

            var filters = new List<Filter>();
            filters.Add(Filter.Equal("UserID", userId));
            filters.Add(Filter.Equal("ContactRoleType", (int)roleType));

            var response = manager.GetByCriteria(filters);

            // Returns null both when the query gives no response and when no contact matches. Null
            // also comes back later through FirstOrDefault if the contacts have no detail rows.
            if (response == null || response.Items.Count == 0)
                return null;
            else
            {
                var details = new WorkGroupDetailManager().GetByCriteria(Filter.In("Contact.Id", response.Items.Select(p => p.Id).ToList()));
                return details.Items.Select(p => ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(p.WorkGroup)).FirstOrDefault();
            }
        }
        #endregion

        #region WorkGroupDetail
        /// <summary>
        /// Saves a detail row linking a contact to a group, in the same way SaveWorkGroup saves a
        /// group, and returns the row's id after the save.
        /// </summary>
        public int SaveGroupUser(WorkGroupDetailDTO dto)
        {
            var domain = ZENSANIA.Business.Factory.BA.WorkGroupDetailFactory.ConvertDTOToDomain(dto);

            var manager = new WorkGroupDetailManager();

            manager.SaveOrUpdate(domain);

            return domain.Id;
        }

        public ZENSANIAList<WorkGroupDetailDTO> GetGroupUserSummary(PagingOptions pageOptions, List<Filter> filters)
        {
            var manager = new WorkGroupDetailManager();

            var result = new ZENSANIAList<WorkGroupDetailDTO>();

            // Uses the same paging rule as GetWorkGroupSummary: a page size of zero loads every
            // detail row, and the total is the item count.
            if (pageOptions.PageSize != 0)
            {
                var response = manager.GetByCriteria(pageOptions, filters);

                result.Items = response.Items.Select(p => ZENSANIA.Business.Factory.BA.WorkGroupDetailFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = response.TotalRecordCount;
            }
            else
            {
                result.Items = manager.GetAll().Select(p => ZENSANIA.Business.Factory.BA.WorkGroupDetailFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = result.Items.Count;
            }

            return result;
        }

        /// <summary>
        /// Loads the group once, then adds one detail row for each contact found among the given
        /// ids. Ids that match no contact add nothing.
        /// </summary>
        public static void AddContact(int workgroupId, List<int> contactsId)
        {
            var workgroupManager = new WorkGroupManager();
            var workgroup = workgroupManager.LoadById(workgroupId);

            var contactManager = new ContactManager();
            contactManager
                .GetByCriteria(Filter.In("Id", contactsId))
                .Items
                .Each(p =>
                {
                    workgroup.WorkGroupDetails.Add(new WorkGroupDetail()
                    {
                        Contact = p,
                        WorkGroup = workgroup,
                        Comments = string.Empty
                    });
                });
            // The new detail rows exist only in the group's collection until this commit persists
            // them through the work group manager.
            workgroupManager.CommitChanges();
        }

        public static void RemoveContact(int workgroupId, List<int> contactsId)
        {
            var detailManager = new WorkGroupDetailManager();
            // Both filters apply together, so only this group's detail rows for the listed
            // contacts are matched. Each matched row is then deleted one at a time.
            var details = detailManager.GetByCriteria(Filter.Equal("WorkGroup.Id", workgroupId), Filter.In("Contact.Id", contactsId));

            details.Items.ForEach(p => { detailManager.Delete(p); });
        }

        /// <summary>
        /// Returns three lists. All holds the contacts of the entity with the given role type.
        /// Selected holds the contacts in the group's detail rows. None holds All minus Selected.
        /// Selected is not limited by entity or role type.
        /// </summary>
        public static Dictionary<SelectOption, List<ContactDTO>> GetContactInfo(int entityId, int workGroupId, int type, PagingOptions pagingOptions)
        {
            var result = new Dictionary<SelectOption, List<ContactDTO>>();

            //所有客户
            var contactManager = new ContactManager();
            var filters = new List<Filter>();
            filters.Add(Filter.Equal("Entity.Id", entityId));
            filters.Add(Filter.Equal("ContactRoleType", type));
            var allContacts = contactManager.GetByCriteria(filters);

            //获取当前人员组信息
            var workGroupManager = new WorkGroupManager();
            var workGroup = workGroupManager.LoadById(workGroupId);

            //获取可以操作的客户
            IList<Contact> currentContacts = workGroup.WorkGroupDetails.Select(p => p.Contact).ToList();


            List<ContactDTO> allAvailableDTO = new List<ContactDTO>();
            List<ContactDTO> currentAvailableDTO = new List<ContactDTO>();

            foreach (var a in allContacts.Items)
            {
                allAvailableDTO.Add(ZENSANIA.Business.Factory.BA.ContactFactory.ConvertDomainToDTO(a));
            }

            foreach (var c in currentContacts)
            {
                currentAvailableDTO.Add(ZENSANIA.Business.Factory.BA.ContactFactory.ConvertDomainToDTO(c));
            }

            // The ContactDTO instance is passed in as the equality comparer. This matters because
            // the factory builds separate DTO objects for the same contact, and comparing by
            // reference would remove nothing.
            var canSelectDTO = allAvailableDTO.Except(currentAvailableDTO, new ContactDTO()).ToList();

            result.Add(SelectOption.All, allAvailableDTO);
            result.Add(SelectOption.Selected, currentAvailableDTO);
            result.Add(SelectOption.None, canSelectDTO);

            return result;
        }
        #endregion

        #region GroupCode
        /// <summary>
        /// The available codes come from the global dictionary chosen by workGroupType. Any other
        /// type leaves available empty, so All and None come back empty while Selected still lists
        /// the codes already assigned.
        /// </summary>
        public static Dictionary<SelectOption, List<int>> GetGroupInfo(int workGroupType, int workGroupId)
        {
            var result = new Dictionary<SelectOption, List<int>>();

            var available = new List<int>();

            if (workGroupType == (int)ActionGroupType.Users2Transportcapacityaffect)
            {
                available = GlobalSettings.Dictionary[DictionaryType.Groups4Ca2Vsl].Items.Select(p => p.Key).ToList();
            }
            if (workGroupType == (int)ActionGroupType.QuoteRecipientGroup)
            {
                available = GlobalSettings.Dictionary[DictionaryType.QuoteRecipientGroups].Items.Select(p => p.Key).ToList();
            }
            
            var assignManager = new WorkGroupAssignManager();
            // Reads the group codes currently assigned to this work group from its assignment
            // rows.
            var current = assignManager.LINQ.Where(p => p.WorkGroup.Id == workGroupId).Select(p => p.GroupCode).ToList();
            var unselected = available.Except(current).ToList();

            result.Add(SelectOption.All, available);
            result.Add(SelectOption.Selected, current);
            result.Add(SelectOption.None, unselected);

            return result;
        }

        /// <summary>
        /// Saves one assignment for each selected code that the group does not already have. The
        /// group entity is loaded once and shared by every new assignment.
        /// </summary>
        public static void AddGroupCode(int workgroupId, List<int> selectedGroupCodes)
        {
            var workGroupManager = new WorkGroupManager();
            var workgroup = workGroupManager.LoadById(workgroupId);

            var assignManager = new WorkGroupAssignManager();
            var existed = assignManager.LINQ.Where(p => p.WorkGroup.Id == workgroupId).Select(p => p.GroupCode);

            // Except also removes duplicates from selectedGroupCodes, so a code listed twice is
            // saved once. The existing codes are read when this loop begins.
            foreach (var code in selectedGroupCodes.Except(existed))
            {
                var assign = new WorkGroupAssign()
                {
                    GroupCode = code,
                    WorkGroup = workgroup
                };
                assignManager.Save(assign);
            }
        }

        public static void RemoveGroupCode(int workgroupId, List<int> selectedGroupCodes)
        {
            var assignManager = new WorkGroupAssignManager();
            // Matches the assignments of this group whose code is in the selection. Only their ids
            // are passed to Delete.
            var assigns = assignManager.LINQ.Where(p => p.WorkGroup.Id == workgroupId && selectedGroupCodes.Contains(p.GroupCode));

            assignManager.Delete(assigns.Select(p => p.Id));
        }
        #endregion

        /// <summary>
        /// Runs the caller's filters through the manager and converts each matching group to a DTO.
        /// </summary>
        public static List<WorkGroupDTO> GetWorkGroupList(List<Filter> filters)
        {
            var workgroupManager = new WorkGroupManager();

            var result = new List<WorkGroupDTO>();

            workgroupManager.GetByCriteria(filters).Items.Select(p => ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(p)).Each(p => { result.Add(p); });
            
            return result;
        }

        /// <summary>
        /// Selects the groups of one entity whose WorkGroupType equals the integer value of the
        /// given role type.
        /// </summary>
        public static List<WorkGroupDTO> GetWorkGroupList(int entityId,ContactRoleTypeEnum type)
        {
            var workgroupManager = new WorkGroupManager();

            var result = new List<WorkGroupDTO>();

            var filters = new List<Filter>();
            filters.Add(Filter.Equal("Entity.Id", entityId));
            filters.Add(Filter.Equal("WorkGroupType", (int)type));

            workgroupManager.GetByCriteria(filters).Items.Select(p => ZENSANIA.Business.Factory.BA.WorkGroupFactory.ConvertDomainToDTO(p)).Each(p => { result.Add(p); });

            return result;
        }
    }
}
