/*
 * Holds static product-data operations: item queries scoped to an entity, catalog-group assignment
 * between an entity and its business group, per-entity lookups and saves of finance, purchase,
 * sales, planning and warehouse data, and item-vendor, material-type and location-admin-type
 * lookups. Each method creates its own managers, so no state is shared between calls; domain
 * objects from the managers are turned into DTOs by the factories and back again before saving.
 * Two lookup patterns repeat. The Get*Data methods walk a fallback chain that tries the item at
 * the entity, the std item at the entity, the item at the business group and the std item at the
 * business group. The Get*DataBySCTOption methods instead pick exactly one of those four levels
 * from an SCT option, and return null when no record exists there. GetItemInfoByEntity and the
 * helpers at the end build on the SCT-driven lookups to fill default UM codes, lot control,
 * urgency and UM conversion factors.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.Web;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;
using TELRAVIK.Framework.Configuration;

namespace TELRAVIK.ZENSANIA.Business.BA.PDM
{
    /// <summary>
    /// 产品数据主业务逻辑类.
    /// </summary>
    public class ProdDataLogic
    {
        #region Item

        /// <summary>
        /// 根据主体查询Item
        /// </summary>
        /// <param name="familyCode">familyCode</param>
        /// <param name="entityId">主体ID</param>
        /// <param name="sqlCondition">sql 过滤条件 (like ,or=,or like ,and =, and like,or in...)</param>
        /// <param name="pagingOptions">分页参数</param>
        /// <returns> List of SelectItemDTO.</returns>
        public static ZENSANIAList<SelectItemDTO> SelectItemForEntity(string familyCode, int entityId, List<string> sqlCondition, PagingOptions pagingOptions)
        {
            // The manager is used here only to run the hand-built native SQL query below.
            var itemManager = new ItemManager();
            // The column aliases in this select list must match the names in selectFieldList and
            // the SelectItemDTO properties, since the manager maps result columns by those names;
            // ItemID is aliased to Id and the std item's code and UM are renamed to avoid clashing
            // with the item's own.
            var sqlSelect = "select a.ItemID as Id, a.ItemCode, a.ItemBarCode, " +
                                        " " + @"b.Attr1, b.Attr2, b.Attr3, b.Attr4, b.Attr5, b.Attr6, b.Attr7, b.Attr8, b.Attr9, b.Attr10," + @"
                                        c.StdItemID, c.ItemName,c.ItemCode as StdItemCode, c.UMCode as DefaultUMCode,
                                        c.ItemSpellingCode,c.MaterialTypeCode,c.Comments ";

            // BA_Item and BA_StdItem are inner-joined through the where clause, while BA_ItemAttr
            // is left-joined so items with no attribute row still appear with null Attr columns;
            // ItemType=1 limits rows to that item type.
            var sb = new System.Text.StringBuilder(" from BA_StdItem c,BA_Item a left join BA_ItemAttr b on a.ItemID = b.ItemID" +
                                                            @"
                                                            where a.StdItemID=c.StdItemID and a.ItemType=1 ");
            // Keeps only std items whose catalog group is assigned to the entity in
            // BA_EntityCatalog; entityId is an int, so it is written into the SQL as a plain
            // number.
            sb.Append(" and exists (select 1 from BA_EntityCatalog d where c.CatalogGroupID=d.CatalogGroupID and d.EntityID=" + entityId + ") ");


            // The family code is trimmed and upper-cased only for choosing the case, so " all "
            // selects the ALL branch; a null familyCode fails here with a NullReferenceException
            // before any query runs.
            switch (familyCode.Trim().ToUpper())
            {
                // An empty or all-blank family code adds no family condition at all.
                case "":
                    break;
                // ALL keeps every std item that belongs to some family.
                case "ALL":
                    sb.Append(" and c.ItemFamilyID is not null ");
                    break;
                // NONE keeps only std items with no family.
                case "NONE":
                    sb.Append(" and c.ItemFamilyID is null ");
                    break;
                default:
                    // Any other value is matched against FamilyCode using the original, untrimmed
                    // and unconverted string, with each single quote doubled so that a code such
                    // as O'K is written as 'O''K'.
                    sb.Append(" and c.ItemFamilyID in (select e.ItemFamilyID from BA_ItemFamily e where e.FamilyCode='" + familyCode.Replace("'", "''") + "') ");
                    break;
            }

            // Each extra condition is appended verbatim between spaces, so it must bring its own
            // connective (and, or) as the parameter doc describes; an empty list adds nothing.
            for (var i = 0; i < sqlCondition.Count; i++)
            {
                sb.Append(" " + sqlCondition[i] + " ");
            }

            // These names follow the order and spelling of the aliases in sqlSelect and tell the
            // manager which columns to read into the DTO.
            string[] selectFieldList = { "Id", "ItemCode", "ItemBarCode", "Attr1", "Attr2", "Attr3", "Attr4", "Attr5", "Attr6", "Attr7", "Attr8", "Attr9", "Attr10", "StdItemID", "ItemName", "StdItemCode", "DefaultUMCode", "ItemSpellingCode", "MaterialTypeCode", "Comments" };
            // The rows are sorted by item code, and the paging options are passed on so the
            // manager applies them to this query.
            var tempList = itemManager.GetByNativeSql<SelectItemDTO>(sqlSelect, sb.ToString(), "Order by a.ItemCode", pagingOptions, selectFieldList);
            tempList.Items.ForEach(p =>
            {
                // Attr1 is shown through the Color lookup and Attr2 through the Size lookup; a
                // null or empty code yields an empty name with no lookup, and Attr3 to Attr10 get
                // no display name.
                p.Attr1Name = string.IsNullOrEmpty(p.Attr1) ? string.Empty : GlobalSettings.Color[p.Attr1];
                p.Attr2Name = string.IsNullOrEmpty(p.Attr2) ? string.Empty : GlobalSettings.Size[p.Attr2];
            }
            );
            // The same paged list comes back, now with the two display names filled in.
            return tempList;
        }

        /// <summary>
        /// Get Std Items for entity by family code, filters.
        /// </summary>
        /// <param name="isCatalog">isCatalog</param>
        /// <param name="familyCode">family code</param>
        /// <param name="entityId">entity id</param>
        /// <param name="bgId">bgId</param>
        /// <param name="filters">search filters</param>
        /// <param name="pagingOptions">search paging</param>
        /// <returns>List of items.</returns>
        public static ZENSANIAList<StdItemDTO> GetStdItemForEntity(bool isCatalog, string familyCode, int entityId, int bgId, List<Filter> filters, PagingOptions pagingOptions)
        {
            // One std item manager serves both branches below.
            var stdIemManager = new StdItemManager();
            var dto = new ZENSANIAList<StdItemDTO>();
            // With isCatalog set, std items are scoped by the catalog groups assigned to the
            // entity; otherwise they are scoped by which entity owns them.
            if (isCatalog)
            {
                var manager = new CatalogGroupManager();
                // All catalog groups of the entity are fetched without paging; the caller's paging
                // applies only to the std item query.
                var catalogGroups = manager.getEntityCatalogByEntityId(entityId, PagingOptions.AllRecord).Items.ToList();
                // An entity with no catalog groups gets an empty list straight away, and no std
                // item query is run.
                if (catalogGroups.Count > 0)
                {
                    // The ids of all the entity's catalog groups are passed as one array together
                    // with the caller's filters and paging.
                    var stdItem = stdIemManager.GetStdItemByLogGroup(familyCode, catalogGroups.Select(p => p.Id).ToArray(), filters, pagingOptions);
                    // Each domain std item is converted to a DTO, and the total count is copied
                    // from the manager result so paging still reports the full match count.
                    dto.Items = stdItem.Items.Select(p => Factory.BA.StdItemFactory.ConvertDomainToDTO(p)).ToList();
                    dto.TotalRecordCount = stdItem.TotalRecordCount;
                    return dto;
                }
                // Same result as above when the entity has no catalog groups: no items and the
                // list's default total.
                return new ZENSANIAList<StdItemDTO>();
            }
            else
            {
                // When the entity is the business group itself, std items are matched on
                // BGEntity.Id; otherwise on Entity.Id. The filter is added to the caller's own
                // list, so the caller sees it after the call.
                if (entityId == bgId)
                {
                    filters.Add(Filter.Equal("BGEntity.Id", entityId));
                }
                else
                {
                    filters.Add(Filter.Equal("Entity.Id", entityId));
                }
                // The family code is passed through to the manager unchanged, together with the
                // caller's filters plus the ownership filter added above.
                var stdItem = stdIemManager.GetStdItem(familyCode, filters, pagingOptions);
                dto.Items = stdItem.Items.Select(p => Factory.BA.StdItemFactory.ConvertDomainToDTO(p)).ToList();
                dto.TotalRecordCount = stdItem.TotalRecordCount;
                return dto;
            }
        }

        /// <summary>
        /// Get item by entity id,bgid,itemid,datatype.
        /// </summary>
        /// <param name="entityId">entityId</param>
        /// <param name="bgId">bgId</param>
        /// <param name="itemId">itemid</param>
        /// <param name="dataType">datatype</param>
        /// <returns>itemDTO.</returns>
        public static ItemDTO GetItemInfoByEntity(int entityId, int bgId, int itemId, ZENSANIAConst.ProdData_Type dataType)
        {
            // The item is loaded by id and converted to a DTO before the type-specific fields are
            // added.
            var itemManager = new ItemManager();
            var itemDTO = Factory.BA.ItemFactory.ConvertDomainToDTO(itemManager.LoadById(itemId));
            // Display names for Attr1 and Attr2 are resolved the same way as in
            // SelectItemForEntity.
            itemDTO.Attr1Name = string.IsNullOrEmpty(itemDTO.Attr1) ? string.Empty : GlobalSettings.Color[itemDTO.Attr1];
            itemDTO.Attr2Name = string.IsNullOrEmpty(itemDTO.Attr2) ? string.Empty : GlobalSettings.Size[itemDTO.Attr2];
            // Only warehouse and purchase data add fields; for any other data type the DTO is
            // returned with just the base fields and display names.
            switch (dataType)
            {
                case ZENSANIAConst.ProdData_Type.WarehouseData:
                    // The inventory UM comes from the warehouse data at the SCT-chosen level; it
                    // is null when no record exists there or when the record has no InvUMCode.
                    var invUMCode = GetInvUMCode(itemDTO.Id, itemDTO.StdItemID, entityId, bgId);
                    if (invUMCode != null)
                    {
                        itemDTO.DefaultUMCode = invUMCode;
                    }
                    else
                    {
                        // Without an inventory UM, the std item's own UMCode becomes the default
                        // UM.
                        var stdItemManager = new StdItemManager();
                        var stdItem = new StdItem();
                        stdItem = stdItemManager.LoadById(itemDTO.StdItemID);
                        itemDTO.DefaultUMCode = stdItem.UMCode;
                    }
                    // With no LOT_CONTROL option the value is null, which is not "N", so
                    // GetIsLotControl is still called; it reads the same option again and returns
                    // false in that case.
                    var isLotControllSCTValue = OptionLogic.GetSCTOptionByName("LOT_CONTROL", entityId, bgId, ZENSANIAConst.Option_Level.Warehouse)?.OptionValue;
                    if (isLotControllSCTValue != "N")
                    {
                        // Reached whenever the option is absent or holds anything but "N";
                        // GetIsLotControl then decides from the warehouse data.
                        itemDTO.IsLotControl = GetIsLotControl(itemDTO.Id, itemDTO.StdItemID, entityId, bgId);
                    }
                    else
                    {
                        // An explicit "N" turns lot control off without reading any warehouse
                        // data.
                        itemDTO.IsLotControl = false;
                    }
                    break;
                case ZENSANIAConst.ProdData_Type.PurchaseData:
                    // Urgency is true only when purchase data exists at the SCT-chosen level and
                    // its IsUrgent value is exactly "Y"; a missing record or any other value gives
                    // false.
                    var purchase_Data = GetPurchaseDataBySCTOption(itemDTO.StdItemID, itemId, entityId, bgId);
                    if (purchase_Data == null)
                    {
                        itemDTO.IsUrgent = false;
                    }
                    else
                    {
                        itemDTO.IsUrgent = purchase_Data.IsUrgent == "Y";
                    }
                    // The purchase UM uses the same pattern as the warehouse case: the SCT-level
                    // purchase data first, then the std item's UMCode.
                    var purUMCode = GetPurchaseUMCode(itemDTO.Id, itemDTO.StdItemID, entityId, bgId);
                    if (purUMCode != null)
                    {
                        itemDTO.DefaultUMCode = purUMCode;
                    }
                    else
                    {
                        var stdItemManager = new StdItemManager();
                        var stdItem = new StdItem();
                        stdItem = stdItemManager.LoadById(itemDTO.StdItemID);
                        itemDTO.DefaultUMCode = stdItem.UMCode;
                    }
                    // The conversion factors come from the std item's UM entry for the chosen
                    // default UM code; um is used without a null check, so such an entry is
                    // expected to exist.
                    var um = StdItemLogic.GetUMByUmCodeAndItemID(itemDTO.StdItemID, itemDTO.DefaultUMCode);
                    itemDTO.Factor1 = um.Factor1;
                    itemDTO.Factor2 = um.Factor2;
                    break;
            }
            return itemDTO;
        }

        /// <summary>
        /// Get Items for entity by family code, filters.
        /// </summary>
        /// <param name="isCatalog">isCatalog</param>
        /// <param name="familyCode">family code</param>
        /// <param name="entityId">entity id</param>
        /// <param name="bgId">bgId</param>
        /// <param name="filters">search filters</param>
        /// <param name="pagingOptions">search paging</param>
        /// <returns>List of items.</returns>
        public static ZENSANIAList<ItemDTO> GetItemForEntity(bool isCatalog, string familyCode, int entityId, int bgId, List<Filter> filters, PagingOptions pagingOptions)
        {
            // Unlike GetStdItemForEntity, catalog groups are found by a BaEntitys.Id criteria
            // query, and the non-catalog branch passes entityId and bgId to the manager instead of
            // adding a filter, so the caller's filters are not changed.
            var itemManager = new ItemManager();
            var dto = new ZENSANIAList<ItemDTO>();
            if (isCatalog)
            {
                var manager = new CatalogGroupManager();
                var filter = new List<Filter>();
                filter.Add(Filter.Equal("BaEntitys.Id", entityId));
                // The catalog-group query runs without paging options, so all groups matching the
                // entity filter are used.
                var catalogGroups = manager.GetByCriteria(filter).Items.ToList();
                // An entity with no catalog groups gets an empty list and no item query is run.
                if (catalogGroups.Count > 0)
                {
                    // The items of all the entity's catalog groups are fetched in one call, with
                    // the caller's filters and paging.
                    var item = itemManager.GetItemByLogGroup(familyCode, catalogGroups.Select(p => p.Id).ToArray(), filters, pagingOptions);
                    dto.Items = item.Items.Select(p => Factory.BA.ItemFactory.ConvertDomainToDTO(p)).ToList();
                    dto.TotalRecordCount = item.TotalRecordCount;
                    return dto;
                }
                return new ZENSANIAList<ItemDTO>();
            }
            else
            {
                // The manager receives both ids and decides how to scope the items by entity or
                // business group.
                var item = itemManager.GetItem(familyCode, entityId, bgId, filters, pagingOptions);
                dto.Items = item.Items.Select(p => Factory.BA.ItemFactory.ConvertDomainToDTO(p)).ToList();
                dto.TotalRecordCount = item.TotalRecordCount;
                return dto;
            }
        }

        #endregion

        #region CatalogGroup
        /// <summary>获取目录信息.</summary>
        /// <param name="bgId">业务群id.</param>
        /// <param name="entityId">主体id.</param>
        /// <param name="pagingOptions">分页参数</param>
        /// <returns>目录列表.</returns> 
        public static Dictionary<SelectOption, List<CatalogGroupDTO>> GetCatalogInfo(int bgId, int entityId, PagingOptions pagingOptions)
        {
            // The result always holds three keys: All lists the business group's catalog groups,
            // Selected the entity's, and UnSelected the group's entries the entity does not yet
            // have.
            var dict = new Dictionary<SelectOption, List<CatalogGroupDTO>>();
            var entityManager = new EntityManager();
            // Both the business group and the entity are read through the same entity manager, and
            // their catalog-group collections are used directly.
            var bgEntity = entityManager.GetById(bgId);
            var bgCatalogGroups = bgEntity.BaCatalogGroups;
            var entity = entityManager.GetById(entityId);
            var catalogGroups = entity.BaCatalogGroups;

            var bgCatalogGroupList = new List<CatalogGroupDTO>();
            var entityCatalogGroupList = new List<CatalogGroupDTO>();

            foreach (var catalogGroup in bgCatalogGroups)
            {
                bgCatalogGroupList.Add(Factory.BA.CatalogGroupFactory.ConvertDomainToDTO(catalogGroup));
            }

            foreach (var catalogGroup in catalogGroups)
            {
                entityCatalogGroupList.Add(Factory.BA.CatalogGroupFactory.ConvertDomainToDTO(catalogGroup));
            }
            // A new CatalogGroupDTO acts as the equality comparer. Except returns the business
            // group's groups missing from the entity's list, with duplicates removed; for bg
            // groups {A, B, C} and entity groups {B}, UnSelected is {A, C}. Entity groups that are
            // not in the bg list never appear in UnSelected.
            var leftCatalogGroupList = bgCatalogGroupList.Except(entityCatalogGroupList, new CatalogGroupDTO()).ToList();
            // Dictionary.Add throws on a repeated key, but the dictionary is new, so each of the
            // three keys is added once.
            dict.Add(SelectOption.All, bgCatalogGroupList);
            dict.Add(SelectOption.Selected, entityCatalogGroupList);
            dict.Add(SelectOption.UnSelected, leftCatalogGroupList);
            return dict;
        }

        /// <summary>把指定的目录分配给主体.</summary>
        /// <param name="entityId">the entity id that will assign all the catalog group.</param>
        /// <param name="listCatalogGroupId">the catalog group id list that will be assigned.</param>
        public static void AssignCatalogGroup(int entityId, List<int> listCatalogGroupId)
        {
            // The entity is loaded and the matching catalog groups are added to its
            // BaCatalogGroups collection. No explicit save call is made here; the change is made
            // on the loaded entity.
            var entityManager = new EntityManager();
            var entity = entityManager.LoadById(entityId);
            var manager = new CatalogGroupManager();
            // Ids that match no catalog group are skipped without error, since only the groups the
            // criteria query returns are added.
            manager.GetByCriteria(Filter.In("Id", listCatalogGroupId)).Items.Each(p =>
            {
                entity.BaCatalogGroups.Add(p);
            });
        }

        /// <summary>把指定的目录从主体去掉.</summary>
        /// <param name="entityId">the entity id.</param>
        /// <param name="listCatalogGroupId">the catalog group id list that will be removed.</param>
        public static void RemoveEntityCalalogs(int entityId, List<int> listCatalogGroupId)
        {
            // The entity is loaded so that its catalog-group collection can be changed in place.
            var entityManager = new EntityManager();
            var entity = entityManager.LoadById(entityId);
            //注:由于ExecuteCriteria删除所有记录后,未返回任何结果,导致在此使用了以下方式
            entity.BaCatalogGroups.Where(p => listCatalogGroupId.Contains(p.Id)).ToList().Each(p =>
            {
                // The matching groups are first copied into a list, so removing them does not
                // change the collection while it is being enumerated, which would otherwise throw;
                // ids not in the collection are ignored.
                entity.BaCatalogGroups.Remove(p);
            });
        }

        /// <summary>把指定的目录分配给主体.</summary>
        /// <param name="listCatalogGroup">the catalog group id list that will be assigned.</param>
        public static void AssignCatalogGroup(List<EntityCatalogDTO> listCatalogGroup)
        {
            // Each DTO is converted and saved on its own with SaveOrUpdate, so an existing pair is
            // updated and a new one inserted, in list order.
            var managerEntityCatalogGroup = new EntityCatalogManager();
            foreach (var item in listCatalogGroup)
            {
                managerEntityCatalogGroup.SaveOrUpdate(Factory.BA.EntityCatalogFactory.ConvertDTOToDomain(item));
            }
        }

        #endregion

       
        #region FinanceData
        /// <summary>根据物料StdItemId和实物ItemId.</summary>
        /// <param name="stdItemId">物料stditemId</param>
        /// <param name="itemId">实物Id</param>
        /// <param name="isStd">是否物料</param>
        /// <param name="entityId">the default entity id</param>
        /// <param name="bgId">the default bg id</param>
        /// <returns>finance data</returns>
        public static ItemFinanceDataDTO GetFinanceData(int stdItemId, int itemId, bool isStd, int entityId, int bgId)
        {
            // Fallback chain: the first record found wins. For isStd false, entity 5 and bg 1, it
            // tries item data at 5, std item data at 5, item data at 1, then std item data at 1.
            // For isStd true it tries only the std item at 5, then at 1.
            var manager = new ItemFinanceDataManager();
            // 根据itemId,entityidId,取物料信息.(当PDM_Fi_Option=5) 
            ItemFinanceData financeData = null;
            if (!isStd)
            {
                // The item-level lookup (flag false) at the entity runs only when the caller asks
                // for item rather than std item data.
                financeData = manager.GetFinanceDataByEntityId(stdItemId, itemId, false, entityId);
            }

            // 根据stdItemId,entityidId,取物料信息.(当PDM_Fi_Option = 5 或者 PDM_Fi_Option = 2)  
            if (financeData == null)
            {
                var manager1 = new ItemFinanceDataManager();
                // The std-item-level lookup (flag true) at the entity runs when nothing was found
                // yet, which always includes the isStd case.
                financeData = manager1.GetFinanceDataByEntityId(stdItemId, itemId, true, entityId);
            }

            // The item-level lookup at the business group is skipped when the entity is the
            // business group, because that lookup would repeat the one above.
            if (!isStd && financeData == null && entityId != bgId)
            {
                // 根据itemId,bgId,取物料信息.(当PDM_Fi_Option = 5或者PDM_Fi_Option = 4或者PDM_Fi_Option = 0或者PDM_Fi_Option = 1或者PDM_Fi_Option = 3)
                var manager1 = new ItemFinanceDataManager();
                financeData = manager1.GetFinanceDataByEntityId(stdItemId, itemId, false, bgId);
            }

            // The last step tries the std item at the business group, again only when the entity
            // differs from it.
            if (financeData == null && entityId != bgId)
            {
                // 根据stdItemId,bgId,取物料信息.(PDM_Fi_Option=5或者PDM_Fi_Option=2 或者PDM_Fi_Option=4)
                var manager1 = new ItemFinanceDataManager();
                financeData = manager1.GetFinanceDataByEntityId(stdItemId, itemId, true, bgId);
            }

            // A null result, meaning no level had a record, is returned as null rather than as an
            // empty DTO.
            if (financeData != null)
            {
                return Factory.BA.ItemFinanceDataFactory.ConvertDomainToDTO(financeData);
            }
            return null;
        }

        /// <summary>根据SCT的设置获取实物或物料的财务数据.用于库存作业.</summary>
        /// <param name="stdItemId">物料id.</param>
        /// <param name="itemId">实物id.</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <param name="bgId">执行该用例的业务群id.</param>
        /// <returns>物料或实物的财务数据.</returns>
        public static ItemFinanceData GetFinanceDataBySCTOption(int stdItemId, int itemId, int entityId, int bgId)
        {
            // Level 4 is the default when the FINANCE_DATA_LEVEL option is missing.
            var itemLevelType = 4;
            var manager = new ItemFinanceDataManager();
            // 查找sCT中名字为“FinanceData”的设置，获取结果为1，2，3，4的字符串值。
            var sctoption = OptionLogic.GetSCTOptionByName("FINANCE_DATA_LEVEL", entityId, bgId, ZENSANIAConst.Option_Level.StorageArea);
            if (sctoption != null)
            {
                // The option value must be numeric, or int.Parse throws FormatException; numbers
                // other than 1, 2 and 3 fall to the default branch of the switch below.
                itemLevelType = int.Parse(sctoption.OptionValue);
            }
            // SCT中配置FinanceData＝2或者FinanceData＝4，有效性检查：如果物料和实物都没有指定物料族，FinanceData会以“物料”的形式使用。
            //（用户配置FinanceData＝2或者4：F＝2或者F＝4，但物料和实物都没有指定物料族，系统会将显示效果调整为F＝1或者F＝3）
            if (itemLevelType == 2 || itemLevelType == 4)
            {
                // 获得toitem的物料族
                var manager1 = new StdItemManager();
                // The std item is loaded only for levels 2 and 4, and only to check whether it
                // belongs to a family.
                var stdItem = manager1.LoadById(stdItemId);
                // Without a family, the family-based levels are downgraded: 2 becomes 1 and 4
                // becomes 3. For example, option "4" on a std item with no family ends up reading
                // item data at the business group.
                if (stdItem.ItemFamily == null)
                {
                    // 明确指定了FinanceData＝2或者4，如果物料和实物都没有指定物料族，FinanceData会以1或者3的形式使用
                    if (itemLevelType == 2)
                        // 2：物料族级，按照物料级
                        itemLevelType = 1;
                    else
                        // 4：单实物级或者物料族级
                        itemLevelType = 3; // 3：单实物级
                }
            }
            ItemFinanceData itemFinanceData = null;

            // Level mapping: 1 means item data at the entity, 2 std item data at the entity, 3
            // item data at the business group, and 4 or any other value std item data at the
            // business group. There is no fallback, so a missing record returns null.
            switch (itemLevelType)
            {
                case 1:
                    // 根据用例的主体id，物料id, 实物id，查实物的财务数据（用例配置成 FinanceData＝1）
                    itemFinanceData = manager.GetFinanceDataByEntityId(stdItemId, itemId, false, entityId);
                    break;
                case 2:
                    //根据用例的主体id，物料id, 实物id，查物料族的财务数据（用例配置成 FinanceData＝2）
                    itemFinanceData = manager.GetFinanceDataByEntityId(stdItemId, itemId, true, entityId);
                    break;
                case 3:
                    //根据用例的业务群id，物料id, 实物id，查实物的财务数据（用例配置成 FinanceData＝3）
                    itemFinanceData = manager.GetFinanceDataByEntityId(stdItemId, itemId, false, bgId);
                    break;
                default:
                    //根据用例的业务群id，物料id, 实物id，查物料族的财务数据（用例配置成 FinanceData＝4）
                    itemFinanceData = manager.GetFinanceDataByEntityId(stdItemId, itemId, true, bgId);
                    break;
            }
            return itemFinanceData;
        }

        /// <summary>
        /// 保存FinanceData
        /// </summary>
        /// <param name="itemFinanceDataDto">ItemFinanceData明细：</param>
        /// <returns>保存后的Id。</returns>
        public static VersionDTO SaveFinanceData(ItemFinanceDataDTO itemFinanceDataDto)
        {
            //将“修改”和“添加”两个操作都统一为Update操作
            var manager = new ItemFinanceDataManager();
            // The DTO is converted to a domain object and passed to SaveOrUpdate, so new and
            // existing records go through the same path.
            var itemFinanceData = Factory.BA.ItemFinanceDataFactory.ConvertDTOToDomain(itemFinanceDataDto);
            manager.SaveOrUpdate(itemFinanceData);
            // The returned Id is read after the save, so it reflects the id that the save left on
            // the domain object.
            return new VersionDTO()
            {
                Id = itemFinanceData.Id
            };
        }

        #endregion

        #region PurchaseData

        /// <summary>根据物料StdItemId和实物ItemId.</summary>
        /// <param name="stdItemId">物料stditemId</param>
        /// <param name="itemId">实物Id</param>
        /// <param name="isStd">是否物料</param>
        /// <param name="entityId">the default entity id</param>
        /// <param name="bgId">the default bg id</param>
        /// <returns>purchase data</returns>
        public static ItemPurchaseDataDTO GetPurchaseData(int stdItemId, int itemId, bool isStd, int entityId, int bgId)
        {
            // Same four-step fallback as GetFinanceData, applied to purchase data.
            var manager = new ItemPurchaseDataManager();
            // 根据itemId,entityidId,取物料信息.(当PDM_Fi_Option=5) 
            ItemPurchaseData purchaseData = null;
            if (!isStd)
            {
                // The item-level purchase data at the entity is tried first, and only for item
                // requests.
                purchaseData = manager.GetPurchaseDataByEntityId(stdItemId, itemId, false, entityId);
            }

            // 根据stdItemId,entityidId,取物料信息.(当PDM_Fi_Option = 5 或者 PDM_Fi_Option = 2)  
            if (purchaseData == null)
            {
                var manager1 = new ItemPurchaseDataManager();
                // Next comes the std-item-level purchase data at the entity, when nothing was
                // found yet.
                purchaseData = manager1.GetPurchaseDataByEntityId(stdItemId, itemId, true, entityId);
            }

            // The item-level lookup at the business group is skipped for std requests and when the
            // entity is the business group.
            if (!isStd && purchaseData == null && entityId != bgId)
            {
                // 根据itemId,bgId,取物料信息.(当PDM_Fi_Option = 5或者PDM_Fi_Option = 4或者PDM_Fi_Option = 0或者PDM_Fi_Option = 1或者PDM_Fi_Option = 3)
                var manager1 = new ItemPurchaseDataManager();
                purchaseData = manager1.GetPurchaseDataByEntityId(stdItemId, itemId, false, bgId);
            }

            if (purchaseData == null && entityId != bgId)
            {
                // 根据stdItemId,bgId,取物料信息.(PDM_Fi_Option=5或者PDM_Fi_Option=2 或者PDM_Fi_Option=4)
                var manager1 = new ItemPurchaseDataManager();
                // The final attempt is the std item at the business group; if it also finds
                // nothing, null is returned below.
                purchaseData = manager1.GetPurchaseDataByEntityId(stdItemId, itemId, true, bgId);
            }
            if (purchaseData != null)
            {
                return Factory.BA.ItemPurchaseDataFactory.ConvertDomainToDTO(purchaseData);
            }
            return null;
        }

        /// <summary>根据SCT的设置获取item或者stditem的purchaseData.</summary>
        /// <param name="stdItemId">物料id.</param>
        /// <param name="itemId">实物id.</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <param name="bgId">执行该用例的业务群id.</param>
        /// <returns>物料或实物的采购数据.</returns>
        public static ItemPurchaseData GetPurchaseDataBySCTOption(int stdItemId, int itemId, int entityId, int bgId)
        {
            // Level 4 is the default when PURCHASE_DATA_LEVEL is not set; the level rules are the
            // same as in GetFinanceDataBySCTOption.
            var itemLevelType = 4;
            var manager = new ItemPurchaseDataManager();
            //查找sCT中名字为“PurchaseData”的设置，获取结果为1，2，3，4的字符串值。
            var sctoption = OptionLogic.GetSCTOptionByName("PURCHASE_DATA_LEVEL", entityId, bgId, ZENSANIAConst.Option_Level.StorageArea);
            if (sctoption != null)
            {
                // A non-numeric option value makes int.Parse throw; any number outside 1 to 3
                // takes the default branch.
                itemLevelType = int.Parse(sctoption.OptionValue);
            }
            // SCT中配置purchaseData＝2或者purchaseData＝4，有效性检查：如果物料和实物都没有指定物料族，purchaseData会以“物料”的形式使用。
            //（用户配置purchaseData＝2或者4：F＝2或者F＝4，但物料和实物都没有指定物料族，系统会将显示效果调整为F＝1或者F＝3）
            if (itemLevelType == 2 || itemLevelType == 4)
            {
                // 获得toitem的物料族
                var manager1 = new StdItemManager();
                var stdItem = manager1.LoadById(stdItemId);
                // A std item with no family downgrades level 2 to 1 and level 4 to 3, so the
                // lookup does not rely on family-level data.
                if (stdItem.ItemFamily == null)
                {
                    //明确指定了purchaseData＝2或者4，如果物料和实物都没有指定物料族，purchaseData会以1或者3的形式使用
                    if (itemLevelType == 2)
                        // 2：物料族级，按照物料级
                        itemLevelType = 1;
                    else
                        // 4：单实物级或者物料族级
                        itemLevelType = 3; // 3：单实物级
                }
            }
            ItemPurchaseData itemPurchaseData = null;
            // Exactly one lookup runs, with no fallback; GetItemInfoByEntity and GetPurchaseUMCode
            // both treat a null result as having no purchase data.
            switch (itemLevelType)
            {
                case 1:
                    // 根据用例的主体id，物料id, 实物id，查实物的采购数据（用例配置成 purchaseData＝1）
                    itemPurchaseData = manager.GetPurchaseDataByEntityId(stdItemId, itemId, false, entityId);
                    break;
                case 2:
                    //根据用例的主体id，物料id, 实物id，查物料族的采购数据（用例配置成 purchaseData＝2）
                    itemPurchaseData = manager.GetPurchaseDataByEntityId(stdItemId, itemId, true, entityId);
                    break;
                case 3:
                    //根据用例的业务群id，物料id, 实物id，查实物的采购数据（用例配置成 purchaseData＝3）
                    itemPurchaseData = manager.GetPurchaseDataByEntityId(stdItemId, itemId, false, bgId);
                    break;
                default:
                    //根据用例的业务群id，物料id, 实物id，查物料族的采购数据（用例配置成 purchaseData＝4）
                    itemPurchaseData = manager.GetPurchaseDataByEntityId(stdItemId, itemId, true, bgId);
                    break;
            }
            return itemPurchaseData;
        }

        /// <summary>
        /// 保存purchaseData
        /// </summary>
        /// <param name="itemPurchaseDataDto">ItemPurchaseData明细：</param>
        public static void SavePurchaseData(ItemPurchaseDataDTO itemPurchaseDataDto)
        {
            //将“修改”和“添加”两个操作都统一为Update操作
            var manager = new ItemPurchaseDataManager();
            // The DTO is converted and passed to SaveOrUpdate, so adding and editing share one
            // path; nothing is returned to the caller.
            var itemPurchaseData = Factory.BA.ItemPurchaseDataFactory.ConvertDTOToDomain(itemPurchaseDataDto);
            manager.SaveOrUpdate(itemPurchaseData);
        }
        #endregion

        #region SalesData

        /// <summary>用于销售作业.</summary>
        /// <param name="stdItemId">物料id.</param>
        /// <param name="itemId">item</param>
        /// <param name="isStd">是否物料</param>
        /// <param name="entityId">entityId</param>
        /// <param name="bgId">业务群Id</param>
        /// <returns>result.</returns>
        public static ItemSalesDataDTO GetSalesData(int stdItemId, int itemId, bool isStd, int entityId, int bgId)
        {
            // Same four-step fallback as GetFinanceData, applied to sales data.
            var manager = new ItemSalesDataManager();
            // 根据itemId,entityidId,取物料信息.(当PDM_Fi_Option=5) 
            ItemSalesData salesData = null;
            if (!isStd)
            {
                // The item-level sales data at the entity is tried first, only for item requests.
                salesData = manager.GetSalesDataByEntityId(stdItemId, itemId, false, entityId);
            }

            // 根据stdItemId,entityidId,取物料信息.(当PDM_Fi_Option = 5 或者 PDM_Fi_Option = 2)  
            if (salesData == null)
            {
                var manager1 = new ItemSalesDataManager();
                // Next comes the std-item-level sales data at the entity, when nothing was found
                // yet.
                salesData = manager1.GetSalesDataByEntityId(stdItemId, itemId, true, entityId);
            }

            // The item-level lookup at the business group is skipped for std requests and when the
            // entity is the business group.
            if (!isStd && salesData == null && entityId != bgId)
            {
                // 根据itemId,bgId,取物料信息.(当PDM_Fi_Option = 5或者PDM_Fi_Option = 4或者PDM_Fi_Option = 0或者PDM_Fi_Option = 1或者PDM_Fi_Option = 3)
                var manager1 = new ItemSalesDataManager();
                salesData = manager1.GetSalesDataByEntityId(stdItemId, itemId, false, bgId);
            }

            if (salesData == null && entityId != bgId)
            {
                // 根据stdItemId,bgId,取物料信息.(PDM_Fi_Option=5或者PDM_Fi_Option=2 或者PDM_Fi_Option=4)
                var manager1 = new ItemSalesDataManager();
                // The final attempt is the std item at the business group; if it also finds
                // nothing, null is returned.
                salesData = manager1.GetSalesDataByEntityId(stdItemId, itemId, true, bgId);
            }
            if (salesData != null)
            {
                return Factory.BA.ItemSalesDataFactory.ConvertDomainToDTO(salesData);
            }
            return null;
        }

        /// <summary>根据SCT的设置获取item或者stditem的salesData.</summary>
        /// <param name="stdItemId">物料id.</param>
        /// <param name="itemId">实物id.</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <param name="bgId">执行该用例的业务群id.</param>
        /// <returns>物料或实物的销售数据.</returns>
        public static ItemSalesData GetSalesDataBySCTOption(int stdItemId, int itemId, int entityId, int bgId)
        {
            // Level 4 is the default when SALES_DATA_LEVEL is not set; the mapping from level to
            // lookup is the same as in the finance version.
            var itemLevelType = 4;
            var manager = new ItemSalesDataManager();
            //查找sCT中名字为“SalesData”的设置，获取结果为1，2，3，4的字符串值。
            var sctoption = OptionLogic.GetSCTOptionByName("SALES_DATA_LEVEL", entityId, bgId, ZENSANIAConst.Option_Level.StorageArea);
            if (sctoption != null)
            {
                // A non-numeric option value makes int.Parse throw; any number outside 1 to 3
                // takes the default branch.
                itemLevelType = int.Parse(sctoption.OptionValue);
            }
            // SCT中配置SalesData＝2或者SalesData＝4，有效性检查：如果物料和实物都没有指定物料族，SalesData会以“物料”的形式使用。
            //（用户配置SalesData＝2或者4：F＝2或者F＝4，但物料和实物都没有指定物料族，系统会将显示效果调整为F＝1或者F＝3）
            if (itemLevelType == 2 || itemLevelType == 4)
            {
                // 获得toitem的物料族
                var manager1 = new StdItemManager();
                var stdItem = manager1.LoadById(stdItemId);
                // A std item with no family downgrades level 2 to 1 and level 4 to 3.
                if (stdItem.ItemFamily == null)
                {
                    //明确指定了SalesData＝2或者4，如果物料和实物都没有指定物料族，SalesData会以1或者3的形式使用
                    if (itemLevelType == 2)
                        // 2：物料族级，按照物料级
                        itemLevelType = 1;
                    else
                        // 4：单实物级或者物料族级
                        itemLevelType = 3; // 3：单实物级
                }
            }
            ItemSalesData itemSalesData = null;

            // Only one lookup runs, with no fallback, so a missing record at the chosen level
            // returns null.
            switch (itemLevelType)
            {
                case 1:
                    // 根据用例的主体id，物料id, 实物id，查实物的销售数据（用例配置成 SalesData＝1）
                    itemSalesData = manager.GetSalesDataByEntityId(stdItemId, itemId, false, entityId);
                    break;
                case 2:
                    //根据用例的主体id，物料id, 实物id，查物料族的销售数据（用例配置成 SalesData＝2）
                    itemSalesData = manager.GetSalesDataByEntityId(stdItemId, itemId, true, entityId);
                    break;
                case 3:
                    //根据用例的业务群id，物料id, 实物id，查实物的销售数据（用例配置成 SalesData＝3）
                    itemSalesData = manager.GetSalesDataByEntityId(stdItemId, itemId, false, bgId);
                    break;
                default:
                    //根据用例的业务群id，物料id, 实物id，查物料族的销售数据（用例配置成 SalesData＝4）
                    itemSalesData = manager.GetSalesDataByEntityId(stdItemId, itemId, true, bgId);
                    break;
            }
            return itemSalesData;
        }

        #endregion

        #region PlanData

        /// <summary>根据物料StdItemId和实物ItemId.</summary>
        /// <param name="stdItemId">物料stditemId</param>
        /// <param name="itemId">实物Id</param>
        /// <param name="isStd">是否物料</param>
        /// <param name="entityId">the default entity id</param>
        /// <param name="bgId">the default bg id</param>
        /// <returns>plan data</returns>
        public static ItemPlanningDataDTO GetPlanData(int stdItemId, int itemId, bool isStd, int entityId, int bgId)
        {
            // Same four-step fallback as GetFinanceData, applied to planning data.
            var manager = new ItemPlanningDataManager();
            // 根据itemId,entityidId,取物料信息.(当PDM_Fi_Option=5) 
            ItemPlanningData planData = null;
            if (!isStd)
            {
                // The item-level planning data at the entity is tried first, only for item
                // requests.
                planData = manager.GetPlanDataByEntityId(stdItemId, itemId, false, entityId);
            }

            // 根据stdItemId,entityidId,取物料信息.(当PDM_Fi_Option = 5 或者 PDM_Fi_Option = 2)  
            if (planData == null)
            {
                var manager1 = new ItemPlanningDataManager();
                // Next comes the std-item-level planning data at the entity, when nothing was
                // found yet.
                planData = manager1.GetPlanDataByEntityId(stdItemId, itemId, true, entityId);
            }

            // The item-level lookup at the business group is skipped for std requests and when the
            // entity is the business group.
            if (!isStd && planData == null && entityId != bgId)
            {
                // 根据itemId,bgId,取物料信息.(当PDM_Fi_Option = 5或者PDM_Fi_Option = 4或者PDM_Fi_Option = 0或者PDM_Fi_Option = 1或者PDM_Fi_Option = 3)
                var manager1 = new ItemPlanningDataManager();
                planData = manager1.GetPlanDataByEntityId(stdItemId, itemId, false, bgId);
            }

            if (planData == null && entityId != bgId)
            {
                // 根据stdItemId,bgId,取物料信息.(PDM_Fi_Option=5或者PDM_Fi_Option=2 或者PDM_Fi_Option=4)
                var manager1 = new ItemPlanningDataManager();
                // The final attempt is the std item at the business group; if it also finds
                // nothing, null is returned.
                planData = manager1.GetPlanDataByEntityId(stdItemId, itemId, true, bgId);
            }
            if (planData != null)
            {
                return Factory.BA.ItemPlanningDataFactory.ConvertDomainToDTO(planData);
            }
            return null;
        }

        /// <summary>根据SCT的设置获取item或者stditem的planData.</summary>
        /// <param name="stdItemId">物料id.</param>
        /// <param name="itemId">实物id.</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <param name="bgId">执行该用例的业务群id.</param>
        /// <returns>物料或实物的计划数据.</returns>
        public static ItemPlanningData GetPlanDataBySCTOption(int stdItemId, int itemId, int entityId, int bgId)
        {
            // Level 4 is the default when PLANNING_DATA_LEVEL is not set.
            var itemLevelType = 4;
            var manager = new ItemPlanningDataManager();
            // 查找sCT中名字为“PlanningData”的设置，获取结果为1，2，3，4的字符串值。
            var sctoption = OptionLogic.GetSCTOptionByName("PLANNING_DATA_LEVEL", entityId, bgId, ZENSANIAConst.Option_Level.StorageArea);
            if (sctoption != null)
            {
                // A non-numeric option value makes int.Parse throw; any number outside 1 to 3
                // takes the default branch.
                itemLevelType = int.Parse(sctoption.OptionValue);
            }
            // SCT中配置PlanningData＝2或者PlanningData＝4，有效性检查：如果物料和实物都没有指定物料族，PlanningData会以“物料”的形式使用。
            //（用户配置PlanningData＝2或者4：F＝2或者F＝4，但物料和实物都没有指定物料族，系统会将显示效果调整为F＝1或者F＝3）
            if (itemLevelType == 2 || itemLevelType == 4)
            {
                // 获得toitem的物料族
                var manager1 = new StdItemManager();
                var stdItem = manager1.LoadById(stdItemId);
                // A std item with no family downgrades level 2 to 1 and level 4 to 3.
                if (stdItem.ItemFamily == null)
                {
                    // 明确指定了PlanningData＝2或者4，如果物料和实物都没有指定物料族，PlanningData会以1或者3的形式使用
                    if (itemLevelType == 2)
                        // 2：物料族级，按照物料级
                        itemLevelType = 1;
                    else
                        // 4：单实物级或者物料族级
                        itemLevelType = 3; // 3：单实物级
                }
            }
            ItemPlanningData itemPlanningData = null;

            // Only one lookup runs, with no fallback, so a missing record at the chosen level
            // returns null.
            switch (itemLevelType)
            {
                case 1:
                    // 根据用例的主体id，物料id, 实物id，查实物的计划数据（用例配置成 PlanningData＝1）
                    itemPlanningData = manager.GetPlanDataByEntityId(stdItemId, itemId, false, entityId);
                    break;
                case 2:
                    //根据用例的主体id，物料id, 实物id，查物料族的计划数据（用例配置成 PlanningData＝2）
                    itemPlanningData = manager.GetPlanDataByEntityId(stdItemId, itemId, true, entityId);
                    break;
                case 3:
                    //根据用例的业务群id，物料id, 实物id，查实物的计划数据（用例配置成 PlanningData＝3）
                    itemPlanningData = manager.GetPlanDataByEntityId(stdItemId, itemId, false, bgId);
                    break;
                default:
                    //根据用例的业务群id，物料id, 实物id，查物料族的计划数据（用例配置成 PlanningData＝4）
                    itemPlanningData = manager.GetPlanDataByEntityId(stdItemId, itemId, true, bgId);
                    break;
            }
            return itemPlanningData;
        }
        /// <summary>
        /// 保存planData
        /// </summary>
        /// <param name="itemPlanningDataDto">ItemPlanningData明细：</param>
        public static void SavePlanData(ItemPlanningDataDTO itemPlanningDataDto)
        {
            //将“修改”和“添加”两个操作都统一为Update操作
            var itemPlanningData = Factory.BA.ItemPlanningDataFactory.ConvertDTOToDomain(itemPlanningDataDto);
            var manager = new ItemPlanningDataManager();
            manager.SaveOrUpdate(itemPlanningData);
        }

        #endregion

        #region SalesData update
        /// <summary>
        /// Save or update salesData
        /// </summary>
        /// <param name="dto">itemSalesDataDTO</param>
        /// <returns>id</returns>
        public static int SaveSalesData(ItemSalesDataDTO dto)
        {
            // The DTO is converted and saved with SaveOrUpdate, and the domain object's Id is read
            // afterwards, so the caller gets the id as it stands after the save.
            var itemSalesData = Factory.BA.ItemSalesDataFactory.ConvertDTOToDomain(dto);
            var manager = new ItemSalesDataManager();
            manager.SaveOrUpdate(itemSalesData);
            return itemSalesData.Id;
        }
        #endregion

        #region WarehouseData

        /// <summary>根据物料StdItemId和实物ItemId.</summary>
        /// <param name="stdItemId">物料stditemId</param>
        /// <param name="itemId">实物Id</param>
        /// <param name="isStd">是否物料</param>
        /// <param name="entityId">the default entity id</param>
        /// <param name="bgId">the default bg id</param>
        /// <returns>warehouse data</returns>
        public static ItemWarehouseDataDTO GetWarehouseData(int stdItemId, int itemId, bool isStd, int entityId, int bgId)
        {
            // Same four-step fallback as GetFinanceData, applied to warehouse data.
            var manager = new ItemWarehouseDataManager();
            // 根据itemId,entityidId,取物料信息.(当InvOption=5) 
            ItemWarehouseData warehouseData = null;
            if (!isStd)
            {
                // The item-level warehouse data at the entity is tried first, only for item
                // requests.
                warehouseData = manager.GetWarehouseDataByEntityId(stdItemId, itemId, false, entityId);
            }

            // 根据stdItemId,entityidId,取物料信息.(当InvOption = 5 或者 InvOption = 2)  
            if (warehouseData == null)
            {
                var manager1 = new ItemWarehouseDataManager();
                // Next comes the std-item-level warehouse data at the entity, when nothing was
                // found yet.
                warehouseData = manager1.GetWarehouseDataByEntityId(stdItemId, itemId, true, entityId);
            }

            // The item-level lookup at the business group is skipped for std requests and when the
            // entity is the business group.
            if (!isStd && warehouseData == null && entityId != bgId)
            {
                // 根据itemId,bgId,取物料信息.(当InvOption = 5或者InvOption = 4或者InvOption = 0或者InvOption = 1或者InvOption = 3)
                var manager1 = new ItemWarehouseDataManager();
                warehouseData = manager1.GetWarehouseDataByEntityId(stdItemId, itemId, false, bgId);
            }

            if (warehouseData == null && entityId != bgId)
            {
                // 根据stdItemId,bgId,取物料信息.(InvOption=5或者InvOption=2 或者InvOption=4)
                var manager1 = new ItemWarehouseDataManager();
                // The final attempt is the std item at the business group; if it also finds
                // nothing, null is returned.
                warehouseData = manager1.GetWarehouseDataByEntityId(stdItemId, itemId, true, bgId);
            }
            if (warehouseData != null)
            {
                return Factory.BA.ItemWarehouseDataFactory.ConvertDomainToDTO(warehouseData);
            }
            return null;
        }

        /// <summary>根据SCT的设置获取item或者stditem的invData.</summary>
        /// <param name="stdItemId">物料id.</param>
        /// <param name="itemId">实物id.</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <param name="bgId">执行该用例的业务群id.</param>
        /// <returns>物料或实物的仓储数据.</returns>
        public static ItemWarehouseData GetWarehouseDataBySCTOption(int stdItemId, int itemId, int entityId, int bgId)
        {
            // Level 4 is the default when WAREHOUSE_DATA_LEVEL is not set. GetInvUMCode,
            // GetIsLotControl and, through them, GetItemInfoByEntity all depend on the level
            // chosen here.
            var itemLevelType = 4;
            //查找sCT中名字为“WarehouseData”的设置，获取结果为1，2，3，4的字符串值。
            var sctoption = OptionLogic.GetSCTOptionByName("WAREHOUSE_DATA_LEVEL", entityId, bgId, ZENSANIAConst.Option_Level.StorageArea);
            if (sctoption != null)
            {
                // A non-numeric option value makes int.Parse throw; any number outside 1 to 3
                // takes the default branch.
                itemLevelType = int.Parse(sctoption.OptionValue);
            }
            // SCT中配置invData＝2或者invData＝4，有效性检查：如果物料和实物都没有指定物料族，invData会以“物料”的形式使用。
            //（用户配置invData＝2或者4：F＝2或者F＝4，但物料和实物都没有指定物料族，系统会将显示效果调整为F＝1或者F＝3）
            if (itemLevelType == 2 || itemLevelType == 4)
            {
                // 获得toitem的物料族
                var manager1 = new StdItemManager();
                var stdItem = manager1.LoadById(stdItemId);
                // A std item with no family downgrades level 2 to 1 and level 4 to 3.
                if (stdItem.ItemFamily == null)
                {
                    // 明确指定了invData＝2或者4，如果物料和实物都没有指定物料族，invData会以1或者3的形式使用
                    if (itemLevelType == 2)
                        // 2：物料族级，按照物料级
                        itemLevelType = 1;
                    else
                        // 4：单实物级或者物料族级
                        itemLevelType = 3; // 3：单实物级
                }
            }
            var manager = new ItemWarehouseDataManager();
            // Every branch of the switch replaces this initial object with the manager's result,
            // so the method can still return null when no record exists at the chosen level.
            var itemWarehouseData = new ItemWarehouseData();
            // Level mapping: 1 means item data at the entity, 2 std item data at the entity, 3
            // item data at the business group, and 4 or any other value std item data at the
            // business group.
            switch (itemLevelType)
            {
                case 1:
                    // 根据用例的主体id，物料id, 实物id，查实物的仓储数据（用例配置成 InvData＝1）
                    itemWarehouseData = manager.GetWarehouseDataByEntityId(stdItemId, itemId, false, entityId);
                    break;
                case 2:
                    //根据用例的主体id，物料id, 实物id，查物料族的仓储数据（用例配置成 InvData＝2）
                    itemWarehouseData = manager.GetWarehouseDataByEntityId(stdItemId, itemId, true, entityId);
                    break;
                case 3:
                    //根据用例的业务群id，物料id, 实物id，查实物的仓储数据（用例配置成 InvData＝3）
                    itemWarehouseData = manager.GetWarehouseDataByEntityId(stdItemId, itemId, false, bgId);
                    break;
                default:
                    //根据用例的业务群id，物料id, 实物id，查物料族的仓储数据（用例配置成 InvData＝4）
                    itemWarehouseData = manager.GetWarehouseDataByEntityId(stdItemId, itemId, true, bgId);
                    break;
            }
            return itemWarehouseData;
        }

        /// <summary>
        /// 保存invData
        /// </summary>
        /// <param name="itemWarehouseDataDto">ItemWarehouseData明细：</param>
        public static void SaveWarehouseData(ItemWarehouseDataDTO itemWarehouseDataDto)
        {
            // The DTO is converted and passed to SaveOrUpdate; any exception from either step is
            // passed on to the caller, not swallowed.
            try
            {
                //将“修改”和“添加”两个操作都统一为Update操作
                var manager = new ItemWarehouseDataManager();
                var itemWarehouseData = Factory.BA.ItemWarehouseDataFactory.ConvertDTOToDomain(itemWarehouseDataDto);
                manager.SaveOrUpdate(itemWarehouseData);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region ItemVendor
        /// <summary>
        /// GetItemVendors
        /// </summary>
        /// <param name="filters">filters</param>
        /// <returns>List</returns>
        public static List<ItemVendorDTO> GetItemVendors(List<Filter> filters)
        {
            // Returns every vendor link the manager finds for the filters, converted to DTOs.
            var manager = new ItemVendorManager();
            var domains = new ZENSANIAList<ItemVendor>();
            domains = manager.GetItemVendors(filters);
            return domains.Items.Select(p => Factory.BA.ItemVendorFactory.ConvertDomainToDTO(p)).ToList();
        }
        /// <summary>
        /// Update ItemVendors
        /// </summary>
        /// <param name="dtos">List of ItemVendorDTO</param>
        public static void UpdateItemVendors(List<ItemVendorDTO> dtos)
        {
            // Each DTO is converted and updated on its own, in list order; an exception stops the
            // loop partway through the list.
            var itemVendorManager = new ItemVendorManager();
            ItemVendor domain;
            foreach (var dto in dtos)
            {
                domain = Factory.BA.ItemVendorFactory.ConvertDTOToDomain(dto);
                itemVendorManager.Update(domain);
            }
        }
        /// <summary>
        /// AddItemVendors
        /// </summary>
        /// <param name="dtos">List of ItemVendorDTO</param>
        public static void AddItemVendors(List<ItemVendorDTO> dtos)
        {
            // Each DTO is converted and inserted with Save, one call per entry in list order.
            var itemVendorManager = new ItemVendorManager();
            ItemVendor domain;
            foreach (var dto in dtos)
            {
                domain = Factory.BA.ItemVendorFactory.ConvertDTOToDomain(dto);
                itemVendorManager.Save(domain);
            }
        }
        /// <summary>
        /// RemoveItemVendors
        /// </summary>
        /// <param name="dtos">List of ItemVendorDTO</param>
        public static void RemoveItemVendors(List<ItemVendorDTO> dtos)
        {
            // Each DTO is converted to a domain object and that object is passed to Delete, so the
            // DTOs must identify existing vendor links.
            var itemVendorManager = new ItemVendorManager();
            ItemVendor domain;
            foreach (var dto in dtos)
            {
                domain = Factory.BA.ItemVendorFactory.ConvertDTOToDomain(dto);
                itemVendorManager.Delete(domain);
            }
        }
        /// <summary>
        /// GetItemVendorsByFilter
        /// </summary>
        /// <param name="filters">filters</param>
        /// <returns>List of ItemVendorDTO</returns>
        public static List<ItemVendorDTO> GetItemVendorsByFilter(List<Filter> filters)
        {
            // Runs a general criteria query on the vendor links, unlike GetItemVendors, which uses
            // the manager's own vendor query.
            var itemVendorManager = new ItemVendorManager();
            var ItemVendors = itemVendorManager.GetByCriteria(filters);
            return ItemVendors.Items.Select(p => Factory.BA.ItemVendorFactory.ConvertDomainToDTO(p)).ToList();
        }
        #endregion

        #region MaterialType

        /// <summary>
        /// 根据条件检索物料类型
        /// </summary>
        /// <param name="filters">GetMaterialTypeByFilter</param>
        /// <returns>List of matericalType</returns>
        public static ZENSANIAList<MaterialTypeDTO> GetMaterialTypeByFilter(List<Filter> filters)
        {
            var manager = new MaterialTypeManager();
            var dto = new ZENSANIAList<MaterialTypeDTO>();
            // The material types matching the filters are converted to DTOs without paging.
            dto.Items = manager.GetByCriteria(filters).Items.Select(p => Factory.BA.MaterialTypeFactory.ConvertDomainToDTO(p)).ToList();
            // The total is the number of items returned, since no paging is applied to this query.
            dto.TotalRecordCount = dto.Items.Count;
            return dto;
        }


        #endregion

        #region 用例SaveLocation
        /// <summary>
        /// 管理方式
        /// </summary>
        /// <param name="StorageAreaId">仓库区域</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <returns>管理方式</returns>
        public static ZENSANIAConst.LocationAdminType GetLocationAdminType(int StorageAreaId, int entityId)
        {
            // The entity is loaded only to read the id of its business group, which the SCT option
            // lookup needs.
            var entityManager = new EntityManager();
            var entity = entityManager.LoadById(entityId);
            // The WAREHOUSE_MANAGEMENT option is read at storage-area level. Unknown is returned
            // when the option is missing, is "N", the storage area is not found, or the area has
            // no warehouse.
            var optionDto = OptionLogic.GetSCTOptionByName("WAREHOUSE_MANAGEMENT", entityId, entity.BGEntity.Id, ZENSANIAConst.Option_Level.StorageArea);
            if (optionDto == null)
            {
                return ZENSANIAConst.LocationAdminType.Unknown;
            }
            else if (optionDto.OptionValue == "N")
            {
                return ZENSANIAConst.LocationAdminType.Unknown;
            }
            else
            {
                var manager = new StorageAreaManager();
                // The storage area is looked up only after the option has allowed location
                // management.
                var storageArea = manager.GetById(StorageAreaId);
                if (storageArea == null)
                {
                    return ZENSANIAConst.LocationAdminType.Unknown;
                }
                else
                {
                    if (storageArea.Warehouse == null)
                    {
                        return ZENSANIAConst.LocationAdminType.Unknown;
                    }
                    else
                    {
                        // The warehouse's numeric LocationAdminType is converted with
                        // Enum.ToObject, which does not check the value against the defined
                        // members, so an undefined number still comes back as an enum value.
                        return (ZENSANIAConst.LocationAdminType)System.Enum.ToObject(typeof(ZENSANIAConst.LocationAdminType), storageArea.Warehouse.LocationAdminType);
                    }
                }
            }
        }

        /// <summary>
        /// 根据仓库区域Id列表获取管理方式
        /// </summary>
        /// <param name="storageAreaIds">仓库区域Id列表</param>
        /// <param name="entityId">执行该用例的主体id.</param>
        /// <returns>管理方式</returns>
        public static Dictionary<int, ZENSANIAConst.LocationAdminType> GetLocationAdminTypeList(List<int> storageAreaIds, int entityId)
        {
            // The result maps each storage area id to its admin type.
            var returnValue = new Dictionary<int, ZENSANIAConst.LocationAdminType>();
            foreach (var storageAreaId in storageAreaIds)
            {
                // Every id repeats the full lookup, including loading the entity and reading the
                // option; a repeated id makes Dictionary.Add throw ArgumentException.
                returnValue.Add(storageAreaId, GetLocationAdminType(storageAreaId, entityId));
            }
            return returnValue;
        }

        #endregion

        /// <summary>
        /// 根据SCT的设置获取invUMCode的默认值
        /// </summary>
        /// <param name="itemId">实物itemId</param>
        /// <param name="stdItemId">物料StdItemId</param>
        /// <param name="entityId">执行该用例的主体id</param>
        /// <param name="bgId">执行该用例的业务群id</param>
        /// <returns></returns>
        public static string GetInvUMCode(int itemId, int stdItemId, int entityId, int bgId)
        {
            // Reads warehouse data at the SCT-chosen level with no fallback, so null means no
            // record at that level.
            var itemWarehouseData = GetWarehouseDataBySCTOption(stdItemId, itemId, entityId, bgId);
            if (null == itemWarehouseData)
            {
                return null;
            }
            else
            {
                // Can still be null when the record exists but has no InvUMCode;
                // GetItemInfoByEntity then falls back to the std item's UMCode.
                return itemWarehouseData.InvUMCode;
            }
        }

        /// <summary>
        /// 根据SCT的设置获取purcUMCode的默认值
        /// </summary>
        /// <param name="itemId">实物itemId</param>
        /// <param name="stdItemId">物料StdItemId</param>
        /// <param name="entityId">执行该用例的主体id</param>
        /// <param name="bgId">执行该用例的业务群id</param>
        /// <returns></returns>
        public static string GetPurchaseUMCode(int itemId, int stdItemId, int entityId, int bgId)
        {
            // Reads purchase data at the SCT-chosen level with no fallback, so null means no
            // record at that level.
            var itemPurchaseData = GetPurchaseDataBySCTOption(stdItemId, itemId, entityId, bgId);
            if (null == itemPurchaseData)
            {
                return null;
            }
            else
            {
                // Can still be null when the record has no PurchaseUMCode, which also sends
                // GetItemInfoByEntity to the std item's UMCode.
                return itemPurchaseData.PurchaseUMCode;
            }
        }

        /// <summary>
        /// 根据SCT的设置获取isLotControl的默认值
        /// </summary>
        /// <param name="itemId">实物itemId</param>
        /// <param name="stdItemId">物料StdItemId</param>
        /// <param name="entityId">执行该用例的主体id</param>
        /// <param name="bgId">执行该用例的业务群id</param>
        /// <returns></returns>
        public static bool GetIsLotControl(int itemId, int stdItemId, int entityId, int bgId)
        {
            // Lot control is true only when the LOT_CONTROL option exists, is not "N", warehouse
            // data exists at the SCT-chosen level, and that record's IsLotControl is "Y".
            var sctoption = OptionLogic.GetSCTOptionByName("LOT_CONTROL", entityId, bgId, ZENSANIAConst.Option_Level.Warehouse);
            if (null == sctoption)
            {
                return false;
            }
            else if (sctoption.OptionValue == "N")
            {
                return false;
            }
            // The warehouse data is read only after the option check has passed.
            var itemWarehouseData = GetWarehouseDataBySCTOption(stdItemId, itemId, entityId, bgId);
            if (null == itemWarehouseData)
            {
                return false;
            }
            else
            {
                // The comparison calls Equals on the IsLotControl value itself, so the record is
                // expected to carry a non-null flag; any value other than "Y" gives false.
                return itemWarehouseData.IsLotControl.Equals("Y");
            }
        }
    }
}
