/*
 * Holds the numbering settings of a sequence under one FlexCodeSegment: start and maximum values
 * as long, a step size, a cycle flag, a scope type and a byte flag, with audit stamps and a list
 * of FlexCodeSequenceValue objects. The class only stores these values; it computes no next number
 * and does not compare StartValue with MaxValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class FlexCodeSequence: BusinessBase<int>
	{
				
		#region Attributs
		
		/// <summary>
		/// StartValue and MaxValue are long while Increments is int, so the bounds can go beyond
		/// int range but a single step cannot.
		/// </summary>
		private long _startValue;
		
		private long _maxValue;
		
		private int _increments;
		
		/// <summary>
		/// IsCycle is a string that starts empty, not a bool.
		/// </summary>
		private string _isCycle = String.Empty;
		
		private int _scopeType;
		
		/// <summary>
		/// IncludeSegment is a byte and is appended to the hash as its decimal number.
		/// </summary>
		private byte _includeSegment;
		
		private DateTime _updatedDate = new DateTime();
		
		private DateTime _createdDate = new DateTime();
		
		private User _createdUser;
		
		private User _updatedUser;
		
		private byte[] _version;
		
		/// <summary>
		/// Setting this back reference does not add the sequence to the segment's FlexCodeSequences
		/// list.
		/// </summary>
		private FlexCodeSegment _flexCodeSegment;
		
		private IList<FlexCodeSequenceValue> _flexCodeSequenceValues = new List<FlexCodeSequenceValue>();
		    #endregion
			
		    #region Constructors
        public FlexCodeSequence() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Appends start, maximum and step with no separators, so start 1 with max 23 and start 12
        /// with max 3 give the same text when the later fields match.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._startValue);          	      
			hashCodeStrBld.Append(this._maxValue);          	      
			hashCodeStrBld.Append(this._increments);          	      
			hashCodeStrBld.Append(this._isCycle);          	      
			hashCodeStrBld.Append(this._scopeType);          	      
			hashCodeStrBld.Append(this._includeSegment);          	      
			hashCodeStrBld.Append(this._updatedDate);          	      
			hashCodeStrBld.Append(this._createdDate);          	      
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual long StartValue 
		{
		    get { return _startValue;  }
		    set { _startValue = value; }
		}
		
		
		public virtual long MaxValue 
		{
		    get { return _maxValue;  }
		    set { _maxValue = value; }
		}
		
		
		public virtual int Increments 
		{
		    get { return _increments;  }
		    set { _increments = value; }
		}
		
		
		public virtual string IsCycle 
		{
		    get { return _isCycle;  }
		    set { _isCycle = value; }
		}
		
		
		public virtual int ScopeType 
		{
		    get { return _scopeType;  }
		    set { _scopeType = value; }
		}
		
		
		public virtual byte IncludeSegment 
		{
		    get { return _includeSegment;  }
		    set { _includeSegment = value; }
		}
		
		
		public virtual DateTime UpdatedDate 
		{
		    get { return _updatedDate;  }
		    set { _updatedDate = value; }
		}
		
		
		public virtual DateTime CreatedDate 
		{
		    get { return _createdDate;  }
		    set { _createdDate = value; }
		}
		
		
		public virtual User CreatedUser 
		{
		    get { return _createdUser;  }
		    set { _createdUser = value; }
		}
		
		
		public virtual User UpdatedUser 
		{
		    get { return _updatedUser;  }
		    set { _updatedUser = value; }
		}
		
		
		public virtual byte[] Version 
		{
		    get { return _version;  }
		    set { _version = value; }
		}
		
		
		public virtual FlexCodeSegment FlexCodeSegment 
		{
		    get { return _flexCodeSegment;  }
		    set { _flexCodeSegment = value; }
		}
		
		public virtual IList<FlexCodeSequenceValue> FlexCodeSequenceValues 
		{
		    get { return _flexCodeSequenceValues;  }
		    set { _flexCodeSequenceValues = value; }
		}
		#endregion
	}
}
