/*
 * Wraps an unexpected exception as an inner exception under error code UnknownException (1); the
 * first overload uses a fixed message, the second the caller's.
 */
using System;

namespace TELRAVIK.Framework.Exception
{
    public class UnknownException : ExceptionBase
    {
        private const string UnknownExceptionMessage = "An unknown error has occurred.";

        public UnknownException(System.Exception innerException)
            : base(ExceptionErrorCode.UnknownException, UnknownExceptionMessage, innerException)
        {
        }

        public UnknownException(string message, System.Exception innerException)
            : base(ExceptionErrorCode.UnknownException, message, innerException)
        {
        }
    }
}
