/*
 * Two limits, Agent = 1 and Customer = 2; 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateScheduleCustomerAgentLimit
    {
        Agent = 1,
        Customer = 2
    }
}
