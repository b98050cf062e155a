using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Price Segment. 
    /// </summary>
    [Serializable]
    public class PriceSegment : BusinessBase<int>, ILogicIdentity
    {
        private string _priceSegmentName = string.Empty;
        private string _priceSegmentDesc;
        /// <summary>
        /// Either bound may be null. The setters do not compare the two bounds with each other.
        /// </summary>
        private decimal? _lowerPrice = null;
        private decimal? _higherPrice = null;
        private User _updatedUser;
        /// <summary>
        /// Both dates start as DateTime.MinValue, 0001-01-01 00:00:00.
        /// </summary>
        private DateTime _createdDate = new DateTime();
        private User _createdUser;
        private DateTime _updatedDate = new DateTime();
        private byte[] _version;
        /// <summary>
        /// Starts as an empty list. It is left out of the hash.
        /// </summary>
        private IList<StdItem> _baStditems = new List<StdItem>();
        private int _bGID;
        private int _entityID;
        /// <summary>
        /// Returns Logic Identity Properties Name
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            // EntityID and PriceSegmentName together form the logic identity, so the same name may
            // recur under another entity. Both strings must match the property names exactly.
            return new string[] { "EntityID", "PriceSegmentName" };
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="PriceSegment"/> class.
		/// </summary>
        public PriceSegment()
        {
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        public override int GetHashCode()
        {
            // Users and items are left out of the hash. Any set of a scalar field changes it.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_priceSegmentName);
            sb.Append(_priceSegmentDesc);
            // Decimal text keeps its scale, so 10.0m and 10m append different text. A null bound
            // appends nothing.
            sb.Append(_lowerPrice);
            sb.Append(_higherPrice);
            // Date text follows the current culture, so the hash can differ between cultures.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // A byte array appends its type name only, so the version bytes do not count.
            sb.Append(_version);
            // BGID 1 with entity 23 appends "123", the same as BGID 12 with entity 3.
            sb.Append(_bGID);
            sb.Append(_entityID);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the pricesegmentname.
		/// </summary>
		/// <value>The pricesegmentname.</value>
		public virtual string PriceSegmentName
        {
            get { return _priceSegmentName; }
            set { _priceSegmentName = value; }
        }
		/// <summary>
		/// Gets or sets the pricesegmentdesc.
		/// </summary>
		/// <value>The pricesegmentdesc.</value>
		public virtual string PriceSegmentDesc
        {
            get { return _priceSegmentDesc; }
            set { _priceSegmentDesc = value; }
        }
		/// <summary>
		/// Gets or sets the lowerprice.
		/// </summary>
		/// <value>The lowerprice.</value>
		public virtual decimal? LowerPrice
        {
            get { return _lowerPrice; }
            set { _lowerPrice = value; }
        }
		/// <summary>
		/// Gets or sets the higherprice.
		/// </summary>
		/// <value>The higherprice.</value>
		public virtual decimal? HigherPrice
        {
            get { return _higherPrice; }
            set { _higherPrice = value; }
        }
		/// <summary>
		/// Gets or sets the updateduser.
		/// </summary>
		/// <value>The updateduser.</value>
		public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }
		/// <summary>
		/// Gets or sets the createduser.
		/// </summary>
		/// <value>The createduser.</value>
		public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }
		/// <summary>
		/// Gets or sets the createddate.
		/// </summary>
		/// <value>The createddate.</value>
		public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
		/// <summary>
		/// Gets or sets the updateddate.
		/// </summary>
		/// <value>The updateddate.</value>
		public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>The version.</value>
		public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
		/// <summary>
		/// Gets or sets the baStditems.
		/// </summary>
		/// <value>The baStditems.</value>
		public virtual IList<StdItem> BaStditems
        {
            get { return _baStditems; }
            set { _baStditems = value; }
        }
		/// <summary>
		/// Gets or sets the bGID.
		/// </summary>
		/// <value>The bGID.</value>
		public virtual int BGID
        {
            get { return _bGID; }
            set { _bGID = value; }
        }
		/// <summary>
		/// Gets or sets the entityID.
		/// </summary>
		/// <value>The entityID.</value>
		public virtual int EntityID
        {
            get { return _entityID; }
            set { _entityID = value; }
        }
    }
}
