/*
 * Holds one accounting year row keyed by SOBID and AccYear. Id renders that pair as caret-joined
 * text, which AccountingYearManager.GetById parses back into numbers.
 */
using System;
using System.Text;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
	[Serializable]
	public class AccountingYear : BusinessBase<string>
    {	
    	#region Fields
    	
    	private int _sOBID;
    	private int _accYear;
    	private int _status;
    	/// <summary>
    	/// Non-nullable dates hold DateTime.MinValue until set, so an unset date cannot be told
    	/// apart from a stored minimum value.
    	/// </summary>
    	private DateTime _beginDate = default(DateTime);
    	private DateTime _endDate = default(DateTime);
    	
    	#endregion // Fields
    	
        #region Constructor
        
        public AccountingYear()
        {
		}
        
    	#endregion // Constructor
    	
    	#region Equals and HashCode
    	
    	/// <summary>
    	/// Hashes the type name plus all five fields as one string. The values are joined without
    	/// separators, and any change to a field alters the result.
    	/// </summary>
    	public override int GetHashCode()
    	{
    		StringBuilder stringHashCodeBuilder = new StringBuilder();
    		
    		stringHashCodeBuilder.Append(GetType().FullName);
    		stringHashCodeBuilder.Append(_sOBID);
    		stringHashCodeBuilder.Append(_accYear);
    		stringHashCodeBuilder.Append(_beginDate);
    		stringHashCodeBuilder.Append(_endDate);
    		stringHashCodeBuilder.Append(_status);
    		
    		return stringHashCodeBuilder.ToString().GetHashCode();
    	}
    	
    	#endregion // Equals and HashCode
    	
        #region Identity

		/// <summary>
		/// For SOBID 7 and AccYear 11 this yields "7^11". There is no period part, unlike the
		/// three-part key of AccountingPeriod.
		/// </summary>
		public override string Id
		{
			get
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(_sOBID.ToString());
				stringBuilder.Append("^");
				stringBuilder.Append(_accYear.ToString());
				return stringBuilder.ToString();
			}
		}
        #endregion
    	
    	#region Public Properties
		virtual public int SOBID
    	{
    		get{ return _sOBID;}
    		set{ _sOBID = value;}
    	}

		virtual public int AccYear
    	{
    		get{ return _accYear;}
    		set{ _accYear = value;}
    	}

		virtual public DateTime BeginDate
    	{
    		get{ return _beginDate;}
    		set{ _beginDate = value;}
    	}

		virtual public DateTime EndDate
    	{
    		get{ return _endDate;}
    		set{ _endDate = value;}
    	}

		virtual public int Status
    	{
    		get{ return _status;}
    		set{ _status = value;}
    	}

    	#endregion // Public Properties
    }
}
