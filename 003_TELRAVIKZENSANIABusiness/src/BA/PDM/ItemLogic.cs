/*
 * Builds and stores item variants of a standard item. GetDisplayItems reads the standard item's
 * family attribute settings to decide whether a color list, a size list or both apply. It then
 * expands them into display rows, fills in names looked up per code, and drops combinations
 * already stored as item attributes. SaveItemFromItemList turns chosen display rows back into item
 * attribute records. The other methods page item attributes, delete items, and read or update one
 * item's barcode. No state is kept between calls, and each method creates the managers it needs.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.Framework.Common.Utility;
using System;

namespace TELRAVIK.ZENSANIA.Business.BA.PDM
{
    public class ItemLogic
    {
        public static ZENSANIAList<ItemAttrDTO> GetItemAttrs(PagingOptions pagingOptions, List<Filter> filters)
        {
            ItemAttrManager manager = new ItemAttrManager();

            return ItemAttrFactory.ConvertDomainToDTO(manager.GetByCriteria(pagingOptions, filters));
        }


        /// <summary>
        /// Returns the color/size combinations of one standard item that are not yet stored as item
        /// attributes. pagingOption and filters are not read in this method.
        /// </summary>
        public static List<ItemDisplayDTO> GetDisplayItems(PagingOptions pagingOption, List<Filter> filters, int stdItemID)
        {
            List<StdItemColor> stdItemColorList = new List<StdItemColor>();
            List<StdItemSize> stdSizeColorList = new List<StdItemSize>();
            List<ItemDisplayDTO> itemList = new List<ItemDisplayDTO>();

            StdItemColorManager stdItemColorManager = new StdItemColorManager();
            StdItemSizeManager stdSizeColorManager = new StdItemSizeManager();
            StdItemManager stdItemManager = new StdItemManager();

            
            StdItem stdItem = new StdItem();
            stdItem = stdItemManager.GetById(stdItemID);
            bool containColor = false;
            bool containSize = false;
            if (stdItem.ItemFamily != null && stdItem.ItemFamily.BaFamilydetails != null)
            {
                foreach (FamilyDetail fdDomain in stdItem.ItemFamily.BaFamilydetails)
                {
                    // AttrNo 1 loads the item's colors and AttrNo 2 loads its sizes. Any other
                    // value is ignored, and a family with neither leaves both lists empty.
                    int attrValue = fdDomain.AttrSetting.AttrNo;
                    if (attrValue.Equals(1))
                    {
                        stdItemColorList = stdItemColorManager.GetByStdItemID(stdItemID).Items.ToList();
                        containColor = true;
                    }
                    else if (attrValue.Equals(2))
                    {
                        stdSizeColorList = stdSizeColorManager.GetByStdItemID(stdItemID).Items.ToList();
                        containSize = true;
                    }
                }
            }

            List<ItemDisplayDTO> itemDisplayDTOList = new List<ItemDisplayDTO>();

            // If the family declares an attribute but the item has no values for it, the result is
            // the empty itemList and no combinations are built.
            if ((containColor && stdItemColorList.Count == 0) || (containSize && stdSizeColorList.Count == 0))
            {
                return itemList;
            }

            // With both lists filled, every color is paired with every size. For example, 2 colors
            // and 3 sizes give 6 rows.
            if (stdItemColorList.Count > 0 && stdSizeColorList.Count > 0)
            {
                foreach (StdItemColor stdItemColor in stdItemColorList)
                {
                    foreach (StdItemSize stdSizeColor in stdSizeColorList)
				    {
                        ItemDisplayDTO itemDTO = new ItemDisplayDTO();                        
                        itemDTO.ColorCode = stdItemColor.ColorCode;
                        // A color manager and a size manager are created, and a name lookup is
                        // made, for every single row of the cross product.
                        TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager colorManager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager();
                        itemDTO.ColorName = colorManager.GetByColorCode(stdItemColor.ColorCode).ColorName;
                        itemDTO.SizeCode = stdSizeColor.SizeCode;
                        TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager sizeManager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager();
                        itemDTO.SizeName = sizeManager.GetBySizeCode(stdSizeColor.SizeCode).SizeName;
                        itemDTO.StdItemID = stdItemID;
                        itemDTO.StdItemCode = stdItem.ItemCode;
                        itemDisplayDTOList.Add(itemDTO);
				    }
                }
            }
            else if (stdItemColorList.Count > 0)
            {
                foreach (StdItemColor stdItemColor in stdItemColorList)
                {
                    ItemDisplayDTO itemDTO = new ItemDisplayDTO();
                    itemDTO.ColorCode = stdItemColor.ColorCode;
                    TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager colorManager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager();
                    itemDTO.ColorName = colorManager.GetByColorCode(stdItemColor.ColorCode).ColorName;
                    itemDTO.StdItemID = stdItemID;
                    itemDTO.StdItemCode = stdItem.ItemCode;
                    itemDisplayDTOList.Add(itemDTO);
                }
            }
            else if (stdSizeColorList.Count > 0)
            {
                foreach (StdItemSize stdSizeColor in stdSizeColorList)
                {
                    ItemDisplayDTO itemDTO = new ItemDisplayDTO();
                    itemDTO.SizeCode = stdSizeColor.SizeCode;
                    TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager sizeManager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager();
                    itemDTO.SizeName = sizeManager.GetBySizeCode(stdSizeColor.SizeCode).SizeName;
                    itemDTO.StdItemID = stdItemID;
                    itemDTO.StdItemCode = stdItem.ItemCode;
                    itemDisplayDTOList.Add(itemDTO);
                }
            }

            List<ItemDisplayDTO> substractionItemList = new List<ItemDisplayDTO>();
            List<ItemDisplayDTO> tempList = new List<ItemDisplayDTO>();
            ItemAttrManager itemAttrManager = new ItemAttrManager();
            // Existing item attributes of this standard item are converted into display rows so
            // they can be compared with the generated ones.
            tempList = itemAttrManager.GetByStdItemID(stdItemID).Items.Select(p => ItemFactory.ConvertItemAttrToItemDisplay(p)).ToList();
            if (tempList.Count > 0)
            {
                // Except uses ItemDisplayDTOComparer to remove rows that already exist. As a set
                // operation it also yields each equal row once. When no attributes exist yet, the
                // generated list is returned unchanged.
                substractionItemList = itemDisplayDTOList.Except(tempList, new ItemDisplayDTO.ItemDisplayDTOComparer()).ToList();
                return substractionItemList;
            }
            return itemDisplayDTOList;
        }

        /// <summary>
        /// Each display row becomes one item attribute record, saved one at a time. The standard
        /// item and the entity are reloaded for every row.
        /// </summary>
        public static void SaveItemFromItemList(List<ItemDisplayDTO> items)
        {
            foreach (ItemDisplayDTO itemDisplayDTO in items)
            {
                ItemAttr item = new ItemAttr();
                StdItemManager stdItemManager = new StdItemManager();
                StdItem stdItem = stdItemManager.GetById(itemDisplayDTO.StdItemID);

                EntityManager manager = new EntityManager();

                item.BGEntity = manager.LoadById(itemDisplayDTO.BGID);
            
                // The stored code is the standard item's code followed by the row's code. For
                // example, "A100" and "R1" give "A100R1".
                item.ItemCode = string.Format("{0}{1}", stdItem.ItemCode, itemDisplayDTO.ItemCode);
                item.ItemBarCode = itemDisplayDTO.ItemBarCode;
                // Every item saved here gets ItemType 1.
                item.ItemType = 1;
                item.StdItem = stdItem;
                // Attr1 takes the color code and Attr2 the size code, matching AttrNo 1 and 2 in
                // GetDisplayItems.
                item.Attr1 = itemDisplayDTO.ColorCode;
                item.Attr2 = itemDisplayDTO.SizeCode;
                ItemAttrManager itemAttrManager = new ItemAttrManager();
                itemAttrManager.SaveOrUpdate(item);
            }
        }

        public static void RemoveItem(List<int> ids)
        {
            ItemManager manager = new ItemManager();

            // Removal goes through ItemManager by id, not through the ItemAttrManager used when
            // saving.
            manager.Delete(ids);
        }

        /// <summary>
        /// Loads one item by id and copies its standard item name, id, barcode and code into a
        /// basic DTO.
        /// </summary>
        public static ItemBasicDTO GetItemBasicById(int id)
        {
            ItemBasicDTO itemBasic = new ItemBasicDTO();
            Item itemDomain = new Item();
            ItemManager itemManager = new ItemManager();
            itemDomain = itemManager.LoadById(id);

            itemBasic.StdItemName = itemDomain.StdItem.ItemName;
            itemBasic.ItemName = itemDomain.StdItem.ItemName;
            itemBasic.Id = itemDomain.Id;
            itemBasic.ItemBarCode = itemDomain.ItemBarCode;
            itemBasic.ItemCode = itemDomain.ItemCode;
            return itemBasic;
        }

        public static void UpdateItemBarCode(ItemBasicDTO itemBasicDto, int id)
        {
            ItemManager itemManager = new ItemManager();
            Item itemDomain = new Item();
            // The item is loaded first so that only the barcode changes. Every other field is
            // saved back as it was loaded.
            itemDomain = itemManager.LoadById(id);
            itemDomain.ItemBarCode = itemBasicDto.ItemBarCode;
            itemManager.SaveOrUpdate(itemDomain);
        }
    }
}
