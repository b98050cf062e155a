using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Message Center Channel. 
    /// </summary>
    [Serializable]
    public class MsgCenterChannel : BusinessBase<int>
    {
        private int _msgCenterChannelType;
        private string _msgCenterChannelName = string.Empty;
        /// <summary>
        /// Starts as an empty list. It is left out of the hash, so adding settings does not change
        /// the channel's hash.
        /// </summary>
        private IList<MyHomeSetting> _baMyhomesettings = new List<MyHomeSetting>();
        private byte[] _version;

        /// <summary>
		/// Initializes a new instance of the <see cref="MsgCenterChannel"/> class.
		/// </summary>
        public MsgCenterChannel()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // The channel type is written as decimal text directly before the name. Type 1 with
            // name "0A" and type 10 with name "A" give the same hash.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_msgCenterChannelType);
            sb.Append(_msgCenterChannelName);
            // Only the array's type name is appended, never its bytes.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the msgcenterchanneltype.
		/// </summary>
		/// <value>The msgcenterchanneltype.</value>
		public virtual int MsgCenterChannelType
        {
            get { return _msgCenterChannelType; }
            set { _msgCenterChannelType = value; }
        }
		/// <summary>
		/// Gets or sets the msgcenterchannelname.
		/// </summary>
		/// <value>The msgcenterchannelname.</value>
		public virtual string MsgCenterChannelName
        {
            get { return _msgCenterChannelName; }
            set { _msgCenterChannelName = value; }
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
		/// Gets or sets the baMyhomesettings.
		/// </summary>
		/// <value>The baMyhomesettings.</value>
		public virtual IList<MyHomeSetting> BaMyhomesettings
        {
            get { return _baMyhomesettings; }
            set { _baMyhomesettings = value; }
        }
    }
}
