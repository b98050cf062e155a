/*
 * Raises a duplicate-key error whose message comes from formatting the object type name into the
 * ExceptionMessage.DuplicateKey template. Overloads let a caller replace the default code or chain
 * an inner exception, and all of them hand the code and message to ExceptionBase.
 */
using System;

namespace TELRAVIK.Framework.Exception.DataAccess
{
    [Serializable()]
    public class DuplicateKeyException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.DuplicateKeyException;
        private static string defaultErrorMessage = ExceptionMessage.DuplicateKey;

		/// <summary>
		/// A null objType is formatted as an empty string by string.Format.
		/// </summary>
		public DuplicateKeyException(string objType)
			: base(defaultErrorCode, string.Format(defaultErrorMessage, objType)) {}

		public DuplicateKeyException(ExceptionErrorCode errorCode, string objType)
			: base(errorCode, string.Format(defaultErrorMessage, objType)) {}

		public DuplicateKeyException(ExceptionErrorCode errorCode, string objType, System.Exception innerException)
			: base(errorCode, string.Format(defaultErrorMessage, objType), innerException) {}

        public DuplicateKeyException(string objType, System.Exception innerException)
			: base(defaultErrorCode, string.Format(defaultErrorMessage, objType), innerException) {}
    }
}
