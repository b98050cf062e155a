/*
 * Raises an error that an entity is still referenced. It fills the ExceptionMessage.ObjectInuse
 * template with objName, key and references as format arguments 0, 1 and 2, in that order. Each
 * overload passes the text, with either the given or the default code, to ExceptionBase,
 * optionally with an inner exception.
 */
using System;

namespace TELRAVIK.Framework.Exception.DataAccess
{
    [Serializable()]
    public class EntityInuseException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.EntityIsInuseException;
        private static string defaultErrorMessage = ExceptionMessage.ObjectInuse;

		/// <summary>
		/// Swapping key and references changes where each one lands in the text.
		/// </summary>
		public EntityInuseException(string objName, string key, string references)
			: base(defaultErrorCode, string.Format(defaultErrorMessage, objName, key, references)) {}

		public EntityInuseException(ExceptionErrorCode errorCode, string objName, string key, string references)
			: base(errorCode, string.Format(defaultErrorMessage, objName, key, references)) {}

		public EntityInuseException(ExceptionErrorCode errorCode, string objName, string key, string references, System.Exception innerException)
			: base(errorCode, string.Format(defaultErrorMessage, objName, key, references), innerException) {}

		public EntityInuseException(string objName, string key, string references, System.Exception innerException)
			: base(defaultErrorCode, string.Format(defaultErrorMessage, objName, key, references), innerException) {}
    }
}
