/*
 * Numeric error codes carried by ExceptionBase.ErrorCode: 1 for an unknown error, the 10001 range
 * for data access errors and the 20001 range for business errors.
 */
using System;

namespace TELRAVIK.Framework.Exception
{
    public enum ExceptionErrorCode
    {
        #region Base Exception
        UnknownException = 1,
        #endregion

        #region DataAccess Exception

        /// <summary>
        /// Every value is assigned explicitly, so adding or reordering members leaves existing
        /// numbers unchanged; a new member needs an unused number, since a repeated value would
        /// make two codes compare equal.
        /// </summary>
        EntityIsInuseException = 10001,
        UserInuseException = 10002,
        DuplicateKeyException = 10003,
        StaleObjectException = 10004,

        #endregion

        #region Business Exception
        DataDuplicateException = 20001,

        CategoryUsedException = 20002,

        NotFoundUMOfStdItem = 20003,

        InsufficientInventory = 20004,

        StatusErrorException = 20005,

        TaxGroupErrorException = 20006,

        LotNotMatchException = 20007,

        SOBException = 20008,

        NotNeedInspectionException = 20009,

        NotFoundInspectionGroupCodeException = 20010,

        GenerateInspectionCodeErrorException = 20011,

        NotCompletedInspectionMasterDataException = 20012,

        GenerateInspectionDBErrorException = 20013,

        WorkGroupException = 20014,

        GRRejectCountInvalidException = 20015,

        ContactTypeUserAllocatedException = 20016,

        GRDiffToleranceOverException = 20017,

        PUNotAllocateException = 20018,

        GRNotAllocRejectException = 20019,

        MULTI_UMCODE_EXISTED = 20020,

        #endregion
    }
}
