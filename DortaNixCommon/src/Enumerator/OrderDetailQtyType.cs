/*
 * Two quantity kinds, Unit as 1 and Item as 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderDetailQtyType
    {
        Unit = 1,
        Item = 2,
    }
}
