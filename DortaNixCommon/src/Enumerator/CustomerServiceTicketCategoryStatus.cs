/*
 * Active 1, Deleted 2, and ActivePrivate 3, so the two Active states are not adjacent.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerServiceTicketCategoryStatus
    {
        Active = 1,
        Deleted = 2,
        ActivePrivate = 3,
    }
}
