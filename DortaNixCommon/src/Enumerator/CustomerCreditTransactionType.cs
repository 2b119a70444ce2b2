/*
 * Three transaction kinds valued 1 to 3; an unset value of 0 names none.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerCreditTransactionType
    {
        CreditValue = 1,
        PriceUsed = 2,
        CreditBonus = 3,
    }
}
