using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// My Home Setting. 
    /// </summary>
    [Serializable]
    public class MyHomeSetting : BusinessBase<int>
    {
        /// <summary>
        /// This flag is a string that starts null. No setter checks its value.
        /// </summary>
        private string _isOn;
        /// <summary>
        /// Column and row start at 0 until set.
        /// </summary>
        private int _colNum;
        private int _rowNum;
        private byte[] _version;
        /// <summary>
        /// messageCenterChannel.
        /// </summary>
        private MsgCenterChannel _msgCenterChannelMsgCenterChannel;

        /// <summary>
        /// User.
        /// </summary>
        private User _uUser;

        /// <summary>
		/// Initializes a new instance of the <see cref="MyHomeSetting"/> class.
		/// </summary>
        public MyHomeSetting()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // Channel and user are left out. Two settings with the same flag, position and version
            // hash alike, whatever channel or user they point to.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_isOn);
            // Column 1 with row 12 and column 11 with row 2 both append "112" and hash the same.
            sb.Append(_colNum);
            sb.Append(_rowNum);
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the ison.
		/// </summary>
		/// <value>The ison.</value>
		public virtual string IsOn
        {
            get { return _isOn; }
            set { _isOn = value; }
        }
		/// <summary>
		/// Gets or sets the colnum.
		/// </summary>
		/// <value>The colnum.</value>
		public virtual int ColNum
        {
            get { return _colNum; }
            set { _colNum = value; }
        }
		/// <summary>
		/// Gets or sets the rownum.
		/// </summary>
		/// <value>The rownum.</value>
		public virtual int RowNum
        {
            get { return _rowNum; }
            set { _rowNum = value; }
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
		/// Gets or sets the msgCenterChannel.
		/// </summary>
		/// <value>The msgCenterChannel.</value>
		public virtual MsgCenterChannel MsgCenterChannel
        {
            get { return _msgCenterChannelMsgCenterChannel; }
            set { _msgCenterChannelMsgCenterChannel = value; }
        }
		/// <summary>
		/// Gets or sets the uUser.
		/// </summary>
		/// <value>The uUser.</value>
		public virtual User UUser
        {
            get { return _uUser; }
            set { _uUser = value; }
        }
    }
}
