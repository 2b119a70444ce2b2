/*
 * Time card states are Created 1, Deleted 2 and Approved 3, and rate types run from FreeSupport 1
 * to PaidDevelopment 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixTimeCardStatus
    {
        Created = 1,
        Deleted,
        Approved
    }
    public enum DortanixTimeCardRateType
    {
        FreeSupport = 1,
        PaidSupport,
        PaidDevelopment
    }
}
