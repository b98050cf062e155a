/*
 * Loads AccountingYear rows by SOBID and AccYear, given either as numbers or as the caret-joined
 * text of AccountingYear.Id. The string override parses that text and forwards the numbers to the
 * numeric overload.
 */
using System;
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
	public class AccountingYearManager : ManagerBase<AccountingYear, string>
	{
		#region frame code
		
		public AccountingYearManager() {}
		
		public AccountingYearManager(INHibernateSession session) : base(session){}
		
		/// <summary>
		/// Constructs the natural key and passes through to the underlying method.
		/// </summary>
		/// <param name="id">The Natural Key to the get.</param>
		/// <returns>
		///	Owned type: AccountingYear
		/// </returns>
		public override AccountingYear GetById(string id)
		{
			// Exactly two tokens are required: "7^11" passes and "7^11^3" throws. A non-numeric
			// part fails in int.Parse with a FormatException.
			string[] tokens = id.Split(new char[] { '^' });
			if (tokens.Length != 2)
			{
				throw new Exception("Invalid Id for AccountingYearManager.GetById");
			}
			
			int sOBID = int.Parse(tokens[0]);
			int accYear = int.Parse(tokens[1]);
			return GetById(sOBID, accYear);
		}
		#endregion // frame code
        /// <summary>
        /// A missing row raises ObjectDeletedException instead of returning null, and more than one
        /// match makes UniqueResult throw.
        /// </summary>
        public AccountingYear GetById(int sOBID, int accYear)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(AccountingYear));
            criteria.Add(Expression.Eq("SOBID", sOBID));
            criteria.Add(Expression.Eq("AccYear", accYear));
            AccountingYear accountingYear = (AccountingYear)criteria.UniqueResult();

            if (accountingYear == null)
            {
                throw new ObjectDeletedException("", null, null);
            }

            return accountingYear;
        }
		
        public IList<AccountingYear> GetBySOBID(int sOBID)
        {
            return Session.GetISession().CreateCriteria(typeof(AccountingYear))
                .CreateCriteria("SOBID")
                .Add(Expression.Eq("Id", sOBID))
                .List<AccountingYear>();
		}
	}
}
