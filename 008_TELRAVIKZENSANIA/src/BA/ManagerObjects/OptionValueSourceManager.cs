/*
 * Lists OptionValueSource rows for an option name in the language of the calling thread, on top of
 * the generic ManagerBase access.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using System.Threading;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for OptionValueSourceManager.
	/// </summary>
	public class OptionValueSourceManager : ManagerBase<OptionValueSource, int>
	{
		public ZENSANIAList<OptionValueSource> GetOptionValueSource(string optionName)
		{
			// The language filter uses the current UI culture's Name, such as en-US, so the same
			// option name can return different rows on threads with different cultures.
			return new Search<OptionValueSource>()
				.AddCondition(Restrictions.Eq("LanguageCode" , Thread.CurrentThread.CurrentUICulture.Name))
				.AddCondition(Restrictions.Eq("OptionName" , optionName))
				.List();
		}
		public OptionValueSourceManager()
		{
		}
		
		public OptionValueSourceManager(INHibernateSession session) : base(session) {}  
        
      }

}
