/*
 * Five groups, 1 to 5; AllOrUnknown is 4, not 0, so 0 matches none.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DataBaseGroup
    {
        Group1 = 1,
        Group2 = 2,
        Pre2018 = 3,
        AllOrUnknown = 4,
        Common = 5,
    }
}
