#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if(!SILVERLIGHT)
    [Serializable]
#endif  
    public class WorkGroupException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.WorkGroupException;
        private static string defaultErrorMessage = ExceptionMessage.WorkGroupException;

        public WorkGroupException()
            : base(defaultErrorCode, defaultErrorMessage) { }
    }
}
