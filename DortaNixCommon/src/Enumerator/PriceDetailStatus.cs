/*
 * Two price detail states, Active 1 and Deleted 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceDetailStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
