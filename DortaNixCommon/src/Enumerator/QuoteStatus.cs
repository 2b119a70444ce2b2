/*
 * Seven quote states numbered 1 to 7, from Active to Converted.
 */
namespace DortaNix.Common.Enumerator
{
    public enum QuoteStatus
    {
        Active = 1,
        Deleted = 2,
        Expired = 3,
        Sent = 4,
        Accepted = 5,
        Rejected = 6,
        Converted = 7
    }
}
