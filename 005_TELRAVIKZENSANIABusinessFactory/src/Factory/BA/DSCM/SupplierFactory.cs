/*
 * Copies supplier settings between the Supplier domain object and SupplierDTO, field by field.
 * Going to the DTO, related objects are flattened into ids: DeptID comes from the work group's
 * department and BPGroupID from the BPGroup. Going back, the values are written onto a Supplier
 * the caller passes in, not one loaded here. BPGroupID is turned back into a BPGroup object
 * through BPGroupManager.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.DSCM
{
    public class SupplierFactory
    {
        public static SupplierDTO ConvertDomainToDTO(Supplier domain)
        {
            if (domain == null)
                return null;

            var dto = new SupplierDTO();
            dto.Id = domain.Id;
            dto.VerdorCode = domain.VerdorCode;
            dto.ExchangeRateType = domain.ExchangeRateType;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.ExchangeRate = domain.ExchangeRate;
            dto.OEItemCodeType = domain.OEItemCodeType;
            dto.OEUMType = domain.OEUMType;
            dto.OrderTypeID = domain.OrderTypeID;
            dto.GLGroupCode = domain.GLGroupCode;
            dto.IsCheckVendor = domain.IsCheckVendor;
            dto.PurchaseAgentID = domain.PurchaseAgentID;
            dto.APAmount = domain.APAmount;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.BPGroupID1 = domain.BPGroupID1;
            dto.BPGroupID2 = domain.BPGroupID2;
            dto.BPGroupID3 = domain.BPGroupID3;
            dto.BPGroupID4 = domain.BPGroupID4;
            dto.GRDiffTolerance = domain.GRDiffTolerance;
            dto.GRDiffTolerance2 = domain.GRDiffTolerance2;
            dto.GREnterNewItem = domain.GREnterNewItem;
            dto.OrderTypeID = domain.OrderTypeID;
            dto.BPTaxGroupCode = domain.BPTaxGroupCode;

            dto.WorkGroupID = domain.WorkGroupID;
            // DeptID is null when there is no WorkGroup. Otherwise the WorkGroup's Department is
            // read directly, so a supplier with a work group needs its Department set.
            dto.DeptID = domain.WorkGroup == null ? null : (int?)domain.WorkGroup.Department.Id;
            // With no BPGroup, BPGroupID keeps whatever value a new SupplierDTO starts with.
            if (domain.BPGroup != null)
                dto.BPGroupID = domain.BPGroup.Id;
            return dto;
        }

        /// <summary>
        /// The caller supplies the target Supplier, and the same instance is changed and returned.
        /// The domain argument is used without a null check.
        /// </summary>
        public static Supplier ConvertDTOToDomain(Supplier domain, SupplierDTO dto)
        {
            // A null dto returns null before the domain object is touched, so the caller's
            // Supplier stays unchanged.
            if (dto == null)
                return null;

            // Id is never assigned here, so the supplied domain object keeps its own identity
            // whatever dto.Id holds.
            domain.VerdorCode = dto.VerdorCode;
            domain.ExchangeRateType = dto.ExchangeRateType;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.ExchangeRate = dto.ExchangeRate;
            domain.OEItemCodeType = dto.OEItemCodeType;
            domain.OEUMType = dto.OEUMType;
            domain.OrderTypeID = dto.OrderTypeID;
            domain.GLGroupCode = dto.GLGroupCode;
            domain.IsCheckVendor = dto.IsCheckVendor;
            domain.PurchaseAgentID = dto.PurchaseAgentID;
            domain.APAmount = dto.APAmount;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.BPGroupID1 = dto.BPGroupID1;
            domain.BPGroupID2 = dto.BPGroupID2;
            domain.BPGroupID3 = dto.BPGroupID3;
            domain.BPGroupID4 = dto.BPGroupID4;
            // Only WorkGroupID is written back. DeptID from the DTO is not read, because it is
            // only derived in the domain-to-DTO direction.
            domain.WorkGroupID = dto.WorkGroupID;
            domain.GREnterNewItem = dto.GREnterNewItem;
            domain.GRDiffTolerance = dto.GRDiffTolerance;
            domain.GRDiffTolerance2 = dto.GRDiffTolerance2;
            domain.BPTaxGroupCode = dto.BPTaxGroupCode;
            domain.OrderTypeID = dto.OrderTypeID;

            // A null BPGroupID clears the group link. Otherwise the group is fetched by id through
            // a new BPGroupManager.
            domain.BPGroup = dto.BPGroupID != null ? new BPGroupManager().LoadById(dto.BPGroupID.Value) : null;
            return domain;
        }
    }
}
