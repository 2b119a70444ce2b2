/*
 * Five filter kinds, values 1 through 5; 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateLogicFilterType
    {
        RateTax = 1,
        RateLevy = 2,
        RateServicePrice = 3,
        InvoiceGroupRule = 4,
        RateServiceTypeOverrideCheck = 5
    }
}
