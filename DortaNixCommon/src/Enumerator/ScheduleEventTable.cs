/*
 * Has only Consignment, valued 1; zero names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ScheduleEventTable
    {
        Consignment = 1
    }
}
