/*
 * Tags for system consignment comments. Only Load is numbered; each later member is the previous
 * value plus one, so Booking is 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentSystemCommentTags
    {
        Load = 1,
        Booking,
        MobilePrint,
        MobileReWeight,
        MobileBarcodeChange,
        MobileSystemNote,
        StatusChange,
        AutoAssignment,
        DeliveredOutsideRunsheet,
        Routing,
        Redirection,
    }
}
