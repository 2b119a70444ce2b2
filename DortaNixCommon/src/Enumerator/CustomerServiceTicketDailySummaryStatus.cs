namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Summary of Tickets and Users performance
    /// </summary>
    public enum CustomerServiceTicketDailySummaryStatus
    {
        /// <summary>
        /// Note that the member is named Delete, not Deleted as in the other status lists.
        /// </summary>
        Active = 1,
        Delete = 2,
    }
}
