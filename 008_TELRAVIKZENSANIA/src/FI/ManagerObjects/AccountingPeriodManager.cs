/*
 * Loads AccountingPeriod rows by their three-part key. The string GetById override splits
 * caret-joined text, such as the Id property produces, and parses each part as an int. It passes
 * the numbers to the numeric overload, which runs a criteria query on SOBID, AccYear and
 * AccPeriod.
 */
using System;
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
	public class AccountingPeriodManager : ManagerBase<AccountingPeriod, string>
	{
		#region frame code
		
		public AccountingPeriodManager() {}
		
		public AccountingPeriodManager(INHibernateSession session) : base(session){}
		
		/// <summary>
		/// Constructs the natural key and passes through to the underlying method.
		/// </summary>
		/// <param name="id">The Natural Key to the get.</param>
		/// <returns>
		///	Owned type: AccountingPeriod
		/// </returns>
		public override AccountingPeriod GetById(string id)
		{
			// A key such as "7^11^3" splits into three tokens, while "7^11" or "7^11^3^1" throws.
			// A non-numeric part makes int.Parse throw FormatException, and a null id fails before
			// splitting.
			string[] tokens = id.Split(new char[] { '^' });
			if (tokens.Length != 3)
			{
				throw new Exception("Invalid Id for AccountingPeriodManager.GetById");
			}
			
			int sOBID = int.Parse(tokens[0]);
			int accYear = int.Parse(tokens[1]);
			int accPeriod = int.Parse(tokens[2]);
			return GetById(sOBID, accYear, accPeriod);
		}
		#endregion // frame code

        /// <summary>
        /// UniqueResult returns null when no row matches and throws when several do. The null case
        /// becomes an ObjectDeletedException, so this method never returns null.
        /// </summary>
        public AccountingPeriod GetById(int sOBID, int accYear, int accPeriod)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(AccountingPeriod));
            criteria.Add(Expression.Eq("SOBID", sOBID));
            criteria.Add(Expression.Eq("AccYear", accYear));
            criteria.Add(Expression.Eq("AccPeriod", accPeriod));

            AccountingPeriod accountingPeriod = (AccountingPeriod)criteria.UniqueResult();

            if (accountingPeriod == null)
            {
                throw new ObjectDeletedException("", null, null);
            }

            return accountingPeriod;
        }
		
        public IList<AccountingPeriod> GetBySOBIDAccYear(int sOBID, int accYear)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(AccountingPeriod));
            criteria.CreateCriteria("SOBID").Add(Expression.Eq("Id", sOBID));
            criteria.CreateCriteria("AccYear").Add(Expression.Eq("Id", accYear));
            return criteria.List<AccountingPeriod>();
		}
		
        public IList<AccountingPeriod> GetBySOBID(int sOBID)
        {
            return Session.GetISession().CreateCriteria(typeof(AccountingPeriod))
                .CreateCriteria("SOBID")
                .Add(Expression.Eq("Id", sOBID))
                .List<AccountingPeriod>();
		}
	}
}
