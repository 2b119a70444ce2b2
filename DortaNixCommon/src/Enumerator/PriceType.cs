/*
 * Eight price kinds: consignment service and manual prices at 1 to 6, and invoice levy and manual
 * at 7 and 8.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PriceType
    {
        ConsignmentServiceCustomer = 1,
        ConsignmentServicePickup = 2,
        ConsignmentServiceDelivery = 3,
        ConsignmentServicePickupDelivery = 4,
        ConsignmentManualCustomer = 5,
        ConsignmentManualAgent = 6,
        InvoiceLevy = 7,
        InvoiceManual = 8,
    }
}
