/*
 * Holds static state and small private holder types for the ConsignmentHelper partial class, plus
 * a public sender/receiver zone pair. The holders start at zero counts or null references and are
 * filled in after construction, and the taxi-job wrapper carries one consignment id into a
 * parameterless Run.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments.Dto;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        #region states for filtering and business rules

        //being used in process assistance - no pending for container confirmation because no point even getting it to high level
        //if no one with container anyway
        public static List<string> InValidStatusToBeOnDeviceHighLevel = new List<string>
        {
            ConsignmentStatus.Cancelled.ToString(),
            ConsignmentStatus.Completed.ToString(),
            ConsignmentStatus.CancelledWithdrawn.ToString(),
            ConsignmentStatus.AdministrationComplete.ToString(),
            ConsignmentStatus.CompleteReturnToSender.ToString()
        };
        #endregion

        #region re-calculating things
        /// <summary>
        /// This list is static, so every caller in the process shares one list of consignment ids
        /// rather than each instance having its own.
        /// </summary>
        private static List<long> idConRunning = new List<long>();

        /// <summary>
        /// Stores one consignment id so the parameterless Run can be handed to code that takes no
        /// arguments, such as a thread start. Run then recomputes that consignment through the
        /// enclosing class's static method.
        /// </summary>
        private class UpdateConsignmentDistanceAndTimeForTaxiJobsThreaded
        {
            public UpdateConsignmentDistanceAndTimeForTaxiJobsThreaded(long idConsignment)
            {
                IdConsignment = idConsignment;
            }

           private long IdConsignment { get; set; }

            public void Run()
            {
                UpdateConsignmentDistanceAndTimeForTaxiJobs(IdConsignment);
            }
        }

        #endregion
     

        #region Dtos

        /// <summary>
        /// Count starts at 0 and must be incremented by the caller. LastScanTime begins as the scan
        /// time given at construction.
        /// </summary>
        private class ScanLocationSummaryDto
        {
            public ScanLocationSummaryDto(DateTime scanTime)
            {
                Count = 0;
                LastScanTime = scanTime;
            }
            public int Count { get; set; }
            public DateTime LastScanTime { get; set; }
        }
        /// <summary>
        /// Both totals start at zero. Weight is an int, so fractional weights cannot be held here.
        /// </summary>
        private class ItemDescSummaryDto
        {
            public ItemDescSummaryDto()
            {
                Qty = 0;
                Weight = 0;
            }
            public int Qty { get; set; }
            public int Weight { get; set; }
        }

        /// <summary>
        /// conRow stays null until a caller assigns it, so readers must check it before use.
        /// </summary>
        private class CheckDefaultBarcodeExistsDto
        {
            public CheckDefaultBarcodeExistsDto()
            {
                Qty = 0;
                conRow = null;
            }

            public ConsignmentRowSummary conRow { get; set; }

            public int Qty { get; set; }
        }

        #endregion
    }
    /// <summary>
    /// Both zones start null and stay null until assigned, so consumers must handle a missing
    /// sender or receiver zone.
    /// </summary>
    public class ResetAllZoneTypeDto
    {
        public ResetAllZoneTypeDto()
        {
            SenderZone = null;
            ReceiverZone = null;
        }

        public ZoneDto SenderZone { get; set; }
        public ZoneDto ReceiverZone { get; set; }
    }
}
