/*
 * Names thirty-three event action kinds whose explicit integer values run without gaps from 0 to
 * 32, so each integer in that range maps to exactly one member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EventActionType
    {
        /// <summary>
        /// Being 0, this is also default(EventActionType), so an unassigned field of this type
        /// reads as ConsignmentAutoAllocate.
        /// </summary>
        ConsignmentAutoAllocate = 0,
        PodExport = 1,
        ExtraChargeExport = 2,
        ImageExport = 3,
        ScanExport = 4,
        BarcodeMapping = 5,
        RunsheetExport = 6,       
        MobileDataOverflowConsignment = 7,       
        MobileDataOverflowHighLevelConsignment = 8,        
        UnknownScanExport = 9,        
        ConsignmentStatusExport = 10,
        PopExport = 11,
        ConsignmentImageFailed = 12,
        ManifestExport = 13,
        ConsignmentExport = 14,
        EquipmentTransactionExport = 15,
        ManifestFailedToLinkToConsignment = 16,
        AutoAllocationDelExpectedDate = 17, 
        AutoAllocationDelInDepotScan = 18,
        AutoAllocationSkipNoBooking = 19, 
        AutoAllocationSkipNoBookingPickup = 20,
        AutoAllocationSkipNoBookingCleared =21,
        AutoAllocationSkipNoBookingPickupCleared = 22,
        ReceiverAuthToLeaveEntry = 23,
        PriceCheckServiceCustomer = 24,
        InvoiceExport = 25,
        CustomerServiceTicketExport = 26,
        OrderExport = 27,
        MobileDataOverflowOrder = 28,
        OrderStatusExport = 29,
        EdiExportImagesSubDocket = 30,
        EdiExportConsignmentSubDocket = 31,
        /// <summary>
        /// This is the highest value at 32, so the next free integer that keeps the range gap-free
        /// is 33.
        /// </summary>
        AutoAllocationDelLinehaulScan = 32
    }
}
