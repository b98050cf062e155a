/*
 * Copies data both ways between PRTypeAssign domain objects and PRTypeAssignDTO transfer objects.
 * Domain-to-DTO copies scalar fields and flattens the PRType reference to its Id. DTO-to-domain
 * first gets a target object: a new one when the DTO Id is 0, otherwise the stored record loaded
 * through PRTypeAssignManager. It then overwrites the editable fields and reloads PRType by its
 * Id. Each direction ends by calling a completion hook; both hooks are empty here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PRTypeAssignFactory
    {
		#region Convert Entity methods
        private static void OnConvertDomainToDTOCompleted(PRTypeAssign domain, PRTypeAssignDTO dto)
        {
           
            
        }

        private static void OnConvertDTOToDomainCompleted(PRTypeAssignDTO dto, PRTypeAssign domain)
        {
           

        }
        /// <summary>
        /// Returns null for a null domain object; otherwise it creates a new DTO and lets the
        /// two-argument overload fill it in place.
        /// </summary>
        public static PRTypeAssignDTO ConvertDomainToDTO(PRTypeAssign domain)
        {
			if (domain == null)
				return null;
            PRTypeAssignDTO dto = new PRTypeAssignDTO();
            PRTypeAssignFactory.ConvertDomainToDTO(domain, dto);
			return dto;
        }
        public static void ConvertDomainToDTO(PRTypeAssign domain, PRTypeAssignDTO dto)
        {
			if (domain == null)
			{
                dto = null;
				return;
			}

			if (dto == null)
                dto = new PRTypeAssignDTO();
			 		 
						
						dto.Id = domain.Id;
							 													dto.PUGroupCode = domain.PUGroupCode;
							 													dto.Comments = domain.Comments;
							 							// PRType is dereferenced without a check, so a
							 							// domain object with no PRType throws here.
							 							dto.PRTypeID = domain.PRType.Id;
			 

            PRTypeAssignFactory.OnConvertDomainToDTOCompleted(domain, dto);
        }
        
        /// <summary>
        /// Converts each item through the one-argument overload, so a null entry becomes a null
        /// DTO. The source list's TotalRecordCount is carried over unchanged.
        /// </summary>
        public static ZENSANIAList<PRTypeAssignDTO> ConvertDomainToDTO(ZENSANIAList<PRTypeAssign> lstDomain)
        {
            List<PRTypeAssignDTO> lst = lstDomain.Items.Select(p => PRTypeAssignFactory.ConvertDomainToDTO(p)).ToList();
            ZENSANIAList<PRTypeAssignDTO> result = new ZENSANIAList<PRTypeAssignDTO>(lst)
            {
                TotalRecordCount = lstDomain.TotalRecordCount,
            };
            return result;
        }        
        
        public static PRTypeAssign ConvertDTOToDomain(PRTypeAssignDTO dto)
        {
			if (dto == null)
				return null;

            // An Id of 0 marks a new record. For example, Id 0 gives a fresh PRTypeAssign, while
            // Id 15 gives LoadById(15), whose fields the DTO then overwrites.
            PRTypeAssign domain = dto.Id.Equals(0) ? new PRTypeAssign() : new PRTypeAssignManager().LoadById(dto.Id);

            PRTypeAssignFactory.ConvertDTOToDomain(dto, domain);
			return domain;
        }

        public static void ConvertDTOToDomain(PRTypeAssignDTO dto, PRTypeAssign domain)
        {
			if (dto == null)
			{
                domain = null;
				return;
			}

			if (domain == null)
                domain = dto.Id.Equals(0) ? new PRTypeAssign() : new PRTypeAssignManager().LoadById(dto.Id);                        
						 													// The Id itself is not copied, because the object's
						 													// identity already comes from how it was created or
						 													// loaded above.
						 													domain.PUGroupCode = dto.PUGroupCode;
							 													domain.Comments = dto.Comments;
							 							// Each conversion reads PRType from the data layer
							 							// by PRTypeID, so a DTO carrying an Id that is not
							 							// stored gets whatever LoadById returns for it.
							 							domain.PRType = new PRTypeManager().LoadById(dto.PRTypeID);
			 
            PRTypeAssignFactory.OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
