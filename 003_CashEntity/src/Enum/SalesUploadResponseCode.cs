/*
 * Sales upload result codes: 0x1001 and 0x1002 lie in a 0x1000 range, the failure-named codes in
 * 0x8000.
 */
namespace Cash.Entity.Enum
{
    public enum SalesUploadResponseCode
    {
        Ok = 0,
        OrderUploaded = 0x1001,
        InvalidSalesType = 0x8001,
        StorageError = 0x8002,
        StorageNegative = 0x8005,
        GrossProfitError = 0x8003,
        VipError = 0x8004,
        OrderRowcountError = 0x8006,
        /// <summary>
        /// Later members alias earlier values, so ToString may give either name.
        /// </summary>
        Success = Ok,
        SalesSuccessRxFail = 0x1002,
        SalesTypeIllegalError = InvalidSalesType,
        SalesRMLFail = GrossProfitError,
        SalesWarehouseFail = StorageError,
        SalesMinWarehouseFail = StorageNegative,
        SalesMemberNofound = VipError
    }
}
