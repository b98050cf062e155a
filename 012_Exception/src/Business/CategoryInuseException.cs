#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if(!SILVERLIGHT)
    [Serializable]
#endif   
    public class CategoryInuseException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.CategoryUsedException;
        private static string defaultErrorMessage = ExceptionMessage.CategoryInuse;

        public CategoryInuseException(string categoryName)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, categoryName)) { }

        public CategoryInuseException(ExceptionErrorCode errorCode, string categoryName)
            : base(errorCode, string.Format(defaultErrorMessage, categoryName)) { }

        public CategoryInuseException(ExceptionErrorCode errorCode, string categoryName, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage, categoryName), innerException) { }

        public CategoryInuseException(string categoryName, System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, categoryName), innerException) { }
    }
}
