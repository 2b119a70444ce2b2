/*
 * Unknown is 1, so default 0 is not Unknown; RuleDisabled is 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FtpDownloadStatus
    {
        Unknown = 1,
        Downloaded = 2,
        Complete = 3,
        RuleDisabled=4
    }
}
