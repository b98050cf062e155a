/*
 * Base for the framework's exceptions: it extends ApplicationException and keeps an error code,
 * fixed at construction, that callers read through ErrorCode.
 */
using System;

namespace TELRAVIK.Framework.Exception
{
    public class ExceptionBase : ApplicationException
    {
        private ExceptionErrorCode _errorCode;

        public ExceptionBase(ExceptionErrorCode errorCode, string message)
            : base(message)
        {
            this._errorCode = errorCode;
        }

        public ExceptionBase(ExceptionErrorCode errorCode, string message, System.Exception innerException)
            : base(message, innerException)
        {
            this._errorCode = errorCode;
        }

        public ExceptionErrorCode ErrorCode
        {
            get { return this._errorCode; }
        }
    }
}
