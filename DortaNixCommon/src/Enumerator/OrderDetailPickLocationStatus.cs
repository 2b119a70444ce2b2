/*
 * Four pick location states for an order detail, numbered 1 to 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderDetailPickLocationStatus
    {
        PendingRelease = 1,
        ActivePicking = 2,
        Complete = 3,
        Deleted = 4,
    }
}
