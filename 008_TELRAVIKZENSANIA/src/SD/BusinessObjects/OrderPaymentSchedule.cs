using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
  /// <summary>
  /// A class represent OrderPaymentSchedule entity
  /// </summary>
  [Serializable]
  public class OrderPaymentSchedule :  BusinessBase<Int32>
  {
    /// <summary>
    /// Every field here is nullable, and the link to the owning order is held in _orderOrder.
    /// </summary>
    private Nullable<Int32> _sequence = default(Nullable<Int32>);
    private Nullable<DateTime> _paymentDate = new Nullable<DateTime>();
    private Nullable<Int32> _orderStatus = default(Nullable<Int32>);
    private Nullable<Int32> _intervalCode = default(Nullable<Int32>);
    private Nullable<Int32> _period = default(Nullable<Int32>);
    private Nullable<Decimal> _percentage = default(Nullable<Decimal>);
    private Nullable<Decimal> _amount = default(Nullable<Decimal>);
    private String _comments = default(String);
    private Nullable<DateTime> _dateLastUpdated = new Nullable<DateTime>();
    private Order _orderOrder = default(Order);

    public OrderPaymentSchedule() {}

    /// <summary>
    /// Identity hash code, suitable for use in hashing algorithms and data structures like a hash table
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="OrderPaymentSchedule"/>
    /// </returns>
    public override Int32 GetHashCode()
    {
      // A new instance has every field null, so its hash text is just the type name. All untouched
      // instances therefore share one hash.
      StringBuilder strHashCode = new StringBuilder();
      strHashCode.Append(this.GetType().FullName);
      // Values are joined with no separator and nulls add nothing. Sequence 1 with Period 23 and
      // Sequence 12 with Period 3 build the same text.
      strHashCode.Append(this._sequence);
      strHashCode.Append(this._paymentDate);
      strHashCode.Append(this._orderStatus);
      strHashCode.Append(this._intervalCode);
      strHashCode.Append(this._period);
      // Percentage and Amount are written with their scale and the current culture. A percentage
      // of 5.0 and one of 5.00 hash differently.
      strHashCode.Append(this._percentage);
      strHashCode.Append(this._amount);
      strHashCode.Append(this._comments);
      // The owning Order is not part of the hash, so moving a schedule to another order leaves its
      // hash unchanged.
      strHashCode.Append(this._dateLastUpdated);

      return strHashCode.ToString().GetHashCode();
    }

    /// <summary>
    /// Sequence property.
    /// </summary>
    public virtual Nullable<Int32> Sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }

    /// <summary>
    /// PaymentDate property.
    /// </summary>
    public virtual Nullable<DateTime> PaymentDate
    {
      get { return _paymentDate; }
      set { _paymentDate = value; }
    }

    /// <summary>
    /// OrderStatus property.
    /// </summary>
    public virtual Nullable<Int32> OrderStatus
    {
      get { return _orderStatus; }
      set { _orderStatus = value; }
    }

    /// <summary>
    /// IntervalCode property.
    /// </summary>
    public virtual Nullable<Int32> IntervalCode
    {
      get { return _intervalCode; }
      set { _intervalCode = value; }
    }

    /// <summary>
    /// Period property.
    /// </summary>
    public virtual Nullable<Int32> Period
    {
      get { return _period; }
      set { _period = value; }
    }

    /// <summary>
    /// Percentage property.
    /// </summary>
    public virtual Nullable<Decimal> Percentage
    {
      get { return _percentage; }
      set { _percentage = value; }
    }

    /// <summary>
    /// Amount property.
    /// </summary>
    public virtual Nullable<Decimal> Amount
    {
      get { return _amount; }
      set { _amount = value; }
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
    /// DateLastUpdated property.
    /// </summary>
    public virtual Nullable<DateTime> DateLastUpdated
    {
      get { return _dateLastUpdated; }
      set { _dateLastUpdated = value; }
    }

    /// <summary>
    /// Order property.
    /// </summary>
    public virtual Order Order
    {
      // The Order property is backed by _orderOrder, not by a field named _order.
      get { return _orderOrder; }
      set { _orderOrder = value; }
    }
  }//end of class
}
