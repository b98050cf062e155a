using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
  /// <summary>
  /// A class represent OrderTerm entity
  /// </summary>
  [Serializable]
  public class OrderTerm :  BusinessBase<Int32>
  {
    private Int32 _originalTermID = default(Int32);
    /// <summary>
    /// The name and content start as empty strings, not null.
    /// </summary>
    private String _termName = string.Empty;
    private String _termContent = string.Empty;
    private Order _order = default(Order);
    private Byte[] _version = default(Byte[]);

    public OrderTerm() {}

    /// <summary>
    /// Identity hash code, suitable for use in hashing algorithms and data structures like a hash table
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="OrderTerm"/>
    /// </returns>
    public override Int32 GetHashCode()
    {
      // Only the term's own fields take part. The owning Order is left out.
      StringBuilder strHashCode = new StringBuilder();
      strHashCode.Append(this.GetType().FullName);
      // Values are joined with no separator, so ID 1 with name "2A" and ID 12 with name "A" give
      // the same text.
      strHashCode.Append(this._originalTermID);
      strHashCode.Append(this._termName);
      strHashCode.Append(this._termContent);
      // The version array adds its type name only, never its bytes.
      strHashCode.Append(this._version);

      return strHashCode.ToString().GetHashCode();
    }

    /// <summary>
    /// OriginalTermID property.
    /// </summary>
    public virtual Int32 OriginalTermID
    {
      get { return _originalTermID; }
      set { _originalTermID = value; }
    }

    /// <summary>
    /// TermName property.
    /// </summary>
    public virtual String TermName
    {
      get { return _termName; }
      set { _termName = value; }
    }

    /// <summary>
    /// TermContent property.
    /// </summary>
    public virtual String TermContent
    {
      get { return _termContent; }
      set { _termContent = value; }
    }

    /// <summary>
    /// Order property.
    /// </summary>
    public virtual Order Order
    {
      get { return _order; }
      set { _order = value; }
    }

    /// <summary>
    /// Version property.
    /// </summary>
    public virtual Byte[] Version
    {
      get { return _version; }
      set { _version = value; }
    }
  }//end of class
}
