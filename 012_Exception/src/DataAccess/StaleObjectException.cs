/*
 * Raises a stale-object error using the ExceptionMessage.StaleObject text unchanged, since no
 * values are formatted into it. The overloads only choose between the default and a given error
 * code, and whether an inner exception is chained.
 */
using System;

namespace TELRAVIK.Framework.Exception.DataAccess
{
    [Serializable()]
    public class StaleObjectException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.StaleObjectException;
        private static string defaultErrorMessage = ExceptionMessage.StaleObject;

		public StaleObjectException()
			: base(defaultErrorCode, defaultErrorMessage) {}

		public StaleObjectException(ExceptionErrorCode errorCode)
			: base(errorCode, defaultErrorMessage) {}

		public StaleObjectException(ExceptionErrorCode errorCode, System.Exception innerException)
			: base(errorCode, defaultErrorMessage, innerException) {}

		public StaleObjectException(System.Exception innerException)
			: base(defaultErrorCode, defaultErrorMessage, innerException) {}
    }
}
