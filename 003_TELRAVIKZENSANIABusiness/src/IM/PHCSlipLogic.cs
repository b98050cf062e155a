/*
 * Business operations for PHC slips, which are stocktake documents. The class handles slip headers
 * and their detail lines, and keeps one criteria record per slip that rebuilds the detail lines
 * from inventory summary rows. It also moves slips through their statuses and completes them by
 * writing inventory adjustment documents. The class has no fields, so every method creates its own
 * manager objects, converts between DTOs and domain entities through the factory classes, and
 * persists straight away. The usual order is: save the slip, save its criteria (which regenerates
 * its lines), record counted quantities, start and end the stocktake, submit, and then complete.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Web;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.IM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.IM
{
  public class PHCSlipLogic
  {
    #region PHC Slip
    /// <summary>
    /// Paging and filters go to the manager unchanged. TotalRecordCount is copied from the domain
    /// result so that callers see the full match count, not just the size of the current page.
    /// </summary>
    public static ZENSANIAList<PHCSlipDTO> GetPHCSlipSummary(PagingOptions pagingOption, List<Filter> filters)
    {
      PHCSlipManager manager = new PHCSlipManager();
      ZENSANIAList<PHCSlipDTO> dtos = new ZENSANIAList<PHCSlipDTO>();
      ZENSANIAList<PHCSlip> phcSlips = manager.GetByCriteria(pagingOption, filters);
      phcSlips.Items.Select(p => PHCSlipFactory.ConvertDomainToDTO(p)).Each(p => dtos.Items.Add(p));
      dtos.TotalRecordCount = phcSlips.TotalRecordCount;
      return dtos;
    }

    /// <summary>
    /// Returns null for null input. A code is generated only for a new slip (Id 0) whose isAuto is
    /// "Y", using the same "10" parameter value that GetPHCSlipCode passes as MMTypeCode. Otherwise
    /// the entity keeps whatever code the DTO carried.
    /// </summary>
    public static PHCSlipDTO SaveOrUpdatePHCSlip(PHCSlipDTO dto)
    {
      if (null == dto)
      {
        return null;
      }
      PHCSlipManager manager = new PHCSlipManager();
      PHCSlip entity = new PHCSlip();
      entity = PHCSlipFactory.ConvertDTOToDomain(dto);

      if (dto.Id == 0 && dto.isAuto.Equals("Y"))
      {
        entity.PHCSlipCode = UtilityLogic.GenerateFlexCode("IM_PHCSlip", "PHCSlipCode", dto.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, "10");
      }

      manager.SaveOrUpdate(entity);
      // The entity's Id is copied back into the caller's DTO after saving, so the caller of a new
      // slip receives its assigned key in the returned object.
      dto.Id = entity.Id;
      return dto;
    }

    public static void DeletePHCSlip(List<int> Ids)
    {
      // A null or empty list is a no-op. Otherwise all Ids are handed to the manager in a single
      // call.
      if (null == Ids || Ids.Count == 0)
      {
        return;
      }

      PHCSlipManager manager = new PHCSlipManager();
      manager.Delete(Ids);
    }

    public static PHCSlipDTO GetPHCSlipById(int Id)
    {
      PHCSlipManager manager = new PHCSlipManager();
      
      // MaxLineNo is not part of the stored slip. It comes from a separate manager query and is
      // attached to the returned DTO.
      PHCSlipDTO dto = PHCSlipFactory.ConvertDomainToDTO(manager.LoadById(Id));
      int maxLineNo = manager.GetMaxLineNumberById(Id);
      dto.MaxLineNo = maxLineNo;
      return dto;
    }
    #endregion

    #region PHC Slip Detail
    /// <summary>
    /// Each DTO is converted and saved one at a time. The list must be non-null, or the foreach
    /// throws.
    /// </summary>
    public static void AddPHCSlipDetailList(List<PHCSlipDetailDTO> dtos)
    {
      PHCSlipDetailManager detailManager = new PHCSlipDetailManager();
      PHCSlipDetail detail;
      foreach (PHCSlipDetailDTO dto in dtos)
      {
        detail = PHCSlipDetailFactory.ConvertDTOToDomain(dto);
        detailManager.Save(detail);
      }
    }
    /// <summary>
    /// Same per-item pattern as AddPHCSlipDetailList, but it calls Update, so every line must
    /// already exist.
    /// </summary>
    public static void UpdatePHCSlipDetailList(List<PHCSlipDetailDTO> dtos)
    {
      PHCSlipDetailManager detailManager = new PHCSlipDetailManager();
      PHCSlipDetail detail;
      foreach (PHCSlipDetailDTO dto in dtos)
      {
        detail = PHCSlipDetailFactory.ConvertDTOToDomain(dto);
        detailManager.Update(detail);
      }
    }

    /// <summary>
    /// Only each DTO's Id is read. The other fields are ignored.
    /// </summary>
    public static void DeletePHCSlipDetailList(List<PHCSlipDetailDTO> dtos)
    {
      PHCSlipDetailManager detailManager = new PHCSlipDetailManager();
      foreach (PHCSlipDetailDTO dto in dtos)
      {
        detailManager.Delete(dto.Id);
      }
    }

    public static List<PHCSlipDetailDTO> GetPHCSlipDetailListById(int PHCSlipId)
    {
      // Id 0 returns null rather than an empty list, so callers must handle both results.
      if (0 == PHCSlipId)
      {
        return null;
      }

      List<PHCSlipDetailDTO> dtos = new List<PHCSlipDetailDTO>();
      List<PHCSlipDetail> details = new List<PHCSlipDetail>();
      PHCSlipDetailManager manager = new PHCSlipDetailManager();
      details = manager.GetByPHCSlipID(PHCSlipId).ToList();
      dtos = details.Select(p => PHCSlipDetailFactory.ConvertDomainToDTO(p)).ToList();
      return dtos;
    }

    #endregion

    #region PHC Slip Criteria
    /// <summary>
    /// Saves the criteria, then deletes every existing detail line of the slip and rebuilds the
    /// lines from the inventory query. Calling it again throws away any counted quantities already
    /// entered. The delete runs before the rebuild so that lines are not duplicated.
    /// </summary>
    public static void SaveOrUpdatePHCSlipCriteria(PHCSlipCriteriaDTO dto)
    {
      if (null == dto)
      {
        return;
      }
      PHCSlipCriteriaManager manager = new PHCSlipCriteriaManager();
      PHCSlipCriteria entity = new PHCSlipCriteria();
      entity = PHCSlipCriteriaFactory.ConvertDTOToDomain(dto);
      manager.SaveOrUpdate(entity);

      PHCSlipDetailManager detailManager = new PHCSlipDetailManager();
      List<PHCSlipDetail> details = detailManager.GetByPHCSlipID(dto.PHCSlipID).ToList();
      foreach (PHCSlipDetail detail in details)
      {
        detailManager.Delete(detail.Id);
      }
      PHCSlipDetailDTO detailDto;
      PHCSlipDetail detailDomain;
      ZENSANIAList<TransformPHCSlipDetailDTO> transDtos = ConvertInvSummaryToPHCSlipDetail(dto.EntityID, dto.StorageAreaID, dto.MinQty, dto.MinDays, dto.CategoryID, dto.ABCCode);
      if (transDtos.Items.Count() > 0)
      {
        foreach (TransformPHCSlipDetailDTO item in transDtos.Items)
        {
          detailDto = new PHCSlipDetailDTO();
          detailDto.ItemID = item.ItemID;
          detailDto.StdItemID = item.StdItemID;
          detailDto.UMCode = item.UMCode;
          // If the query row has no positive StorageAreaID, for example an item with no matching
          // inventory summary row, the criteria's storage area is used instead.
          if (item.StorageAreaID > 0)
            detailDto.StorageAreaID = item.StorageAreaID;
          else
            detailDto.StorageAreaID = dto.StorageAreaID;
          detailDto.LedgerQty = item.LedgerQty;
          // ActualQty starts equal to LedgerQty, with DiffQty 0 and NeedAdjusted "N". A fresh line
          // therefore produces no adjustment in CompletePHCSlip until it is edited.
          detailDto.ActualQty = item.LedgerQty;
          detailDto.DiffQty = 0;
          detailDto.NeedAdjusted = "N";
          detailDto.DataFlag = "1";
          detailDto.PHCSlipID = dto.PHCSlipID;
          // Lot control is inferred from whether a location number is present, not from LotNo.
          detailDto.IsLotControl = string.IsNullOrEmpty(item.LocationNo) == true ? "N" : "Y";
          detailDto.InvSummaryID = item.InvSummaryID;
          detailDto.LineNumber = item.LineNumber;
          detailDto.LocationNo = item.LocationNo;
          detailDto.LotNo = item.LotNo;
          detailDomain = PHCSlipDetailFactory.ConvertDTOToDomain(detailDto);
          detailManager.Save(detailDomain);
        }
      }
    }

    /// <summary>
    /// Returns the first criteria record for the slip. Returns null when the Id is 0 or no record
    /// exists.
    /// </summary>
    public static PHCSlipCriteriaDTO GetPHCSlipCriterialById(int PHCSlipId)
    {
      if (0 == PHCSlipId)
      {
        return null;
      }
      PHCSlipCriteriaDTO dto = new PHCSlipCriteriaDTO();
      PHCSlipCriteriaManager manager = new PHCSlipCriteriaManager();
      
      List<PHCSlipCriteria> criteries = new List<PHCSlipCriteria>();
      criteries = manager.GetByPHCSlipID(PHCSlipId).ToList();
      if (criteries.Count > 0)
      {
        dto = PHCSlipCriteriaFactory.ConvertDomainToDTO(criteries.First());
        return dto;
      }
      return null;

    }

    #endregion

    #region PHC Slip OP
    /// <summary>
    /// Only dto.Id is read. The status is set to Started and the start time is taken from the
    /// server's local clock.
    /// </summary>
    public static void StocktakeStartPHCSlip(PHCSlipDTO dto)
    {
      PHCSlipManager manager = new PHCSlipManager();

      PHCSlip phcSlip = manager.LoadById(dto.Id);
      phcSlip.Status = (int)BizOrderStatus.Started;
      phcSlip.StartDate = DateTime.Now;
      manager.Update(phcSlip);
    }

    /// <summary>
    /// Mirrors StocktakeStartPHCSlip, setting the status to Ended and stamping EndDate.
    /// </summary>
    public static void StocktakeEndPHCSlip(PHCSlipDTO dto)
    {
      PHCSlipManager manager = new PHCSlipManager();

      PHCSlip phcSlip = manager.LoadById(dto.Id);
      phcSlip.Status = (int)BizOrderStatus.Ended;
      phcSlip.EndDate = DateTime.Now;
      manager.Update(phcSlip);
    }

    public static void SubmitPHCSlip(PHCSlipDTO dto)
    {
      // Moves the slip to PendingReview through the shared status update.
      UpdatePHCSlipStatus(dto.Id, StatusValues.PendingReview, dto.Version);
    }
    /// <summary>
    /// Writes whatever status the workflow caller supplies, without checking the slip's current
    /// status.
    /// </summary>
    public static void SubmitPHCSlipByWorkFlow(int PHCSlipID, StatusValues status)
    {
      PHCSlipManager manager = new PHCSlipManager();
      PHCSlip entity = manager.LoadById(PHCSlipID);
      entity.Status = (int)status;
      manager.Update(entity);
    }
    /// <summary>
    /// Only lines marked NeedAdjusted "Y" with a nonzero DiffQty become adjustment lines. A
    /// positive DiffQty goes to subDetails (issued as a loss) and a negative one goes to newDetails
    /// (received as a gain). Quantities are stored as absolute values: DiffQty 3 gives a loss line
    /// of 3, and DiffQty -2 gives a gain line of 2.
    /// </summary>
    public static void CompletePHCSlip(PHCSlipDTO dto, InvAdjustmentDTO adjustDto)
    {
      List<InvAdjustmentDetailDTO> newDetails = new List<InvAdjustmentDetailDTO>();
      List<InvAdjustmentDetailDTO> subDetails = new List<InvAdjustmentDetailDTO>();
      List<PHCSlipDetail> details = new List<PHCSlipDetail>();
      PHCSlipDetailManager detailManager = new PHCSlipDetailManager();
      details = detailManager.GetByPHCSlipID(dto.Id).ToList();
      decimal aQty;
      foreach (PHCSlipDetail detail in details)
      {
        aQty = detail.DiffQty;
        InvAdjustmentDetailDTO adjustDetailDto = new InvAdjustmentDetailDTO();
        if (detail.NeedAdjusted.Equals("Y") && aQty != 0)
        {
          bool isNeg = aQty > 0 ? true : false;
          adjustDetailDto.LineNumber = 0;
          adjustDetailDto.LocationCode = detail.LocationNo;
          adjustDetailDto.LotNo = detail.LotNo;
          adjustDetailDto.Qty = Math.Abs(aQty);
          adjustDetailDto.BaseQty = Math.Abs(aQty);
          adjustDetailDto.UMCode = detail.UMCode;
          adjustDetailDto.CostPrice = 0;
          adjustDetailDto.CostAmount = 0;
          adjustDetailDto.InvSummaryID = detail.InvSummaryID;
          adjustDetailDto.LineStatus = (int)InvAdjustLineStatus.Save;
          adjustDetailDto.Remark = detail.Remark;
          // The detail's Item, StdItem and StorageArea references must be loaded, because their
          // Ids are read directly.
          adjustDetailDto.ItemID = detail.Item.Id;
          adjustDetailDto.StdItemID = detail.StdItem.Id;
          adjustDetailDto.StorageAreaID = detail.StorageArea.Id;
          adjustDetailDto.IsLotControl = detail.IsLotControl;
          if (isNeg)
          {
            subDetails.Add(adjustDetailDto);
          }
          else
          {
            newDetails.Add(adjustDetailDto);
          }
        }
      }
      PHCSlipManager phcSlipManager = new PHCSlipManager();
      PHCSlip phcSlip = new PHCSlip();
      phcSlip = phcSlipManager.LoadById(dto.Id);
      PHCSlipCriteriaManager criteriaManager = new PHCSlipCriteriaManager();
      PHCSlipCriteria criteria = new PHCSlipCriteria();
      // First() throws if the slip has no criteria record, so criteria must have been saved before
      // completion.
      criteria = criteriaManager.GetByPHCSlipID(dto.Id).First();

      adjustDto.ReferenceNo = phcSlip.PHCSlipCode;
      adjustDto.StorageAreaID = criteria.StorageArea.Id;
      adjustDto.Comments = phcSlip.Comments;
      adjustDto.Status = (int)StatusValues.New;
      adjustDto.PrintNum = 0;

      // The same adjustDto is reused for both documents, with MMTypeCode and AdjustReason
      // overwritten between the calls. A slip can therefore produce zero, one or two adjustments,
      // all carrying the slip code as ReferenceNo.
      if (subDetails.Count > 0)
      {
        adjustDto.MMTypeCode = (int)MMTypeCodeValues.Issues;
        adjustDto.AdjustReason = (int)InvAdjustReasonCodeValues.PHCSlipLoss;
        SaveInvAdjustment(adjustDto, subDetails);
      }
      if (newDetails.Count > 0)
      {
        adjustDto.MMTypeCode = (int)MMTypeCodeValues.Receipts;
        adjustDto.AdjustReason = (int)InvAdjustReasonCodeValues.PHCSlipGain;
        SaveInvAdjustment(adjustDto, newDetails);
      }

      // The slip is marked Completed even when no line needed an adjustment.
      UpdatePHCSlipStatus(dto.Id, StatusValues.Completed, dto.Version);
    }
    #endregion

    #region 库存调整单生成
    public static void SaveInvAdjustment(InvAdjustmentDTO dto, List<InvAdjustmentDetailDTO> details)
    {
      InvAdjustmentManager manager = new InvAdjustmentManager();
      InvAdjustment entity = InvAdjustmentFactory.ConvertDTOToDomain(dto); 
      // MMTypeCode is passed as the code parameter, so issue and receipt adjustments draw codes
      // with different parameters.
      entity.InvAdjustmentCode = UtilityLogic.GenerateFlexCode("IM_InvAdjustment", "InvAdjustmentCode", dto.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, dto.MMTypeCode.ToString());
      manager.SaveOrUpdate(entity);

      if (null != details)
      {
        InvAdjustmentDetailManager detailManager = new InvAdjustmentDetailManager();
        // The steps run in a fixed order: link the detail to its parent, save it, then copy the
        // new Ids into the DTO. SaveAdjustmentAllocDetail reads those Ids, so the DTO must be
        // updated before the call.
        foreach (InvAdjustmentDetailDTO detailDto in details)
        {
          InvAdjustmentDetail detail = InvAdjustmentDetailFactory.ConvertDTOToDomain(detailDto);
          detail.InvAdjustment = entity;
          entity.InvAdjustmentDetails.Add(detail);
          detailManager.Save(detail);
          detailDto.Id = detail.Id;
          detailDto.InvAdjustmentID = detail.InvAdjustment.Id;
          SaveAdjustmentAllocDetail(detailDto);
        }
      }
    }
    /// <summary>
    /// Writes exactly one allocation row per adjustment detail, copying its quantities, unit and
    /// keys.
    /// </summary>
    public static void SaveAdjustmentAllocDetail(InvAdjustmentDetailDTO detailDto)
    {
      InvAdjustmentAllocDetailDTO allocDto = new InvAdjustmentAllocDetailDTO();
      InvAdjustmentAllocDetailManager allocManager = new InvAdjustmentAllocDetailManager();

      allocDto.InvAdjustmentDetailID = detailDto.Id;
      allocDto.InvAdjustmentID = detailDto.InvAdjustmentID;
      allocDto.InvSummaryID = detailDto.InvSummaryID;
      allocDto.StorageAreaID = int.Parse(detailDto.StorageAreaID.ToString());
      allocDto.StdItemID = detailDto.StdItemID;
      allocDto.ItemID = detailDto.ItemID;
      // Null or empty location and lot values are stored as empty strings.
      allocDto.LocationCode = string.IsNullOrEmpty(detailDto.LocationCode) ? string.Empty : detailDto.LocationCode;
      allocDto.LotNo = string.IsNullOrEmpty(detailDto.LotNo) ? string.Empty : detailDto.LotNo;
      allocDto.Qty = detailDto.Qty;
      allocDto.BaseQty = detailDto.BaseQty;
      allocDto.UMCode = detailDto.UMCode;

      allocManager.Save(InvAdjustmentAllocDetailFactory.ConvertDTOToDomain(allocDto));
    }
    #endregion

    #region Status
    /// <summary>
    /// Id 0 is a no-op. Otherwise the slip is loaded, its status is overwritten and it is updated,
    /// with no check of the previous status.
    /// </summary>
    public static void UpdatePHCSlipStatus(int PHCSlipId, StatusValues status, string version)
    {
      if (0 == PHCSlipId)
      {
        return;
      }

      PHCSlipManager manager = new PHCSlipManager();
      PHCSlip aPHCSlip = manager.LoadById(PHCSlipId);
      aPHCSlip.Status = (int)status;
      manager.Update(aPHCSlip);
    }
    #endregion

    #region PHC Slip Detail Summary
    public static ZENSANIAList<PHCSlipDetailDTO> GetPHCSlipDetailSummaryById(PagingOptions pagingOption, List<Filter> filters, int PHCSlipId)
    {
      if (0 == PHCSlipId)
      {
        return null;
      }
      PHCSlipDetailManager manager = new PHCSlipDetailManager();
      ZENSANIAList<PHCSlipDetailDTO> dtos = new ZENSANIAList<PHCSlipDetailDTO>();

      // The slip filter is appended to the caller's own list. Reusing that list across calls
      // accumulates Id filters.
      filters.Add(Filter.Equal("PHCSlip.Id", PHCSlipId));
      ZENSANIAList<PHCSlipDetail> details = manager.GetByCriteria(pagingOption, filters);
      details.Items.Select(p => PHCSlipDetailFactory.ConvertDomainToDTO(p)).Each(p => dtos.Items.Add(p));
      dtos.TotalRecordCount = details.TotalRecordCount;
      return dtos;
    }
    #endregion

    /// <summary>
    /// Builds native SQL returning one candidate detail row per matching item. LineNumber is the
    /// row number ordered by InvSummaryID, multiplied by the LINE_NUMBER_INCREMENT option value, so
    /// an increment of 10 yields 10, 20, 30.
    /// </summary>
    public static ZENSANIAList<TransformPHCSlipDetailDTO> ConvertInvSummaryToPHCSlipDetail(int entityID, int storageAreaID, decimal balanceQty, int minDay, int? categoryID, string aBCCode)
    {
      PHCSlipDetailManager detailManager = new PHCSlipDetailManager();
      string selectSql = "select cast((row_number() over(order by d.InvSummaryID))*cast(bo.OptionValue as int) as int) as LineNumber,d.LotNo,d.LocationCode as LocationNo,d.BalanceQty as LedgerQty,'1' as  DataFlag,\r\n\t\t\t\t\t\t\t\ta.ItemID,a.StdItemID,d.StorageAreaID,b.UMCode, d.InvSummaryID";

      StringBuilder selectFrom = new StringBuilder("from ba_option bo,BA_EntityCatalog c ,BA_StdItem b, BA_Item a \r\n\t\t\t\t\t\tleft join IM_InvSummary d on a.ItemID=d.ItemID ");
      // The inventory conditions are added to the LEFT JOIN's ON clause, not the WHERE clause.
      // Items without a matching summary row therefore still appear, with null inventory columns.
      selectFrom.Append(" and d.EntityID =" + entityID);
      selectFrom.Append(" and d.StorageAreaID =" + storageAreaID);
      if (balanceQty > 0)
      {
        // Invariant culture keeps the decimal point as "." whatever the thread culture is. Only
        // rows with a balance strictly above the minimum are joined.
        selectFrom.Append(" and d.BalanceQty >" + balanceQty.ToString(System.Globalization.CultureInfo.InvariantCulture));
      }
      if (minDay > 0)
      {
        // With minDay 30, only summary rows updated after now minus 30 days are joined. The cutoff
        // is written as an ISO-style literal.
        selectFrom.Append(" and d.UpdatedDate >'" + DateTime.Now.AddDays(minDay * -1).ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'");
      }
      // Restricts results to ItemType 1 items whose catalog group belongs to the entity.
      selectFrom.Append(" where bo.OptionName='LINE_NUMBER_INCREMENT' and a.StdItemID=b.StdItemID and b.CatalogGroupID=c.CatalogGroupID and a.ItemType=1 ");
      selectFrom.Append(" and c.EntityID =" + entityID);
      if (categoryID != null && categoryID > 0)
      {
        selectFrom.Append(" and b.CategoryID =" + categoryID);
      }

      // aBCCode must be non-null. A blank or whitespace code skips the filter, and single quotes
      // are doubled before embedding.
      if (aBCCode.Trim().Length > 0)
      {
        selectFrom.Append(" and b.ABCCode ='" + aBCCode.Replace("'", "''").Trim() + "'");
      }

      PagingOptions options = PagingOptions.Default;
      options.PageSize = 0;
      // These names must match the SQL column aliases, because they map the result onto
      // TransformPHCSlipDetailDTO.
      string[] outputColumns = new string[] {
                                "LineNumber",
                                "LotNo",
                                "LocationNo",
                                "LedgerQty",
                                "DataFlag",
                                "ItemID",
                                "StdItemID",
                                "StorageAreaID",
                                "UMCode",
                                "InvSummaryID"
                            };
      return detailManager.GetByNativeSql<TransformPHCSlipDetailDTO>(selectSql, selectFrom.ToString(), "Order by a.StdItemID", options, outputColumns);
    }
    #region PHC Slip Code
    /// <summary>
    /// Asks for the next PHC slip code with MMTypeCode "10". Returns an empty string whenever the
    /// result's ErrorCode is nonzero.
    /// </summary>
    public static string GetPHCSlipCode(int entityID, string languagecode)
    {
      List<FlexCodeParamDTO> paramList = new List<FlexCodeParamDTO>();
      FlexCodeParamDTO param = new FlexCodeParamDTO();
      param.Name = "MMTypeCode";
      param.Value = "10";
      paramList.Add(param);
      string paramValue = UtilityLogic.GetParamString(paramList);
      string tableName = "IM_PHCSlip";
      string fieldName = "PHCSlipCode";
      FlexCodeResultDTO code = UtilityLogic.GetFlexCode(tableName, fieldName, entityID, languagecode, paramValue);
      if (code.ErrorCode.Equals(0))
      {
        return code.FlexCode;
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Looks up the flex code setup for the table and field, first for entityID, then for BGID,
    /// then for entity 1. It returns IsAutomation from the first level with a match, or "N" when
    /// none has one.
    /// </summary>
    public static string GetIsAuto(string tableName, string fieldName, int entityID, int BGID)
    {
      FlexCodeManager manager = new FlexCodeManager();
      string isAuto = "N";
      var existFlexs = new List<FlexCode>();
      List<Filter> filters = new List<Filter>();
      filters.Add(Filter.Equal("DocTypeName", tableName));
      filters.Add(Filter.Equal("FieldName", fieldName));
      filters.Add(Filter.Equal("Entity.Id", entityID));
      existFlexs = manager.GetByCriteria(filters).Items.ToList();
      if (existFlexs.Count == 0)
      {
        FlexCodeManager flexManager = new FlexCodeManager();
        var existFlexs1 = new List<FlexCode>();
        List<Filter> filters1 = new List<Filter>();
        filters1.Add(Filter.Equal("DocTypeName", tableName));
        filters1.Add(Filter.Equal("FieldName", fieldName));
        filters1.Add(Filter.Equal("Entity.Id", BGID));
        existFlexs1 = flexManager.GetByCriteria(filters1).Items.ToList();
        if (existFlexs1.Count == 0)
        {
          FlexCodeManager flexManager1 = new FlexCodeManager();
          var existFlexs2 = new List<FlexCode>();
          List<Filter> filters2 = new List<Filter>();
          filters2.Add(Filter.Equal("DocTypeName", tableName));
          filters2.Add(Filter.Equal("FieldName", fieldName));
          filters2.Add(Filter.Equal("Entity.Id", 1));
          existFlexs2 = flexManager1.GetByCriteria(filters2).Items.ToList();
          if (existFlexs2.Count > 0)
          {
            isAuto = existFlexs2.First().IsAutomation;
          }
        }
        else
        {
          isAuto = existFlexs1.First().IsAutomation;
        }
      }
      else
      {
        isAuto = existFlexs.First().IsAutomation;
      }
      return isAuto;
    }
    #endregion
  }
}
