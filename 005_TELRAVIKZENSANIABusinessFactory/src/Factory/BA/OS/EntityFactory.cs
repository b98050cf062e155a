/*
 * Converts business-area domain objects to and from their transfer objects, in both directions.
 * The types covered are entities, organisation entities, contacts, entity and contact addresses,
 * organisations and payment terms. Domain-to-DTO methods copy scalar fields and flatten object
 * references into ids, and ConvertOrgEntityDomainToDTO nests ConvertOrganizationDomainToDTO for
 * its organisation. Most DTO-to-domain methods branch on the DTO's Id. A nonzero Id loads the
 * stored object through a manager and overwrites a subset of its fields, while zero builds a new
 * object and resolves referenced ids through managers. ConvertOrganizationDTOToDomain has no such
 * branch and always builds a new object. Every method is static and returns null for null input,
 * and each DTO-to-domain call creates its own manager instances, so calls share no state.
 */
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataTransferObjects;

using DOBA = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using DOFI = TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using MOBA = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using MOFI = TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using DTO = TELRAVIK.ZENSANIA.DataTransferObjects;
using BF = TELRAVIK.ZENSANIA.Business.Factory;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.OS
{
    public class EntityFactory
    {

        /// <summary>
        /// Copies the entity's scalar fields one to one and turns three references, BGEntity,
        /// LegalEntity and ParentEntity, into their ids. A null reference is skipped, so the
        /// matching DTO property keeps the value a freshly constructed DTO starts with.
        /// </summary>
        public static DTO.BA.EntityDTO ConvertDomainToDTO(DOBA.Entity entity)
        {
            if (entity == null)
            {
                return null;
            }

            DTO.BA.EntityDTO entityDTO = new DTO.BA.EntityDTO();
            entityDTO.Id = entity.Id;
            entityDTO.EntityCode = entity.EntityCode;
            entityDTO.EntityName = entity.EntityName;
            entityDTO.ShortName = entity.ShortName;
            entityDTO.EntityType = entity.EntityType;
            entityDTO.Description = entity.Description;
            entityDTO.Status = entity.Status;
            // BGID is compared with null and cast to int in ConvertDTOToDomain, so leaving it
            // unset here is what lets a round trip come back with no BG entity.
            if (entity.BGEntity != null)
            {
                entityDTO.BGID = entity.BGEntity.Id;
            }
            entityDTO.Grade = entity.Grade;
            entityDTO.InitFlag = entity.InitFlag;
            entityDTO.IsBottom = entity.IsBottom;
            if (entity.LegalEntity != null)
            {
                entityDTO.LegalEntityID = entity.LegalEntity.Id;
            }
            // ParentEntityName is filled from the parent's ShortName, not its EntityName, so
            // callers that show the parent see the short form.
            if (entity.ParentEntity != null)
            {
                entityDTO.ParentEntityID = entity.ParentEntity.Id;
                entityDTO.ParentEntityName = entity.ParentEntity.ShortName;
            }
            entityDTO.PCCode = entity.PCCode;
            entityDTO.SolutionType = entity.SolutionType;
            entityDTO.CityCode = entity.CityCode;
            entityDTO.RegionCode = entity.RegionCode;
            entityDTO.CountryCode = entity.CountryCode;
            entityDTO.CurrencyCode = entity.CurrencyCode;
            entityDTO.LevelCode = entity.LevelCode;
            return entityDTO;
        }

        /// <summary>
        /// Mirrors ConvertDomainToDTO for the organisation-entity type, with two differences.
        /// ParentEntityName is not filled. The entity's BAOrganization is converted through
        /// ConvertOrganizationDomainToDTO and attached as a nested DTO.
        /// </summary>
        public static DTO.BA.OS.OrgEntityDTO ConvertOrgEntityDomainToDTO(DOBA.OrgEntity entity)
        {
            if (entity == null)
            {
                return null;
            }

            DTO.BA.OS.OrgEntityDTO entityDTO = new DTO.BA.OS.OrgEntityDTO();
            entityDTO.Id = entity.Id;
            entityDTO.EntityCode = entity.EntityCode;
            entityDTO.EntityName = entity.EntityName;
            entityDTO.ShortName = entity.ShortName;
            entityDTO.EntityType = entity.EntityType;
            entityDTO.Description = entity.Description;
            entityDTO.Status = entity.Status;
            if (entity.BGEntity != null)
            {
                entityDTO.BGID = entity.BGEntity.Id;
            }
            entityDTO.Grade = entity.Grade;
            entityDTO.InitFlag = entity.InitFlag;
            entityDTO.IsBottom = entity.IsBottom;
            if (entity.LegalEntity != null)
            {
                entityDTO.LegalEntityID = entity.LegalEntity.Id;
            }
            // Only the parent's Id is copied here; unlike ConvertDomainToDTO there is no parent
            // name on this path.
            if (entity.ParentEntity != null)
            {
                entityDTO.ParentEntityID = entity.ParentEntity.Id;
            }
            entityDTO.PCCode = entity.PCCode;
            entityDTO.SolutionType = entity.SolutionType;
            entityDTO.CityCode = entity.CityCode;
            entityDTO.RegionCode = entity.RegionCode;
            entityDTO.CountryCode = entity.CountryCode;
            entityDTO.CurrencyCode = entity.CurrencyCode;
            entityDTO.LevelCode = entity.LevelCode;
            // A null BAOrganization gives a null nested DTO because ConvertOrganizationDomainToDTO
            // returns null for null input. A non-null one must have a PaymentTerm, which that
            // method dereferences.
            entityDTO.BAOrganization = ConvertOrganizationDomainToDTO(entity.BAOrganization);

            return entityDTO;
        }
        /// <summary>
        /// Builds a domain entity for saving from a DTO and chooses between two paths on Id. A
        /// nonzero Id is the update path: it loads the stored entity through EntityManager and
        /// overwrites only Status, EntityName, ShortName, the city, region, country and currency
        /// codes, and Description. EntityCode, EntityType, Grade, InitFlag, IsBottom, PCCode,
        /// SolutionType, LevelCode and the related entities keep their stored values on that path.
        /// An Id of zero builds a new entity from every DTO field. The method itself calls no save.
        /// </summary>
        public static DOBA.Entity ConvertDTOToDomain(DTO.BA.EntityDTO entityDto)
        {
            if (entityDto == null)
            {
                return null;
            }

            // On the update path this fresh instance is replaced by the loaded one, so its
            // defaults matter only when Id is zero.
            DOBA.Entity entity = new DOBA.Entity();
            MOBA.EntityManager entityManager = new MOBA.EntityManager();
            MOBA.UserManager userManager = new MOBA.UserManager();
            if (entityDto.Id != 0)
            {
                // The id has to refer to a stored entity, because the assignments below use the
                // loaded object without a null check.
                entity = entityManager.LoadById(entityDto.Id);
                entity.Status = entityDto.Status;
                entity.EntityName = entityDto.EntityName;
                entity.ShortName = entityDto.ShortName;
                entity.CityCode = entityDto.CityCode;
                entity.RegionCode = entityDto.RegionCode;
                entity.CountryCode = entityDto.CountryCode;
                entity.CurrencyCode = entityDto.CurrencyCode;
                entity.Description = entityDto.Description;
            }
            else
            {
                // This branch runs only when Id is 0, so the new entity keeps Id 0, which the same
                // test treats as not yet stored.
                entity.Id = entityDto.Id;
                entity.EntityCode = entityDto.EntityCode;
                entity.EntityName = entityDto.EntityName;
                entity.ShortName = entityDto.ShortName;
                entity.EntityType = entityDto.EntityType;
                entity.Description = entityDto.Description;
                entity.Status = entityDto.Status;
                // A null BGID means no BG entity; otherwise the id is loaded through the same
                // EntityManager. For example, BGID 7 loads entity 7.
                entity.BGEntity = entityDto.BGID != null
                    ? entityManager.LoadById((int)entityDto.BGID)
                    : null;
                entity.Grade = entityDto.Grade;
                entity.InitFlag = entityDto.InitFlag;
                entity.IsBottom = entityDto.IsBottom;
                // LegalEntityID is tested against 0 rather than null, so 0 is the marker for no
                // legal entity here. For example, 0 leaves LegalEntity null and 12 loads entity
                // 12.
                entity.LegalEntity = entityDto.LegalEntityID != 0
                    ? entityManager.LoadById(entityDto.LegalEntityID)
                    : null;
                // ParentEntityID follows the nullable convention of BGID: null gives a root entity
                // with no parent, and any value loads that entity as the parent.
                entity.ParentEntity = entityDto.ParentEntityID != null
                    ? entityManager.LoadById((int)entityDto.ParentEntityID)
                    : null;
                entity.PCCode = entityDto.PCCode;
                entity.SolutionType = entityDto.SolutionType;
                entity.CurrencyCode = entityDto.CurrencyCode;
                entity.CityCode = entityDto.CityCode;
                entity.RegionCode = entityDto.RegionCode;
                entity.CountryCode = entityDto.CountryCode;
                entity.LevelCode = entityDto.LevelCode;
            }
            return entity;
        }

        /// <summary>
        /// Builds an organisation entity from a DTO, branching on Id like ConvertDTOToDomain. The
        /// update path loads through OrgEntityManager and overwrites the same basic fields. It also
        /// writes the DTO's organisation fields onto the BAOrganization already attached to the
        /// loaded entity, rather than replacing that object. The create path fills the entity
        /// fields, resolves the BG, owner, legal and parent entities through EntityManager, and
        /// does not assign BAOrganization.
        /// </summary>
        public static DOBA.OrgEntity ConvertOrgEntityDTOToDomain(DTO.BA.OS.OrgEntityDTO entityDto)
        {
            if (entityDto == null)
            {
                return null;
            }

            DOBA.OrgEntity entity = new DOBA.OrgEntity();
            MOBA.EntityManager entityManager = new MOBA.EntityManager();
            MOBA.UserManager userManager = new MOBA.UserManager();
            MOBA.OrgEntityManager orgEntityManager = new MOBA.OrgEntityManager();
            if (entityDto.Id != 0)
            {
                entity = orgEntityManager.LoadById(entityDto.Id);
                entity.Status = entityDto.Status;
                entity.EntityName = entityDto.EntityName;
                entity.ShortName = entityDto.ShortName;
                entity.CityCode = entityDto.CityCode;
                entity.RegionCode = entityDto.RegionCode;
                entity.CountryCode = entityDto.CountryCode;
                entity.CurrencyCode = entityDto.CurrencyCode;
                entity.Description = entityDto.Description;

                // Both the loaded entity's BAOrganization and the DTO's BAOrganization are
                // dereferenced from here on, so both must be non-null on the update path.
                entity.BAOrganization.BusinessScope = entityDto.BAOrganization.BusinessScope;
                entity.BAOrganization.CorporateRep = entityDto.BAOrganization.CorporateRep;
                entity.BAOrganization.CorporationType = entityDto.BAOrganization.CorporationType;
                entity.BAOrganization.Fax = entityDto.BAOrganization.Fax;
                entity.BAOrganization.GlobalACCode = entityDto.BAOrganization.GlobalACCode;
                entity.BAOrganization.GlobalBusinessID = entityDto.BAOrganization.GlobalBusinessID;
                // PaymentMethod, ShipmentMethod and ShipmentTerm are copied only when the DTO
                // holds a non-null value, so a null keeps the stored value. The other organisation
                // fields are overwritten even with null.
                if (entityDto.BAOrganization.PaymentMethod != null)
                {
                    entity.BAOrganization.PaymentMethod = entityDto.BAOrganization.PaymentMethod;
                }
                // The new PaymentTerm instance is replaced by the GetById result. Whatever that
                // call returns, including for an unknown id, becomes the organisation's payment
                // term.
                DOFI.PaymentTerm paymentTerm = new DOFI.PaymentTerm();
                MOFI.PaymentTermManager paymentManager = new MOFI.PaymentTermManager();
                paymentTerm = paymentManager.GetById(entityDto.BAOrganization.PaymentTermID);
                entity.BAOrganization.PaymentTerm = paymentTerm;
                entity.BAOrganization.RegisterDate = entityDto.BAOrganization.RegisterDate;
                entity.BAOrganization.RegisterFund = entityDto.BAOrganization.RegisterFund;
                if(entityDto.BAOrganization.ShipmentMethod != null)
                {
                    entity.BAOrganization.ShipmentMethod = entityDto.BAOrganization.ShipmentMethod;
                }
                if (entityDto.BAOrganization.ShipmentTerm != null)
                {
                    entity.BAOrganization.ShipmentTerm = entityDto.BAOrganization.ShipmentTerm;
                }
                entity.BAOrganization.TaxNo = entityDto.BAOrganization.TaxNo;
                entity.BAOrganization.TaxRegDate = entityDto.BAOrganization.TaxRegDate;
                entity.BAOrganization.Telephone = entityDto.BAOrganization.Telephone;
                entity.BAOrganization.Website = entityDto.BAOrganization.Website;
            }
            else
            {
                // Create path: the Id stays 0, so the new object is still marked as unsaved.
                entity.Id = entityDto.Id;
                entity.EntityCode = entityDto.EntityCode;
                entity.EntityName = entityDto.EntityName;
                entity.ShortName = entityDto.ShortName;
                entity.EntityType = entityDto.EntityType;
                entity.Description = entityDto.Description;
                entity.Status = entityDto.Status;
                entity.BGEntity = entityDto.BGID != null
                    ? entityManager.LoadById((int)entityDto.BGID)
                    : null;
                // OwnerEntityID is loaded with no zero or null test, unlike the legal and parent
                // ids, so the DTO must carry a valid owner id on this path.
                entity.OwnerEntity = entityManager.LoadById(entityDto.OwnerEntityID);
                entity.Grade = entityDto.Grade;
                entity.IsBottom = entityDto.IsBottom;
                entity.LegalEntity = entityDto.LegalEntityID != 0
                    ? entityManager.LoadById(entityDto.LegalEntityID)
                    : null;
                entity.ParentEntity = entityDto.ParentEntityID != null
                    ? entityManager.LoadById((int)entityDto.ParentEntityID)
                    : null;
                entity.PCCode = entityDto.PCCode;
                entity.SolutionType = entityDto.SolutionType;
                entity.CurrencyCode = entityDto.CurrencyCode;
                entity.CityCode = entityDto.CityCode;
                entity.RegionCode = entityDto.RegionCode;
                entity.CountryCode = entityDto.CountryCode;
                entity.LevelCode = entityDto.LevelCode;
            }
            return entity;
        }

        /// <summary>
        /// Flattens the contact's Entity reference to EntityID. The contact must have a non-null
        /// Entity because it is dereferenced without a check.
        /// </summary>
        public static DTO.BA.ContactDTO ConvertContactDomainToDTO(DOBA.Contact contact)
        {
            if (contact == null)
            {
                return null;
            }
            DTO.BA.ContactDTO contactDTO = new DTO.BA.ContactDTO();
            contactDTO.Id = contact.Id;
            contactDTO.EntityID = contact.Entity.Id;
            contactDTO.Birthday = contact.Birthday;
            contactDTO.ContactCode = contact.ContactCode;
            contactDTO.ContactName = contact.ContactName;
            contactDTO.ContactRoleType = contact.ContactRoleType;
            contactDTO.EMail = contact.EMail;
            contactDTO.EmployeeID = contact.EmployeeID;
            contactDTO.Gender = contact.Gender;
            contactDTO.HomePhone = contact.HomePhone;
            contactDTO.Mobile = contact.Mobile;
            contactDTO.OfficePhone = contact.OfficePhone;
            contactDTO.Status = contact.Status;
            contactDTO.UserID = contact.UserID;
            return contactDTO;
        }

        /// <summary>
        /// Builds a contact from a DTO, branching on Id. The update path loads the stored contact
        /// through ContactManager and overwrites the personal and phone fields and Status.
        /// ContactCode, Entity and UserID keep their stored values there. An Id of zero builds a
        /// new contact, resolving EntityID through EntityManager and copying ContactCode and UserID
        /// from the DTO.
        /// </summary>
        public static DOBA.Contact ConvertContactDTOToDomain(DTO.BA.ContactDTO contactDto)
        {
            if (contactDto == null)
            {
                return null;
            }
            DOBA.Contact contact = new DOBA.Contact();
            MOBA.EntityManager entityManager = new MOBA.EntityManager();
            MOBA.UserManager userManager = new MOBA.UserManager();
            MOBA.ContactManager contactManager = new MOBA.ContactManager();
            if (contactDto.Id != 0)
            {
                contact = contactManager.LoadById(contactDto.Id);
                contact.ContactName = contactDto.ContactName;
                contact.ContactRoleType = contactDto.ContactRoleType;
                contact.Birthday = contactDto.Birthday;
                contact.EMail = contactDto.EMail;
                contact.EmployeeID = contactDto.EmployeeID;
                contact.Gender = contactDto.Gender;
                contact.HomePhone = contactDto.HomePhone;
                contact.Mobile = contactDto.Mobile;
                contact.OfficePhone = contactDto.OfficePhone;
                contact.Status = contactDto.Status;
            }
            else
            {
                contact.Id = contactDto.Id;

                // EntityID is loaded without a zero test, so a new contact must name an existing
                // entity.
                contact.Entity = entityManager.LoadById(contactDto.EntityID);
                contact.Birthday = contactDto.Birthday;
                contact.ContactCode = contactDto.ContactCode;
                contact.ContactName = contactDto.ContactName;
                contact.ContactRoleType = contactDto.ContactRoleType;
                contact.EMail = contactDto.EMail;
                contact.EmployeeID = contactDto.EmployeeID;
                contact.Gender = contactDto.Gender;
                contact.HomePhone = contactDto.HomePhone;
                contact.Mobile = contactDto.Mobile;
                contact.OfficePhone = contactDto.OfficePhone;
                contact.Status = contactDto.Status;
                contact.UserID = contactDto.UserID;
            }
            return contact;
        }

        /// <summary>
        /// Copies the address fields and flattens Entity to EntityID, so the address must have a
        /// non-null Entity. It then looks up region, city and country names from their codes
        /// through GlobalSettings.Geographic.
        /// </summary>
        public static DTO.BA.EntityAddressDTO ConvertEntityAddressDomainToDTO(DOBA.EntityAddress entityAddress)
        {
            if (entityAddress == null)
            {
                return null;
            }

            DTO.BA.EntityAddressDTO entityAddressDTO = new DTO.BA.EntityAddressDTO();
            entityAddressDTO.AddressCode = entityAddress.AddressCode;
            entityAddressDTO.Id = entityAddress.Id;
            entityAddressDTO.AddressLine1 = entityAddress.AddressLine1;
            entityAddressDTO.AddressLine2 = entityAddress.AddressLine2;
            entityAddressDTO.AddressName = entityAddress.AddressName;
            entityAddressDTO.AddressRoleType = entityAddress.AddressRoleType;
            entityAddressDTO.CityCode = entityAddress.CityCode;
            entityAddressDTO.CountryCode = entityAddress.CountryCode;
            entityAddressDTO.EntityID = entityAddress.Entity.Id;
            entityAddressDTO.IsPrimary = entityAddress.IsPrimary;
            entityAddressDTO.PortCode = entityAddress.PortCode;
            entityAddressDTO.Recipient = entityAddress.Recipient;
            entityAddressDTO.RegionCode = entityAddress.RegionCode;
            entityAddressDTO.Status = entityAddress.Status;
            entityAddressDTO.ZipCode = entityAddress.ZipCode;

            entityAddressDTO.RegionName = GlobalSettings.Geographic.GetRegionName(entityAddress.RegionCode);
            entityAddressDTO.CityName = GlobalSettings.Geographic.GetCityName(entityAddress.CityCode);
            entityAddressDTO.CountryName = GlobalSettings.Geographic.GetCountryName(entityAddress.CountryCode);

            // The display string joins region name, city name and both address lines with no
            // separator. For example, "R", "C", "L1" and "L2" give "RCL1L2". String.Format renders
            // a null argument as an empty string, so a missing part just drops out.
            entityAddressDTO.DisplayAddressStr = string.Format("{0}{1}{2}{3}"
                , entityAddressDTO.RegionName
                , entityAddressDTO.CityName
                , entityAddress.AddressLine1
                , entityAddress.AddressLine2);
            return entityAddressDTO;
        }

        /// <summary>
        /// Builds an entity address from a DTO, branching on Id. The update path loads through
        /// EntityAddressManager and overwrites every field except AddressCode and Entity, which
        /// keep their stored values. An Id of zero builds a new address and resolves its owning
        /// entity from EntityID.
        /// </summary>
        public static DOBA.EntityAddress ConvertEntityAddressDTOToDomain(DTO.BA.EntityAddressDTO entityAddressDto)
        {
            if (entityAddressDto == null)
            {
                return null;
            }

            DOBA.EntityAddress entityAddress = new DOBA.EntityAddress();
            MOBA.EntityManager entityManager = new MOBA.EntityManager();
            MOBA.UserManager userManager = new MOBA.UserManager();
            MOBA.EntityAddressManager entityAddressManager = new MOBA.EntityAddressManager();
            if (entityAddressDto.Id != 0)
            {
                entityAddress = entityAddressManager.LoadById(entityAddressDto.Id);
                entityAddress.AddressLine1 = entityAddressDto.AddressLine1;
                entityAddress.AddressLine2 = entityAddressDto.AddressLine2;
                entityAddress.AddressName = entityAddressDto.AddressName;
                entityAddress.CityCode = entityAddressDto.CityCode;
                entityAddress.RegionCode = entityAddressDto.RegionCode;
                entityAddress.CountryCode = entityAddressDto.CountryCode;
                entityAddress.AddressName = entityAddressDto.AddressName;
                entityAddress.AddressRoleType = entityAddressDto.AddressRoleType;
                entityAddress.Recipient = entityAddressDto.Recipient;
                entityAddress.PortCode = entityAddressDto.PortCode;
                entityAddress.IsPrimary = entityAddressDto.IsPrimary;
                entityAddress.Status = entityAddressDto.Status;
                entityAddress.ZipCode = entityAddressDto.ZipCode;
            }
            else
            {
                entityAddress.AddressCode = entityAddressDto.AddressCode;
                entityAddress.Id = entityAddressDto.Id;
                entityAddress.AddressLine1 = entityAddressDto.AddressLine1;
                entityAddress.AddressLine2 = entityAddressDto.AddressLine2;
                entityAddress.AddressName = entityAddressDto.AddressName;
                entityAddress.AddressRoleType = entityAddressDto.AddressRoleType;
                entityAddress.CityCode = entityAddressDto.CityCode;
                entityAddress.CountryCode = entityAddressDto.CountryCode;
                // EntityID is loaded without a zero test, so a new address must belong to an
                // existing entity.
                entityAddress.Entity = entityManager.LoadById(entityAddressDto.EntityID);
                entityAddress.IsPrimary = entityAddressDto.IsPrimary;
                entityAddress.PortCode = entityAddressDto.PortCode;
                entityAddress.Recipient = entityAddressDto.Recipient;
                entityAddress.RegionCode = entityAddressDto.RegionCode;
                entityAddress.Status = entityAddressDto.Status;
                entityAddress.ZipCode = entityAddressDto.ZipCode;
            }
            return entityAddress;
        }

        /// <summary>
        /// Flattens both the Contact and the Entity references to ids. Both must be non-null
        /// because both are dereferenced without checks.
        /// </summary>
        public static DTO.BA.ContactAddressDTO ConvertContactAddressDomainToDTO(DOBA.ContactAddress contactAddress)
        {
            if (contactAddress == null)
            {
                return null;
            }
            DTO.BA.ContactAddressDTO contactAddressDTO = new DTO.BA.ContactAddressDTO();
            contactAddressDTO.AddressCode = contactAddress.AddressCode;
            contactAddressDTO.Id = contactAddress.Id;
            contactAddressDTO.ContactID = contactAddress.Contact.Id;
            contactAddressDTO.AddressLine1 = contactAddress.AddressLine1;
            contactAddressDTO.AddressLine2 = contactAddress.AddressLine2;
            contactAddressDTO.AddressName = contactAddress.AddressName;
            contactAddressDTO.CityCode = contactAddress.CityCode;
            contactAddressDTO.CountryCode = contactAddress.CountryCode;
            contactAddressDTO.EntityID = contactAddress.Entity.Id;
            contactAddressDTO.PortCode = contactAddress.PortCode;
            contactAddressDTO.Recipient = contactAddress.Recipient;
            contactAddressDTO.RegionCode = contactAddress.RegionCode;
            contactAddressDTO.Status = contactAddress.Status;
            contactAddressDTO.ZipCode = contactAddress.ZipCode;
            return contactAddressDTO;
        }

        /// <summary>
        /// Builds a contact address from a DTO, branching on Id. The update path loads through
        /// ContactAddressManager and overwrites the address lines, codes, name, recipient, port,
        /// status and zip. AddressCode, Contact and Entity keep their stored values on that path.
        /// An Id of zero builds a new address and loads its contact and its entity separately.
        /// </summary>
        public static DOBA.ContactAddress ConvertContactAddressDTOToDomain(DTO.BA.ContactAddressDTO contactAddressDto)
        {
            if (contactAddressDto == null)
            {
                return null;
            }

            DOBA.ContactAddress contactAddress = new DOBA.ContactAddress();
            MOBA.EntityManager entityManager = new MOBA.EntityManager();
            MOBA.ContactManager contactManager = new MOBA.ContactManager();
            MOBA.UserManager userManager = new MOBA.UserManager();
            MOBA.ContactAddressManager contactAddressManager = new MOBA.ContactAddressManager();
            if (contactAddressDto.Id != 0)
            {
                contactAddress = contactAddressManager.LoadById(contactAddressDto.Id);
                contactAddress.AddressLine1 = contactAddressDto.AddressLine1;
                contactAddress.AddressLine2 = contactAddressDto.AddressLine2;
                contactAddress.AddressName = contactAddressDto.AddressName;
                contactAddress.CityCode = contactAddressDto.CityCode;
                contactAddress.RegionCode = contactAddressDto.RegionCode;
                contactAddress.CountryCode = contactAddressDto.CountryCode;
                contactAddress.AddressName = contactAddressDto.AddressName;
                contactAddress.Recipient = contactAddressDto.Recipient;
                contactAddress.PortCode = contactAddressDto.PortCode;
                contactAddress.Status = contactAddressDto.Status;
                contactAddress.ZipCode = contactAddressDto.ZipCode;
            }
            else
            {
                contactAddress.AddressCode = contactAddressDto.AddressCode;
                // Contact and entity are each loaded from their own ids in the DTO, so the caller
                // supplies both.
                contactAddress.Contact = contactManager.LoadById(contactAddressDto.ContactID);
                contactAddress.Id = contactAddressDto.Id;
                contactAddress.AddressLine1 = contactAddressDto.AddressLine1;
                contactAddress.AddressLine2 = contactAddressDto.AddressLine2;
                contactAddress.AddressName = contactAddressDto.AddressName;
                contactAddress.CityCode = contactAddressDto.CityCode;
                contactAddress.CountryCode = contactAddressDto.CountryCode;
                contactAddress.Entity = entityManager.LoadById(contactAddressDto.EntityID);
                contactAddress.PortCode = contactAddressDto.PortCode;
                contactAddress.Recipient = contactAddressDto.Recipient;
                contactAddress.RegionCode = contactAddressDto.RegionCode;
                contactAddress.Status = contactAddressDto.Status;
                contactAddress.ZipCode = contactAddressDto.ZipCode;
            }
            return contactAddress;
        }

        /// <summary>
        /// Copies the organisation fields to a DTO. PaymentTerm is flattened to its Id without a
        /// null check, so every organisation converted here must have a payment term.
        /// </summary>
        public static DTO.BA.OrganizationDTO ConvertOrganizationDomainToDTO(DOBA.Organization org)
        {
            if (org == null)
            {
                return null;
            }
            DTO.BA.OrganizationDTO orgDTO = new DTO.BA.OrganizationDTO();
            orgDTO.OrgCode = org.OrgCode;
            orgDTO.BizRegCode = org.BizRegCode;
            orgDTO.BusinessScope = org.BusinessScope;   
            orgDTO.CorporateRep = org.CorporateRep;
            orgDTO.CorporationType=org.CorporationType;
            orgDTO.Id=org.Id;
            orgDTO.Fax=org.Fax;
            orgDTO.GlobalACCode=org.GlobalACCode;
            orgDTO.GlobalBusinessID=org.GlobalBusinessID;
            // PaymentMethod, ShipmentMethod and ShipmentTerm are copied only when non-null,
            // leaving the DTO's initial value otherwise.
            if(org.PaymentMethod != null)
            {
                orgDTO.PaymentMethod=org.PaymentMethod;
            }
            orgDTO.PaymentTermID=org.PaymentTerm.Id;
            orgDTO.RegisterDate=org.RegisterDate;
            orgDTO.RegisterFund=org.RegisterFund;
            if(org.ShipmentMethod != null)
            {
                orgDTO.ShipmentMethod=org.ShipmentMethod;
            }
            if (org.ShipmentTerm != null)
            {
                orgDTO.ShipmentTerm=org.ShipmentTerm;
            }
            orgDTO.TaxNo=org.TaxNo;
            orgDTO.TaxRegDate=org.TaxRegDate;
            orgDTO.Telephone=org.Telephone;
            orgDTO.Website=org.Website;
            return orgDTO;
        }


        /// <summary>
        /// Builds a new Organization from every DTO field, with no Id branch and no load of a
        /// stored organisation. The result therefore carries exactly the DTO's values, including
        /// nulls for the payment and shipment methods and terms. The payment term is resolved
        /// through PaymentTermManager.LoadById, whereas the update path of
        /// ConvertOrgEntityDTOToDomain uses GetById.
        /// </summary>
        public static DOBA.Organization ConvertOrganizationDTOToDomain(DTO.BA.OrganizationDTO orgDto)
        {
            if (orgDto == null)
            {
                return null;
            }
            DOBA.Organization org = new DOBA.Organization();
            MOBA.EntityManager entityManager = new MOBA.EntityManager();
            MOBA.UserManager userManager = new MOBA.UserManager();
            MOFI.PaymentTermManager PaymentTermManager = new MOFI.PaymentTermManager();
            org.OrgCode = orgDto.OrgCode;
            org.BizRegCode = orgDto.BizRegCode;
            org.BusinessScope = orgDto.BusinessScope;
            org.CorporateRep = orgDto.CorporateRep;
            org.CorporationType = orgDto.CorporationType;
            org.Id = orgDto.Id;
            org.Fax = orgDto.Fax;
            org.GlobalACCode = orgDto.GlobalACCode;
            org.GlobalBusinessID = orgDto.GlobalBusinessID;
            org.PaymentMethod = orgDto.PaymentMethod;
            org.PaymentTerm = PaymentTermManager.LoadById(orgDto.PaymentTermID);
            org.RegisterDate = orgDto.RegisterDate;
            org.RegisterFund = orgDto.RegisterFund;
            org.ShipmentMethod = orgDto.ShipmentMethod;
            org.ShipmentTerm = orgDto.ShipmentTerm;
            org.TaxNo = orgDto.TaxNo;
            org.TaxRegDate = orgDto.TaxRegDate;
            org.Telephone = orgDto.Telephone;
            org.Website = orgDto.Website;
            return org;
        }

        /// <summary>
        /// Copies the payment term's code, name and Id, and the Id lands in the DTO's PaymentTermID
        /// property.
        /// </summary>
        public static DTO.FI.PaymentTermDTO ConvertPaymentTermDomainToDTO(DOFI.PaymentTerm paymentterm)
        {
            if (paymentterm == null)
            {
                return null;
            }
            DTO.FI.PaymentTermDTO paymenttermDTO = new DTO.FI.PaymentTermDTO();
            paymenttermDTO.PaymentTermCode = paymentterm.PaymentTermCode;
            paymenttermDTO.PaymentTermID = paymentterm.Id;
            paymenttermDTO.PaymentTermName = paymentterm.PaymentTermName;
            return paymenttermDTO;
        }

    }
}
