/*
 * Gives BP records a manager on ManagerBase, adding four lookups. Each one builds a fresh criteria
 * on BP, joins a single association (OriginalBP, Entity, OwnerEntity or PartnerEntity), and
 * matches that association's Id to the argument. Every lookup returns all matches unpaged and
 * unordered, and an empty list when none match.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// BP的管理类。
	/// </summary>
	public class BPManager : ManagerBase<BP, int>
	{		
    public BPManager()
    {
    }
    
    public BPManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Filters through OriginalBP, so rows with no original BP are never returned.
        /// </summary>
        public IList<BP> GetByOriginalBPID(System.Int32 originalBP)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BP));
            ICriteria originalBPCriteria = criteria.CreateCriteria("OriginalBP");
            originalBPCriteria.Add(Restrictions.Eq("Id", originalBP));
            return criteria.List<BP>();
        }
        
        /// <summary>
        /// Filters through the Entity association by the given entity Id.
        /// </summary>
        public IList<BP> GetByEntityID(System.Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BP));
            ICriteria entityCriteria = criteria.CreateCriteria("Entity");
            entityCriteria.Add(Restrictions.Eq("Id", entity));
            return criteria.List<BP>();
        }
        
        /// <summary>
        /// Filters through OwnerEntity, which is a separate association from Entity even when both
        /// may hold the same id.
        /// </summary>
        public IList<BP> GetByOwnerEntityID(System.Int32 ownerEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BP));
            ICriteria ownerEntityCriteria = criteria.CreateCriteria("OwnerEntity");
            ownerEntityCriteria.Add(Restrictions.Eq("Id", ownerEntity));
            return criteria.List<BP>();
        }
        
        /// <summary>
        /// Filters through PartnerEntity; rows whose partner is null never match.
        /// </summary>
        public IList<BP> GetByPartnerEntityID(System.Int32 partnerEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BP));
            ICriteria partnerEntityCriteria = criteria.CreateCriteria("PartnerEntity");
            partnerEntityCriteria.Add(Restrictions.Eq("Id", partnerEntity));
            return criteria.List<BP>();
        }
        
        
	}
}
