#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if (!SILVERLIGHT)
    [Serializable]
#endif 
    public class PUNotAllocateException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.PUNotAllocateException;
        private static string defaultErrorMessage = ExceptionMessage.PUNotAllocateException;

        public PUNotAllocateException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public PUNotAllocateException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }
}
