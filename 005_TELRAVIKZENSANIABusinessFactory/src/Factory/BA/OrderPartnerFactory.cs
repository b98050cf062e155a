/*
 * Converts order partner records between OrderPartner and OrderPartnerDTO. Domain-to-DTO copies
 * the identifiers, partner type, comments and audit data, and turns Version into a string with the
 * data-access Utility. The completion hook then adds the partner type name from GlobalSettings,
 * plus the short name and code of the entity loaded by OrderPartnerEntityID. DTO-to-domain parses
 * the version string back and copies the editable fields onto a new object for Id 0 or a loaded
 * one otherwise. The audit fields are never written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

using TELRAVIK.Framework.Configuration;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class OrderPartnerFactory
    {
        /// <summary>
        /// Called last by the two-argument conversion, so the DTO fields are already set. Each call
        /// does one EntityManager load, so the list overload loads one entity per item.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(OrderPartner domain, OrderPartnerDTO dto)
        {
            //格式化数据
            dto.PartnerTypeName = GlobalSettings.Dictionary[DictionaryType.PartnerType140][domain.PartnerType].Value;

            EntityManager entityManager = new EntityManager();
            var enti = entityManager.LoadById(domain.OrderPartnerEntityID);
            dto.OrderPartnerShortEntityName = enti.ShortName;
            dto.OrderPartnerEntityCode = enti.EntityCode;
        }


        private static void OnConvertDTOToDomainCompleted(OrderPartnerDTO dto, OrderPartner domain)
        {
        }


        public static OrderPartnerDTO ConvertDomainToDTO(OrderPartner domain)
        {
            if (domain == null)
            {
                return null;
            }

            var dto = new OrderPartnerDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        public static void ConvertDomainToDTO(OrderPartner domain, OrderPartnerDTO dto)
        {
            if (domain == null)
            {
                // Only the local parameter is cleared. The caller's DTO is unchanged and the
                // completion hook does not run.
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new OrderPartnerDTO();
            }

            dto.Id = domain.Id;
            // The version travels as a string. ConvertDTOToDomain parses it back with
            // VersionParse, so these two utility calls must stay matched.
            dto.Version = TELRAVIK.Framework.DataAccess.Utility.VersionToString(domain.Version);

            dto.BPID = domain.BPID;
            dto.GlobalPRCode = domain.GlobalPRCode;
            dto.EntityID = domain.EntityID;
            dto.PartnerEntityID = domain.PartnerEntityID;
            dto.OrderPartnerEntityID = domain.OrderPartnerEntityID;
            dto.PartnerType = domain.PartnerType;

            dto.Comments = domain.Comments;

            // CreatedUser and UpdatedUser must be non-null, or these lines throw a
            // NullReferenceException. Only their Ids reach the DTO.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<OrderPartnerDTO> ConvertDomainToDTO(ZENSANIAList<OrderPartner> lstDomain)
        {
            // Every item goes through the single-item conversion, including its entity load. The
            // source TotalRecordCount is carried over unchanged.
            var lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            return new ZENSANIAList<OrderPartnerDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static OrderPartner ConvertDTOToDomain(OrderPartnerDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 creates a new OrderPartner. Any other Id loads the stored record, so fields not
            // mapped below keep their values.
            var domain = dto.Id.Equals(0) ? new OrderPartner()
                : new OrderPartnerManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        public static void ConvertDTOToDomain(OrderPartnerDTO dto, OrderPartner domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new OrderPartner()
                : new OrderPartnerManager().LoadById(dto.Id);
            }

            // The version parsed from the DTO replaces the one on the loaded record.
            domain.Version = TELRAVIK.Framework.DataAccess.Utility.VersionParse(dto.Version);

            domain.BPID = dto.BPID;
            domain.GlobalPRCode = dto.GlobalPRCode;
            domain.EntityID = dto.EntityID;
            domain.PartnerEntityID = dto.PartnerEntityID;
            domain.OrderPartnerEntityID = dto.OrderPartnerEntityID;
            domain.PartnerType = dto.PartnerType;

            // Created and updated users and dates are not copied back. The domain keeps the values
            // it was created or loaded with.
            domain.Comments = dto.Comments;

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
