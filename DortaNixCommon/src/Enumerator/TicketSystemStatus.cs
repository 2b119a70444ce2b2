/*
 * ExportCheck is 1 and Complete is 2; zero names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum TicketSystemStatus
    {
        ExportCheck = 1,
        Complete = 2,
    }
}
