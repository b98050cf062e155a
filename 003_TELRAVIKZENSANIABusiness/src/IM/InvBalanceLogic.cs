/*
 * Builds and runs hand-written SQL reports over inventory balances and the quantities held against
 * them by open adjustment and transfer-out documents, and lists an entity's storage areas. Each
 * query method fills a column list and a FROM/WHERE string, adds filters only for the arguments
 * that are set, and hands both to a manager's GetByNativeSql together with an order clause, the
 * paging options and the alias names. String arguments are embedded as quoted literals after
 * EscapeSqlLiteral; numeric ids are appended directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using Entitys = TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

using TELRAVIK.Framework.Common.Collections;


using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

using TELRAVIK.ZENSANIA.Business.Factory.BA;
namespace TELRAVIK.ZENSANIA.Business.IM
{
    /// <summary>
    /// Stateless holder of static query methods; every call creates its own manager, so no state is
    /// shared between calls.
    /// </summary>
    public  class InvBalanceLogic
    {
        /// <summary>
        /// Doubles every single quote so the value cannot close the SQL literal it is placed in,
        /// e.g. O'Neil becomes O''Neil; null is returned as null, which StringBuilder.Append writes
        /// as nothing, leaving an empty literal ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one page of balance rows, each enriched with entity, item, storage area, unit,
        /// brand, category and colour/size names plus the quantity already occupied for the same
        /// item, area and unit. An id argument of zero or less, or an empty familyCode, leaves that
        /// filter out.
        /// </summary>
        public static ZENSANIAList<InvBalanceQueryDTO> GetInvBalanceSummary(string languageCode, int entityId
                                                    , string familyCode, int stdItemId, int itemId, int storageAreaId
                                                    , PagingOptions pagingOptions)
        {
            InvBalanceManager manager = new InvBalanceManager();
            // The aliases here must stay in the same order and spelling as theColumns below,
            // because both are passed together to GetByNativeSql.
            string columnContent = @"SELECT 
a.InvBalanceID AS InvBalanceID,
a.EntityID AS EntityID,
b.EntityCode AS EntityCode,
b.ShortName AS EntityShortName,
b.EntityName AS EntityName,
a.StdItemID AS StdItemID,
c.ItemCode AS StdItemCode,
c.ItemName AS ItemName,
a.StorageAreaID AS StorageAreaID,
ss.StorageAreaCode AS StorageAreaCode,
ss.StorageAreaName AS StorageAreaName,
c.UMCode AS UMCode,
d.UMName AS UMName,
a.BalanceQty AS BalanceQty,
occu.TotalOccupiedQty AS TotalOccupiedQty,
c.BrandID AS BrandID,
e.BrandCode AS BrandCode,
e.BrandName AS BrandName,
cast(c.ListingYear as int) AS ListingYear,
c.CategoryID AS CategoryID,
f.CategoryName AS CategoryName,
c.ProdLineID AS ProdLineID,
g.ProdLineName AS ProdLineName,
c.CatalogGroupID AS CatalogGroupID,
h.CatalogGroupName AS CatalogGroupName,
c.ItemFamilyID AS ItemFamilyID,
CASE 
         WHEN c.ItemFamilyID IS NULL THEN NULL         
         ELSE i.FamilyName
      END AS ItemFamilyName,
CASE 
         WHEN c.ItemFamilyID IS NULL THEN NULL         
         ELSE i.FamilyCode
      END AS FamilyCode,
a.ItemID AS ItemID,
j.ItemCode AS ItemCode,
j.ItemBarCode AS ItemBarCode,
j.ItemType AS ItemType,
k.Attr1 AS ColorCode,
l.ColorName AS ColorName,
k.Attr2 AS SizeCode";

            StringBuilder tableContent = new StringBuilder();

            // The occu subquery sums allocated quantities from adjustment and transfer-out
            // allocation lines whose detail LineStatus is 10, 51 or 52. UNION ALL keeps equal rows
            // from the two sources, so 3 from an adjustment and 3 from a transfer give 6 rather
            // than 3. It joins back on item, area and unit, so TotalOccupiedQty is NULL when
            // nothing is allocated.
            tableContent.Append(@"FROM IM_InvBalance a 
INNER JOIN BA_Entity b ON a.EntityID=b.EntityID
INNER JOIN BA_StdItem c ON a.StdItemID=c.StdItemID
INNER JOIN BA_StorageArea ss ON a.StorageAreaID=ss.StorageAreaID
LEFT JOIN BA_GlobalUMCode d ON c.UMCode=d.UMCode
LEFT JOIN BA_Brand e ON c.BrandID=e.BrandID
LEFT JOIN BA_Category f ON c.CategoryID=f.CategoryID
LEFT JOIN BA_ProductLine g ON c.ProdLineID=g.ProdLineID
LEFT JOIN BA_CatalogGroup h ON c.CatalogGroupID=h.CatalogGroupID
LEFT JOIN BA_ItemFamily i ON (c.ItemFamilyID=i.ItemFamilyID AND c.ItemFamilyID IS NOT NULL)
LEFT JOIN BA_Item j ON a.ItemID=j.ItemID
LEFT JOIN BA_ItemAttr k ON j.ItemID=k.ItemID
LEFT JOIN IS_Color l ON k.Attr1=l.ColorCode
LEFT JOIN 
(
	SELECT temp.StdItemID,temp.ItemID,temp.StorageAreaID,temp.UMCode,SUM(temp.Qty) AS TotalOccupiedQty
	FROM
	(
		(
			SELECT a.StdItemID,a.ItemID,a.StorageAreaID,a.UMCode,SUM(a.Qty) AS Qty
			FROM IM_InvAdjustmentAllocDetail a
			LEFT JOIN IM_InvAdjustmentDetail b
			ON a.InvAdjustmentDetailID=b.InvAdjustmentDetailID
			LEFT JOIN IM_InvAdjustment c
			ON b.InvAdjustmentID=c.InvAdjustmentID
			WHERE b.LineStatus IN (10,51,52)
			GROUP BY a.StdItemID,a.ItemID,a.StorageAreaID,a.UMCode
		)
		UNION ALL
		(		
			SELECT a.StdItemID,a.ItemID,a.StorageAreaID,a.UMCode,SUM(a.Qty) AS Qty
			FROM IM_InvTransferOutAllocDetail a
			LEFT JOIN IM_InvTransferDetail b
			ON a.InvTransferDetailID=b.InvTransferDetailID
			LEFT JOIN IM_InvTransfer c
			ON b.InvTransferID=c.InvTransferID
			WHERE b.LineStatus IN (10,51,52)
			GROUP BY a.StdItemID,a.ItemID,a.StorageAreaID,a.UMCode
		)
	) temp
	GROUP BY StdItemID,ItemID,StorageAreaID,UMCode
) occu
ON a.StdItemID=occu.StdItemID AND a.ItemID=occu.ItemID AND a.StorageAreaID=occu.StorageAreaID AND c.UMCode=occu.UMCode

                ");


            // Although d is LEFT JOINed, testing d.LanguageCode in WHERE drops every balance whose
            // unit has no name row in this language, so languageCode is effectively a required
            // filter.
            tableContent.Append(" WHERE d.LanguageCode='");
            tableContent.Append(EscapeSqlLiteral(languageCode));
            tableContent.Append("'");

            // Numeric ids are appended with ToString, so they need no quoting or escaping.
            if (entityId > 0)
            {
                tableContent.Append(" AND a.EntityID=");
                tableContent.Append(entityId.ToString());
            }

            // familyCode must not be null, because it is trimmed and upper-cased before the
            // switch. The match ignores case and surrounding spaces: " all " keeps only items in
            // some family, "none" keeps only items without one. Blank text adds no filter.
            switch (familyCode.Trim().ToUpper())
            { 
                case "":
                    break;
                case "ALL":
                    tableContent.Append(" AND i.FamilyCode IS NOT NULL");       
                    break;
                case "NONE":
                    tableContent.Append(" AND i.FamilyCode IS NULL");
                    break;
                // The default branch writes the original argument rather than the trimmed,
                // upper-cased form, so " ab1" is compared as " ab1".
                default :
                    tableContent.Append(" AND i.FamilyCode='");
                    tableContent.Append(EscapeSqlLiteral(familyCode));
                    tableContent.Append("'");
                    break;           
            }

            if (stdItemId > 0)
            {
                tableContent.Append(" AND a.StdItemID=");
                tableContent.Append(stdItemId.ToString());
            }

            if (itemId > 0)
            {
                tableContent.Append(" AND a.ItemID=");
                tableContent.Append(itemId.ToString());
            }

            if (storageAreaId > 0)
            {
                tableContent.Append(" AND a.StorageAreaID=");
                tableContent.Append(storageAreaId.ToString());
            }


            // Same aliases, in the same order, as the SELECT list above.
            string[] theColumns = new string[] {"InvBalanceID","EntityID","EntityCode","EntityShortName","EntityName"
                                            ,"StdItemID","StdItemCode","ItemName","StorageAreaID","StorageAreaCode","StorageAreaName"
                                            ,"UMCode","UMName","BalanceQty","TotalOccupiedQty","BrandID","BrandCode","BrandName","ListingYear"
                                            ,"CategoryID","CategoryName","ProdLineID","ProdLineName","CatalogGroupID","CatalogGroupName"
                                            ,"ItemFamilyID", "ItemFamilyName", "FamilyCode", "ItemID", "ItemCode", "ItemBarCode", "ItemType"
                                            ,"ColorCode","ColorName","SizeCode"
                                            };

            // Rows are ordered by InvBalanceID, so paging follows the balance-record key.
            return manager.GetByNativeSql<InvBalanceQueryDTO>(columnContent, tableContent.ToString(), "order by a.InvBalanceID", pagingOptions, theColumns);


        }

        /// <summary>
        /// Returns one page of the individual document lines that make up the occupied quantity
        /// shown by GetInvBalanceSummary. It uses the same allocation tables and the same
        /// LineStatus values 10, 51 and 52, but groups per document and line instead of summing per
        /// item.
        /// </summary>
        public static ZENSANIAList<InvBalanceOccupyDetailDTO> GetInvBalanceOccupyDetail(string languageCode
                                                                            , int stdItemId, int itemId, int storageAreaId
                                                                            , PagingOptions pagingOptions)
        {
            InvBalanceOccupyDetailManager manager = new InvBalanceOccupyDetailManager();
            // ToStorageArea code and name are forced to NULL for adjustment rows, whose
            // ToStorageAreaID is the NULL literal set in the first branch below.
            string columnContent = @"SELECT OccupyDetail.StdItemID,
OccupyDetail.ItemID,
OccupyDetail.FromStorageAreaID,
sto1.StorageAreaCode AS FromStorageAreaCode,
sto1.StorageAreaName AS FromStorageAreaName,
OccupyDetail.ToStorageAreaID,
CASE 
         WHEN OccupyDetail.ToStorageAreaID IS NULL THEN NULL         
         ELSE sto2.StorageAreaCode
      END AS ToStorageAreaCode,
CASE 
         WHEN OccupyDetail.ToStorageAreaID IS NULL THEN NULL         
         ELSE sto2.StorageAreaName
      END AS ToStorageAreaName,
OccupyDetail.DocumentType AS DocumentType,
OccupyDetail.DocumentNo AS DocumentNo,
OccupyDetail.LineNumber AS LineNumber,
OccupyDetail.DocumentDate AS DocumentDate,
OccupyDetail.MMTypeCode AS MMTypeCode,
mm.MMTypeName AS MMTypeName,
OccupyDetail.OccupiedQty AS OccupiedQty,
OccupyDetail.UMCode AS UMCode,
um.UMName AS UMName,
OccupyDetail.Status AS Status, 
st.StatusName AS StatusName";

            StringBuilder tableContent = new StringBuilder();

            // The first UNION branch reads adjustment allocations; because an adjustment has no
            // destination, ToStorageAreaID is NULL there.
            tableContent.Append(@"FROM 
(
	(
		SELECT 
		a.StdItemID AS StdItemID,
		a.ItemID AS ItemID,
		a.StorageAreaID AS FromStorageAreaID,
		NULL AS ToStorageAreaID,
		c.MMTypeCode AS MMTypeCode,
");

            // DocumentType is a text literal built into the SQL: Chinese for exactly "zh-CN" and
            // English for any other code, including a differently cased "zh-cn".
            if (languageCode == "zh-CN")
            {
                tableContent.Append("'库存调整单' AS DocumentType,");
            }
            else
            {
                tableContent.Append("'Inventory Adjustment Form' AS DocumentType,");
            }

                // Grouping per document number, line, status, date, movement type and unit gives
                // each document line one row with its summed allocated quantity.
                tableContent.Append(@"
        b.LineStatus AS Status,
		c.InvAdjustmentCode AS DocumentNo,
		c.DocumentDate AS DocumentDate,
		b.LineNumber AS LineNumber,
		SUM(a.Qty) AS OccupiedQty,
		a.UMCode AS UMCode
		FROM IM_InvAdjustmentAllocDetail a
		LEFT JOIN IM_InvAdjustmentDetail b
		ON a.InvAdjustmentDetailID=b.InvAdjustmentDetailID
		LEFT JOIN IM_InvAdjustment c
		ON b.InvAdjustmentID=c.InvAdjustmentID
		WHERE b.LineStatus IN (10,51,52)
		GROUP BY a.StdItemID,a.ItemID,a.StorageAreaID,c.InvAdjustmentCode,
		c.MMTypeCode,b.LineStatus,b.LineNumber,c.DocumentDate,a.UMCode
	)
	UNION
	(
		SELECT 
		a.StdItemID AS StdItemID,
		a.ItemID AS ItemID,
		a.StorageAreaID AS FromStorageAreaID,
		c.ToStorageAreaID AS ToStorageAreaID,
		c.MMTypeCode AS MMTypeCode,
");

            // The transfer branch gets its own label. Since the two branches always differ in
            // DocumentType, the UNION never merges a transfer row with an adjustment row, though
            // it still removes identical rows inside one branch.
            if (languageCode == "zh-CN")
            {
                tableContent.Append("'库存转移单' AS DocumentType,");
            }
            else
            {
                tableContent.Append("'Inventory Transfer Form' AS DocumentType,");
            }

                tableContent.Append(@"
		b.LineStatus AS Status,
		c.InvTransferCode AS DocumentNo,
		c.DocumentDate AS DocumentDate,
		b.LineNumber AS LineNumber,
		SUM(a.Qty) AS OccupiedQty,
		a.UMCode AS UMCode
		FROM IM_InvTransferOutAllocDetail a
		LEFT JOIN IM_InvTransferDetail b
		ON a.InvTransferDetailID=b.InvTransferDetailID
		LEFT JOIN IM_InvTransfer c
		ON b.InvTransferID=c.InvTransferID
		WHERE b.LineStatus IN (10,51,52)
		GROUP BY a.StdItemID,a.ItemID,a.StorageAreaID,c.InvTransferCode,c.ToStorageAreaID,
		c.MMTypeCode,b.LineStatus,b.LineNumber,c.DocumentDate,a.UMCode
	) 
) OccupyDetail
LEFT JOIN BA_MovementType mm
ON OccupyDetail.MMTypeCode=mm.MMTypeCode 
LEFT JOIN BA_GlobalUMCode um ON OccupyDetail.UMCode=um.UMCode
LEFT JOIN BA_Status st ON OccupyDetail.Status=st.StatusCode
LEFT JOIN BA_StorageArea sto1 ON OccupyDetail.FromStorageAreaID=sto1.StorageAreaID
LEFT JOIN BA_StorageArea sto2 ON (OccupyDetail.ToStorageAreaID =sto2.StorageAreaID AND OccupyDetail.ToStorageAreaID IS NOT NULL)
                ");

            // The same language code filters unit, status and movement-type names. Because these
            // tables are LEFT JOINed but tested in WHERE, a line whose unit, status or movement
            // type lacks a name in that language is left out.
            tableContent.Append(" WHERE um.LanguageCode='");
            tableContent.Append(EscapeSqlLiteral(languageCode));
            tableContent.Append("' AND st.LanguageCode='");
            tableContent.Append(EscapeSqlLiteral(languageCode));
            tableContent.Append("' AND mm.LanguageCode='");
            tableContent.Append(EscapeSqlLiteral(languageCode));
            tableContent.Append("'");


            if (stdItemId > 0)
            {
                tableContent.Append(" AND OccupyDetail.StdItemID=");
                tableContent.Append(stdItemId.ToString());
            }

            if (itemId > 0)
            {
                tableContent.Append(" AND OccupyDetail.ItemID=");
                tableContent.Append(itemId.ToString());
            }

            // The storage-area filter matches the source area only, so a transfer into the given
            // area is not listed unless it also leaves from there.
            if (storageAreaId > 0)
            {
                tableContent.Append(" AND OccupyDetail.FromStorageAreaID=");
                tableContent.Append(storageAreaId.ToString());
            }


            // Must mirror the aliases of columnContent in order, as in GetInvBalanceSummary.
            string[] theColumns = new string[] {"StdItemID"
                                            ,"ItemID","FromStorageAreaID","FromStorageAreaCode","FromStorageAreaName"
                                            ,"ToStorageAreaID","ToStorageAreaCode","ToStorageAreaName","DocumentType"
                                            ,"DocumentNo","LineNumber","DocumentDate","MMTypeCode","MMTypeName"
                                            ,"OccupiedQty","UMCode","UMName","Status","StatusName"
                                            };

            // Ordering by StdItemID alone leaves the order of lines for the same standard item to
            // the database.
            return manager.GetByNativeSql<InvBalanceOccupyDetailDTO>(columnContent, tableContent.ToString()
                                                   , "order by OccupyDetail.StdItemID", pagingOptions, theColumns);


        }
        /// <summary>
        /// Loads the entity by id and converts each storage area in its BaStorageareasbyentityid
        /// collection to a DTO with StorageAreaFactory, keeping the collection's order.
        /// </summary>
        public static IList<StorageAreaDTO> GetAllStorageAreaByEntityId(int entityId)
        {
            EntityManager manager = new EntityManager();
            Entity entity= manager.GetById(entityId);
            IList<StorageAreaDTO> list = new List<StorageAreaDTO>();

            // The result always replaces the empty list created above.
            IList<StorageArea> li = entity.BaStorageareasbyentityid;
            list = li.Select(p => StorageAreaFactory.ConvertDomainToDTO(p)).ToList();

            return list;
        }
    }
}
