/*
 * Seven order detail states valued 1 to 7; default 0 has no name.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderDetailStatus
    {
        Created = 1,
        PendingPick = 2,
        Picked = 3,
        Active = 4,
        Backorder = 5,
        Completed = 6,
        Deleted = 7
    }
}
