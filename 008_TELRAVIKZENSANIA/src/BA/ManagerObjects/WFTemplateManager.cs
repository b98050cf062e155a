/*
 * Writes WFTemplate rows and reads integer ids through two NHibernate named queries. Both queries
 * come from the session held by NHibernateSessionManager.Instance, not from the inherited Session.
 * AddWFTemplate copies each template value into a query parameter and runs the statement.
 * GetLatestWFTemplateIdsByEntityId binds one entity id and returns the integer column its query
 * selects.
 */
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class WFTemplateManager : ManagerBase<WFTemplate,int>
    {
        public void AddWFTemplate(WFTemplate template)
        {
            // The parameter names below must match those declared in the named query. CreatedUser
            // and UpdatedUser must be non-null, because their Id is read before the statement
            // runs.
            IQuery query;
            query = NHibernateSessionManager.Instance.Session.GetISession().GetNamedQuery("AddWFTemplate");

            query.SetInt32("EntityID", template.EntityID);
            query.SetInt32("MsgTypeCode", template.MsgTypeCode);
            query.SetString("TemplateName", template.TemplateName);
            query.SetString("TemplateContent", template.TemplateContent);
            query.SetString("TemplateLayout", template.TemplateLayout);
            query.SetString("TemplateRules", template.TemplateRules);
            query.SetInt32("Status", template.Status);
            query.SetInt32("CreatedUserID", template.CreatedUser.Id);
            query.SetDateTime("CreatedDate", template.CreatedDate);
            query.SetDateTime("UpdatedDate", template.UpdatedDate);
            query.SetInt32("UpdatedUserID", template.UpdatedUser.Id);

            // Executes the named statement. The affected-row count it returns is dropped, and no
            // generated key is copied back onto template.
            query.ExecuteUpdate();
        }

        /// <summary>
        /// Query the WFTemplaets by the EntityId
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public List<int> GetLatestWFTemplateIdsByEntityId(int entityId)
        {
            IQuery query = NHibernateSessionManager.Instance.Session.GetISession().GetNamedQuery("GetLatestWFTemplateByEntityId");
            query.SetInt32("EntityID", entityId);

            // Because of the as cast, a result list that is not a List<int> comes back as null
            // instead of throwing.
            return query.List<int>() as List<int>;
        }

        public WFTemplateManager() { }
        public WFTemplateManager(INHibernateSession session)
            : base(session) { }

    }
}
