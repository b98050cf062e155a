/*
 * Holds an application's code, name, language code and version as a serializable BusinessBase<int>
 * object. The three string fields start empty rather than null, and the hash is built from those
 * four values.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Text;
	
	[Serializable]
	public class Application : BusinessBase<int>
	{
		// Constructors
		public Application() {}

		/// <summary>
		/// Hashes the type name followed by code, name, language and version, joined without
		/// separators. Because each setter changes this text, an instance placed in a hashed
		/// collection is no longer found once any of these properties is set.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._applicationCode);
			builder.Append(this._applicationName);
			builder.Append(this._languageCode);
			// Only the array's type name is appended, so differing Version bytes give the same
			// hash.
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual String ApplicationCode
       {
           get
           {
               return _applicationCode;
           }
           set
           {
               _applicationCode = value;
           }
       }
       
		public virtual String ApplicationName
       {
           get
           {
               return _applicationName;
           }
           set
           {
               _applicationName = value;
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
       
       
       
       
		// Private fields
		private String _applicationCode = String.Empty;
		private String _applicationName = String.Empty;
		private String _languageCode = String.Empty;
		private byte[] _version;
	}
}

#pragma warning restore 1591
