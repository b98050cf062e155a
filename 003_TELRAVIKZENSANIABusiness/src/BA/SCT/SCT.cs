/*
 * Business operations over the catalogue master data: item families and their attribute-setting
 * details, brands, product lines, price segments, catalog groups, material types, themes and
 * standard item packages. Each public static method builds a fresh manager, turns DTOs into domain
 * objects or the reverse through the matching factory, and calls the manager's query, save, update
 * or delete members. The family detail methods work together: AddAllDetails calls RemoveAllDetails
 * before it rebuilds the links. GetAttrSettingByFamilyId subtracts the output of
 * GetFamilyDetailById from the full attribute list. No state is held between calls.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.Business.Factory.IS;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    /// <summary>
    /// Stateless holder of static methods; every call creates its own manager instances, so callers
    /// need no setup and no call order beyond the one inside the detail methods.
    /// </summary>
    public class PDMLogic
    {
        /// <summary>
        /// Passes paging and filters straight to the manager and maps only the Items of the
        /// returned list, one factory conversion per entity; the DTO list declared first is never
        /// filled.
        /// </summary>
        public static List<ItemFamilyDTO> GetItemFamilySummary(PagingOptions pagingOption, List<Filter> filters)
        {
            ItemFamilyManager manager = new ItemFamilyManager();
            ZENSANIAList<ItemFamilyDTO> dtos = new ZENSANIAList<ItemFamilyDTO>();
            ZENSANIAList<ItemFamily> itemFamilies = new ZENSANIAList<ItemFamily>();
            itemFamilies = manager.GetByCriteria(pagingOption, filters);
            List<ItemFamilyDTO> listDtos = itemFamilies.Items.Select(p => ItemFamilyFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// Converts and saves each DTO in list order with one shared manager; an empty list does
        /// nothing, and a null list makes the foreach throw.
        /// </summary>
        public static void AddItemFamilyList(List<ItemFamilyDTO> dtos)
        {
            ItemFamilyManager manager = new ItemFamilyManager();
            foreach (ItemFamilyDTO dto in dtos)
            {
                ItemFamily entity = ItemFamilyFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);
            }
        }

        /// <summary>
        /// Same loop as the add method, but calls Update, so each DTO is expected to describe an
        /// entity that already exists.
        /// </summary>
        public static void UpdateItemFamilyList(List<ItemFamilyDTO> dtos)
        {
            ItemFamilyManager manager = new ItemFamilyManager();
            foreach (ItemFamilyDTO dto in dtos)
            {
                ItemFamily entity = ItemFamilyFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }

        /// <summary>
        /// Deletes by Id alone; no other DTO field is read, so a DTO with only its Id set is
        /// enough.
        /// </summary>
        public static void DeleteItemFamilyList(List<ItemFamilyDTO> dtos)
        {
            ItemFamilyManager manager = new ItemFamilyManager();
            foreach (ItemFamilyDTO dto in dtos)
            {
                manager.Delete(dto.Id);
            }
        }


        /// <summary>
        /// A familyId of 0 means no family, and returns every attribute setting; any other value
        /// returns only the settings linked to that family through its detail rows.
        /// </summary>
        public static List<AttrSettingDTO> GetAttrSettings(int familyId)
        {
            if (familyId == 0)
            {
                AttrSettingManager manager = new AttrSettingManager();
                return manager.GetAll().Select(p => AttrSettingFactory.ConvertDomainToDTO(p)).ToList();
            }
            else
            {
                FamilyDetailManager manager = new FamilyDetailManager();
                List<Filter> filters = new List<Filter>();
                filters.Add(Filter.Equal("ItemFamily.Id", familyId));
                // The filter path "ItemFamily.Id" goes through the detail's ItemFamily reference,
                // and each detail's AttrSetting is converted, so a setting linked twice shows up
                // twice.
                return manager.GetByCriteria(filters).Items.Select(p => AttrSettingFactory.ConvertDomainToDTO(p.AttrSetting)).ToList();
            }
        }

        /// <summary>
        /// Reads the detail rows of one family into flat DTOs. Id is the detail row's Id, while
        /// Name and AttrNo come from the linked attribute setting.
        /// </summary>
        public static List<NewFamilyDetailDTO> GetFamilyDetailById(int familyId)
        {
            FamilyDetailManager manager = new FamilyDetailManager();
            ZENSANIAList<FamilyDetail> list = new ZENSANIAList<FamilyDetail>();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("ItemFamily.Id", familyId));
            list = manager.GetByCriteria(filters);
            List<NewFamilyDetailDTO> dtos = list.Items.Select(p => new NewFamilyDetailDTO()
            {
                Id = p.Id,
                Name = p.AttrSetting.AttrDisplayName,
                AttrNo = p.AttrSetting.AttrNo
            }).ToList();
            return dtos;
        }

        /// <summary>
        /// Lists the attribute settings that the family does not yet use, for example 5 settings
        /// overall with 2 already linked gives 3, provided the comparer treats those 2 as equal.
        /// </summary>
        public static List<NewFamilyDetailDTO> GetAttrSettingByFamilyId(int familyId)
        {
            AttrSettingManager manager = new AttrSettingManager();
            List<AttrSetting> list = new List<AttrSetting>();
            list = manager.GetAll().ToList();
            // Here Id is the attribute setting's own Id, unlike GetFamilyDetailById, where Id is
            // the detail row's Id.
            List<NewFamilyDetailDTO> dtos = list.Select(p => new NewFamilyDetailDTO()
            {
                Id = p.Id,
                Name = p.AttrDisplayName,
                AttrNo = p.AttrNo
            }).ToList();
            // Except uses NewFamilyDetailDTOComparer to decide which entries match, so that
            // comparer's rule decides what gets removed; Except also returns each distinct
            // remaining entry only once.
            List<NewFamilyDetailDTO> result = dtos.Except(GetFamilyDetailById(familyId), new NewFamilyDetailDTOComparer()).ToList();
            return result;
        }

        /// <summary>
        /// Deletes detail rows by their ids in one manager call; familyId is not used, and a null
        /// id list returns without doing anything.
        /// </summary>
        public static void RemoveDetails(int familyId, List<int> detailIds)
        {
            if (detailIds == null)
                return;
            FamilyDetailManager detailmanager = new FamilyDetailManager();
            detailmanager.Delete(detailIds);         
        }

        /// <summary>
        /// Deletes every detail row of one family one by one; 0 is treated as no family and returns
        /// at once.
        /// </summary>
        public static void RemoveAllDetails(int familyId)
        {
            if (familyId == 0)
                return;
            FamilyDetailManager detailmanager = new FamilyDetailManager();
            // ToList loads all the details before any delete runs, so the loop walks a fixed list
            // and is not reading the query while rows are removed.
            List<FamilyDetail> details = detailmanager.GetByItemFamilyID(familyId).ToList();
            foreach (FamilyDetail detail in details)
            {
                detailmanager.Delete(detail.Id);
            }           
        }

        /// <summary>
        /// Links each given attribute setting to the family as a new detail row; nothing happens if
        /// familyId is 0 or no family is found with that id.
        /// </summary>
        public static void AddDetails(int familyId, List<int> attrSettingIds)
        {
            if (familyId == 0)
                return;
            ItemFamilyManager manager = new ItemFamilyManager();
            ItemFamily family = manager.LoadById(familyId);
            if (family == null)
                return;
            // There is no check against links that already exist, so a repeated id or one already
            // linked adds a further detail row.
            foreach (int id in attrSettingIds)
            {
                FamilyDetail detail = new FamilyDetail();
                AttrSettingManager attrSettingManager = new AttrSettingManager();
                // The setting is loaded by id for each entry; what GetById returns for an unknown
                // id is decided by the manager.
                AttrSetting attr = attrSettingManager.GetById(id);
                detail.ItemFamily = family;
                detail.AttrSetting = attr;
                // The detail is added to the family's in-memory collection and also saved on its
                // own through a new FamilyDetailManager, so both sides of the link are set before
                // the save.
                family.BaFamilydetails.Add(detail);
                new FamilyDetailManager().Save(detail);
            }            
        }

        /// <summary>
        /// Rebuilds a family's details so that it holds one detail per attribute setting, after the
        /// same 0 and not-found checks as AddDetails.
        /// </summary>
        public static void AddAllDetails(int familyId)
        {
            if (familyId == 0)
                return;
            ItemFamilyManager manager = new ItemFamilyManager();
            ItemFamily family = manager.LoadById(familyId);
            if (family == null)
                return;
            //Remove all details
            AttrSettingManager attrSettingManager = new AttrSettingManager();
            // This must run before the loop; without it the existing details would stay and every
            // setting already linked would get a second row.
            RemoveAllDetails(familyId);
            foreach (AttrSetting attrSetting in attrSettingManager.GetAll())
            {
                FamilyDetail detail = new FamilyDetail();
                // Loads each setting again by its Id so that the detail refers to the instance
                // GetById returns, not the one from the enumeration.
                AttrSetting attr = attrSettingManager.GetById(attrSetting.Id);
                detail.ItemFamily = family;
                detail.AttrSetting = attr;
                family.BaFamilydetails.Add(detail);
                new FamilyDetailManager().Save(detail);
            }          
        }
        /// <summary>
        /// Same paging-and-mapping pattern as the family summary, for brands; the unused DTO list
        /// is left empty.
        /// </summary>
        public static List<BrandDTO> GetBrandSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            BrandManager manager = new BrandManager();
            ZENSANIAList<BrandDTO> dtos = new ZENSANIAList<BrandDTO>();
            ZENSANIAList<Brand> brands = new ZENSANIAList<Brand>();
            brands = manager.GetByCriteria(pagingOption, filters);
            List<BrandDTO> listDtos = brands.Items.Select(p => BrandFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// Converts and saves each brand DTO in list order; an empty list does nothing.
        /// </summary>
        public static void AddBrandList(List<BrandDTO> dtos)
        {
            BrandManager manager = new BrandManager();
            foreach (BrandDTO dto in dtos)
            {
                Brand entity = BrandFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);
            }
        }

        /// <summary>
        /// Converts each brand DTO and passes it to Update; the converted entity is what gets
        /// written.
        /// </summary>
        public static void UpdateBrandList(List<BrandDTO> dtos)
        {
            BrandManager manager = new BrandManager();
            foreach (BrandDTO dto in dtos)
            {
                Brand entity = BrandFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }

        /// <summary>
        /// Deletes brands using only each DTO's Id.
        /// </summary>
        public static void DeleteBrandList(List<BrandDTO> dtos)
        {
            BrandManager manager = new BrandManager();
            foreach (BrandDTO dto in dtos)
            {
                manager.Delete(dto.Id);
            }
        }

        /// <summary>
        /// Returns one converted DTO per product line in the Items of the filtered, paged query.
        /// </summary>
        public static List<ProductLineDTO> GetProductLineSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            ProductLineManager manager = new ProductLineManager();
            ZENSANIAList<ProductLineDTO> dtos = new ZENSANIAList<ProductLineDTO>();
            ZENSANIAList<ProductLine> productlines = new ZENSANIAList<ProductLine>();
            productlines = manager.GetByCriteria(pagingOption, filters);
            List<ProductLineDTO> listDtos = productlines.Items.Select(p => ProductLineFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// Saves each product line DTO after converting it, one manager call per item.
        /// </summary>
        public static void AddProductLineList(List<ProductLineDTO> dtos)
        {
            ProductLineManager manager = new ProductLineManager();
            foreach (ProductLineDTO dto in dtos)
            {
                ProductLine entity = ProductLineFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);
            }
        }

        /// <summary>
        /// Updates each product line from its converted DTO in list order.
        /// </summary>
        public static void UpdateProductLineList(List<ProductLineDTO> dtos)
        {
            ProductLineManager manager = new ProductLineManager();
            foreach (ProductLineDTO dto in dtos)
            {
                ProductLine entity = ProductLineFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }

        /// <summary>
        /// Deletes product lines by Id only.
        /// </summary>
        public static void DeleteProductLineList(List<ProductLineDTO> dtos)
        {
            ProductLineManager manager = new ProductLineManager();
            foreach (ProductLineDTO dto in dtos)
            {
                manager.Delete(dto.Id);
            }
        }

        /// <summary>
        /// Returns one converted DTO per price segment in the Items of the filtered, paged query.
        /// </summary>
        public static List<PriceSegmentDTO> GetPriceSegmentSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            PriceSegmentManager manager = new PriceSegmentManager();
            ZENSANIAList<PriceSegmentDTO> dtos = new ZENSANIAList<PriceSegmentDTO>();
            ZENSANIAList<PriceSegment> priceSegment = new ZENSANIAList<PriceSegment>();
            priceSegment = manager.GetByCriteria(pagingOption, filters);
            List<PriceSegmentDTO> listDtos = priceSegment.Items.Select(p => PriceSegmentFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// Converts and saves each price segment DTO in list order.
        /// </summary>
        public static void AddPriceSegmentList(List<PriceSegmentDTO> dtos)
        {
            PriceSegmentManager manager = new PriceSegmentManager();
            foreach (PriceSegmentDTO dto in dtos)
            {
                PriceSegment entity = PriceSegmentFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);
            }
        }

        /// <summary>
        /// Converts and updates each price segment DTO in list order.
        /// </summary>
        public static void UpdatePriceSegmentList(List<PriceSegmentDTO> dtos)
        {
            PriceSegmentManager manager = new PriceSegmentManager();
            foreach (PriceSegmentDTO dto in dtos)
            {
                PriceSegment entity = PriceSegmentFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }

        /// <summary>
        /// Deletes price segments by Id only.
        /// </summary>
        public static void DeletePriceSegmentList(List<PriceSegmentDTO> dtos)
        {
            PriceSegmentManager manager = new PriceSegmentManager();
            foreach (PriceSegmentDTO dto in dtos)
            {
                manager.Delete(dto.Id);
            }
        }
        /// <summary>
        /// Returns one converted DTO per catalog group in the Items of the filtered, paged query.
        /// </summary>
        public static List<CatalogGroupDTO> GetCatalogGroupSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            CatalogGroupManager manager = new CatalogGroupManager();
            ZENSANIAList<CatalogGroupDTO> dtos = new ZENSANIAList<CatalogGroupDTO>();
            ZENSANIAList<CatalogGroup> catalogGroup = new ZENSANIAList<CatalogGroup>();
            catalogGroup = manager.GetByCriteria(pagingOption, filters);
            List<CatalogGroupDTO> listDtos = catalogGroup.Items.Select(p => CatalogGroupFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// Saves each new catalog group and links it to the entity with id entityId; the same
        /// entity is loaded again on every pass.
        /// </summary>
        public static void AddCatalogGroupList(List<CatalogGroupDTO> dtos, int entityId)
        {
            CatalogGroupManager manager = new CatalogGroupManager();
            EntityManager entitymanager = new EntityManager();
            foreach (CatalogGroupDTO dto in dtos)
            {
                CatalogGroup entity = CatalogGroupFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);
                // The link is added to the collection after Save has been called, so it only
                // reaches storage through the CommitChanges call below.
                entity.BaEntitys.Add(entitymanager.LoadById(entityId));
            }
            // Called once after the loop, so all groups and their entity links go through a single
            // commit; this is the only add method here that commits explicitly.
            manager.CommitChanges();
        }

        /// <summary>
        /// Converts and updates each catalog group DTO; entity links are not touched here.
        /// </summary>
        public static void UpdateCatalogGroupList(List<CatalogGroupDTO> dtos)
        {
            CatalogGroupManager manager = new CatalogGroupManager();
            foreach (CatalogGroupDTO dto in dtos)
            {
                CatalogGroup entity = CatalogGroupFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }

        /// <summary>
        /// Deletes catalog groups by Id only; nothing here removes their entity links first.
        /// </summary>
        public static void DeleteCatalogGroupList(List<CatalogGroupDTO> dtos)
        {
            CatalogGroupManager manager = new CatalogGroupManager();
            foreach (CatalogGroupDTO dto in dtos)
            {
                manager.Delete(dto.Id);
            }
        }
        /// <summary>
        /// Returns only the material types whose LanguageCode equals the current thread's UI
        /// culture name, such as "en-US"; if no rows match, the list is empty.
        /// </summary>
        public static List<MaterialTypeDTO> GetMaterialTypeSummary()
        {
            MaterialTypeManager manager = new MaterialTypeManager();
            List<MaterialType> materialTypes = new List<MaterialType>();
            materialTypes = manager.GetAll().Where(p => p.LanguageCode == System.Threading.Thread.CurrentThread.CurrentUICulture.Name).ToList();
            List<MaterialTypeDTO> dtos = materialTypes.Select(p => MaterialTypeFactory.ConvertDomainToDTO(p)).ToList();
            return dtos;
        }
        
        /// <summary>
        /// Returns one converted DTO per theme in the Items of the filtered, paged query.
        /// </summary>
        public static List<ThemeDTO> GetThemeSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            ThemeManager manager = new ThemeManager();
            ZENSANIAList<ThemeDTO> dtos = new ZENSANIAList<ThemeDTO>();
            ZENSANIAList<Theme> themes = new ZENSANIAList<Theme>();
            themes = manager.GetByCriteria(pagingOption, filters);
            List<ThemeDTO> listDtos = themes.Items.Select(p => ThemeFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// 获取标准组合包信息
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static List<StdItemPackageDTO> GetStdItemPackageSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            // Paged and filtered query mapped through StdItemPackageFactory; the local named
            // themes holds standard item packages.
            StdItemPackageManager manager = new StdItemPackageManager();
            ZENSANIAList<StdItemPackageDTO> dtos = new ZENSANIAList<StdItemPackageDTO>();
            ZENSANIAList<StdItemPackage> themes = new ZENSANIAList<StdItemPackage>();
            themes = manager.GetByCriteria(pagingOption, filters);
            List<StdItemPackageDTO> listDtos = themes.Items.Select(p => StdItemPackageFactory.ConvertDomainToDTO(p)).ToList();
            return listDtos;
        }

        /// <summary>
        /// 新增标准组合包信息
        /// </summary>
        /// <param name="dtos"></param>
        public static void AddStdItemPackage(List<StdItemPackageDTO> dtos)
        {
            // Converts and saves each package DTO in list order.
            StdItemPackageManager manager = new StdItemPackageManager();
            foreach (StdItemPackageDTO dto in dtos)
            {
                StdItemPackage entity = StdItemPackageFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);
            }
        }

        /// <summary>
        /// 删除标准组合包信息
        /// </summary>
        /// <param name="dtos"></param>
        public static void DeleteStdItemPackage(List<StdItemPackageDTO> dtos) 
        {
            // Deletes packages by Id only.
            StdItemPackageManager manager = new StdItemPackageManager();
            foreach (StdItemPackageDTO dto in dtos)
            {
                manager.Delete(dto.Id);
            }
        }

        /// <summary>
        /// 修改标准组合包信息
        /// </summary>
        /// <param name="dtos"></param>
        public static void UpdateStdItemPackage(List<StdItemPackageDTO> dtos) 
        {
            // Converts each package DTO and passes it to Update in list order.
            StdItemPackageManager manager = new StdItemPackageManager();
            foreach (StdItemPackageDTO dto in dtos)
            {
                StdItemPackage entity = StdItemPackageFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }
    }
}
