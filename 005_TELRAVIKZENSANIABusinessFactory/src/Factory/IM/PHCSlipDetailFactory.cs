/*
 * Maps inventory slip detail lines between the PHCSlipDetail domain object and PHCSlipDetailDTO in
 * both directions. Going out, the single-object and list overloads build DTOs through the
 * two-argument overload. That overload copies the scalar fields and flattens Item, StdItem,
 * StorageArea and PHCSlip into ids and display names. Coming in, an Id of 0 gives a fresh domain
 * object, and any other Id loads the stored row through PHCSlipDetailManager. Only new rows
 * receive their identifying fields and references. Both two-argument overloads end by calling an
 * empty completion hook.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.IM {
    public class PHCSlipDetailFactory {

        /// <summary>
        /// Empty hook called after each copy by the two-argument domain-to-DTO overload; code added
        /// here runs for every outbound conversion of this type.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(PHCSlipDetail domain, PHCSlipDetailDTO dto)
        {
        }
        
        /// <summary>
        /// Empty hook called after the editable fields are written, so anything added here sees the
        /// final domain values.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(PHCSlipDetailDTO dto, PHCSlipDetail domain)
        {
        }

        #region ConvertDomainToDTO

        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static PHCSlipDetailDTO ConvertDomainToDTO(PHCSlipDetail domain)
        {
            if (domain == null) return null;
            PHCSlipDetailDTO dto = new PHCSlipDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        
        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static void ConvertDomainToDTO(PHCSlipDetail domain, PHCSlipDetailDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new PHCSlipDetailDTO();
            dto.Id = domain.Id;
			dto.LineNumber=domain.LineNumber;
			dto.UMCode=domain.UMCode;
			dto.LotNo=domain.LotNo;
			dto.LocationNo=domain.LocationNo;
			dto.LedgerQty=domain.LedgerQty;
			dto.ActualQty=domain.ActualQty;
			dto.DiffQty=domain.DiffQty;
			dto.NeedAdjusted=domain.NeedAdjusted;
			dto.Remark=domain.Remark;
			dto.DataFlag=domain.DataFlag;
			dto.IsLotControl=domain.IsLotControl;
			dto.InvSummaryID=domain.InvSummaryID;
            // The four navigation properties are read without checks, so a null Item, StdItem,
            // StorageArea or PHCSlip throws NullReferenceException here.
            dto.ItemID=domain.Item.Id;
            dto.ItemCode=domain.Item.ItemCode;
            dto.StdItemID=domain.StdItem.Id;
            dto.ItemName=domain.StdItem.ItemName;
            dto.StorageAreaID=domain.StorageArea.Id;
            dto.StorageAreaName=domain.StorageArea.StorageAreaName;
            dto.PHCSlipID=domain.PHCSlip.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }
        #endregion
    
        #region ConvertListDomainToListDTO
        /// <summary>
        /// 域对象实体列表到电信号对象实体列表相互转化
        /// </summary>
        public static ZENSANIAList<PHCSlipDetailDTO> ConvertDomainToDTO(ZENSANIAList<PHCSlipDetail> lstDomain)
        {
            // Null entries map to null through the single-object overload. TotalRecordCount is
            // copied from the source list rather than recounted.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<PHCSlipDetailDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
    
        #region ConvertDTOToDomain
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static PHCSlipDetail ConvertDTOToDomain(PHCSlipDetailDTO dto)
        {
            if (dto == null) return null;
            // Id 0 marks a new record; any other value loads the stored row, so Id 15 edits row 15
            // in place.
            var domain = dto.Id.Equals(0) ? new PHCSlipDetail() : new PHCSlipDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
         
        }
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static void ConvertDTOToDomain(PHCSlipDetailDTO dto, PHCSlipDetail domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new PHCSlipDetail() : new PHCSlipDetailManager().LoadById(dto.Id);
            // Lot, location, ledger quantity, summary link and the four references are written
            // only on creation; an existing row keeps its stored values whatever the DTO holds.
            if (dto.Id == 0)
            {
			    domain.UMCode=dto.UMCode;
			    domain.LotNo=dto.LotNo;
			    domain.LocationNo=dto.LocationNo;
			    domain.LedgerQty=dto.LedgerQty;
                domain.DataFlag=dto.DataFlag;
                domain.IsLotControl=dto.IsLotControl;
                domain.InvSummaryID=dto.InvSummaryID;
                domain.Item = (new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager().LoadById(dto.ItemID));
                domain.StdItem = (new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager().LoadById(dto.StdItemID));
                domain.StorageArea = (new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager().LoadById(dto.StorageAreaID));
                domain.PHCSlip = (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager().LoadById(dto.PHCSlipID));
            }
			// These five fields are overwritten on every call. DiffQty is taken from the DTO as
			// given and is not recomputed from LedgerQty and ActualQty.
			domain.LineNumber=dto.LineNumber;
			domain.ActualQty=dto.ActualQty;
			domain.DiffQty=dto.DiffQty;
			domain.Remark=dto.Remark;
			domain.NeedAdjusted=dto.NeedAdjusted;

            OnConvertDTOToDomainCompleted(dto, domain);
         
        }
        #endregion
    }
}
