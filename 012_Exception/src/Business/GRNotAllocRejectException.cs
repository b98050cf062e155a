#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if (!SILVERLIGHT)
    [Serializable]
#endif    
    public class GRNotAllocRejectException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.GRNotAllocRejectException;
        private static string defaultErrorMessage = ExceptionMessage.GRNotAllocRejectException;

        public GRNotAllocRejectException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public GRNotAllocRejectException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }
}
