/*
 * Links one Contact to one WorkGroup as a detail row, with comments and a version byte array. Its
 * properties are plain accessors with no checks.
 */
using System;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable()]
    public class WorkGroupDetail : BusinessBase<int>
    {
        #region Constructor
    
        public WorkGroupDetail()
        {
        }
    
        #endregion

        #region Hashcode compute
    
        
        /// <summary>
        /// Only Comments and Version feed the hash. Two details that point to different contacts or
        /// work groups but have the same comments and the same version hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            
            stringBuilder.Append(this.GetType().FullName);
            stringBuilder.Append(_comments);
            stringBuilder.Append(_version);
     
            return stringBuilder.ToString().GetHashCode();
        }
        
        #endregion

        #region Private Fields
        private string _comments;
        private byte[] _version;
        #endregion        
        
        #region Public Properties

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

		private Contact _contact;
        public virtual Contact Contact
		{
			get { return _contact; }
			set { _contact = value; }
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
