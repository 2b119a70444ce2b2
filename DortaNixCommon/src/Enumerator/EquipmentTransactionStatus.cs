/*
 * PendingExportCheck 1, Complete 2, Cancelled 3; the default 0 names none.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentTransactionStatus
    {
        PendingExportCheck = 1,
        Complete = 2,
        Cancelled = 3,
    }
}
