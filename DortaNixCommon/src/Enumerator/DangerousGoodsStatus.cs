/*
 * Pending takes 1 here, so Active is 2, not 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DangerousGoodsStatus
    {
        Pending = 1,
        Active = 2,
        Deleted = 3,
    }
}
