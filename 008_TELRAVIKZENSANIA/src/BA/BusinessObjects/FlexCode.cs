/*
 * Describes one flex-code definition for a document type name and field name, owned by an Entity,
 * with a separator, an automation flag and audit stamps. A FlexCode holds a list of
 * FlexCodeSegment objects, each segment holds FlexCodeSequence objects, and each sequence holds
 * FlexCodeSequenceValue objects, forming a tree of plain references. This class only stores its
 * part of that tree and performs no checks.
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
	public class FlexCode: BusinessBase<int>
	{
				
		#region Attributs
		
		
		/// <summary>
		/// DocTypeName, FieldName and IsAutomation start as empty strings; Comments and Separator
		/// start as null and add nothing to the hash text until set.
		/// </summary>
		private string _docTypeName = String.Empty;
		
		private string _fieldName = String.Empty;
		
		private string _comments;
		
		private string _separator;
		
		/// <summary>
		/// IsAutomation is a string rather than a bool, so its exact text enters the hash.
		/// </summary>
		private string _isAutomation = String.Empty;
		
		private DateTime _updatedDate = new DateTime();
		
		private DateTime _createdDate = new DateTime();
		
		private User _createdUser;
		
		private User _updatedUser;
		
		private byte[] _version;
		
		private Entity _entity;
		
		/// <summary>
		/// Starts empty so the segment list is not null on a new object; the getter returns the
		/// list itself, so callers add segments to it directly.
		/// </summary>
		private IList<FlexCodeSegment> _flexCodeSegments = new List<FlexCodeSegment>();
		    #endregion
			
		    #region Constructors
        public FlexCode() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Builds the hash from the type name and scalar fields only; Entity, the users and the
        /// segment list are left out, so adding segments does not change the hash. _updatedDate is
        /// appended before _createdDate, and reordering them changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._docTypeName);          	      
			hashCodeStrBld.Append(this._fieldName);          	      
			hashCodeStrBld.Append(this._comments);          	      
			hashCodeStrBld.Append(this._separator);          	      
			hashCodeStrBld.Append(this._isAutomation);          	      
			hashCodeStrBld.Append(this._updatedDate);          	      
			hashCodeStrBld.Append(this._createdDate);          	      
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual string DocTypeName 
		{
		    get { return _docTypeName;  }
		    set { _docTypeName = value; }
		}
		
		
		public virtual string FieldName 
		{
		    get { return _fieldName;  }
		    set { _fieldName = value; }
		}
		
		
		public virtual string Comments 
		{
		    get { return _comments;  }
		    set { _comments = value; }
		}
		
		
		public virtual string Separator 
		{
		    get { return _separator;  }
		    set { _separator = value; }
		}
		
		
		public virtual string IsAutomation 
		{
		    get { return _isAutomation;  }
		    set { _isAutomation = value; }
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
		
		
		public virtual Entity Entity 
		{
		    get { return _entity;  }
		    set { _entity = value; }
		}
		
		public virtual IList<FlexCodeSegment> FlexCodeSegments 
		{
		    get { return _flexCodeSegments;  }
		    set { _flexCodeSegments = value; }
		}
		#endregion
	}
}
