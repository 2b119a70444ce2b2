/*
 * Two states: Active 1, Deleted 2, with no member at 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerLoginUsernameStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
