/*
 * Pending = 1, then three complete outcomes: done, skipped, not required.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReplicateStatus
    {
        Pending = 1,
        Complete = 2,
        CompleteSkipped = 3,
        CompleteNotRequired = 4
    }
}
