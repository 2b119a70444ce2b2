/*
 * Pending is 1, Active 2 and Cancelled 3; 0 names no status.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FtpServerStatus
    {
        Pending = 1,
        Active = 2,
        Cancelled = 3
    }
}
