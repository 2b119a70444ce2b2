/*
 * Consignment image states; unlike most enums here, numbering starts at zero.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentImageStatus
    {
        PendingExportCheck = 0,
        Deleted = 1,
        Completed = 2,
    }
}
