/*
 * Holds one language's title and description for a BizMsg, along with the language code, a version
 * and a back-reference to the owning BizMsg. It is a serializable BusinessBase<int> object. The
 * hash uses the text and version fields but not the BizMsg reference.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Text;
	
	[Serializable]
	public class BizMsgLang : BusinessBase<int>
	{
		// Constructors
		public BizMsgLang() {}

		/// <summary>
		/// BizMsgTitle "ab" with BizMsgDesc "c" gives the same text as "a" with "bc". The
		/// description and language code have no initializer, and when null they append nothing.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._bizMsgTitle);
			builder.Append(this._bizMsgDesc);
			builder.Append(this._languageCode);
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual String BizMsgTitle
       {
           get
           {
               return _bizMsgTitle;
           }
           set
           {
               _bizMsgTitle = value;
           }
       }
       
		public virtual String BizMsgDesc
       {
           get
           {
               return _bizMsgDesc;
           }
           set
           {
               _bizMsgDesc = value;
           }
       }
       
		public virtual String LanguageCode
       {
           get
           {
               return _languageCode;
           }
           set
           {
               _languageCode = value;
           }
       }
       
		public virtual byte[] Version
       {
           get
           {
               return _version;
           }
           set
           {
               _version = value;
           }
       }
       
		/// <summary>
		/// Setting this does not add the object to the BizMsg's BaBizmsglangs list.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg BizMsg
       {
           get
           {
					return _bizMsgBizMsg;
				}
           set
           {
               _bizMsgBizMsg = value;
           }
       }
       
       
       
       
		// Private fields
		private String _bizMsgTitle = String.Empty;
		private String _bizMsgDesc;
		private String _languageCode;
		private byte[] _version;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg _bizMsgBizMsg;
	}
}

#pragma warning restore 1591
