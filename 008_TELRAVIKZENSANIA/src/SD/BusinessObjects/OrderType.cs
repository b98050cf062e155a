/*
 * Describes a kind of order as a persistent entity: a code and name, integer attribute types,
 * string flags, optional IDs of opposite and related order types, a status, and two lists of
 * orders. Its logical identity is OrderTypeCode alone, reported by name through
 * GetLogicIdentityPropertyNames for ILogicIdentity. GetHashCode mixes every scalar field instead.
 * Properties are plain virtual get/set pairs with no checks. OrderManager queries orders by type
 * through Order's PurchaseOrderType and SalesOrderType paths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
  /// <summary>
  /// A class represent OrderType entity
  /// </summary>
  [Serializable]
  public class OrderType :  BusinessBase<Int32>, ILogicIdentity
  {
    /// <summary>
    /// Returns property names, not values. The single entry must match the OrderTypeCode property
    /// name exactly; it is a string, so renaming the property does not update it. A new array is
    /// built on each call, so a caller can change it without affecting others.
    /// </summary>
    public virtual String[] GetLogicIdentityPropertyNames()
    {
      return new string[] {
        "OrderTypeCode"
      };
    }
    /// <summary>
    /// The logical identity field starts empty rather than null, though the setter still accepts
    /// null. The other strings below start null.
    /// </summary>
    private String _orderTypeCode = string.Empty;
    private String _orderTypeName = default(String);
    private Int32 _orderRoleType = default(Int32);
    private Int32 _salesAttrType = default(Int32);
    private Int32 _invAttrType = default(Int32);
    private Int32 _aRAttrType = default(Int32);
    private Int32 _aPAttrType = default(Int32);
    /// <summary>
    /// Flag fields are plain strings, and no values are enforced here.
    /// </summary>
    private String _systemFlag = default(String);
    private String _demandGroupCode = default(String);
    /// <summary>
    /// Other order types are referenced here by raw nullable ID, not by object, so no association
    /// loads through these fields.
    /// </summary>
    private Nullable<Int32> _oppositeOrderTypeID = default(Nullable<Int32>);
    private Nullable<Int32> _invAllocType = default(Nullable<Int32>);
    private String _hardAllocFlag = default(String);
    private String _autoDeliverFlag = default(String);
    private String _autoReceiveFlag = default(String);
    private String _fAFlag = default(String);
    private String _tPFlag = default(String);
    private String _transferFlag = default(String);
    private Nullable<Int32> _relatedOrderTypeID = default(Nullable<Int32>);
    private String _serviceFlag = default(String);
    private Int32 _paymentAttrType = default(Int32);
    private String _comments = default(String);
    private Int32 _status = default(Int32);
    private Byte[] _version = default(Byte[]);
    /// <summary>
    /// Both order lists start empty, so a new instance returns an empty list, not null, until a
    /// setter replaces it.
    /// </summary>
    private IList<Order> _ordersByPurchaseOrderTypeID = new List<Order>();
    private IList<Order> _ordersBySalesOrderTypeID = new List<Order>();

    /// <summary>
    /// NHibernate needs a parameterless constructor to build the entities it loads. Every field
    /// keeps its initializer.
    /// </summary>
    public OrderType() {}

    /// <summary>
    /// Identity hash code, suitable for use in hashing algorithms and data structures like a hash table
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="OrderType"/>
    /// </returns>
    public override Int32 GetHashCode()
    {
      // Joins the type name and every scalar field with no separators, then hashes that string.
      // Neither order list and no Id is included, and null strings or nullables add nothing.
      StringBuilder strHashCode = new StringBuilder();
      // The runtime type name is used, so a subclass instance with equal field values hashes
      // differently.
      strHashCode.Append(this.GetType().FullName);
      strHashCode.Append(this._orderTypeCode);
      strHashCode.Append(this._orderTypeName);
      strHashCode.Append(this._orderRoleType);
      strHashCode.Append(this._salesAttrType);
      strHashCode.Append(this._invAttrType);
      strHashCode.Append(this._aRAttrType);
      strHashCode.Append(this._aPAttrType);
      strHashCode.Append(this._systemFlag);
      strHashCode.Append(this._demandGroupCode);
      strHashCode.Append(this._oppositeOrderTypeID);
      strHashCode.Append(this._invAllocType);
      strHashCode.Append(this._hardAllocFlag);
      strHashCode.Append(this._autoDeliverFlag);
      strHashCode.Append(this._autoReceiveFlag);
      strHashCode.Append(this._fAFlag);
      strHashCode.Append(this._tPFlag);
      strHashCode.Append(this._transferFlag);
      strHashCode.Append(this._relatedOrderTypeID);
      strHashCode.Append(this._serviceFlag);
      strHashCode.Append(this._paymentAttrType);
      strHashCode.Append(this._comments);
      strHashCode.Append(this._status);
      // A non-null byte array appends its type name rather than its bytes, so only whether Version
      // is set affects the hash.
      strHashCode.Append(this._version);

      // The hash changes whenever any setter changes a hashed field. Don't modify an instance
      // while it is held in a hashed collection.
      return strHashCode.ToString().GetHashCode();
    }

    /// <summary>
    /// OrderTypeCode property.
    /// </summary>
    public virtual String OrderTypeCode
    {
      // This is the logical identity named in GetLogicIdentityPropertyNames. Changing it changes
      // both the identity and the hash.
      get { return _orderTypeCode; }
      set { _orderTypeCode = value; }
    }

    /// <summary>
    /// OrderTypeName property.
    /// </summary>
    public virtual String OrderTypeName
    {
      get { return _orderTypeName; }
      set { _orderTypeName = value; }
    }

    /// <summary>
    /// OrderRoleType property.
    /// </summary>
    public virtual Int32 OrderRoleType
    {
      get { return _orderRoleType; }
      set { _orderRoleType = value; }
    }

    /// <summary>
    /// SalesAttrType property.
    /// </summary>
    public virtual Int32 SalesAttrType
    {
      get { return _salesAttrType; }
      set { _salesAttrType = value; }
    }

    /// <summary>
    /// InvAttrType property.
    /// </summary>
    public virtual Int32 InvAttrType
    {
      get { return _invAttrType; }
      set { _invAttrType = value; }
    }

    /// <summary>
    /// ARAttrType property.
    /// </summary>
    public virtual Int32 ARAttrType
    {
      get { return _aRAttrType; }
      set { _aRAttrType = value; }
    }

    /// <summary>
    /// APAttrType property.
    /// </summary>
    public virtual Int32 APAttrType
    {
      get { return _aPAttrType; }
      set { _aPAttrType = value; }
    }

    /// <summary>
    /// SystemFlag property.
    /// </summary>
    public virtual String SystemFlag
    {
      get { return _systemFlag; }
      set { _systemFlag = value; }
    }

    /// <summary>
    /// DemandGroupCode property.
    /// </summary>
    public virtual String DemandGroupCode
    {
      get { return _demandGroupCode; }
      set { _demandGroupCode = value; }
    }

    /// <summary>
    /// OppositeOrderTypeID property.
    /// </summary>
    public virtual Nullable<Int32> OppositeOrderTypeID
    {
      // Stores an ID only, with no check that a matching order type exists.
      get { return _oppositeOrderTypeID; }
      set { _oppositeOrderTypeID = value; }
    }

    /// <summary>
    /// InvAllocType property.
    /// </summary>
    public virtual Nullable<Int32> InvAllocType
    {
      get { return _invAllocType; }
      set { _invAllocType = value; }
    }

    /// <summary>
    /// HardAllocFlag property.
    /// </summary>
    public virtual String HardAllocFlag
    {
      get { return _hardAllocFlag; }
      set { _hardAllocFlag = value; }
    }

    /// <summary>
    /// AutoDeliverFlag property.
    /// </summary>
    public virtual String AutoDeliverFlag
    {
      get { return _autoDeliverFlag; }
      set { _autoDeliverFlag = value; }
    }

    /// <summary>
    /// AutoReceiveFlag property.
    /// </summary>
    public virtual String AutoReceiveFlag
    {
      get { return _autoReceiveFlag; }
      set { _autoReceiveFlag = value; }
    }

    /// <summary>
    /// FAFlag property.
    /// </summary>
    public virtual String FAFlag
    {
      get { return _fAFlag; }
      set { _fAFlag = value; }
    }

    /// <summary>
    /// TPFlag property.
    /// </summary>
    public virtual String TPFlag
    {
      get { return _tPFlag; }
      set { _tPFlag = value; }
    }

    /// <summary>
    /// TransferFlag property.
    /// </summary>
    public virtual String TransferFlag
    {
      get { return _transferFlag; }
      set { _transferFlag = value; }
    }

    /// <summary>
    /// RelatedOrderTypeID property.
    /// </summary>
    public virtual Nullable<Int32> RelatedOrderTypeID
    {
      get { return _relatedOrderTypeID; }
      set { _relatedOrderTypeID = value; }
    }

    /// <summary>
    /// ServiceFlag property.
    /// </summary>
    public virtual String ServiceFlag
    {
      get { return _serviceFlag; }
      set { _serviceFlag = value; }
    }

    /// <summary>
    /// PaymentAttrType property.
    /// </summary>
    public virtual Int32 PaymentAttrType
    {
      get { return _paymentAttrType; }
      set { _paymentAttrType = value; }
    }

    /// <summary>
    /// Comments property.
    /// </summary>
    public virtual String Comments
    {
      get { return _comments; }
      set { _comments = value; }
    }

    /// <summary>
    /// Status property.
    /// </summary>
    public virtual Int32 Status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Version property.
    /// </summary>
    public virtual Byte[] Version
    {
      // The getter and setter pass the array reference through, so edits to it show on both sides.
      get { return _version; }
      set { _version = value; }
    }

    /// <summary>
    /// OrdersByPurchaseOrderTypeID property.
    /// </summary>
    public virtual IList<Order> OrdersByPurchaseOrderTypeID
    {
      // The setter stores the given list as is, including null.
      get { return _ordersByPurchaseOrderTypeID; }
      set { _ordersByPurchaseOrderTypeID = value; }
    }

    /// <summary>
    /// OrdersBySalesOrderTypeID property.
    /// </summary>
    public virtual IList<Order> OrdersBySalesOrderTypeID
    {
      get { return _ordersBySalesOrderTypeID; }
      set { _ordersBySalesOrderTypeID = value; }
    }
  }//end of class
}
