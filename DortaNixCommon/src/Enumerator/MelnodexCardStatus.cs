/*
 * Card states are Unauthorised 1, Active 2, Deleted 3 and Expired 4, so the default value 0
 * matches none of them.
 */
namespace DortaNix.Common.Enumerator
{
    public enum MelnodexCardStatus
    {
        Unauthorised = 1,
        Active,
        Deleted,
        Expired
    }
}
