/*
 * Two price data tables: Consignment 1 and Invoice 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceDataTable
    {
        Consignment = 1,
        Invoice = 2,
    }
}
