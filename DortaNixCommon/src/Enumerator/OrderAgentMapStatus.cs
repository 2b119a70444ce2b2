/*
 * Five order agent map states, values 1 to 5; 0 has no name.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderAgentMapStatus
    {
        Pending = 1,        
        ReplicateCheck = 2,
        Active = 3,
        Cancelled = 4,
        NotRequired = 5,
    }
}
