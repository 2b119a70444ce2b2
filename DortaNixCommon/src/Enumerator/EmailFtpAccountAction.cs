/*
 * Import actions are valued 1 to 9, and Unknown is set to 0. An unassigned field or default value
 * of this enum therefore reads as Unknown.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailFtpAccountAction
    {
        Unknown = 0,
        ConsignmentImport = 1,
        BarcodeImport = 2,
        ConsignmentPODImport = 3,
        ScanImport = 4,
        ConsignmentExtraChargeImport = 5,
        ConsignmentImageImport = 6,
        ConsignmentStatusUpdateImport = 7,
        CustomerServiceTicketImport = 8,
        OrderImport = 9,
    }
}
