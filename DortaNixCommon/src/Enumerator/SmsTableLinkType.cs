/*
 * Sixteen link targets valued 1 to 16. Unknown is 1 rather than 0, so default(SmsTableLinkType) is
 * not Unknown.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SmsTableLinkType
    {
        Unknown = 1,
        Consignment = 2,
        ConsignmentStatus = 3,
        ConsignmentPod = 4,
        CustomerServiceTicketNote = 5,
        EquipmentTransaction = 6,
        ConsignmentExtraCharge = 7,
        ConsignmentImage = 8,
        Invoice = 9,
        Manifest = 10,
        Runsheet = 11,
        ScanEvent = 12,
        FormCompleteAlert = 13,
        CustomerServiceTicket = 14,
        Order = 15,
        OrderStatus = 16,
    }
}
