/*
 * Four card communication types valued 1 to 4, with no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixCardCommsType
    {
        CardExpiring = 1,
        CardCharged = 2,
        CardFailedCharged = 3,
        CardExpired = 4,
    }
}
