/*
 * Records one assignment under a WorkGroup, holding an integer group code, free-text comments, a
 * version byte array and a link back to the owning WorkGroup. All members are plain get/set
 * accessors.
 */
using System;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable()]
    public class WorkGroupAssign : BusinessBase<int>
    {
        #region Constructor
    
        public WorkGroupAssign()
        {
        }
    
        #endregion

        #region Hashcode compute
    
        
        /// <summary>
        /// Only GroupCode, Comments and Version feed the hash. Reassigning WorkGroup does not
        /// change it, while changing GroupCode from 0 to 5 does.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            
            stringBuilder.Append(this.GetType().FullName);
            stringBuilder.Append(_groupCode);
            stringBuilder.Append(_comments);
            stringBuilder.Append(_version);
     
            return stringBuilder.ToString().GetHashCode();
        }
        
        #endregion

        #region Private Fields
        /// <summary>
        /// GroupCode is a separate integer, not the WorkGroup link below; setting one does not
        /// update the other.
        /// </summary>
        private int _groupCode;
        private string _comments;
        private byte[] _version;
        #endregion        
        
        #region Public Properties

        public virtual int GroupCode
		{
			get { return _groupCode; }
			set { _groupCode = value; }
		}

        public virtual string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}

        public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}

		private WorkGroup _workGroup;
        public virtual WorkGroup WorkGroup
		{
			get { return _workGroup; }
			set { _workGroup = value; }
		}
        #endregion
    }	
}
