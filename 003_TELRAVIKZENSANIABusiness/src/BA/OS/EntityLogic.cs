/*
 * Business operations for entities, organization entities, contacts, their addresses and payment
 * terms. Most public static methods create their own data manager, query or save domain objects,
 * and convert between domain objects and DTOs through EntityFactory. Paged reads return a
 * ZENSANIAList whose TotalRecordCount is copied from the query result. Save methods write the
 * stored Id back onto the DTO they were given and return that same DTO. Entity lookups filter on
 * status 41, a positive or nonzero SolutionType, and a leading "1" in InitFlag. InitializeEntity
 * links this class to user, user group, authority and option logic when an entity is first set up.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.BA.UPM;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.DataAccess;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.BA.SCT;

#endregion

namespace TELRAVIK.ZENSANIA.Business.BA.OS
{
  /// <summary>
  /// Has no fields and every member is static, so nothing is shared between calls; each method
  /// builds the managers it needs.
  /// </summary>
  public class EntityLogic
  {
    /// <summary>
    /// Returns simple id/code/name entries chosen by PC code and by the caller's rights, with three
    /// different result shapes. When the PC code is not 99, a super admin gets the distinct BG
    /// entities of matching entities, and any other user gets matching entities within their own
    /// BG. When the PC code is 99, the result is every entity under each BG that owns a matching
    /// entity, and Code is left unset.
    /// </summary>
    public static List<EntitySimpleDTO> GetEntityByPCCode(int _pcCodeID, int _userId)
    {
      List<EntitySimpleDTO> Entities = new List<EntitySimpleDTO>();
      bool isSuperAdmin = true;
      // The initial true is always replaced here, so only UserLogic decides which branch runs.
      isSuperAdmin = UserLogic.IsSuperAdmin(_userId);
      if (_pcCodeID != 99)
      {
        EntityManager manager = new EntityManager();
        if (isSuperAdmin)
        {
          List<Filter> filters = new List<Filter>();
          filters.Add(Filter.Equal("PCCode", _pcCodeID));
          filters.Add(Filter.GreaterThan("SolutionType", 0));
          filters.Add(Filter.Equal("Status", 41));

          // The InitFlag test runs in memory after the criteria query, so only entities whose flag
          // starts with "1" reach the loop.
          List<Entity> EntityList = manager.GetByCriteria(filters).Items.Where(p=>p.InitFlag.Substring(0,1)=="1").ToList();
          // Tracks the BG ids already added, so several entities sharing one BG produce one entry.
          // For example, three matches under BG 5 and one under BG 7 give two entries.
          List<int> EntityId = new List<int>();
          foreach (Entity entity in EntityList)
          {
            if (!EntityId.Contains(entity.BGEntity.Id))
            {
              EntityId.Add(entity.BGEntity.Id);
              if (entity.BGEntity != null)
              {
                // The entry describes the BG entity, not the matched entity, so the super-admin
                // result is a list of business groups.
                EntitySimpleDTO e = new EntitySimpleDTO();
                e.ID = entity.BGEntity.Id;
                e.Code = entity.BGEntity.EntityCode;
                e.Name = entity.BGEntity.EntityName;
                Entities.Add(e);
              }
            }

          };
        }
        else
        {
          // A non-super-admin is limited to the BG that owns their own entity.
          int bgId = new UserManager().LoadById(_userId).Entity.Id;
          List<Entity> EntityList = manager.GetByBGID(bgId).Where(p=>p.SolutionType>0).ToList();
          foreach (Entity entity in EntityList)
          {
            // The status and InitFlag checks are applied here in memory because GetByBGID only
            // takes the BG id and the SolutionType filter above.
            if (entity.InitFlag.Substring(0, 1) == "1" && entity.Status == 41)
            {
              EntitySimpleDTO e = new EntitySimpleDTO();
              e.ID = entity.Id;
              e.Code = entity.EntityCode;
              e.Name = entity.EntityName;
              Entities.Add(e);
            }
          };
        }
      }
      else {
        EntityManager m = new EntityManager();
        List<Filter> filters = new List<Filter>();
        filters.Add(Filter.Equal("PCCode", _pcCodeID));
        filters.Add(Filter.GreaterThan("SolutionType", 0));
        filters.Add(Filter.Equal("Status", 41));

        // Same criteria as the super-admin branch. The matches are used only to find which BGs
        // take part.
        List<Entity> EntityList = m.GetByCriteria(filters).Items.Where(p => p.InitFlag.Substring(0, 1) == "1").ToList();
        if (EntityList.Count > 0) {
          // Distinct avoids loading one BG's entities more than once when several matches share
          // it.
          foreach (int bgEntityId in EntityList.Select(p => p.BGEntity.Id).Distinct())
          {
            // No status, SolutionType or InitFlag filter is applied to these entities, so every
            // entity under the BG is returned.
            List<Entity> Entities1 = m.GetByBGID(bgEntityId).ToList();
            foreach (Entity entity1 in Entities1)
            {
              EntitySimpleDTO e = new EntitySimpleDTO();
              e.ID = entity1.Id;
              e.Name = entity1.EntityName;
              Entities.Add(e);
            }
          }
        }
      }
      return Entities;
    }

    /// <summary>
    ///   根据传入Entity及layer，展现相应子树
    /// </summary>
    /// <param name="isUseSolution"> </param>
    /// <param name="entityId">The Entity.</param>
    public static List<KeyValuePair<int, string>> GetEntityTreeList(int entityId, bool isUseSolution)
    {
      // Each pair holds an entity id and a display text. The text carries tree-drawing prefixes
      // for everything below the root.
      List<KeyValuePair<int, string>> result = new List<KeyValuePair<int, string>>();
      using (EntityManager entityManager = new EntityManager())
      {
        List<Filter> filters = new List<Filter>();
        // Without isUseSolution only the status filter applies. With it, entities also need a
        // nonzero SolutionType and an InitFlag starting with "1".
        filters.Add(Filter.Equal("Status", 41));
        if (isUseSolution)
        {
          filters.Add(Filter.NotEqual("SolutionType", 0));
          filters.Add(Filter.Like("InitFlag", "1", MatchMode.Left));
        }
        // All candidate entities are loaded once, and AddChildrenEntity walks this in-memory list
        // instead of querying per level.
        ZENSANIAList<Entity> entities = entityManager.GetByCriteria(filters);
        
        // SingleOrDefault throws if two loaded entities share the id. It returns null when the
        // root was filtered out or does not exist, and that case gives an empty list.
        Entity rootEntity = entities.Items.SingleOrDefault(p => p.Id == entityId);
        if (rootEntity == null)
        {
          return result;
        }
        // The root is added with its plain name and no prefix.
        result.Add(new KeyValuePair<int, string>(rootEntity.Id, rootEntity.EntityName));
        AddChildrenEntity(result, rootEntity, string.Empty,entities.Items);
      }
      return result;
    }

    /// <summary>
    ///   为层级列表增加子Entity
    /// </summary>
    /// <param name="result"> The result. </param>
    /// <param name="root"> The root. </param>
    /// <param name="prefix"> The prefix. </param>
    private static void AddChildrenEntity(List<KeyValuePair<int, string>> result,
                                          Entity root, string prefix, IList<Entity> allEntities)
    {
      // Children must point to this root as parent and share its BG, so a child in another BG is
      // not shown under it. The query is deferred and is evaluated again by LastOrDefault and by
      // the loop below.
      IEnumerable<Entity> subEntities = from p in allEntities
                                        where p.ParentEntity == root && p.BGEntity == root.BGEntity 
                                        select p;
      // The last child is kept so it can be drawn with a closing branch. No children means this
      // level adds nothing.
      Entity lastEntity = subEntities.LastOrDefault();
      if (lastEntity == null)
      {
        return;
      }
      subEntities.Each(p =>
                           {
                             // An id already in the result is skipped, together with its whole
                             // subtree, so an entity reachable twice is listed once.
                             if (result.Count(q => q.Key == p.Id) > 0)
                             {
                               return;
                             }
                             // Example: root A has children B and C, and B has child D. Starting
                             // with an empty prefix, the entries are "A", "├B", "│└D", "└C".
                             result.Add(new KeyValuePair<int, string>(p.Id,
                                                                                  prefix
                                                                                  + (ReferenceEquals(p, lastEntity)
                                                                                       ? "└"
                                                                                       : "├") + p.EntityName));
                             // Below a non-last child the prefix gains "│" to continue the
                             // vertical line. Below the last child it gains a space because no
                             // sibling follows.
                             AddChildrenEntity(result, p, prefix + (ReferenceEquals(p, lastEntity) ? " " : "│"), allEntities);
                           });
    }

    /// <summary>
    ///   根据filter取Entity清单
    /// </summary>
    /// <param name="pagingOption"> The paging option. </param>
    /// <param name="filters"> The filters. </param>
    /// <returns> </returns>
    public static ZENSANIAList<EntityDTO> GetEntitySummary(PagingOptions pagingOption, List<Filter> filters)
    {
      // Passes paging and filters to the manager and converts only the returned page.
      EntityManager manager = new EntityManager();

      ZENSANIAList<EntityDTO> result = new ZENSANIAList<EntityDTO>();

      ZENSANIAList<Entity> entityList = manager.GetByCriteria(pagingOption, filters);
      entityList.Items.Select(p => EntityFactory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));

      // The total comes from the query, not from the page size, so callers can compute page
      // counts.
      result.TotalRecordCount = entityList.TotalRecordCount;

      return result;
    }

    /// <summary>
    ///   创建或修改Entity
    /// </summary>
    /// <param name="entity"> The Entity. </param>
    /// <returns> Entity </returns>
    public static EntityDTO SaveOrCreateEntity(EntityDTO entity)
    {
      // A null DTO is returned as null without touching the database.
      if (entity == null)
      {
        return null;
      }

      EntityManager manager = new EntityManager();
      Entity entityDomain = new Entity();

      entityDomain = EntityFactory.ConvertDTOToDomain(entity);
      manager.SaveOrUpdate(entityDomain);
      // Copies the Id from the saved domain object so a newly created entity's DTO carries its
      // stored Id.
      entity.Id = entityDomain.Id;

      return entity;
    }

    /// <summary>
    ///   创建或修改BA Entity，并创建BA Organization
    /// </summary>
    /// <param name="orgEntity"> The Entity. </param>
    /// <returns> Entity </returns>
    public static OrgEntityDTO SaveOrCreateOrgEntity(OrgEntityDTO orgEntity)
    {
      // Returns null without saving when no DTO is given.
      if (orgEntity == null)
      {
        return null;
      }

      EntityManager entityManager = new EntityManager();
      OrgEntityManager orgEntityManager = new OrgEntityManager();
      OrganizationManager orgManager = new OrganizationManager();
      OrgEntity orgEntityDomain = new OrgEntity();
      Organization orgDomain = new Organization();

      // A nonzero Id means an existing org entity: only the org entity is saved, with no
      // organization, BP or BG changes.
      if (orgEntity.Id != 0)
      {
        orgEntityDomain = EntityFactory.ConvertOrgEntityDTOToDomain(orgEntity);
        orgEntityManager.SaveOrUpdate(orgEntityDomain);
      }
      else
      {
        orgEntityDomain = EntityFactory.ConvertOrgEntityDTOToDomain(orgEntity);
        // For a new org entity, the organization is built from the nested BAOrganization DTO and
        // pointed at the new org entity before it is saved.
        orgDomain = EntityFactory.ConvertOrganizationDTOToDomain(orgEntity.BAOrganization);
        orgDomain.BAOrgEntity = orgEntityDomain;
        orgManager.SaveOrUpdate(orgDomain);
        
        if (orgEntity.isCreateRelation)//当创建BP时才创建
        {
          // The default BP uses the owner entity as both EntityID and OwnerEntityID, and the newly
          // saved organization's Id as the partner. So this runs only after the organization has
          // been saved.
          BPLogic.CreateDefaultBP(new BPDTO()
          {
             Status=41,
             EntityID=orgEntity.OwnerEntityID,
             PartnerEntityID=orgDomain.Id,
             OwnerEntityID=orgEntity.OwnerEntityID,
             GlobalPRCode=orgEntity.PRCode
          });
        }

        // With no BGID supplied, the new org entity becomes its own BG. The reference is set after
        // the first save and then saved again through the entity manager.
        if (!orgEntity.BGID.HasValue)
        {
          orgEntityDomain.BGEntity = orgEntityDomain;
          entityManager.SaveOrUpdate(orgEntityDomain);
        }
      }
      // Read after the saves so the caller's DTO receives the stored Id in both branches.
      orgEntity.Id = orgEntityDomain.Id;

      return orgEntity;
    }


    /// <summary>
    ///   根据EntityId取Entity
    /// </summary>
    /// <param name="entityId"> The Entity Id. </param>
    /// <returns> Entity </returns>
    public static EntityDTO GetEntityById(int entityId)
    {
      EntityManager manager = new EntityManager();
      return EntityFactory.ConvertDomainToDTO(manager.LoadById(entityId));
    }

    /// <summary>
    ///   根据EntityId取Org Entity
    /// </summary>
    /// <param name="entityId"> The Entity Id. </param>
    /// <returns> Entity </returns>
    public static OrgEntityDTO GetOrgEntityById(int entityId)
    {
      // Loads by id and converts. Whatever LoadById returns, including a missing record, is passed
      // directly to the converter.
      OrgEntityManager manager = new OrgEntityManager();
      OrgEntityDTO result = new OrgEntityDTO();

      OrgEntity orgEntity = new OrgEntity();
      orgEntity = manager.LoadById(entityId);
      result = EntityFactory.ConvertOrgEntityDomainToDTO(orgEntity);

      return result;
    }

    /// <summary>
    ///   根据Filter取Contact Summary
    /// </summary>
    /// <param name="pagingOption"> The paging option. </param>
    /// <param name="filters"> The filters. </param>
    /// <returns> </returns>
    public static ZENSANIAList<ContactDTO> GetContactSummary(PagingOptions pagingOption, List<Filter> filters)
    {
      ContactManager manager = new ContactManager();

      ZENSANIAList<ContactDTO> result = new ZENSANIAList<ContactDTO>();

      // Paging and filters go to the contact manager, and the total count is carried over as in
      // GetEntitySummary.
      ZENSANIAList<Contact> ContactList = manager.GetByCriteria(pagingOption, filters);
      ContactList.Items.Select(p => EntityFactory.ConvertContactDomainToDTO(p)).Each(p => result.Items.Add(p));

      result.TotalRecordCount = ContactList.TotalRecordCount;

      return result;
    }

    /// <summary>
    ///   新增或修改Contact
    /// </summary>
    /// <param name="contact"> The Contact. </param>
    /// <returns> Contact </returns>
    public static ContactDTO SaveOrCreateContact(ContactDTO contact)
    {
      // A null DTO is returned as null, and the duplicate check below is not run.
      if (contact == null)
      {
        return null;
      }

      ContactManager manager = new ContactManager();
      Contact contactDomain = new Contact();

      //校验Contact Type是否已经存在
      if(manager.LINQ.Where(p=>p.Entity.Id==contact.EntityID && p.ContactRoleType== contact.ContactRoleType && p.UserID== contact.UserID && p.Id!=contact.Id).Count()>0){
        // Thrown when another contact of the same entity already has this role type and user.
        // Excluding the contact's own Id lets an edit save over itself, while a new contact with
        // Id 0 is checked against all of them.
        throw new ContactTypeUserAllocatedException();
      }

      // Conversion happens only after the duplicate check passes, so a rejected contact is never
      // saved.
      contactDomain = EntityFactory.ConvertContactDTOToDomain(contact);

      manager.SaveOrUpdate(contactDomain);
      contact.Id = contactDomain.Id;

      return contact;
    }

    /// <summary>
    ///   根据ContactId取Contact
    /// </summary>
    /// <param name="contactId"> The Contact Id. </param>
    /// <returns> Contact </returns>
    public static ContactDTO GetContactById(int contactId)
    {
      ContactManager manager = new ContactManager();
      return EntityFactory.ConvertContactDomainToDTO(manager.LoadById(contactId));
    }

    /// <summary>
    ///   根据Filter取Entity Address Summary
    /// </summary>
    /// <param name="pagingOption"> The paging option. </param>
    /// <param name="filters"> The filters. </param>
    /// <returns> </returns>
    public static ZENSANIAList<EntityAddressDTO> GetEntityAddressSummary(PagingOptions pagingOption, List<Filter> filters)
    {
      EntityAddressManager manager = new EntityAddressManager();

      ZENSANIAList<EntityAddressDTO> result = new ZENSANIAList<EntityAddressDTO>();

      // Same paging pattern as GetEntitySummary, applied to entity addresses.
      ZENSANIAList<EntityAddress> entityAddressList = manager.GetByCriteria(pagingOption, filters);
      entityAddressList.Items.Select(p => EntityFactory.ConvertEntityAddressDomainToDTO(p)).Each(p => result.Items.Add(p));

      result.TotalRecordCount = entityAddressList.TotalRecordCount;
      return result;
    }

    /// <summary>
    ///   根据Filter取Entity Address
    /// </summary>
    /// <param name="filters"> The filters. </param>
    /// <returns> </returns>
    public static List<EntityAddressDTO> GetEntityAddressList(List<Filter> filters)
    {
      EntityAddressManager manager = new EntityAddressManager();

      List<EntityAddressDTO> result = new List<EntityAddressDTO>();

      // Without paging options, every matching address is loaded and converted.
      List<EntityAddress> entityAddressList = manager.GetByCriteria(filters).Items.ToList();
      result = entityAddressList.Select(p => EntityFactory.ConvertEntityAddressDomainToDTO(p)).ToList();

      return result;
    }

    /// <summary>
    ///   创建或修改Entity Address
    /// </summary>
    /// <param name="entityAddress"> The entityAddress. </param>
    /// <returns> Entity Address </returns>
    public static EntityAddressDTO SaveOrCreateEntityAddress(EntityAddressDTO entityAddress)
    {
      // Returns null for a null DTO without saving anything.
      if (entityAddress == null)
      {
        return null;
      }

      EntityAddressManager manager = new EntityAddressManager();
      EntityAddress entityAddressDomain = new EntityAddress();

      entityAddressDomain = EntityFactory.ConvertEntityAddressDTOToDomain(entityAddress);
      manager.SaveOrUpdate(entityAddressDomain);
      entityAddress.Id = entityAddressDomain.Id;

      return entityAddress;
    }

    /// <summary>
    ///   根据Entity Address ID取Entity Address
    /// </summary>
    /// <param name="addressId"> The entityAddress Id. </param>
    /// <returns> Entity Address </returns>
    public static EntityAddressDTO GetEntityAddressById(int addressId)
    {
      EntityAddressManager manager = new EntityAddressManager();
      return EntityFactory.ConvertEntityAddressDomainToDTO(manager.LoadById(addressId));
    }

    /// <summary>
    ///   根据Filter取Contact Address Summary
    /// </summary>
    /// <param name="pagingOption"> The paging option. </param>
    /// <param name="filters"> The filters. </param>
    /// <returns> </returns>
    public static ZENSANIAList<ContactAddressDTO> GetContactAddressSummary(PagingOptions pagingOption, List<Filter> filters)
    {
      ContactAddressManager manager = new ContactAddressManager();

      ZENSANIAList<ContactAddressDTO> result = new ZENSANIAList<ContactAddressDTO>();

      // Same paging pattern as the other summaries, applied to contact addresses.
      ZENSANIAList<ContactAddress> contactAddressList = manager.GetByCriteria(pagingOption, filters);
      contactAddressList.Items.Select(p => EntityFactory.ConvertContactAddressDomainToDTO(p)).Each(p => result.Items.Add(p));

      result.TotalRecordCount = contactAddressList.TotalRecordCount;
      return result;
    }

    /// <summary>
    ///   创建或修改Contact Address
    /// </summary>
    /// <param name="contactAddress"> The contactAddress. </param>
    /// <returns> Contact Address </returns>
    public static ContactAddressDTO SaveOrCreateContactAddress(ContactAddressDTO contactAddress)
    {
      // Returns null for a null DTO without saving anything.
      if (contactAddress == null)
      {
        return null;
      }

      ContactAddressManager manager = new ContactAddressManager();
      ContactAddress contactAddressDomain = new ContactAddress();

      contactAddressDomain = EntityFactory.ConvertContactAddressDTOToDomain(contactAddress);
      manager.SaveOrUpdate(contactAddressDomain);
      contactAddress.Id = contactAddressDomain.Id;

      return contactAddress;
    }

    /// <summary>
    ///   根据Contact Address ID取Contact Address
    /// </summary>
    /// <param name="addressId"> The contactAddress Id. </param>
    /// <returns> Contact Address </returns>
    public static ContactAddressDTO GetContactAddressById(int addressId)
    {
      ContactAddressManager manager = new ContactAddressManager();
      return EntityFactory.ConvertContactAddressDomainToDTO(manager.LoadById(addressId));
    }

    /// <summary>
    ///  调用存储取组织结构
    /// </summary>
    /// <param name="bgId"> The bgId. </param>
    /// <returns> ZENSANIAList<OrgStructDTO> </returns>
    public static ZENSANIAList<OrgStructDTO> GetOrgStruct(int bgId)
    {
      // The only parameter sent to the stored procedure is the BG id under the key "BGID".
      Dictionary<string, object> Params = new Dictionary<string, object>
                                            { { "BGID", bgId } };
      // The rows from "GetOrgStructure" are mapped straight into OrgStructDTO without passing
      // through EntityFactory.
      ZENSANIAList<OrgStructDTO> result = StoredProcedureHelper.Execute<OrgStructDTO>("GetOrgStructure", Params);
      return result;
    }

    /// <summary>
    ///   根据entityIds批量删除entitys
    /// </summary>
    /// <param name="entityIds"> The Entity ids. </param>
    public static void DeleteEntities(List<int> entityIds)
    {
      // A null or empty id list returns before any manager is created, so no delete call is made.
      if (entityIds == null || entityIds.Count == 0)
      {
        return;
      }
      // Deletion goes through the org entity manager, not the plain entity manager.
      OrgEntityManager manager = new OrgEntityManager();
      manager.Delete(entityIds);
    }

    /// <summary>
    ///   根据ContactIds批量删除Contacts
    /// </summary>
    /// <param name="contactIds"> The Contact ids. </param>
    public static void DeleteContacts(List<int> contactIds)
    {
      // A null or empty list is a no-op.
      if (contactIds == null || contactIds.Count == 0)
      {
        return;
      }
      ContactManager manager = new ContactManager();
      manager.Delete(contactIds);
    }

    /// <summary>
    ///   根据entityAddressIds批量删除EntityAddresses
    /// </summary>
    /// <param name="addressIds"> The Entity Address ids. </param>
    public static void DeleteEntityAddressList(List<int> addressIds)
    {
      // A null or empty list is a no-op.
      if (addressIds == null || addressIds.Count == 0)
      {
        return;
      }
      EntityAddressManager manager = new EntityAddressManager();
      manager.Delete(addressIds);
    }

    /// <summary>
    ///   根据contactAddressIds批量删除ContactAddresses
    /// </summary>
    /// <param name="addressIds"> The Contact Address ids. </param>
    public static void DeleteContactAddressList(List<int> addressIds)
    {
      // A null or empty list is a no-op.
      if (addressIds == null || addressIds.Count == 0)
      {
        return;
      }
      ContactAddressManager manager = new ContactAddressManager();
      manager.Delete(addressIds);
    }

    /// <summary>
    ///   判断Entity Code是否已经存在
    /// </summary>
    /// <param name="code"> The Code. </param>
    /// <returns> bool </returns>
    public static bool ValidateEntityCode(string code)
    {
      // Returns true when the code is free. Any entity already using it, in any BG, makes the
      // result false.
      bool result = true;
      EntityManager manager = new EntityManager();
      // The check compares against every entity's code, with no per-entity or per-BG scope.
      IEnumerable<Entity> entities = manager.GetAll().Where(p => p.EntityCode == code);
      if (entities.Count() > 0)
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    ///   判断Contact Code是否已经存在
    /// </summary>
    /// <param name="code"> The Code. </param>
    /// <returns> bool </returns>
    public static bool ValidateContactCode(string code, int entityId)
    {
      // Like ValidateEntityCode, but the uniqueness scope is the contacts of the given entity.
      bool result = true;
      ContactManager manager = new ContactManager();
      IEnumerable<Contact> contacts = manager.GetByEntityID(entityId).Where(p => p.ContactCode == code);
      if (contacts.Count() > 0)
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    ///   判断Contact Address Code是否已经存在
    /// </summary>
    /// <param name="code"> The Code. </param>
    /// <returns> bool </returns>
    public static bool ValidateContactAddressCode(string code, int entityId)
    {
      // Address codes only need to be unique among the contact addresses of the given entity.
      bool result = true;
      ContactAddressManager manager = new ContactAddressManager();
      IEnumerable<ContactAddress> contactAddress = manager.GetByEntityID(entityId).Where(p => p.AddressCode == code);
      if (contactAddress.Count() > 0)
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    ///   判断Entity Address Code是否已经存在
    /// </summary>
    /// <param name="code"> The Code. </param>
    /// <returns> bool </returns>
    public static bool ValidateEntityAddressCode(string code, int entityId)
    {
      // Address codes only need to be unique among the given entity's addresses.
      bool result = true;
      EntityAddressManager manager = new EntityAddressManager();
      IEnumerable<EntityAddress> entityAddress = manager.GetByEntityID(entityId).Where(p => p.AddressCode == code);
      if (entityAddress.Count() > 0)
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    ///   Get Payment Term lists
    /// </summary>
    /// <returns> Payment Term list </returns>
    public static List<PaymentTermDTO> GetPaymentTermLists()
    {
      // Loads every payment term, with no filter or paging, and converts each one.
      PaymentTermManager manager = new PaymentTermManager();
      IList<PaymentTerm> termLists = manager.GetAll();
      List<PaymentTermDTO> result = termLists.Select(p => EntityFactory.ConvertPaymentTermDomainToDTO(p)).ToList();
      return result;
    }

    /// <summary>
    /// Each dictionary is read by value position: the first value is the entity id and the sixth is
    /// the new SolutionType. For example, values "12", …, "3" set entity 12's SolutionType to 3. A
    /// null or empty list does nothing. A non-numeric value makes int.Parse throw, stopping the
    /// loop after the entities already saved.
    /// </summary>
    public static void UpdateEntitySolution(List<Dictionary<string, string>> entities)
    {
      if (entities!= null)
      {
        EntityManager manager = new EntityManager();
        Entity entity = new Entity();
        if (entities.Count > 0)
        {
          foreach (Dictionary<string,string> eir in entities)
          {
            // Each entity is loaded and saved one at a time, so earlier rows stay saved if a later
            // row fails.
            entity = manager.LoadById(int.Parse(eir.Values.ElementAt(0)));
            entity.SolutionType = int.Parse(eir.Values.ElementAt(5));
            manager.SaveOrUpdate(entity);
          }
        }

      }
    }

    /// <summary>
    /// Sets up a newly initialized entity. It stores initFlag on the user's entity and fills the
    /// user's BG id and code. It then either creates the default groups and grants for the user, or
    /// saves the user and clears the entity's options. Last, it may copy options from entity 1
    /// depending on the second character of initFlag.
    /// </summary>
    public static void InitializeEntity(UserGroupSummaryDTO userGroup,UserSummaryDTO user,string initFlag)
    {

      EntityManager entityManager = new EntityManager();
      Entity entity = entityManager.GetById(user.EntityId);
      // The flag is stored before anything else, so it stays updated even if a later step throws.
      entity.InitFlag = initFlag;
      entityManager.Update(entity);

      // An entity is treated as a BG when it is its own BG entity. This later decides which option
      // levels are copied.
      bool isBG = entity.Id == entity.BGEntity.Id;


      // The user DTO gets its BG id and code from the entity before it is saved below.
      user.BgId = entity.BGEntity.Id;
      user.BgCode = entity.BGEntity.EntityCode;



      if (userGroup != null && user != null)
      {
        // An EntityId of -1 on the group selects the branch that creates no groups.
        if (userGroup.EntityId != -1)
        {
          UserGroupSummaryDTO group1 = new UserGroupSummaryDTO();
          UserGroupSummaryDTO group2 = new UserGroupSummaryDTO();
          // group1 and group2 both end up referring to the caller's userGroup object. The Everyone
          // values are written and saved first, then the same object is given Id 0 and the
          // Administrators values and saved again.
          group1 = group2 = userGroup;          
          //用户组Everyone
          group1.UserGroupName = "Everyone";
          group1.UserGroupDesc = "Everyone";
          UserGroupLogic.SaveOrCreate(group1);
          //用户组Administratiors
          group2.Id = 0;
          group2.UserGroupName = "Administrators";
          group2.UserGroupDesc = "Administrators";
          UserGroupLogic.SaveOrCreate(group2);

          //赋予Administratiors的角色
          List<AuthorityDTO> authorityDTO = new List<AuthorityDTO>();
          AuthorityDTO authorityDTO1 = new AuthorityDTO();
          authorityDTO1.ObjectType = AuthorityType.UserGroup;
          // Uses the Id left on the shared group object after the Administrators save, so this
          // grant must come after that save.
          authorityDTO1.ObjectID = group2.Id;
          authorityDTO1.SourceType = "R";
          authorityDTO1.SourceID = 2;
          authorityDTO.Add(authorityDTO1);
          AuthorityLogic.AddAuthority(authorityDTO);


          // The user is saved after the groups and the grant, and before being added to the group,
          // so user.Id is available for AddUserToGroup.
          UserLogic.SaveOrCreate(user);

          UserGroupLogic.AddUserToGroup(group2.Id, user.Id);
        }
        else {
          UserLogic.SaveOrCreate(user);
          // In this branch the entity's existing options are removed instead of creating groups.
          OptionLogic.DeleteOptionsByEntityID(user.EntityId);
          
        }

        // Only an 8-character flag is inspected. Its second character, "1", turns on option
        // copying.
        if (initFlag!=null && initFlag.Length==8)
        {
          bool isInitVC = initFlag.Substring(1, 1).Equals("1") ;

          if (isInitVC)
          {
          List<Filter> filters = new List<Filter>();
          // Options are always copied from entity 1 into the user's entity.
          filters.Add(Filter.Equal("Entity.Id", 1));
          if (isBG) //当非BU时只复制ManagerEntity
          {
            // A BG receives options of levels 2 and 3. Any other entity receives only level 3.
            filters.Add(Filter.In("OptionLevel", new int[] { 2, 3 }));
          }
          else {
            int optionLevel = 3;
            filters.Add(Filter.Equal("OptionLevel", optionLevel));
            
          }
          OptionLogic.CopyOptions(user.EntityId, filters);
          }
        }
      }

    }


    /// <summary>
    /// Returns the contacts attached to a work group's detail rows, or an empty list when the work
    /// group has no details.
    /// </summary>
    public static List<ContactDTO> GetContactListsByWorkGroup(int workGroupId)
    {
      ContactManager contactManager = new ContactManager();
      List<ContactDTO> contactDTOList = new List<ContactDTO>();
      WorkGroupDetailManager workGroupDetailManager = new WorkGroupDetailManager();
      List<DataAccess.BA.BusinessObjects.WorkGroupDetail> lstWorkGroupDetail = workGroupDetailManager.GetByWorkGroupID(workGroupId).ToList();
      if (lstWorkGroupDetail.Count > 0)
      {
        // Each detail row contributes its Contact, so a contact appearing in two rows is listed
        // twice.
        contactDTOList = lstWorkGroupDetail.Select(p => EntityFactory.ConvertContactDomainToDTO(p.Contact)).ToList();
      }   
      return contactDTOList;
    }
  }
}
