#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if(!SILVERLIGHT)
    [Serializable]
#endif   
    public class ContactTypeUserAllocatedException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.ContactTypeUserAllocatedException;
        private static string defaultErrorMessage = ExceptionMessage.ContactTypeUserAllocatedException;

        public ContactTypeUserAllocatedException()
            : base(defaultErrorCode, defaultErrorMessage) { }
    }
}
