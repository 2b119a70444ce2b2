/*
 * Active 1 and Deleted 2; an uninitialised value of 0 names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerServiceFileLinkStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
