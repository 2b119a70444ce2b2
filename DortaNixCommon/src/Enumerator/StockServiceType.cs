/*
 * Stock is 1 and Service is 2; zero names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum StockServiceType
    {
        Stock = 1,
        Service = 2,
    }
}
