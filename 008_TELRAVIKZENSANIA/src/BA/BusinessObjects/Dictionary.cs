/*
 * Holds one dictionary entry as a serializable object: an integer DicValue and SeqNumber under a
 * DictionaryType, with a list of DictionaryLn lines and audit fields. IsDefault is stored as text,
 * and IsDefault_Bool converts it to and from a bool. The logical identity pairs a path to the
 * owning type's Id with DicValue. GetHashCode hashes the type name and the scalar fields.
 */
using System;
using System.Text;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using System.Collections.Generic;

// This is a business based table file

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Dictionary
    /// Dictionary
    /// </summary>
    [Serializable]
    public class Dictionary : BusinessBase<Int32>, ILogicIdentity
    {         public virtual bool IsDefault_Bool{
            // Reading maps "Y" to true and "N" to false and matches case exactly. Any other text,
            // including lowercase letters and null, throws ArgumentOutOfRangeException with the
            // row's Id in the text. A new Dictionary has IsDefault null, so this getter throws
            // until a value is assigned.
            get{
                switch(IsDefault){
                    case "Y": return true;
                    case "N": return false;
                    default: throw new ArgumentOutOfRangeException(string.Format("The value of the field \"IsDefault\" is Out of Range(Y/N) in the table BA_Dictionary. (Id: {0})", Id));
                }
            }
            // Writing stores "Y" or "N", so a value written here can be read back without
            // throwing.
            set{
                IsDefault = value ? "Y" : "N";
            }
        }

         #region ILogicIdentity Members

         public virtual String[] GetLogicIdentityPropertyNames()
         {
             // Returns a new array on each call. The first path goes through the
             // DictionaryTypeCoDictionaryType property to its Id, and both literals must track the
             // property names as they stand.
             return new String[] {"DictionaryTypeCoDictionaryType.Id","DicValue"};
         }

         #endregion ILogicIdentity Members

        #region Fields And Properties

        private Int32 _dicValue;

        private Int32 _seqNumber;
        private String _isDefault;
        private Int32 _status;
        private User _createdUser;
        private User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private Byte[] _version;
        private DictionaryType _dictionaryTypeCoDictionaryType;
        /// <summary>
        /// Starts as an empty list, so a new entry's BaDictionarylns getter gives an empty list.
        /// Adding a line here does not set that line's Dictionary back to this entry.
        /// </summary>
        private IList<DictionaryLn> _baDictionarylns = new List<DictionaryLn>();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Dictionary()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            // No separators go between parts. For example, DicValue 1 with SeqNumber 23 and
            // DicValue 12 with SeqNumber 3 both add "123" and hash alike at that point.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            sb.Append(_dicValue);
            
            sb.Append(_seqNumber);
            
            // A null IsDefault appends nothing, while a set value adds "Y" or "N".
            sb.Append(_isDefault);
            
            sb.Append(_status);
            
            sb.Append(_createdDate);
            
            sb.Append(_updatedDate);
            
            sb.Append(_version);
            
            // The DictionaryType reference, the lines and both Users are left out, and a non-null
            // Version adds only its type name.
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// DicValue
        /// </summary>
        public virtual Int32 DicValue
        {
            get { return _dicValue; }
            set { _dicValue = value;}
        }
        /// <summary>
        /// SeqNumber
        /// </summary>
        public virtual Int32 SeqNumber
        {
            get { return _seqNumber; }
            set { _seqNumber = value;}
        }
        /// <summary>
        /// IsDefault
        /// </summary>
        public virtual String IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value;}
        }
        /// <summary>
        /// Status
        /// </summary>
        public virtual Int32 Status
        {
            get { return _status; }
            set { _status = value;}
        }
        /// <summary>
        /// CreatedUser
        /// </summary>
        public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value;}
        }
        /// <summary>
        /// UpdatedUser
        /// </summary>
        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value;}
        }
        /// <summary>
        /// CreatedDate
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value;}
        }
        /// <summary>
        /// UpdatedDate
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value;}
        }
        /// <summary>
        /// Version
        /// </summary>
        public virtual Byte[] Version
        {
            get { return _version; }
            set { _version = value;}
        }
        /// <summary>
        /// DictionaryTypeCoDictionaryType
        /// </summary>
        public virtual DictionaryType DictionaryTypeCoDictionaryType
        {
            get { return _dictionaryTypeCoDictionaryType; }
            set { _dictionaryTypeCoDictionaryType = value;}
        }
        /// <summary>
        /// DictionaryLn
        /// </summary>
        public virtual IList<DictionaryLn> BaDictionarylns
        {
            get { return _baDictionarylns; }
            set { _baDictionarylns = value;}
        }
        #endregion

    }
}
