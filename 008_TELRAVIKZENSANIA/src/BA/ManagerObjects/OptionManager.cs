/*
 * Reads Option records per entity. GetOptionValue resolves a named option through three scopes in
 * turn: the given entity, then its BGEntity, then the entity with Id 1. It returns the first
 * OptionValue found, or null when no scope has the option.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for OptionManager.
	/// </summary>
	public class OptionManager : ManagerBase<Option, int>
	{
		public string GetOptionValue(int entityId, string optionKey)
		{
			Option item =
				new Search<Option>()
					.AddCondition(Restrictions.Eq("Entity.Id", entityId))
					.AddCondition(Restrictions.Eq("OptionName", optionKey) ) 
					.GetSingleInstance ();
			if (item != null) return item.OptionValue;

			EntityManager em = new EntityManager();
			Entity e = em.GetById(entityId);
			// This step is skipped when the entity is missing or has no BGEntity; item then stays
			// null and the lookup falls through to entity 1. For example, entity 7 whose BGEntity
			// is 3 is tried as 7, then 3, then 1.
			if (e != null && e.BGEntity != null)
			{
				item = new Search<Option>()
					.AddCondition(Restrictions.Eq("Entity.Id", e.BGEntity.Id))
					.AddCondition(Restrictions.Eq("OptionName", optionKey) ) 
					.GetSingleInstance();
			}
			if (item != null) return item.OptionValue;

			item =
				new Search<Option>()
					.AddCondition(Restrictions.Eq("Entity.Id", 1))
					.AddCondition(Restrictions.Eq("OptionName", optionKey) ) 
					.GetSingleInstance ();
			if (item != null) return item.OptionValue;

			return null;
		}
		public OptionManager()
		{
		}
		
		public OptionManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Option> GetByEntityID(int entity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Option)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<Option>();
             
            
        }
		
      }

}
