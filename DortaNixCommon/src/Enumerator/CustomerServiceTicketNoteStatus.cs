/*
 * Three states: PendingExportCheck 1, ExportCompleted 2, Deleted 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerServiceTicketNoteStatus
    {
        PendingExportCheck = 1,
        ExportCompleted = 2,
        Deleted = 3,
    }
}
