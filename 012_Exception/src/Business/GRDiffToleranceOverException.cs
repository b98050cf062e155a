#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if (!SILVERLIGHT)
    [Serializable]
#endif    
    public class GRDiffToleranceOverException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.GRDiffToleranceOverException;
        private static string defaultErrorMessage = ExceptionMessage.GRDiffToleranceOverException;

        public GRDiffToleranceOverException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public GRDiffToleranceOverException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }
}
