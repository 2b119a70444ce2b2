/*
 * Income is 1 and Expense is 2; zero has no name.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceDirection
    {
        Income = 1,
        Expense = 2,
    }
}
