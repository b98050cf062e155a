/*
 * Pairs a segment string and a long NextVal with references to an Entity and a FlexCodeSequence,
 * with no audit fields or version.
 */
using System;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class FlexCodeSequenceValue: BusinessBase<int>
	{
				
		#region Attributs
		
		
		private string _segmentStr;
		
		private long _nextVal;
		
		private Entity _entity;
		
		private FlexCodeSequence _flexCodeSequence;
		    #endregion
			
		    #region Constructors
        public FlexCodeSequenceValue() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Only SegmentStr and NextVal enter the hash text, so each change to NextVal changes the
        /// hash while the Entity and sequence references never do; a null SegmentStr adds nothing.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._segmentStr);          	      
			hashCodeStrBld.Append(this._nextVal);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual string SegmentStr 
		{
		    get { return _segmentStr;  }
		    set { _segmentStr = value; }
		}
		
		
		public virtual long NextVal 
		{
		    get { return _nextVal;  }
		    set { _nextVal = value; }
		}
		
		
		public virtual Entity Entity 
		{
		    get { return _entity;  }
		    set { _entity = value; }
		}
		
		
		public virtual FlexCodeSequence FlexCodeSequence 
		{
		    get { return _flexCodeSequence;  }
		    set { _flexCodeSequence = value; }
		}
		#endregion
	}
}
