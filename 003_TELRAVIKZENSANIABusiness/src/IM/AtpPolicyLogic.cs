/*
 * Reads and saves the ATP policy of an entity through ATPPolicyManager, converting between
 * ATPPolicyDTO and ATPPolicy with ATPPolicyFactory in both static calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.Business.Factory.IM;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.IM
{
    public class AtpPolicyLogic
    {
        public static ATPPolicyDTO GetAtpPolicyById(int entityId)
        {
            ZENSANIAList<ATPPolicy> atppolicyList = new ZENSANIAList<ATPPolicy>();
            ATPPolicyManager atppolicyManager = new ATPPolicyManager();
            List<Filter> filters = new List<Filter>();
            // Despite the method name, the parameter is matched against the policy's Entity.Id,
            // not against the policy's own id.
            filters.Add(Filter.Equal("Entity.Id",entityId));
            atppolicyList =atppolicyManager.GetByCriteria(filters);
            // Returns null when nothing is found; when several policies match, only the first is
            // returned.
            if(atppolicyList==null||atppolicyList.Items.Count<1)
            {
                return null;
            }
            return ATPPolicyFactory.ConvertDomainToDTO(atppolicyList.Items[0]);
        }

        public static ATPPolicyDTO SaveOrUpdateAtpPolicy(ATPPolicyDTO dto)
        {
            ATPPolicyManager atppolicyManager = new ATPPolicyManager();
            ATPPolicy Atppolicy =ATPPolicyFactory.ConvertDTOToDomain(dto);
            atppolicyManager.SaveOrUpdate(Atppolicy);
            // The DTO is rebuilt from the domain object after SaveOrUpdate, so the caller receives
            // the saved state and its own DTO reference is left unchanged.
            dto =ATPPolicyFactory.ConvertDomainToDTO(Atppolicy);
            return dto;
        }
    }
}
