/*
 * Provides generic ManagerBase data access for int-keyed OrgEntity records, with only a
 * parameterless constructor and no session-taking one.
 */
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for OrgEntityManager.
	/// </summary>
	public class OrgEntityManager : ManagerBase<OrgEntity, int>
	{
		
		public OrgEntityManager()
		{
		}
      }

}
