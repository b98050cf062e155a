/*
 * Holds one row of an inventory balance lookup as flat values: entity, standard item, item and
 * storage area IDs with their codes and names, a unit, a total occupied quantity, and brand,
 * listing year, category, product line, catalog group, item family, item type, colour and size
 * details. It holds no object references or audit fields, so filling it needs only these scalar
 * values. GetHashCode concatenates the type name with every field except BrandCode and hashes the
 * result.
 */
using System;
using System.Text;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// Summary description for InvBalanceQuery.
    /// </summary>
    [System.Serializable()]
    public class InvBalanceQuery : TELRAVIK.Framework.DataAccess.BusinessBase<int>
    {
        /// <summary>
        /// IDs are plain ints, not nullable, so an unset ID reads 0 and adds "0" to the hash text.
        /// </summary>
        private int _entityID;
        private string _entityCode = string.Empty;
        /// <summary>
        /// No initializer, so a new object holds null here while EntityCode and EntityName start
        /// empty; the hash treats null and empty the same.
        /// </summary>
        private string _entityShortName;
        private string _entityName = string.Empty;
        private int _stdItemID;
        private string _stdItemCode = string.Empty;
        private string _itemName = string.Empty;
        private int _storageAreaID;
        private string _storageAreaCode = string.Empty;
        private string _storageAreaName = string.Empty;
        private string _uMCode = string.Empty;
        private string _uMName;
        /// <summary>
        /// Null means no total was set, which differs from 0 both when read and in the hash text.
        /// </summary>
        private decimal? _totalOccupiedQty = null;
        private int _brandID;
        /// <summary>
        /// Starts empty; this value is never appended in GetHashCode, so changing BrandCode leaves
        /// the hash unchanged.
        /// </summary>
        private string _brandCode = string.Empty;
        private string _brandName = string.Empty;
        /// <summary>
        /// Nullable: an unset year is null and adds nothing to the hash, whereas 0 would add "0".
        /// </summary>
        private int? _listingYear = null;
        private int _categoryID;
        private string _categoryName = string.Empty;
        private int _prodLineID;
        private string _prodLineName = string.Empty;
        private int _catalogGroupID;
        private string _catalogGroupName = string.Empty;
        /// <summary>
        /// ItemFamilyID is the only nullable grouping ID; BrandID, CategoryID, ProdLineID and
        /// CatalogGroupID read 0 when unset.
        /// </summary>
        private int? _itemFamilyID = null;
        private string _itemFamilyName;
        private int _itemID;
        private string _itemCode = string.Empty;
        private string _itemBarCode;
        /// <summary>
        /// Stored as a raw int; nothing here maps it to a name or checks its range.
        /// </summary>
        private int _itemType;
        private string _colorCode;
        private string _sizeCode;

        /// <summary>
        /// Constructor
        /// </summary>
        public InvBalanceQuery()
        { }

        /// <summary>
        /// Overrides method in order to calculate unique hashcode identifier for each entity
        /// </summary>
        /// <returns>Returns hashcode based on the values of the properties specified in the strBuild</returns>
        public override int GetHashCode()
        {
            // The result depends on every appended field, so changing any of them while the object
            // is a key in a hash-based collection changes its hash and strands it.
            StringBuilder strBuild = new StringBuilder();
            strBuild.Append(this.GetType().FullName);
            // Fields go in with no separator: EntityID 1 with EntityCode "23" and EntityID 12 with
            // EntityCode "3" both give "123" and the same hash.
            strBuild.Append(this._entityID);
            strBuild.Append(this._entityCode);
            strBuild.Append(this._entityShortName);
            strBuild.Append(this._entityName);
            strBuild.Append(this._stdItemID);
            strBuild.Append(this._stdItemCode);
            strBuild.Append(this._itemName);
            strBuild.Append(this._storageAreaID);
            strBuild.Append(this._storageAreaCode);
            strBuild.Append(this._storageAreaName);
            strBuild.Append(this._uMCode);
            strBuild.Append(this._uMName);
            // A null total adds nothing; a set total writes its scale and the current culture's
            // decimal symbol, so 10.0m and 10.00m hash differently.
            strBuild.Append(this._totalOccupiedQty);
            strBuild.Append(this._brandID);
            // BrandID is followed directly by BrandName, since BrandCode is left out of the
            // string.
            strBuild.Append(this._brandName);
            // A null ListingYear adds no text, so ListingYear null with CategoryID 20191 and
            // ListingYear 2019 with CategoryID 1 both produce "20191".
            strBuild.Append(this._listingYear);
            strBuild.Append(this._categoryID);
            strBuild.Append(this._categoryName);
            strBuild.Append(this._prodLineID);
            strBuild.Append(this._prodLineName);
            strBuild.Append(this._catalogGroupID);
            strBuild.Append(this._catalogGroupName);
            strBuild.Append(this._itemFamilyID);
            strBuild.Append(this._itemFamilyName);
            strBuild.Append(this._itemID);
            strBuild.Append(this._itemCode);
            strBuild.Append(this._itemBarCode);
            strBuild.Append(this._itemType);
            strBuild.Append(this._colorCode);
            // SizeCode closes the string; ColorCode "RE" with SizeCode "D" and ColorCode "R" with
            // SizeCode "ED" end in the same text.
            strBuild.Append(this._sizeCode);
            // Returns the string hash of the built text, so two objects whose text matches always
            // get equal hashes.
            return strBuild.ToString().GetHashCode();;
        }

        /// <summary> 
        /// Property for EntityID
        /// </summary>
        public virtual int EntityID
        {
            get { return this._entityID; }
            set { this._entityID = value; }
        }

        /// <summary> 
        /// Property for EntityCode
        /// </summary>
        public virtual string EntityCode
        {
            get { return this._entityCode; }
            set { this._entityCode = value; }
        }

        /// <summary> 
        /// Property for EntityShortName
        /// </summary>
        public virtual string EntityShortName
        {
            get { return this._entityShortName; }
            set { this._entityShortName = value; }
        }

        /// <summary> 
        /// Property for EntityName
        /// </summary>
        public virtual string EntityName
        {
            get { return this._entityName; }
            set { this._entityName = value; }
        }

        /// <summary> 
        /// Property for StdItemID
        /// </summary>
        public virtual int StdItemID
        {
            get { return this._stdItemID; }
            set { this._stdItemID = value; }
        }

        /// <summary> 
        /// Property for StdItemCode
        /// </summary>
        public virtual string StdItemCode
        {
            get { return this._stdItemCode; }
            set { this._stdItemCode = value; }
        }

        /// <summary> 
        /// Property for ItemName
        /// </summary>
        public virtual string ItemName
        {
            get { return this._itemName; }
            set { this._itemName = value; }
        }

        /// <summary> 
        /// Property for StorageAreaID
        /// </summary>
        public virtual int StorageAreaID
        {
            get { return this._storageAreaID; }
            set { this._storageAreaID = value; }
        }

        /// <summary> 
        /// Property for StorageAreaCode
        /// </summary>
        public virtual string StorageAreaCode
        {
            get { return this._storageAreaCode; }
            set { this._storageAreaCode = value; }
        }

        /// <summary> 
        /// Property for StorageAreaName
        /// </summary>
        public virtual string StorageAreaName
        {
            get { return this._storageAreaName; }
            set { this._storageAreaName = value; }
        }

        /// <summary> 
        /// Property for UMCode
        /// </summary>
        public virtual string UMCode
        {
            get { return this._uMCode; }
            set { this._uMCode = value; }
        }

        /// <summary> 
        /// Property for UMName
        /// </summary>
        public virtual string UMName
        {
            get { return this._uMName; }
            set { this._uMName = value; }
        }

        /// <summary> 
        /// Property for TotalOccupiedQty
        /// </summary>
        public virtual decimal? TotalOccupiedQty
        {
            get { return this._totalOccupiedQty; }
            // Setting null clears the total; reading Value afterwards throws
            // InvalidOperationException.
            set { this._totalOccupiedQty = value; }
        }

        /// <summary> 
        /// Property for BrandID
        /// </summary>
        public virtual int BrandID
        {
            get { return this._brandID; }
            set { this._brandID = value; }
        }

        /// <summary> 
        /// Property for BrandCode
        /// </summary>
        public virtual string BrandCode
        {
            get { return this._brandCode; }
            // Changing this does not change GetHashCode, unlike the neighbouring BrandID and
            // BrandName setters.
            set { this._brandCode = value; }
        }

        /// <summary> 
        /// Property for BrandName
        /// </summary>
        public virtual string BrandName
        {
            get { return this._brandName; }
            set { this._brandName = value; }
        }

        /// <summary> 
        /// Property for ListingYear
        /// </summary>
        public virtual int? ListingYear
        {
            get { return this._listingYear; }
            // Accepts any int or null; no range check on the year is made.
            set { this._listingYear = value; }
        }

        /// <summary> 
        /// Property for CategoryID
        /// </summary>
        public virtual int CategoryID
        {
            get { return this._categoryID; }
            set { this._categoryID = value; }
        }

        /// <summary> 
        /// Property for CategoryName
        /// </summary>
        public virtual string CategoryName
        {
            get { return this._categoryName; }
            set { this._categoryName = value; }
        }

        /// <summary> 
        /// Property for ProdLineID
        /// </summary>
        public virtual int ProdLineID
        {
            get { return this._prodLineID; }
            set { this._prodLineID = value; }
        }

        /// <summary> 
        /// Property for prodlineName
        /// </summary>
        public virtual string ProdLineName
        {
            get { return this._prodLineName; }
            set { this._prodLineName = value; }
        }

        /// <summary> 
        /// Property for CatalogGroupID
        /// </summary>
        public virtual int CatalogGroupID
        {
            get { return this._catalogGroupID; }
            set { this._catalogGroupID = value; }
        }

        /// <summary> 
        /// Property for CatalogGroupName
        /// </summary>
        public virtual string CatalogGroupName
        {
            get { return this._catalogGroupName; }
            set { this._catalogGroupName = value; }
        }

        /// <summary> 
        /// Property for ItemFamilyID
        /// </summary>
        public virtual int? ItemFamilyID
        {
            get { return this._itemFamilyID; }
            // Null clears the family link and removes its text from the hash.
            set { this._itemFamilyID = value; }
        }

        /// <summary> 
        /// Property for ItemFamilyName
        /// </summary>
        public virtual string ItemFamilyName
        {
            get { return this._itemFamilyName; }
            set { this._itemFamilyName = value; }
        }

        /// <summary> 
        /// Property for ItemID
        /// </summary>
        public virtual int ItemID
        {
            get { return this._itemID; }
            set { this._itemID = value; }
        }

        /// <summary> 
        /// Property for ItemCode
        /// </summary>
        public virtual string ItemCode
        {
            get { return this._itemCode; }
            set { this._itemCode = value; }
        }

        /// <summary> 
        /// Property for ItemBarCode
        /// </summary>
        public virtual string ItemBarCode
        {
            get { return this._itemBarCode; }
            set { this._itemBarCode = value; }
        }

        /// <summary> 
        /// Property for ItemType
        /// </summary>
        public virtual int ItemType
        {
            get { return this._itemType; }
            // Any int is accepted here.
            set { this._itemType = value; }
        }

        /// <summary> 
        /// Property for ColorCode
        /// </summary>
        public virtual string ColorCode
        {
            get { return this._colorCode; }
            set { this._colorCode = value; }
        }

        /// <summary> 
        /// Property for SizeCode
        /// </summary>
        public virtual string SizeCode
        {
            get { return this._sizeCode; }
            // SizeCode has no initializer, so it is null on a new object, unlike ItemCode, which
            // starts empty.
            set { this._sizeCode = value; }
        }
    }
}
