/*
 * Copies customer master data between the Customer business object and CustomerDTO. Going out, the
 * WorkGroup and BPGroup references become nullable ids and all other fields are copied as they
 * are. Coming in, the same fields are written onto a domain object the caller supplies, and the
 * two references are reloaded through their managers.
 */
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using DOBA = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using manager = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.DSCM
{
    public class CustomerFactory
    {
        public static CustomerDTO ConvertDomainToDTO(DOBA.Customer domain)
        {
            if (domain == null) return null;
            // WorkGroupId and BPGroupID are null when the reference is missing. BPID is filled
            // with the customer's own Id, so the two always match in the DTO.
            return new CustomerDTO()
            {
                Id = domain.Id,
                CustomerCode = domain.CustomerCode,
                WorkGroupId = domain.WorkGroup != null ? (int?)domain.WorkGroup.Id : null,
                BPGroupID = domain.BPGroup != null ? (int?)domain.BPGroup.Id : null,
                CreditLevelCode = domain.CreditLevelCode,
                ExchangeRateType = domain.ExchangeRateType,
                CurrencyCode = domain.CurrencyCode,
                ExchangeRate = domain.ExchangeRate,
                OEItemCodeType = domain.OEItemCodeType,
                OEUMType = domain.OEUMType,
                OrderTypeID = domain.OrderTypeID,
                GLGroupCode = domain.GLGroupCode,
                SalesRepID = domain.SalesRepID,
                CreditLimit = domain.CreditLimit,
                CreditStartDate = domain.CreditStartDate,
                CreditExpireDate = domain.CreditExpireDate,
                CreditDays = domain.CreditDays,
                OldestARDate = domain.OldestARDate,
                ABCCode = domain.ABCCode,
                TotalSalesAmt = domain.TotalSalesAmt,
                SalesReturnTimes = domain.SalesReturnTimes,
                SalesReturnAmt = domain.SalesReturnAmt,
                OpenOrderAmount = domain.OpenOrderAmount,
                PriceMethodType = domain.PriceMethodType,
                ARAmount = domain.ARAmount,
                StorageAreaID = domain.StorageAreaID,
                BPGroupID1 = domain.BPGroupID1,
                BPGroupID2 = domain.BPGroupID2,
                BPGroupID3 = domain.BPGroupID3,
                BPGroupID4 = domain.BPGroupID4,
                BPTaxGroupCode = domain.BPTaxGroupCode,
                BPID = domain.Id
            };
        }

        public static DOBA.Customer ConvertDTOToDomain(DOBA.Customer domain, CustomerDTO dto)
        {
            // Writes into the caller's domain object and returns it. A null dto returns null and
            // leaves the domain unchanged, and a non-null dto requires a non-null domain. The Id
            // is never copied, so the caller decides which customer is updated.
            if (dto == null) return null;

            // An empty CustomerCode is stored as null, so "" and null both arrive as no code.
            domain.CustomerCode = string.IsNullOrEmpty(dto.CustomerCode) ? null : dto.CustomerCode;
            domain.CreditLevelCode = dto.CreditLevelCode;
            domain.ExchangeRateType = dto.ExchangeRateType;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.ExchangeRate = dto.ExchangeRate;
            domain.OEItemCodeType = dto.OEItemCodeType;
            domain.OEUMType = dto.OEUMType;
            domain.OrderTypeID = dto.OrderTypeID;
            domain.GLGroupCode = dto.GLGroupCode;
            domain.SalesRepID = dto.SalesRepID;
            domain.CreditLimit = dto.CreditLimit;
            domain.CreditStartDate = dto.CreditStartDate;
            domain.CreditExpireDate = dto.CreditExpireDate;
            domain.CreditDays = dto.CreditDays;
            domain.OldestARDate = dto.OldestARDate;
            domain.ABCCode = dto.ABCCode;
            domain.TotalSalesAmt = dto.TotalSalesAmt;
            domain.SalesReturnTimes = dto.SalesReturnTimes;
            domain.SalesReturnAmt = dto.SalesReturnAmt;
            domain.OpenOrderAmount = dto.OpenOrderAmount;
            domain.PriceMethodType = dto.PriceMethodType;
            domain.ARAmount = dto.ARAmount;
            domain.StorageAreaID = dto.StorageAreaID;
            // The four numbered group ids are plain values, copied without loading, unlike
            // BPGroupID below.
            domain.BPGroupID1 = dto.BPGroupID1;
            domain.BPGroupID2 = dto.BPGroupID2;
            domain.BPGroupID3 = dto.BPGroupID3;
            domain.BPGroupID4 = dto.BPGroupID4;
            domain.BPTaxGroupCode = dto.BPTaxGroupCode;
            domain.OrderTypeID = dto.OrderTypeID;


            // References are loaded by id rather than taken from the DTO. A null id clears the
            // reference: for example, a null BPGroupID sets BPGroup to null even if one was set
            // before.
            domain.BPGroup = dto.BPGroupID.HasValue ? new manager.BPGroupManager().LoadById(dto.BPGroupID.Value) : null;
            domain.WorkGroup = dto.WorkGroupId.HasValue ? new manager.WorkGroupManager().LoadById(dto.WorkGroupId.Value) : null;
            return domain;
        }
    }
}
