/*
 * Three finance reports numbered 1 to 3; 0 names no report.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FinanceReports
    {
        PriceReviews =1,
        CompletePriceNotInvoiced=2,
        PriceNotInvoiced =3
    }
}
