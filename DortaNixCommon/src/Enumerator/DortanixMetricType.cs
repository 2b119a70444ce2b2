/*
 * Lists the metric kinds as one integer sequence: page and session figures from 1 to 7, then EDI
 * export, EDI import, email, FTP, SMS, consignment and SQL lag counters, numbered on from 8 by
 * implicit increment. Only the first six members carry explicit values, so adding or removing any
 * member after them renumbers every member that follows.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixMetricType
    {
        UsersOnline = 1,

        PageAverageLoadTime = 2,
        PageLoadCount = 3,
        PageAverageResponseSize = 4,
        PageTotalResponseSize = 5,
        PageAverageRequestSize = 6,
        /// <summary>
        /// Takes 7 from the explicit 6 before it; every later member is one more than the member
        /// declared before it.
        /// </summary>
        PageTotalRequestSize,

        /// <summary>
        /// Export counters form three blocks of 14 (wait 8 to 21, complete 22 to 35, failed 36 to
        /// 49) with the same subject order, so each subject sits 14 apart from block to block; for
        /// example, Pod is 9, 23 and 37.
        /// </summary>
        EdiExportConsignmentWaitCount,
        EdiExportPodWaitCount,
        EdiExportImageWaitCount,
        EdiExportExtraChargeWaitCount,
        EdiExportScanWaitCount,
        EdiExportConStatusWaitCount,
        EdiExportUnknownScansWaitCount,
        EdiExportRunsheetsWaitCount,
        EdiExportManifestsWaitCount,
        EdiExportInvoicesWaitCount,
        EdiExportEquipmentTransWaitCount,
        EdiExportCustomerServiceTicketWaitCount,
        EdiExportOrderWaitCount,
        EdiExportOrderStatusWaitCount,

        EdiExportConsignmentCompleteCount,
        EdiExportPodCompleteCount,
        EdiExportImageCompleteCount,
        EdiExportExtraChargeCompleteCount,
        EdiExportScanCompleteCount,
        EdiExportConStatusCompleteCount,
        EdiExportUnknownScansCompleteCount,
        EdiExportRunsheetsCompleteCount,
        EdiExportManifestsCompleteCount,
        EdiExportInvoicesCompleteCount,
        EdiExportEquipmentTransCompleteCount,
        EdiExportCustomerServiceTicketCompleteCount,
        EdiExportOrderCompleteCount,
        EdiExportOrderStatusCompleteCount,

        EdiExportConsignmentFailedCount,
        EdiExportPodFailedCount,
        EdiExportImageFailedCount,
        EdiExportExtraChargeFailedCount,
        EdiExportScanFailedCount,
        EdiExportConStatusFailedCount,
        EdiExportUnknownScansFailedCount,
        EdiExportRunsheetsFailedCount,
        EdiExportManifestsFailedCount,
        EdiExportInvoicesFailedCount,
        EdiExportEquipmentTransFailedCount,
        EdiExportCustomerServiceTicketFailedCount,
        EdiExportOrderFailedCount,
        EdiExportOrderStatusFailedCount,

        /// <summary>
        /// Import counters form three blocks of 9 (wait 50 to 58, success 59 to 67, failed 68 to
        /// 76) in a subject order unlike the export blocks; for example, Pod is 52, 61 and 70.
        /// </summary>
        EdiImportConsignmentWaitCount,
        EdiImportBarcodeWaitCount,
        EdiImportPodWaitCount,
        EdiImportOrderWaitCount,
        EdiImportConStatusWaitCount,
        EdiImportScanWaitCount,
        EdiImportExtraChargeWaitCount,
        EdiImportImageWaitCount,
        EdiImportCustomerServiceTicketWaitCount,

        EdiImportConsignmentSuccessCount,
        EdiImportBarcodeSuccessCount,
        EdiImportPodSuccessCount,
        EdiImportOrderSuccessCount,
        EdiImportConStatusSuccessCount,
        EdiImportScanSuccessCount,
        EdiImportExtraChargeSuccessCount,
        EdiImportImageSuccessCount,
        EdiImportCustomerServiceTicketSuccessCount,

        EdiImportConsignmentFailedCount,
        EdiImportBarcodeFailedCount,
        EdiImportPodFailedCount,
        EdiImportOrderFailedCount,
        EdiImportConStatusFailedCount,
        EdiImportScanFailedCount,
        EdiImportExtraChargeFailedCount,
        EdiImportImageFailedCount,
        EdiImportCustomerServiceTicketFailedCount,

        /// <summary>
        /// Email counters take 77 to 80, FTP counters 81 to 83 and SMS counters 84 to 85.
        /// </summary>
        EmailDownloadCount,
        EmailDownloadPossibleBounceCount,
        EmailSentSuccessCount,
        EmailSentFailedCount,

        FtpDownloadCount,
        FtpSentSuccessCount,
        FtpSentFailedCount,

        SmsSendSuccessCount,
        SmsFailedCount,

        /// <summary>
        /// These five general counters take 86 to 90.
        /// </summary>
        ConsignmentPodMergePendingCount,
        ConsignmentPodCreatedCount,
        ScanCount,
        ConsignmentCount,
        OrderCount,

        /// <summary>
        /// The lag members are 91, 92 and 93 in declaration order, so the 04 variant has the
        /// highest value even though its suffix is lowest.
        /// </summary>
        SqlHaSyncLagTimes05,    //SQL Lag from Master->Mirror: 0-25 ms, 25-50 ms, 50-100 ms, 100-200 ms, 200 + (5)
        SqlHaSyncLagTimes06,    //SQL Lag  200-500 ms, 500 ms - 1 sec,1 - 2 secs,2 - 5 secs,5 - 10 secs,10 secs + (6)
        SqlHaSyncLagTimes04     //SQL Lag from Master->Async:  0-25 ms, 25-50 ms, 50-100 ms, 100-200 ms (4)
    }
}
