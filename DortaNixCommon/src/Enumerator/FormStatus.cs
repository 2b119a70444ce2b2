/*
 * Creation is 1, Active 2 and Deleted 3; 0 names no status.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FormStatus
    {
        Creation = 1,
        Active = 2,
        Deleted = 3
    }
}
