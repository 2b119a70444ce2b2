/*
 * Only Pod has an explicit value, 0; the rest count up implicitly, so ScanData is 1 and
 * OrderStatusUpdates is 15, and inserting a member shifts every later value.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportRuleType
    {
        Pod = 0,
        ScanData,
        ExtraCharges,
        Images,
        Runsheet,
        Consignments,
        ImportedConsignments,
        ConsignmentStatusUpdates,
        UnknownScans,
        Pop,
        Manifest,
        EquipmentTransaction,
        Invoice,
        CustomerServiceTickets,
        Order,
        OrderStatusUpdates
    }
}
