/*
 * Active is 1 and Deleted is 2, the same numbering as ScheduleEventStatus.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ServerNodeStatus
    {
        Active = 1,
        Deleted = 2
    }
}
