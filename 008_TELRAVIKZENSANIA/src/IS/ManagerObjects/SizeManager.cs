/*
 * Data access for Size records with int keys, adding lookups by size group id and by size code.
 * The first runs NHibernate criteria on this manager's own session; the second runs on a new
 * SizeManager.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using System.Collections.Generic;
    using System.Linq;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;

    public class SizeManager : ManagerBase<Size, int>
    {
        public SizeManager()
        {
            
        }
        public SizeManager(INHibernateSession session)
            : base(session)
        {
   
        }
        public  IList<Size> GetBySizeGroupID(int sizeGroupSizeGroup)
        {
            // Joins Size to its SizeGroup association and keeps the rows whose group Id equals the
            // argument, returning an empty list when none match. The sub-criteria uses an inner
            // join, so sizes without a group never match.
            ICriteria criteria = base.Session.GetISession().CreateCriteria(typeof(Size));
            ICriteria crSizeGroup = criteria.CreateCriteria("SizeGroup");
            crSizeGroup.Add(Restrictions.Eq("Id", sizeGroupSizeGroup));
            return criteria.List<Size>();
        }

        /// <summary>
        /// 根据Size Code取值
        /// </summary>
        /// <param name="code">size</param>
        /// <returns>size</returns>
        public Size GetBySizeCode(string code)
        {
            // Returns the first Size with an equal SizeCode, or null when none match.
            Filter f = Filter.Equal("SizeCode", code);

            SizeManager manager = new SizeManager();
            List<Size> list = manager.GetByCriteria(f).Items.ToList<Size>();
            if (list.Count > 0)
            {
                return list.First<Size>();
            }
            return null;
        }
    }
}
