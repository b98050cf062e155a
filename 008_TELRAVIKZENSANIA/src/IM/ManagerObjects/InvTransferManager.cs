/*
 * Reads InvTransfer headers with NHibernate criteria queries, each lookup filtering on the Id of
 * one associated entity or storage area. It also computes the highest line number among one
 * transfer's detail rows. Each method creates its own criteria from the session held by the base
 * manager, so calls share no query state. The lookups return unordered lists, which are empty when
 * nothing matches.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System;
    using System.Collections.Generic;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

    public class InvTransferManager : ManagerBase<InvTransfer,System.Int32>
    {
	/// <summary>
	/// Returns the largest LineNumber among the InvTransferDetail rows whose InvTransfer has Id
	/// iaId. The root query is on the detail entity, not on InvTransfer.
	/// </summary>
	public int GetMaxLineNumberById(int iaId)
	{
		ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferDetail));
		 	ICriteria _iaCriteria=_criteria.CreateCriteria("InvTransfer");
			_iaCriteria.Add(Expression.Eq("Id",iaId));
			// The Max projection makes the query yield one aggregate value instead of entities,
			// which is why UniqueResult rather than List reads it.
			_criteria.SetProjection(Projections.Max("LineNumber"));
			
		return Convert.ToInt32(_criteria.UniqueResult());
	}
	
        
        public InvTransferManager()
            :base()
        {
        }
        
        public InvTransferManager(INHibernateSession session)
            : base(session)
        {
        }
        public System.Collections.Generic.IList<InvTransfer> GetByEntityID(int  entity)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransfer));
		 	 // The join through Entity leaves out transfers with no Entity; the Id test applies to
		 	 // the joined row.
		 	 ICriteria _entityCriteria=_criteria.CreateCriteria("Entity");
		 	 _entityCriteria.Add(Expression.Eq("Id",entity));
		 	return _criteria.List<InvTransfer>();
        }

        public System.Collections.Generic.IList<InvTransfer> GetByFromEntityID(int  fromEntity)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransfer));
		 	 // Same as GetByEntityID, but joined through the FromEntity association.
		 	 ICriteria _fromEntityCriteria=_criteria.CreateCriteria("FromEntity");
		 	 _fromEntityCriteria.Add(Expression.Eq("Id",fromEntity));
		 	return _criteria.List<InvTransfer>();
        }

        public System.Collections.Generic.IList<InvTransfer> GetByPartnerEntityID(int  partnerEntity)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransfer));
		 	 // Joined through PartnerEntity, a separate association from Entity, FromEntity and
		 	 // ToEntity.
		 	 ICriteria _partnerEntityCriteria=_criteria.CreateCriteria("PartnerEntity");
		 	 _partnerEntityCriteria.Add(Expression.Eq("Id",partnerEntity));
		 	return _criteria.List<InvTransfer>();
        }

        public System.Collections.Generic.IList<InvTransfer> GetByToEntityID(int  toEntity)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransfer));
		 	 // Filters on the receiving side, ToEntity.
		 	 ICriteria _toEntityCriteria=_criteria.CreateCriteria("ToEntity");
		 	 _toEntityCriteria.Add(Expression.Eq("Id",toEntity));
		 	return _criteria.List<InvTransfer>();
        }

        public System.Collections.Generic.IList<InvTransfer> GetByFromStorageAreaID(int  fromStorageArea)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransfer));
		 	 // Matches the source storage area only; use GetByToStorageAreaID for the destination.
		 	 ICriteria _fromStorageAreaCriteria=_criteria.CreateCriteria("FromStorageArea");
		 	 _fromStorageAreaCriteria.Add(Expression.Eq("Id",fromStorageArea));
		 	return _criteria.List<InvTransfer>();
        }

        public System.Collections.Generic.IList<InvTransfer> GetByToStorageAreaID(int  toStorageArea)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransfer));
		 	 // Matches the destination storage area only.
		 	 ICriteria _toStorageAreaCriteria=_criteria.CreateCriteria("ToStorageArea");
		 	 _toStorageAreaCriteria.Add(Expression.Eq("Id",toStorageArea));
		 	return _criteria.List<InvTransfer>();
        }
    }
}
