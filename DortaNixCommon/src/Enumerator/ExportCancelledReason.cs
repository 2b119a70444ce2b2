/*
 * Empty is 0, so default(ExportCancelledReason) reads as Empty; the other reasons run 1 to 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportCancelledReason
    {
        Empty = 0,
        FileNotExist = 1,
        RuleCancelled = 2,
        TimedOut = 3,
        PausedExpired = 4,
    }
}
