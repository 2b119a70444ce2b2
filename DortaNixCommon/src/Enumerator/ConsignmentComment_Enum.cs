/*
 * Two enums for consignment comments: a status, where PendingReview has 4 after Deleted = 3, and a
 * type that tells system, user, information and driver-and-stock-pile POD comments apart.
 */
namespace DortaNix.Common.Enumerator
{
    #region Public Enum Datalink.ConsignmentCommentStatus

    public enum ConsignmentCommentStatus
    {
        PendingExportCheck = 1,
        Completed = 2,
        Deleted = 3,
        PendingReview = 4
    }
	#endregion
	#region Public Enum Datalink.ConsignmentCommentType

	public enum ConsignmentCommentType
	{
		System = 1,
		UserCreated = 2,
		Information = 3,
		DriverAndStockPilePod = 4
	}
	#endregion
}
