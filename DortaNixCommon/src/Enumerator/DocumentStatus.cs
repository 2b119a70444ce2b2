/*
 * Active 1, Deleted 2, and PendingExportCheck 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DocumentStatus
    {
        Active = 1,
        Deleted = 2,
        PendingExportCheck = 3,
    }
}
