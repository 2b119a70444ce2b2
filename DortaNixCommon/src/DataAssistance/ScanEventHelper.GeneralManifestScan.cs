/*
 * Expands a scan of a general manifest number into fresh scans of the consignments already scanned
 * onto that manifest. CheckScanForGeneralManifestScan accepts only created or Discovery1 scans
 * that are not on-delivery, matches the value against the client's general manifest prefix, then
 * looks up the newest matching manifest from the last three months. On a match it completes the
 * manifest scan, gathers the manifest's active consignments and the scan events linked to the
 * manifest, and saves one copy per linked scan whose consignment is active. The copies take the
 * new scan's device, time, user and vehicle. The MapScanToExistingIdConsignment overloads only
 * pass default flags on to the next overload.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;
using static DortaNix.Common.DataAssistance.ClientHelper;
using DortaNix.Common.LogicTree.BarcodeParseLogic;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        #region Check Scan Event For General Manifest Scan
        public static bool CheckScanForGeneralManifestScan(ScanEvent scan)
        {
            try
            {
                // Both statuses count as not yet processed; on-delivery scans are excluded even
                // when their value looks like a manifest number.
                if (scan.ScanStatus.IsEqual(new string[] { ScanEventStatus.Created.ToString(), ScanEventStatus.Discovery1.ToString() }) && scan.ScanType != EnumExtensions.ToDisplayName(ScanTypes.OnDelivery))
                {
                    // A null client becomes 0 for the prefix lookup; prefix and scan value are
                    // both lowered, so a prefix "GM" also matches "gm123".
                    var manifestPrefix = ClientHelper.GetManifestPrefix(scan.IdClient ?? 0, ManifestType.General, 0, 0).Prefix.ToLower();

                    if (scan.ScanValue.ToLower().StartsWith(manifestPrefix))
                    {
                        var manifestQuery = new ManifestQuery("q10");
                        // The manifest must match the scan value exactly, unlike the
                        // case-insensitive prefix test, and must have been created within the last
                        // three months.
                        manifestQuery.Where(manifestQuery.IdClient.Equal(scan.IdClient ?? 0), manifestQuery.ManifestCreatedDate.GreaterThan(DateTime.UtcNow.AddMonths(-3)), manifestQuery.ManifestNumber.Equal(scan.ScanValue));
                        // Sorting by descending id makes manifestColl[0] the most recently created
                        // manifest when several share the number.
                        manifestQuery.OrderBy(manifestQuery.IdManifest.Descending);
                        var manifestColl = new ManifestCollection();
                        manifestColl.Load(manifestQuery);
                        if (manifestColl.Count > 0)
                        {
                            // The manifest scan is completed and marked as skipped for replication
                            // before any copies are made, so if a later step throws, this scan
                            // stays saved as completed while the method returns false.
                            scan.ScanStatus = ScanEventStatus.Completed.ToString();
                            scan.ScanEventReplicateStatus = ReplicateStatus.CompleteSkipped.ToInt();
                            scan.Save();
                            
                            var consignmentQuery = new ManifestConsignmentQuery("q11");
                            consignmentQuery.Where(consignmentQuery.ManifestConsignmentStatus.Equal(ManifestConsignmentStatus.Active.ToInt()), consignmentQuery.IdManifest.Equal(manifestColl[0].IdManifest));
                            var consignmentColl = new ManifestConsignmentCollection();
                            consignmentColl.Load(consignmentQuery);
                            // Consignment links without a consignment id are dropped, and only
                            // links with active status are loaded.
                            var consignmentIds = new List<Int64>();
                            foreach (var item in consignmentColl)
                                if (item.IdConsignment.HasValue)
                                    consignmentIds.Add(item.IdConsignment.Value);

                            var existingScans = new ScanEventCollection();
                            var innerManifestScanEventQuery = new ManifestScanEventQuery("q6");
                            var scanEventQry = new ScanEventQuery("q7");
                            innerManifestScanEventQuery.Select(innerManifestScanEventQuery.IdScanEvent);
                            innerManifestScanEventQuery.Where(innerManifestScanEventQuery.IdManifest.Equal(manifestColl[0].IdManifest));
                            // The subquery limits the load to scan events joined to this manifest
                            // through the manifest scan event link table.
                            scanEventQry.Where(scanEventQry.IdScanEvent.In(innerManifestScanEventQuery));
                            existingScans.Load(scanEventQry);

                            var newManLinkedScans = new ScanEventCollection();
                            // Each linked scan of an active consignment yields its own copy, so a
                            // consignment scanned twice onto the manifest gets two new scans;
                            // value, consignment and index come from the old scan, everything else
                            // from the manifest scan.
                            foreach (var item in existingScans)
                                if (item.IdConsignment.HasValue && consignmentIds.Contains(item.IdConsignment.Value))
                                    newManLinkedScans.Add(new ScanEvent()
                                    {
                                        IdDevice = scan.IdDevice,
                                        ScanDate = scan.ScanDate,
                                        ScanDateIdTimeZone = scan.ScanDateIdTimeZone,
                                        ScanValue = item.ScanValue,
                                        ScanType = scan.ScanType,
                                        IdConsignment = item.IdConsignment,
                                        ScanStatus = ScanEventStatus.PendingExportCheck.ToString(),
                                        ScanIndexFound = item.ScanIndexFound,
                                        ScanEventReplicateStatus = ReplicateStatus.Pending.ToInt(),
                                        ScanEventCreatedDate = DateTime.UtcNow,
                                        ScanLocation = scan.ScanLocation,
                                        IdUser = scan.IdUser,
                                        ScanEventByUsername = scan.ScanEventByUsername,
                                        IdClient = scan.IdClient,
                                        ScanEventLocation2 = scan.ScanEventLocation2,
                                        IdVehicle = scan.IdVehicle,
                                        VehicleName = scan.VehicleName
                                    });
                            // The method still returns true with no copies, because the manifest
                            // itself matched.
                            if (newManLinkedScans.Count > 0)
                                newManLinkedScans.Save();
                            return true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false, the same result as no match.
                ex.Log();
            }
            return false;
        }
        #endregion
        public BarcodeLogicResult MapScanToExistingIdConsignment(long idClient, string scanValue)
        {
            // Treats the value as not a QR code.
            return MapScanToExistingIdConsignment(idClient, scanValue, false);
        }

        public BarcodeLogicResult MapScanToExistingIdConsignment(long idClient, string scanValue, bool scannedValueIsQrCode)
        {
            // Passes false for the remaining flag of the four-argument overload.
            return MapScanToExistingIdConsignment(idClient, scanValue, scannedValueIsQrCode, false);
        }
    }
}
