/*
 * Five rate kinds, with Unknown = 5 as the last value rather than 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateType
    {
        ServiceCustomer = 1,
        ProductCustomer = 2,
        ServiceSupplier = 3,
        ProductSupplier = 4,
        Unknown = 5
    }
}
