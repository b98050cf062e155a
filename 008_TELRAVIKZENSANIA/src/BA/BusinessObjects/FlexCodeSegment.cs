/*
 * Describes one segment of a FlexCode: its number, name, width, value source, fixed value and
 * function name, plus audit stamps, a back reference to its FlexCode and a list of
 * FlexCodeSequence objects. Properties are virtual pass-throughs with no range checks, so
 * SegmentNo and SegmentWidth accept any int, including zero or negatives.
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
	public class FlexCodeSegment: BusinessBase<int>
	{
				
		#region Attributs
		
		private int _segmentNo;
		
		
		/// <summary>
		/// Only _segmentname starts as an empty string; _segmentValue and _funcName start as null.
		/// </summary>
		private string _segmentname = String.Empty;
		
		private int _segmentWidth;
		
		private int _valueSource;
		
		private string _segmentValue;
		
		private string _funcName;
		
		private DateTime _updatedDate = new DateTime();
		
		private DateTime _createdDate = new DateTime();
		
		private User _createdUser;
		
		private User _updatedUser;
		
		private byte[] _version;
		
		/// <summary>
		/// Setting this reference does not add the segment to that FlexCode's FlexCodeSegments
		/// list, so the caller must keep both sides in step.
		/// </summary>
		private FlexCode _flexCode;
		
		/// <summary>
		/// Starts as an empty list, and the getter hands out the stored list itself.
		/// </summary>
		private IList<FlexCodeSequence> _flexCodeSequences = new List<FlexCodeSequence>();
		    #endregion
			
		    #region Constructors
        public FlexCodeSegment() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Appends the segment number and then the name with no separator: number 1 with name "2A"
        /// and number 12 with name "A" both give "12A" after the type name. The parent FlexCode and
        /// the sequence list are left out.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._segmentNo);          	      
			hashCodeStrBld.Append(this._segmentname);          	      
			hashCodeStrBld.Append(this._segmentWidth);          	      
			hashCodeStrBld.Append(this._valueSource);          	      
			hashCodeStrBld.Append(this._segmentValue);          	      
			hashCodeStrBld.Append(this._funcName);          	      
			hashCodeStrBld.Append(this._updatedDate);          	      
			hashCodeStrBld.Append(this._createdDate);          	      
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual int SegmentNo 
		{
		    get { return _segmentNo;  }
		    set { _segmentNo = value; }
		}
		
		
		public virtual string Segmentname 
		{
		    get { return _segmentname;  }
		    set { _segmentname = value; }
		}
		
		
		public virtual int SegmentWidth 
		{
		    get { return _segmentWidth;  }
		    set { _segmentWidth = value; }
		}
		
		
		public virtual int ValueSource 
		{
		    get { return _valueSource;  }
		    set { _valueSource = value; }
		}
		
		
		public virtual string SegmentValue 
		{
		    get { return _segmentValue;  }
		    set { _segmentValue = value; }
		}
		
		
		public virtual string FuncName 
		{
		    get { return _funcName;  }
		    set { _funcName = value; }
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
		
		
		public virtual FlexCode FlexCode 
		{
		    get { return _flexCode;  }
		    set { _flexCode = value; }
		}
		
		public virtual IList<FlexCodeSequence> FlexCodeSequences 
		{
		    get { return _flexCodeSequences;  }
		    set { _flexCodeSequences = value; }
		}
		#endregion
	}
}
