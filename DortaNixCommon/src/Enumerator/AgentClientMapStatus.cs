namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Stored status of an agent assigned to a client.
    /// </summary>
    public enum AgentClientMapStatus
    {
        Active = 1,

        /// <summary>
        /// Assigned agent to a client is pending
        /// </summary>
        Pending = 2,

        /// <summary>
        /// Assigned agent has been cancelled
        /// </summary>
        Cancelled = 3,
        Deleted = 4
    }
}
