/*
 * Two enums for client data processing: four processing types, numbered 1 to 4, and five statuses
 * in which Completed, Failed and Cancelled follow Pending = 1 and Running = 2.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ClientDataProcessingType -----------------------------

    public enum ClientDataProcessingType
    {
        ConsignmentHeadports = 1,
        ConsignmentExpectedDates = 2,
        PriceCompareReport = 3,
        DataChangesReport = 4

    }

    #endregion
    #region public enum ClientDataProcessingStatus -------------------------

    public enum ClientDataProcessingStatus
    {
        Pending = 1,
        Running = 2,
        Completed = 3,
        Failed = 4,
        Cancelled = 5
    }

    #endregion
}
