/*
 * Three submit outcomes numbered 1 to 3; 0 names no outcome.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportTestSubmitResult
    {
        Queued = 1,
        FailedToQueue = 2,
        AlreadyQueued = 3
    }
}
