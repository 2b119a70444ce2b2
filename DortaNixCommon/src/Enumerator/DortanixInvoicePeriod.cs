/*
 * Invoice period choices: Weekly is 1, Monthly is 2; no zero member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixInvoicePeriod
    {
        Weekly = 1,
        Monthly = 2,
    }
}
