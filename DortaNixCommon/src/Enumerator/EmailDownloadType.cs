/*
 * Five download kinds; Unknown is 4, not 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailDownloadType
    {
        SupportTicket = 1,
        Other = 2,
        ForwardEmail = 3,
        Unknown = 4,
        Import = 5,
    }
}
