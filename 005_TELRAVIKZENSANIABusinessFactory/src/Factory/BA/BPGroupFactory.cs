/*
 * Maps a BP group between its business object and its DTO in both directions. Going out, the
 * group's fields are copied and its BGEntity reference is flattened to the BGID number. Coming in,
 * an existing group is loaded by Id through BPGroupManager, overwritten field by field, and its
 * entity is reloaded from BGID.
 */
using System;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using DOBA = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using manager = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class BPGroupFactory
    {
        public static BPGroupDTO ConvertDomainToDTO(DOBA.BPGroup domain)
        {
            if (domain == null) return null;
            return new BPGroupDTO()
            {
                Id = domain.Id,
                GlobalPRCode = domain.GlobalPRCode,
                BPGroupType = domain.BPGroupType,
                BPGroupCode = domain.BPGroupCode,
                BPGroupName = domain.BPGroupName,
                BPGroupDesc = domain.BPGroupDesc,
                BGID = domain.BGEntity.Id
            };
        }

        public static DOBA.BPGroup ConvertDTOToDomain(BPGroupDTO dto)
        {
            if (dto == null) return null;
            // Id 0 means a new group; any other Id loads the stored one, so fields not set below
            // keep their stored values.
            DOBA.BPGroup domain = dto.Id.Equals(0) ? new DOBA.BPGroup() : new manager.BPGroupManager().LoadById(dto.Id);
            domain.GlobalPRCode = dto.GlobalPRCode;
            domain.BPGroupType = dto.BPGroupType;
            domain.BPGroupCode = dto.BPGroupCode;
            domain.BPGroupName = dto.BPGroupName;
            domain.BPGroupDesc = dto.BPGroupDesc;
            domain.BGEntity = new manager.EntityManager().LoadById(dto.BGID);
            return domain;
        }
    }
}
