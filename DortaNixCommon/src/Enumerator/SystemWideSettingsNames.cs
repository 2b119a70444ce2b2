/*
 * Numbers system-wide setting names from 1 to 31 with no gaps; none is 0.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum SystemWideSettingsNames
    {
        GoogleCloudPrintAuthToken = 1,
        ServicesLastRanDateTime = 2,
        ServicesReportedErrorFlag = 3,
        MonitorLastRequestTime = 4,
        IsCustomerInstalledPackage = 5,
        KnownDortaNixNumber = 6,
        LastDortanixLoginCheckCrc = 7,
        LastUnlinkedFileCleanup = 8,
        DortanixMetricsLastRun = 9,
        TogglFullClientProjectCheck = 10,
        CheckDefaultImportMonitorData = 11,
        AlliedFullConsignmentCheckLast = 12,
        LastFtpOutboundFileCleanup = 13,
        RemoveCloudPrinterBackupFilesLast = 14,

        /// <summary>
        /// Values 15 to 18 hold Info Alert and Info Note members, each in a Global form and a
        /// ClientOnly form.
        /// </summary>
        GlobalInfoAlert = 15,
        ClientOnlyInfoAlert = 16,
        GlobalInfoNote = 17,
        ClientOnlyInfoNote = 18,
        ClearSqlQueryPlanCache = 19,
        BorderDailyReportOfMisdirectScans = 20,
        /// <summary>
        /// ClearUpOldGpsData1 and ClearUpOldGpsData2 are separate members at 21 and 22, as are the
        /// two LinkUpFormsToPodsAndScansId members at 26 and 27.
        /// </summary>
        ClearUpOldGpsData1 = 21,
        ClearUpOldGpsData2 = 22,
        ClearUpOldDataChanges = 23,
        RouteXlSequence = 24,
        /// <summary>
        /// The member is spelled CheckConsinmentUniqueScanCounter, and references must use that
        /// spelling.
        /// </summary>
        CheckConsinmentUniqueScanCounter = 25,
        LinkUpFormsToPodsAndScansIdConPod = 26,
        LinkUpFormsToPodsAndScansIdForm = 27,
        CheckForPriceDoubleups = 28,
        DefaultCustomerGridSetup = 29,
        DefaultStaffGridSetup = 30,
        DefaultAgentGridSetup = 31,

    }
}
