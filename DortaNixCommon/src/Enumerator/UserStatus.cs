/*
 * Here Pending is 1 and Active is 2, while UserClientStatus has them the other way round;
 * ActiveSystemButHidden is 4 in both.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserStatus
    {
        Pending = 1,
        Active,
        Cancelled,

        ActiveSystemButHidden
    }
}
