/*
 * Active 1, Deleted 2, and ActiveContact 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailAddressLookupStatus
    {
        Active = 1,
        Deleted = 2,
        ActiveContact = 3,
    }
}
