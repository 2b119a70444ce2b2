/*
 * Fourteen export data kinds numbered 1 to 14 without gaps; 0 names no member, so
 * default(ExportDataTypes) is not one of the listed kinds.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportDataTypes
    {
        Pod = 1,
        Scans = 2,
        ConsignmentStatus = 3,
        ExtraCharges = 4,
        Images = 5,
        Runsheet = 6,
        UnknownScans = 7,
        Manifest = 8,
        Consignment = 9,
        EquipmentTransaction = 10,
        Invoice = 11,
        CustomerServiceTicket = 12,
        Order = 13,
        OrderStatus = 14
    }
}
