/*
 * Pairs an AttrSetting with an ItemFamily and carries an integer attribute number and a version
 * array.
 */
using System;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class FamilyDetail: BusinessBase<int>
	{
				
		#region Attributs
		private int _attrNo;
		
		private byte[] _version;
		
		private AttrSetting _attrSettingAttrSetting;
		
		private ItemFamily _itemFamilyItemFamily;
		    #endregion
			
		    #region Constructors
        public FamilyDetail() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Only the type name and _version go into the hash text, so AttrNo, AttrSetting and
        /// ItemFamily never affect the result; two objects that differ only in those fields hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual int AttrNo 
		{
		    get { return _attrNo;  }
		    set { _attrNo = value; }
		}
		
		
		public virtual byte[] Version 
		{
		    get { return _version;  }
		    set { _version = value; }
		}
		
		
		public virtual AttrSetting AttrSetting 
		{
		    get { return _attrSettingAttrSetting;  }
		    set { _attrSettingAttrSetting = value; }
		}
		
		
		public virtual ItemFamily ItemFamily 
		{
		    get { return _itemFamilyItemFamily;  }
		    set { _itemFamilyItemFamily = value; }
		}
		#endregion
	}
}
