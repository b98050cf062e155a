#region Imports

using System;

#endregion

namespace TELRAVIK.Framework.Exception.Business
{
#if(!SILVERLIGHT)
    [Serializable]
#endif   
    public class GenerateInspectionDBErrorException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.GenerateInspectionDBErrorException;
        private static string defaultErrorMessage = ExceptionMessage.GenerateInspectionDBError;

        public GenerateInspectionDBErrorException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public GenerateInspectionDBErrorException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class NotCompletedInspectionMasterDataException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.NotCompletedInspectionMasterDataException;
        private static string defaultErrorMessage = ExceptionMessage.NotCompletedInspectionMasterData;

        public NotCompletedInspectionMasterDataException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public NotCompletedInspectionMasterDataException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class GenerateInspectionCodeErrorException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.GenerateInspectionCodeErrorException;
        private static string defaultErrorMessage = ExceptionMessage.GenerateInspectionCodeError;

        public GenerateInspectionCodeErrorException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public GenerateInspectionCodeErrorException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class NotFoundInspectionGroupCodeException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.NotFoundInspectionGroupCodeException;
        private static string defaultErrorMessage = ExceptionMessage.NotFoundInspectionGroupCode;

        public NotFoundInspectionGroupCodeException(string itemCode)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, itemCode)) { }

        public NotFoundInspectionGroupCodeException(ExceptionErrorCode errorCode, string itemCode)
            : base(errorCode, string.Format(defaultErrorMessage, itemCode)) { }

        public NotFoundInspectionGroupCodeException(ExceptionErrorCode errorCode, string itemCode, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage, itemCode), innerException) { }

        public NotFoundInspectionGroupCodeException(string itemCode, System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, itemCode), innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class NotNeedInspectionException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.NotNeedInspectionException;
        private static string defaultErrorMessage = ExceptionMessage.NotNeedInspection;

        public NotNeedInspectionException(string itemCode)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, itemCode)) { }

        public NotNeedInspectionException(ExceptionErrorCode errorCode, string itemCode)
            : base(errorCode, string.Format(defaultErrorMessage, itemCode)) { }

        public NotNeedInspectionException(ExceptionErrorCode errorCode, string itemCode, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage, itemCode), innerException) { }

        public NotNeedInspectionException(string itemCode, System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, itemCode), innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class SOBException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.SOBException;
        private static string defaultErrorMessage = ExceptionMessage.SOBError;

        public SOBException()
            : base(defaultErrorCode, defaultErrorMessage) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class LotNotMatchException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.LotNotMatchException;
        private static string defaultErrorMessage = ExceptionMessage.LotNotMatch;

        public LotNotMatchException(string strlotNo)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, strlotNo)) { }

        public LotNotMatchException(ExceptionErrorCode errorCode, string strlotNo)
            : base(errorCode, string.Format(defaultErrorMessage, strlotNo)) { }

        public LotNotMatchException(ExceptionErrorCode errorCode, string strlotNo, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage, strlotNo), innerException) { }

        public LotNotMatchException(string strlotNo, System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, strlotNo), innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class TaxGroupException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.TaxGroupErrorException;
        private static string defaultErrorMessage = ExceptionMessage.TaxGroupError;

        public TaxGroupException()
            : base(defaultErrorCode, defaultErrorMessage) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class StatusErrorException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.StatusErrorException;
        private static string defaultErrorMessage = ExceptionMessage.StatusError;

        public StatusErrorException()
            : base(defaultErrorCode, string.Format(defaultErrorMessage)) { }

        public StatusErrorException(ExceptionErrorCode errorCode)
            : base(errorCode, string.Format(defaultErrorMessage)) { }

        public StatusErrorException(ExceptionErrorCode errorCode, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage), innerException) { }

        public StatusErrorException(System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage), innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class DataDuplicateException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.DataDuplicateException;
        private static string defaultErrorMessage = ExceptionMessage.DataDuplicate;

        public DataDuplicateException(string name)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, name)) { }

        public DataDuplicateException(ExceptionErrorCode errorCode, string name)
            : base(errorCode, string.Format(defaultErrorMessage, name)) { }

        public DataDuplicateException(ExceptionErrorCode errorCode, string name, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage, name), innerException) { }

        public DataDuplicateException(string name, System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, name), innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class InsufficientInventoryException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.InsufficientInventory;
        private static string defaultErrorMessage = ExceptionMessage.InsufficientInventory;

        public InsufficientInventoryException()
            : base(defaultErrorCode, defaultErrorMessage) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class NotFoundUMOfStdItemException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.NotFoundUMOfStdItem;
        private static string defaultErrorMessage = ExceptionMessage.NotFoundUMOfStdItem;

        public NotFoundUMOfStdItemException()
            : base(defaultErrorCode, defaultErrorMessage) { }

        public NotFoundUMOfStdItemException(System.Exception innerException)
            : base(defaultErrorCode, defaultErrorMessage, innerException) { }
    }

#if(!SILVERLIGHT)
    [Serializable]
#endif 
    public class UserInuseException : ExceptionBase
    {
        private static ExceptionErrorCode defaultErrorCode = ExceptionErrorCode.UserInuseException;
        private static string defaultErrorMessage = ExceptionMessage.UserInuse;

        public UserInuseException(string userName)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, userName)) { }

        public UserInuseException(ExceptionErrorCode errorCode, string userName)
            : base(errorCode, string.Format(defaultErrorMessage, userName)) { }

        public UserInuseException(ExceptionErrorCode errorCode, string userName, System.Exception innerException)
            : base(errorCode, string.Format(defaultErrorMessage, userName), innerException) { }

        public UserInuseException(string userName, System.Exception innerException)
            : base(defaultErrorCode, string.Format(defaultErrorMessage, userName), innerException) { }
    }
}
