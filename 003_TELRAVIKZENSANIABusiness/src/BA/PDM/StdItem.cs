/*
 * Static business logic for standard items: each method creates its own manager objects, reads or
 * writes domain objects through them, and converts between domain objects and DTOs with the
 * factory classes, so no state is shared between calls. Creating an item in SaveStdItem runs in a
 * fixed order: it may generate a code from the brand, converts the DTO, attaches one Item and the
 * additional record, saves, and only then adds a base unit of measure that needs the new Id. The
 * color and size lookups split a group's members into those already assigned to the item and those
 * still free. The unit-of-measure methods list, add, change and remove StdItemUM rows and convert
 * quantities with each row's Factor1 and Factor2 pair.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Exception.Business;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;

namespace TELRAVIK.ZENSANIA.Business.BA.PDM
{
    public class StdItemLogic
    {
        /// <summary>
        /// Stored in Item.ItemType when a new item is created: 2 when the DTO carries an item
        /// family id, 1 (NotAttrItem) when it does not.
        /// </summary>
        private const int IsAttrItem = 2;
        private const int NotAttrItem = 1;

        /// <summary>
        /// Gets the standard item summary.返回一个Std item的DataTransferObject的列表
        /// </summary>
        /// <returns></returns>
        public static ZENSANIAList<StdItemDTO> GetStdItemSummary(PagingOptions pageOptions, List<Filter> filters)
        {
            StdItemManager mgr = new StdItemManager();
            ZENSANIAList<StdItemDTO> result = new ZENSANIAList<StdItemDTO>();
            // A page size of 0 means no paging: every row matching the filters is returned, and
            // the total is simply the number of items converted.
            if (pageOptions.PageSize == 0)
            {
                result.Items = mgr.GetByCriteria(filters).Items.Select(p => StdItemFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = result.Items.Count;
            }
            else
            {
                // In the paged branch the total is taken from the paged result and not from the
                // page length, so it can exceed Items.Count; for example, 45 matching rows with
                // page size 20 would give 20 items and a reported total of 45.
                ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem> std = mgr.GetByCriteria(pageOptions, filters);
                result.Items = std.Items.Select(p => StdItemFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = std.TotalRecordCount;
            }
            return result;
        }

        /// <summary>
        /// Gets the standard item ById.通过id来获得一个Std item的DataTransferObject
        /// </summary>
        /// <returns></returns>
        public static StdItemDTO GetStdItemById(int id)
        {
            StdItemManager mgr = new StdItemManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem stdItem = mgr.GetById(id);
            // The domain object from GetById goes straight to the factory; this method does no
            // lookup of its own beyond that.
            StdItemDTO result = StdItemFactory.ConvertDomainToDTO(stdItem);
            return result;
        }

        /// <summary>
        /// Removes the std item by ids.删除Std item 给定的id列表
        /// </summary>
        /// <param name="ids">The ids.</param>
        public static void RemoveStdItem(List<int> ids)
        {
            StdItemManager mgr = new StdItemManager();

            // The whole id list is handed to the manager in a single Delete call rather than one
            // call per id.
            mgr.Delete(ids); 
        }

        /// <summary>
        /// Saves the std item.对Std item 的DataTransferObject的进行保存操作
        /// </summary>
        /// <param name="dto">The dto.</param>
        public static int SaveStdItem(StdItemDTO dto)
        {
            // Id 0 marks a new item. Only new items get a generated code, and only when the
            // brand's UDF1 is not null; otherwise dto.GBItemCode keeps whatever value the caller
            // sent.
            if (dto.Id == 0)
            {
                BrandManager brandMgr = new BrandManager();
                var brand = brandMgr.LoadById(dto.BrandID);
                var udf1 = brand.UDF1;
                if (udf1 != null)
                {
                    // The generated code is written into the DTO before ConvertDTOToDomain runs,
                    // which is what carries it into the domain object. The arguments are the table
                    // literal, the brand's UDF1, the DTO's entity id, the current thread's UI
                    // culture name and an empty string.
                    dto.GBItemCode = UtilityLogic.GenerateFlexCode("BA_StdItem", udf1, dto.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, "");
                }
            }

            var stdItemDomain = StdItemFactory.ConvertDTOToDomain(dto);
            StdItemManager stdItemMgr = new StdItemManager();

            if (dto.Id == 0)
            {
                // For a new item exactly one Item is built from the DTO's item code, BG entity and
                // family flag, then made the only entry of the domain's Items collection.
                var item = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item();
                item.ItemCode = dto.ItemCode;
                var beMgr = new EntityManager();
                item.BGEntity = beMgr.LoadById(dto.BGID);
                // For example, ItemFamilyID 7 gives ItemType 2, while a null ItemFamilyID gives 1.
                item.ItemType = dto.ItemFamilyID.HasValue ? IsAttrItem : NotAttrItem; //If have family then is Attr Item
                // The link is set on both sides: the Item points to the std item, and the Clear
                // and Add below put it into the std item's Items. Clear drops any items the
                // factory may have produced from the DTO.
                item.StdItem = stdItemDomain;

                stdItemDomain.Items.Clear();
                stdItemDomain.Items.Add(item);
            }

            // An existing item reuses the additional record loaded with the std item's own Id, so
            // both share the key. A new item gets a fresh instance. All seven fields below are
            // then overwritten from the DTO, null values included.
            StdItemAdditional stdItemAdditional = dto.Id != 0 ? new StdItemAdditionalManager().LoadById(dto.Id) : new StdItemAdditional();

            stdItemAdditional.UDF1 = dto.UDF1;
            stdItemAdditional.UDF2 = dto.UDF2;
            stdItemAdditional.UDF3 = dto.UDF3;
            stdItemAdditional.UDF4 = dto.UDF4;
            stdItemAdditional.WaveCode = dto.WaveCode;
            stdItemAdditional.SeasonCode = dto.SeasonCode;
            stdItemAdditional.Grade = dto.Grade;
            // Both directions of the one-to-one link are set before the single SaveOrUpdate on the
            // std item; no separate save of the additional record is made here.
            stdItemDomain.StdItemAdditional = stdItemAdditional;
            stdItemAdditional.StdItem = stdItemDomain;
            stdItemMgr.SaveOrUpdate(stdItemDomain);

            // This runs after SaveOrUpdate so that stdItemDomain.Id already holds the key assigned
            // to the new item, which the UM row needs as its StdItemID.
            if (dto.Id == 0)
            {
                StdItemUMManager stdItemUMMgr = new StdItemUMManager();

                TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItemUM stdItemUM = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItemUM();
                // Factor1 and Factor2 are both 1, so the base unit converts one to one in
                // GetBaseQty and GetQtyFromBase: a quantity of 5 stays 5 (5 × 1 / 1). The row is
                // flagged as the base unit with "Y".
                var factor = 1;
                stdItemUM.Factor1 = factor;
                stdItemUM.Factor2 = factor;
                stdItemUM.UMCode = dto.UMCode;
                stdItemUM.StdItemID = stdItemDomain.Id;
                stdItemUM.BaseFlag = "Y";
                stdItemUMMgr.Save(stdItemUM);
            }
           
            // For a new item this is the Id assigned during the save; for an existing one it is
            // the same Id the DTO carried.
            return stdItemDomain.Id;
            
        }

        /// <summary>
        /// Updates the std item description.通过DataTransferObject来更新goods的描述信息
        /// </summary>
        /// <param name="stdItemDescDto">The std item desc dto.</param>
        /// <param name="id">The id.</param>
        public static void UpdateStdItemDescription(StdItemDescDTO stdItemDescDto, int id)
        {
            StdItemManager stdItemMgr = new StdItemManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem stdItemDomain = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem();
            // The object created on the line above is replaced by the loaded one. When nothing is
            // found for the id the method returns without saving or raising anything.
            stdItemDomain = stdItemMgr.LoadById(id);
            if (stdItemDomain != null)
            {
                // All six text fields are overwritten with the DTO values as given, including null
                // or empty ones, and UDF5 is written to the additional record that hangs off the
                // std item.
                stdItemDomain.ItemDesc = stdItemDescDto.ItemDesc;
                stdItemDomain.ItemDetailDesc = stdItemDescDto.ItemDetailDesc;
                stdItemDomain.ItemOriginal = stdItemDescDto.ItemOriginal;
                stdItemDomain.ItemPrimaryDesc = stdItemDescDto.ItemPrimaryDesc;
                stdItemDomain.ItemWarranty = stdItemDescDto.ItemWarranty;
                stdItemDomain.SpecialHandleDesc = stdItemDescDto.SpecialHandleDesc;
                stdItemDomain.StdItemAdditional.UDF5 = stdItemDescDto.UDF5;
                stdItemMgr.SaveOrUpdate(stdItemDomain);
            }
        }

        /// <summary>
        /// Gets the stditem description by id.通过id来获得Std Item DataTransferObject
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public static StdItemDescDTO GetStditemDescById(int id)
        {
            // When no std item exists for the id, this new DTO is returned with all properties at
            // their defaults.
            StdItemDescDTO stdItemDescDto = new StdItemDescDTO();
            StdItemManager stdItemMgr = new StdItemManager();
            StdItemAdditionalManager stdItemAdditionalMgr = new StdItemAdditionalManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem stdItemDomain = stdItemMgr.GetById(id);
            if (stdItemDomain != null)
            {
                // Null and empty strings are both turned into "", so the six description fields
                // are never null when the item exists.
                stdItemDescDto.ItemDesc = string.IsNullOrEmpty(stdItemDomain.ItemDesc) ? "" : stdItemDomain.ItemDesc;
                stdItemDescDto.ItemDetailDesc = string.IsNullOrEmpty(stdItemDomain.ItemDetailDesc) ? "" : stdItemDomain.ItemDetailDesc;
                stdItemDescDto.ItemPrimaryDesc = string.IsNullOrEmpty(stdItemDomain.ItemPrimaryDesc) ? "" : stdItemDomain.ItemPrimaryDesc;
                stdItemDescDto.ItemWarranty = string.IsNullOrEmpty(stdItemDomain.ItemWarranty) ? "" : stdItemDomain.ItemWarranty;
                stdItemDescDto.ItemOriginal = string.IsNullOrEmpty(stdItemDomain.ItemOriginal) ? "" : stdItemDomain.ItemOriginal;
                stdItemDescDto.SpecialHandleDesc = string.IsNullOrEmpty(stdItemDomain.SpecialHandleDesc) ? "" : stdItemDomain.SpecialHandleDesc;
                // UDF5 comes from a second load of the additional record by the same id as the std
                // item and is copied without the "" normalization; Revision is copied as stored.
                stdItemDescDto.UDF5 = stdItemAdditionalMgr.LoadById(id).UDF5;
                stdItemDescDto.Revision = stdItemDomain.Revision;
            }
            return stdItemDescDto;
        }

        /// <summary>
        /// Updates the std item life.通过StdItemLifeDTO来更新Std item中的life 信息
        /// </summary>
        /// <param name="stdItemLifeDto">The std item life dto.</param>
        /// <param name="id">The id.</param>
        public static void UpdateStdItemLife(StdItemLifeDTO stdItemLifeDto, int id)
        {
            StdItemManager stdItemMgr = new StdItemManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem stdItemDomain = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem();
            // The same load-then-update pattern as the description update: the five life fields
            // are overwritten only when the item is found, and a missing item is silently skipped.
            stdItemDomain = stdItemMgr.LoadById(id);
            if (stdItemDomain != null)
            {
                stdItemDomain.LaunchDate = stdItemLifeDto.LaunchDate;
                stdItemDomain.DesignDate = stdItemLifeDto.DesignDate;
                stdItemDomain.DecommisionDate = stdItemLifeDto.DecommisionDate;
                stdItemDomain.ReleaseDate = stdItemLifeDto.ReleaseDate;
                stdItemDomain.ListingYear = stdItemLifeDto.ListingYear;
                stdItemMgr.SaveOrUpdate(stdItemDomain);
            }
        }

        /// <summary>
        /// Gets the stditem life by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public static StdItemLifeDTO GetStditemLifeById(int id)
        {
            // An empty DTO is returned when the item is not found; otherwise the five values are
            // copied unchanged, nulls included.
            StdItemLifeDTO stdItemLifeDto = new StdItemLifeDTO();
            StdItemManager stdItemMgr = new StdItemManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem stdItemDomain = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem();
            stdItemDomain = stdItemMgr.GetById(id);
            if (stdItemDomain != null)
            {
                stdItemLifeDto.DecommisionDate = stdItemDomain.DecommisionDate;
                stdItemLifeDto.DesignDate = stdItemDomain.DesignDate;
                stdItemLifeDto.LaunchDate = stdItemDomain.LaunchDate;
                stdItemLifeDto.ReleaseDate = stdItemDomain.ReleaseDate;
                stdItemLifeDto.ListingYear = stdItemDomain.ListingYear;
            }
            return stdItemLifeDto;
        }

        /// <summary>
        /// Gets the std item color.根据StdItem Id和ColorGroupId来Dictionary类型来获得存储的色彩信息，Color Dto
        /// </summary>
        /// <param name="stdItemid">The std itemid.</param>
        /// <param name="colorGroupId">The Color Group Id.</param>
        /// <returns></returns>
        public static Dictionary<SelectOption, List<ColorSimpleDTO>> GetStdItemColor(int stdItemid, int colorGroupId)
        {
            Dictionary<SelectOption, List<ColorSimpleDTO>> dic = new Dictionary<SelectOption, List<ColorSimpleDTO>>();
            // The colors of the group are the candidate list. Their Id is the color's own Id.
            var calorGroup = new ColorGroupManager().GetById(colorGroupId);
            var colorUseInGroup = calorGroup.IsColors.Select(p => new ColorSimpleDTO()
            {
                ColorCode = p.ColorCode,
                ColorName = p.ColorName,
                Id = p.Id
            }).ToList();

            // All colors are loaded once so that each assigned color's name can be found by its
            // code inside the projection below.
            var allColors = new ColorManager().GetAll().ToList();

            StdItemColorManager smgr = new StdItemColorManager();
            // The assigned colors come from StdItemColor rows for this std item. Here Id is the
            // StdItemColor row Id and not a color Id, which is the Id RemoveStdItemColor expects.
            var stdItemColor = smgr.GetByCriteria(Filter.Equal("StdItemID", stdItemid)).Items.Select(p => new ColorSimpleDTO()
            {
                ColorCode = p.ColorCode,
                ColorName = allColors.SingleOrDefault(r => r.ColorCode == p.ColorCode).ColorName,
                Id = p.Id
            }).ToList();
            // Except keeps the distinct group colors that ColorSimpleDTOComparer does not match to
            // any assigned entry. For example, a group with colors A, B and C and an item with B
            // gives Select [B] and Unselect [A, C].
            var color = colorUseInGroup.Except(stdItemColor, new ColorSimpleDTOComparer()).ToList();
            // The dictionary always has exactly two keys: Select for the item's assigned colors
            // and Unselect for the rest of the group.
            dic.Add(SelectOption.Select, stdItemColor);
            dic.Add(SelectOption.Unselect, color);
            return dic;
        }

        /// <summary>
        /// Saves the std item color.保存Std item的Color信息
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        public static void SaveStdItemColor(List<StdItemColorDTO> dtos)
        {
            StdItemColorManager smgr = new StdItemColorManager();
            // Each DTO is converted and passed to SaveOrUpdate one at a time, in list order.
            dtos.ForEach(p => smgr.SaveOrUpdate(StdItemColorFactory.ConvertDTOToDomain(p)));
        }

        /// <summary>
        /// Removes the std item color.删除Std Item的color信息
        /// </summary>
        /// <param name="ids">The ids.</param>
        public static void RemoveStdItemColor(List<int> ids)
        {
            StdItemColorManager smgr = new StdItemColorManager();
            // The ids are StdItemColor row ids, like those returned under the Select key by
            // GetStdItemColor, and are deleted in one call.
            smgr.Delete(ids);
        }

        /// <summary>
        /// Gets the std item size.得到Std Item的Size信息，通过Dictionary类型返回
        /// </summary>
        /// <param name="stdItemid">The std itemid.</param>
        /// <param name="sizeGroupId">The size group id.</param>
        /// <returns></returns>
        public static Dictionary<SelectOption, List<SizeSimpleDTO>> GetStdItemSize(int stdItemid, int sizeGroupId)
        {
            Dictionary<SelectOption, List<SizeSimpleDTO>> dic = new Dictionary<SelectOption, List<SizeSimpleDTO>>();
            SizeManager smgr = new SizeManager();
            // The sizes of the given size group are the candidates, with the size's own Id.
            var sizes = smgr.GetBySizeGroupID(sizeGroupId).Select(p => new SizeSimpleDTO()
            {
                SizeCode = p.SizeCode,
                SizeName = p.SizeName,
                Id = p.Id
            }).ToList();

            // All sizes are loaded once so each assigned size's name can be found by its size code
            // in the projection below.
            var allSizes = new SizeManager().GetAll().ToList();

            StdItemSizeManager ssmgr = new StdItemSizeManager();
            // Assigned sizes come from StdItemSize rows for this std item; Id is the StdItemSize
            // row Id, which RemoveStdItemSize takes.
            var stdItemSizes = ssmgr.GetByCriteria(Filter.Equal("StdItemID", stdItemid)).Items.Select(p => new SizeSimpleDTO()
            {
                SizeCode = p.SizeCode,
                SizeName = allSizes.SingleOrDefault(r => r.SizeCode == p.SizeCode).SizeName,
                Id = p.Id
            }).ToList();
            // Except keeps the distinct group sizes that SizeSimpleDTOComparer does not match to
            // an assigned entry. These go under Unselect and the assigned ones under Select.
            var size = sizes.Except(stdItemSizes, new SizeSimpleDTOComparer()).ToList();
            dic.Add(SelectOption.Select, stdItemSizes);
            dic.Add(SelectOption.Unselect, size);
            return dic;
        }

        /// <summary>
        /// Saves the std item size.保存Std item的Size信息
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        public static void SaveStdItemSize(List<StdItemSizeDTO> dtos)
        {
            StdItemSizeManager smgr = new StdItemSizeManager();
            // Each size DTO is converted and saved with SaveOrUpdate one by one, in list order.
            dtos.ForEach(p => smgr.SaveOrUpdate(StdItemSizeFactory.ConvertDTOToDomain(p)));
        }

        /// <summary>
        /// Removes the std item size.删除Std item的Size信息
        /// </summary>
        /// <param name="ids">The ids.</param>
        public static void RemoveStdItemSize(List<int> ids)
        {
            StdItemSizeManager smgr = new StdItemSizeManager();
            // Deletes StdItemSize rows by their row ids in one call.
            smgr.Delete(ids);
        }


        /// <summary>
        /// Gets the std item care guide.得到Std item的Guide信息，返回的是Std item care guide DataTransferObject的列表
        /// </summary>
        /// <returns></returns>
        public static ZENSANIAList<StdItemCareGuideDTO> GetStdItemCareGuide(List<Filter> filters)
        {
            StdItemCareGuideManager mgr = new StdItemCareGuideManager();
            ZENSANIAList<StdItemCareGuideDTO> result = new ZENSANIAList<StdItemCareGuideDTO>();
            // No paging is applied here: every matching care guide is returned and the total
            // equals the number of items.
            result.Items = mgr.GetByCriteria(filters).Items.Select(p => StdItemCareGuideFactory.ConvertDomainToDTO(p)).ToList();
            result.TotalRecordCount = result.Items.Count;
            return result;
        }

        /// <summary>
        /// Gets the care symbol DTO.得到符号的Dto
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public static ZENSANIAList<CareSymbolDTO> GetCareSymbolDTO(List<Filter> filters)
        {
            CareSymbolManager mgr = new CareSymbolManager();
            ZENSANIAList<CareSymbolDTO> result = new ZENSANIAList<CareSymbolDTO>();
            // Unpaged like the care guide list: the total is the count of converted symbols.
            result.Items = mgr.GetByCriteria(filters).Items.Select(p => CareSymbolFactory.ConvertDomainToDTO(p)).ToList();
            result.TotalRecordCount = result.Items.Count;
            return result;
        }

        /// <summary>
        /// Saves the std item care guide.保存Std item care guide DataTransferObject
        /// </summary>
        /// <param name="dto">The dto.</param>
        public static int SaveStdItemCareGuide(StdItemCareGuideDTO dto)
        {
            StdItemCareGuideManager mgr = new StdItemCareGuideManager();
            var domain = StdItemCareGuideFactory.ConvertDTOToDomain(dto);

            // SaveOrUpdate both inserts and updates, and the Id read afterwards is the one the
            // saved domain object holds, which for a new guide is the one assigned during the
            // save.
            mgr.SaveOrUpdate(domain);

            return domain.Id;
        }

        #region Std item technics requirement

        /// <summary>
        /// Gets the std item technics req.得到Std item技术信息DataTransferObject
        /// </summary>
        /// <param name="pagingOption">The paging option.</param>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public static ZENSANIAList<StdItemTechnicsReqDTO> GetStdItemTechnicsReq(
            PagingOptions pagingOption, List<Filter> filters)
        {
            StdItemTechnicsReqManager mngTechReq = new StdItemTechnicsReqManager();

            var result = new ZENSANIAList<StdItemTechnicsReqDTO>();

            // Follows the same convention as GetStdItemSummary: a nonzero page size queries one
            // page and keeps the manager's total, and 0 returns everything with the total set to
            // the item count.
            if (pagingOption.PageSize != 0)
            {
                var objs = mngTechReq.GetByCriteria(pagingOption, filters);
                result.Items = objs.Items.Select(p =>
                    StdItemTechnicsReqFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = objs.TotalRecordCount;
            }
            else
            {
                result.Items = mngTechReq.GetByCriteria(filters).Items.Select(p =>
                    StdItemTechnicsReqFactory.ConvertDomainToDTO(p)).ToList();
                result.TotalRecordCount = result.Items.Count;
            }

            return result;
        }

        /// <summary>
        /// save std item technics req grid.保存Std item的技术信息
        /// </summary>
        /// <param name="recorders">The recorders.</param>
        public static void SaveStdItemTechnicsReq(ZENSANIARecords<StdItemTechnicsReqDTO> recorders)
        {
            // One grid submission is applied in a fixed order: deleted ids are removed in one
            // batch first, then created rows are inserted with Save, then updated rows are written
            // with Update.
            StdItemTechnicsReqManager manager = new StdItemTechnicsReqManager();
            //delete
            manager.Delete(recorders.Deleted.Select(p => p.Id));
            //create
            recorders.Created.Select(p => StdItemTechnicsReqFactory.ConvertDTOToDomain(p)).Each(p => manager.Save(p));
            //update
            recorders.Updated.Select(p => StdItemTechnicsReqFactory.ConvertDTOToDomain(p)).Each(p => manager.Update(p));
        }

        #endregion

        #region StdItemUM

        /// <summary>
        /// Gets the std item UM summary.得到Std Item的Uom信息，返回DataTransferObject的列表
        /// </summary>
        /// <param name="pagingOption">The paging option.</param>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public static List<StdItemUMDTO> GetStdItemUMSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            StdItemUMManager stdItemUMMgr = new StdItemUMManager();
            
            var result = new ZENSANIAList<StdItemUMDTO>();

            // Unlike the other summaries, the paging options are always passed on, whatever the
            // page size, and only the converted items are returned, with no total count.
            var objs = stdItemUMMgr.GetByCriteria(pagingOption, filters);

            return objs.Items.Select(p =>
                StdItemUMFactory.ConvertDomainToDTO(p)).ToList();
        }

        /// <summary>
        /// Adds the std item UM.往Std Item添加UOM信息
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        public static void AddStdItemUM(List<StdItemUMDTO> dtos)
        {
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            // Each DTO is converted and inserted with Save, one at a time in list order.
            foreach (var dto in dtos)
            {
                var dom = StdItemUMFactory.ConvertDTOToDomain(dto);
                StdItemUMMgr.Save(dom);
            }
        }

        /// <summary>
        /// Deletes the std item UM.删除Std item的UOM信息
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        public static void DeleteStdItemUM(List<StdItemUMDTO> dtos)
        {
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            foreach (var dto in dtos)
            {
                // Only each DTO's Id is used; rows are deleted one call per DTO.
                StdItemUMMgr.Delete(dto.Id);
            }
        }

        /// <summary>
        /// Updates the std item UM.更新Std item的UOM信息
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        public static void UpdateStdItemUM(List<StdItemUMDTO> dtos)
        {
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            foreach (var dto in dtos)
            {
                // Each DTO is converted and written with Update, one at a time.
                var dom = StdItemUMFactory.ConvertDTOToDomain(dto);
                StdItemUMMgr.Update(dom);
            }
        }

        /// <summary>
        /// Gets the std item UM list.根据FilterList得到Std item的UOM信息列表
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        public static List<StdItemUMDTO> GetStdItemUMList(List<Filter> filters)
        {
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            var result = new ZENSANIAList<StdItemUMDTO>();
            List<StdItemUMDTO> ret = new List<StdItemUMDTO>();
            // For every matching row the UMName is filled from the global unit of measure with the
            // same code. When no global entry is found, UMName keeps whatever the factory set. The
            // output keeps the manager's order.
            var dom = StdItemUMMgr.GetByCriteria(filters);
            foreach (var d in dom.Items)
            {
                var dto = StdItemUMFactory.ConvertDomainToDTO(d);

                GlobalUMCode globalUM = GlobalUMCodeLogic.GetGlobalUMByCode(dto.UMCode);
                if(globalUM != null) {
                    dto.UMName = globalUM.UMName;
                }
                ret.Add(dto);
            }

            return ret;
        }

        /// <summary>
        ///  add some logic to PDM best practice issue go get std item by std item id and its UM and return its conversion rate
        /// </summary>
        /// <param name="stdItemID"></param>
        /// <param name="strUMCode"></param>
        /// <returns></returns>
        public static StdItemUMDTO GetUMByUmCodeAndItemID(int stdItemID, string strUMCode)
        {          
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            List<Filter> filters = new List<Filter>();
            // Both filters together select the single UM row of one std item for one unit code.
            filters.Add(Filter.Equal("StdItemID", stdItemID));
            filters.Add(Filter.Equal("UMCode", strUMCode));            
            // A null result and any exception raised by the lookup or the conversion all surface
            // as NotFoundUMOfStdItemException, so callers see only that one exception type from
            // this method.
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItemUM dom = StdItemUMMgr.GetUniqueByCriteria(filters);
                if (dom == null)
                {
                    throw new NotFoundUMOfStdItemException();
                }
                return StdItemUMFactory.ConvertDomainToDTO(dom);
            }
            catch
            {
                throw new NotFoundUMOfStdItemException();
            }
        }

        /// <summary>
        /// Gets the std item UM list by item ID.根据item id得到Std item的UOM信息列表
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <returns></returns>
        public static List<StdItemUMDTO> GetStdItemUMListByItemID(int itemID)
        {
            ItemManager itemMgr = new ItemManager();           
            // The item is resolved to its std item first, because UM rows are keyed by StdItemID.
            // The list method then fills UMName as usual.
            int itemStdItemID = itemMgr.GetById(itemID).StdItem.Id;

            return GetStdItemUMList(new List<Filter>() { Filter.Equal("StdItemID", itemStdItemID) });
        }

        /// <summary>
        /// Gets the base qty.根据StdItem Id，UMCode和qty得到Std Item的Base数量
        /// </summary>
        /// <param name="StdItemId">The std item id.</param>
        /// <param name="UMCd">The UM cd.</param>
        /// <param name="Qty">The qty.</param>
        /// <returns></returns>
        public static decimal GetBaseQty(int StdItemId, string UMCd, decimal? Qty)
        {
            // A null or zero quantity returns 0 at once, without querying.
            if ((Qty ?? 0) == 0)
            {
                return 0;
            }

            decimal baseQty = 0;
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            List<Filter> filters1 = new List<Filter>();
            filters1.Add(Filter.Equal("UMCode", UMCd));
            filters1.Add(Filter.Equal("StdItemID", StdItemId));

            // GetByCriteria is used here rather than a unique lookup. When several rows match, the
            // first one is used, and when none match, NotFoundUMOfStdItemException is thrown.
            var result = StdItemUMMgr.GetByCriteria(filters1);
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItemUM entity = null;
            if (result.Items.Count > 0) entity = result.Items[0];
            if (entity == null)
            {
                throw new NotFoundUMOfStdItemException();
            }
            // Base quantity = quantity × Factor1 / Factor2. For example, a row with Factor1 12 and
            // Factor2 1 turns 3 into 36, while the base row created by SaveStdItem (1 and 1)
            // leaves the value unchanged.
            baseQty = ((decimal)Qty) * entity.Factor1 / entity.Factor2;
            return baseQty;
        }

        /// <summary>
        /// Gets the qty from base.得到Std Item的数量，根据StdItem的Id，UMCode和baseQty
        /// </summary>
        /// <param name="stdItemId">The std item id.</param>
        /// <param name="umCd">The um cd.</param>
        /// <param name="baseQty">The base qty.</param>
        /// <returns></returns>
        public static decimal GetQtyFromBase(int stdItemId, string umCd, decimal? baseQty)
        {
            // Null or zero base quantity gives 0 without a query.
            if ((baseQty ?? 0) == 0)
            {
                return 0;
            }

            decimal qty = 0;
            StdItemUMManager StdItemUMMgr = new StdItemUMManager();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("UMCode", umCd));
            filters.Add(Filter.Equal("StdItemID", stdItemId));

            // This direction uses GetUniqueByCriteria instead of taking the first matching row as
            // GetBaseQty does, and a null result is reported as NotFoundUMOfStdItemException.
            var entity = StdItemUMMgr.GetUniqueByCriteria(filters);

            if (entity == null)
            {
                throw new NotFoundUMOfStdItemException();
            }
            // The inverse of GetBaseQty: quantity = base × Factor2 / Factor1. With Factor1 12 and
            // Factor2 1, a base quantity of 36 gives back 3.
            qty = ((decimal)baseQty) * entity.Factor2 / entity.Factor1;
            return qty;
        }

        #endregion
    }
}
