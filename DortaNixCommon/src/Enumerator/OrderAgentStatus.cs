namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// States of an order passed to an agent only (OrderAgentMap.OrderAgentMapStatus), numbered as
    /// OrderAgentMapStatus: not yet sent out is Pending, sent out waits on the agent's check,
    /// confirmed is Active, removed is Cancelled.
    /// </summary>
    public enum OrderAgentStatus
    {
        OrderOnlyForAgentNotSentOut = 1,
        OrderOnlyForAgentSentOut = 2,
        OrderOnlyForAgentConfirmedByAgent = 3,
        OrderOnlyForAgentRemovedFromAgent = 4
    }
}
