/*
 * Daily summary states are Active 1, PendingCalculations 2 and Complete 3, so 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserDailySummaryStatus
    {
        Active = 1,
        PendingCalculations,
        Complete
    }
}
