/*
 * Here Active is 1 and Pending is 2, the reverse of UserStatus, so the same number means different
 * states in the two enums.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserClientStatus
    {
        Active = 1,
        Pending,
        Cancelled,

        ActiveSystemButHidden
    }
}
