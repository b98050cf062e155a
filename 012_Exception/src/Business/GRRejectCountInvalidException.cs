#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if(!SILVERLIGHT)
    [Serializable]
#endif   
    public class GRRejectCountInvalidException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.GRRejectCountInvalidException;
        private static string defaultErrorMessage = ExceptionMessage.GRRejectCountInvalidException;

        public GRRejectCountInvalidException()
            : base(defaultErrorCode, defaultErrorMessage) { }
    }
}
