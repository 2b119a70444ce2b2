/*
 * Six send states, 1 to 6, running from Created to FailedDoNotReattempt.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailSentStatus
    {
        Created = 1,
        Attempting = 2,
        Failed = 3,
        Success = 4,
        GiveUpTrying = 5,
        FailedDoNotReattempt = 6,
    }
}
