/*
 * PendingExportCheck 1, Complete 2, Cancelled 3; no member is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentTransactionPhotoStatus
    {
        PendingExportCheck = 1,
        Complete = 2,
        Cancelled = 3,
    }
}
