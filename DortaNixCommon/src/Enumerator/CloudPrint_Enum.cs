using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    #region public enum CloudPrintJobStatus -------------------

    /// <summary>
    /// PendingDortaNixPrintServer was given 7 instead of a number next to Pending = 3. Ranges of
    /// numbers do not group the pending states.
    /// </summary>
    public enum CloudPrintJobStatus
    {
        NotSent = 1,
        ReSend = 2,
        Pending = 3,
        Failed = 4,
        Completed = 5,
        FailedExpired = 6,
        PendingDortaNixPrintServer = 7
    }

    #endregion
    #region public enum CloudPrinterType -------------------------

    public enum CloudPrinterType
    {
        GoogleCloudPrint = 1,
        DortaNixClient = 2
    }

    #endregion
    #region public enum CloudPrinterStatus -------------------

    /// <summary>
    /// FailedMapRequestAttempts = 4 comes after Cancelled, so its number says nothing about order.
    /// </summary>
    public enum CloudPrinterStatus
    {
        PendingMapRequest = 1,
        Active = 2,
        Cancelled = 3,
        FailedMapRequestAttempts = 4,
        Deleted = 5
    }

    #endregion
}
