/*
 * Mobile is 1 and OfficeOnly is 2; default 0 names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExtraChargeUsageType
    {
        Mobile = 1,
        OfficeOnly = 2
    }
}
