/*
 * Seven states valued 1 to 7; values 5 to 7 share the EmailForward naming.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailDownloadStatus
    {
        UnknownEmail = 1,
        Downloaded = 2,
        Complete = 3,
        RuleDisabled = 4,
        EmailForwardCheckRequired = 5,
        EmailForwarded = 6,
        EmailForwardedError = 7,
    }
}
