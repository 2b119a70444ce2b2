/*
 * Rate customer agent states: Active 1 and Cancelled 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateCustomerAgentStatus
    {
        Active = 1,
        Cancelled = 2
    }
}
