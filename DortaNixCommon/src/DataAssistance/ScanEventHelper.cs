/*
 * Turns a batch of mobile scan DTOs into scan event records for one client. CreateScanEvents first
 * grows and amends the list in place: each manifest scan gains one extra scan per scan event
 * linked to that manifest, and Linehaul Out scans with no vehicle take one from a recent linehaul
 * scan. Each scan value is then normalised (QR prefix removed, GS1 SSCC extracted) and looked up
 * in the client's database group. Matching events are updated and saved, and the rest become new
 * ScanEvent objects. The returned collection holds the reloaded matches plus the new events, which
 * are added to it but not saved here.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        /// <summary>
        /// Appends scans to scanList in place and never removes the original manifest scan. New
        /// scans are gathered in a separate list and appended after the loop, because adding to
        /// scanList while foreach walks it would throw. Appended scans are not themselves checked
        /// again as manifests.
        /// </summary>
        private static void CheckForManifestScans(List<Scan3Dto> scanList, long idClient)
        {
            var newScanList = new List<Scan3Dto>();

            foreach (var scan in scanList)
            {
                // if the scan value is a manifest, create a sscan for each consignment within it
                var manifestQuery = new ManifestQuery("q");
                // Every query is routed to the database group assigned to the client, and that
                // group is looked up again for each scan.
                manifestQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                // Only this client's manifests created after today minus three months match, so an
                // older manifest number passes through as an ordinary scan.
                manifestQuery.Where(manifestQuery.ManifestNumber.Equal(scan.ScanValue), manifestQuery.IdClient.Equal(idClient), manifestQuery.ManifestCreatedDate.GreaterThan(DateTime.Today.AddMonths(-3)));

                if (manifestQuery.GetRecordCount() > 0)
                {
                    // Narrowing the manifest query to IdManifest lets it serve as the subquery in
                    // the In clause below.
                    manifestQuery.Select(manifestQuery.IdManifest);
                    var manifestScanEventQuery = new ManifestScanEventQuery("q2");
                    manifestScanEventQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                    manifestScanEventQuery.Where(manifestScanEventQuery.IdManifest.In(manifestQuery));
                    // get the consignment list inside this manifest
                    var manifestScanEventCollection = new ManifestScanEventCollection();
                    manifestScanEventCollection.Load(manifestScanEventQuery);

                    foreach (var manifestScanEvent in manifestScanEventCollection)
                    {
                        var scan3Dto = new Scan3Dto();
                        // The generated scan starts as a copy of the manifest scan, and ScanDate
                        // is assigned explicitly so it carries the manifest scan's date.
                        scan3Dto.Merge(scan, new MergeOptionsDto());
                        scan3Dto.ScanDate = scan.ScanDate;

                        // The consignment id is copied only when it is positive; otherwise
                        // idConsignmentIfKnown is left as Merge set it.
                        if (manifestScanEvent.UpToScanEventByIdScanEvent.IdConsignment.GetValueOrDefault(0) > 0)
                        {
                            scan3Dto.idConsignmentIfKnown = manifestScanEvent.UpToScanEventByIdScanEvent.IdConsignment.GetValueOrDefault(0);
                        }

                        // The value becomes the linked scan event's value, so later matching and
                        // creation work on that item rather than on the manifest number.
                        scan3Dto.ScanValue = manifestScanEvent.UpToScanEventByIdScanEvent.ScanValue;
                        newScanList.Add(scan3Dto);
                    }
                }
            }

            // merge back in newScanList at the end;
            foreach (var newScan in newScanList)
            {
                scanList.Add(newScan);
            }
        }

        /// <summary>
        /// Both expansions run first so that every later step sees the added manifest scans and the
        /// filled-in vehicles. The scans from scanList become either updates to existing events or
        /// new events in the returned collection. idUser and idClient are reassigned when they are
        /// not positive, so a value resolved for one scan is reused for the rest of the batch.
        /// </summary>
        public static ScanEventCollection CreateScanEvents(List<Scan3Dto> scanList, long idClient, long idUser, long idDevice, ScanEventStatus initialStatus, long idTimeZone, long agentIdClient)
        {
            CheckForManifestScans(scanList, idClient);
            CheckForVehicleInLinehaulOutScans(scanList, idClient, idUser, idDevice);

            var userHelper = new UserHelper();
            var clientHelper = new ClientHelper();
            // Caches vehicles already confirmed to belong to the client, so the ownership check is
            // not repeated for them.
            var vehicleList = new List<long>();
            // Ids of existing events matched by incoming scans, kept without duplicates so they
            // are reloaded once at the end.
            var recreatedList = new List<long>();

            var scanAddList = new List<Scan3Dto>();

            var headport = string.Empty;

            // A headport is forced onto every scan only for this one client when an agent is
            // given; otherwise headport stays empty and each scan keeps its own.
            if (idClient == Consts.MideRioIdClient && agentIdClient > 0)
            {
                headport = AgentHelper.GetAgentHeadportLinehaulZone(agentIdClient, idClient);
            }
            foreach (var scan in scanList)
            {

                if (headport != string.Empty)
                {
                    scan.headport = headport;
                }

                var scanValue = scan.ScanValue.Trim();

                // Blank values and READ_FAIL, in any letter case, are dropped entirely: they
                // neither update nor create anything.
                if (scanValue == string.Empty) continue;
                if (scanValue.ToUpper() == "READ_FAIL") continue;

                // Check if scan value starts with "QRCODE|" and extract the code, check its length and truncate if necessary
                var qrCode = string.Empty;
                // Example: "QRCODE|ABC123|X" gives qrCode "ABC123|X" and scanValue "ABC123". The
                // value is cut to 250 characters before the cut at the first pipe.
                if (scanValue.StartsWith("QRCODE|"))
                {
                    qrCode = scanValue.Substring(7);

                    if (qrCode.Length > 250)
                    {
                        scanValue = qrCode.Substring(0, 250);
                    }
                    else
                    {
                        scanValue = qrCode;
                    }

                    if (scanValue.Contains("|"))
                    {
                        scanValue = scanValue.Substring(0, scanValue.IndexOf("|"));
                    }
                }

                // Check for a GS1 SSCC within the scan value
                var gs1Value = string.Empty;
                // If extraction throws or returns nothing, scanValue keeps its QR-normalised form.
                try
                {
                    gs1Value = StringExtensions.Gs1SsccExtrack(scanValue);
                    if (gs1Value != null && gs1Value != string.Empty)
                    {
                        scanValue = gs1Value;
                    }
                }
                catch
                {
                    // not a huge deal
                } 

                var query = new ScanEventQuery();
                query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                query.ReadWriteDb();

                // The "ValidateData" marker is removed so that, for example, "Linehaul Out
                // ValidateData" is matched as "Linehaul Out".
                var scanType = scan.ScanType.Replace("ValidateData", "").Trim();

                // For On Delivery, an existing event of the same client, type and value dated no
                // earlier than two hours before the scan counts as a duplicate. A scan at 14:00
                // matches one stored at 12:30. With CompletedManifest the exact-date rule in the
                // else branch applies instead.
                if (scanType == ScanTypes.OnDelivery.ToDisplayName() && initialStatus != ScanEventStatus.CompletedManifest)
                {
                    if (scan.ScanDate.GetValue() != DateTime.MinValue)
                    {
                        // give an allowance of 2 hours of already existing scan events, devices with wrong system time have been seen uploading data
                        query.Where(query.ScanDate.GreaterThanOrEqual(scan.ScanDate.GetValue().AddHours(-2)));
                    }

                    query.Where(query.IdClient.Equal(idClient), query.ScanType.Equal(scanType), query.ScanValue.Equal(scanValue));
                }
                else
                {
                    // Other types count as duplicates only when the stored date equals the scan
                    // date exactly. A scan without a date (MinValue) is matched on client, type
                    // and value alone.
                    if (scan.ScanDate.GetValue() != DateTime.MinValue)
                    {
                        query.Where(query.ScanDate.Equal(scan.ScanDate.GetValue()));
                    }

                    query.Where(query.IdClient.Equal(idClient), query.ScanType.Equal(scanType), query.ScanValue.Equal(scanValue));

                    // Linehaul Out duplicates must share the origin headport and the destination
                    // in ScanEventLocation2. With no destination, both null and empty stored
                    // values match.
                    if (scanType == ScanTypes.LinehaulOut.ToDisplayName())
                    {
                        if (scan.headportDest == null || scan.headportDest == string.Empty)
                        {
                            // to avoid duplicates, temporarily force headportDest with ""
                            query.Where(query.ScanLocation.Equal(scan.headport), query.Or(query.ScanEventLocation2.IsNull(), query.ScanEventLocation2.Equal("")));
                        }
                        else
                        {
                            query.Where(query.ScanLocation.Equal(scan.headport), query.ScanEventLocation2.Equal(scan.headportDest));
                        }
                    }
                    else if (scan.headportDest != string.Empty)
                    {
                        // For other types the destination is compared with the bin location, which
                        // is where the create path stores it.
                        query.Where(query.ScanBinLocation.Equal(scan.headportDest));
                    }
                }

                // The device narrows the match only when a positive device id was given.
                if (idDevice > 0)
                {
                    query.Where(query.IdDevice.Equal(idDevice));
                }


                // When several events match, only the first is updated.
                if (query.GetRecordCount() > 0)
                {
                    var scanCollection = new ScanEventCollection();
                    scanCollection.Load(query);

                    if (scanCollection.Count > 0)
                    {
                        var updateCollection = false;
                        // comment may have been updated
                        if (scanCollection[0].ScanEventUserComment != scan.userComment)
                        {
                            scanCollection[0].ScanEventUserComment = scan.userComment;
                            updateCollection = true;
                        }

                        // Weight fields are overwritten only when a description was sent. "IGNORE"
                        // clears the description but still writes the measurements. An empty unit
                        // falls back to the client's default weight or length unit.
                        if (scan.weightCheckDescription != string.Empty)
                        {
                            if (scan.weightCheckDescription == "IGNORE")
                            {
                                scan.weightCheckDescription = "";
                            }
                            scanCollection[0].ScanEventWeightCheckDescription = scan.weightCheckDescription;
                            scanCollection[0].ScanEventWeight = scan.weightCheckWeight;
                            scanCollection[0].ScanEventWeightCheckLength = scan.weightCheckX;
                            scanCollection[0].ScanEventWeightCheckWidth = scan.weightCheckY;
                            scanCollection[0].ScanEventWeightCheckHeight = scan.weightCheckZ;
                            scanCollection[0].ScanEventWeightCheckUom = scan.weightCheckWeightUom == string.Empty ? ClientHelper.GetClientSetupSettings(idClient, idClient).DefaultWeightUom.ToString() : scan.weightCheckWeightUom;
                            scanCollection[0].ScanEventLengthCheckUom = scan.weightCheckLengthUom == string.Empty ? ClientHelper.GetClientSetupSettings(idClient, idClient).DefaultLengthUom.ToString() : scan.weightCheckLengthUom;
                            updateCollection = true;
                        }

                        // A first equipment entry of "IGNOREX" leaves the stored JSON untouched
                        // but still forces a save.
                        if (scan.scanEquipmentList.Count > 0)
                        {
                            if (scan.scanEquipmentList[0].equipmentRefNumber != "IGNOREX")
                            {
                                scanCollection[0].ScanEventEquipmentJson = scan.scanEquipmentList.Serialize();
                            }
                            updateCollection = true;
                        }

                        // The event is saved only when something changed, and the weight, cubic
                        // and equipment checks then run on the saved record.
                        if (updateCollection)
                        {
                            scanCollection[0].Save();
                            CheckForWeightCubicEquipmentChecks(scanCollection[0]);
                        }
                    }

                    // The id is recorded whether or not anything was updated, so every matched
                    // event is returned to the caller.
                    if (!recreatedList.Contains(scanCollection[0].IdScanEvent))
                    {
                        recreatedList.Add(scanCollection[0].IdScanEvent);
                    }
                }
                else
                {
                    scanAddList.Add(scan);
                }
            }

            var innerScanCollection = new ScanEventCollection();
            innerScanCollection.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            // Matched events are reloaded by id, so the result holds their current stored state
            // next to the new events.
            if (recreatedList.Count > 0)
            {
                var query = new ScanEventQuery();
                query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                query.ReadWriteDb();
                query.Where(query.IdScanEvent.In(recreatedList.ToArray()));
                innerScanCollection.Load(query);
            }

            // Keys of the form value|type|ticks stop the same scan from being added twice within
            // one batch.
            var scanIdentifierList = new List<string>();

            foreach (var scan in scanAddList)
            {
                // Check if scan value starts with "QRCODE|" and extract the code, check its length and truncate if necessary
                var scanValue = scan.ScanValue.Trim();
                // Normalisation is repeated because the first loop changed only a local copy, and
                // scanAddList holds the untouched DTOs.
                var qrCode = string.Empty;
                if (scanValue.StartsWith("QRCODE|"))
                {
                    qrCode = scanValue.Substring(7);

                    if (qrCode.Length > 250)
                    {
                        scanValue = qrCode.Substring(0, 250);
                    }
                    else
                    {
                        scanValue = qrCode;
                    }

                    if (scanValue.Contains("|"))
                    {
                        scanValue = scanValue.Substring(0, scanValue.IndexOf("|"));
                    }
                }

                // Check for a GS1 SSCC within the scan value
                var gs1Value = string.Empty;
                try
                {
                    gs1Value = StringExtensions.Gs1SsccExtrack(scanValue);
                    if (gs1Value != null && gs1Value != string.Empty)
                    {
                        scanValue = gs1Value;
                    }
                }
                catch
                {
                    // not a huge deal
                }

                var scanEvent = new ScanEvent();
                if (idDevice > 0)
                {
                    scanEvent.IdDevice = idDevice;
                }

                // A MinValue date means none was sent, so the current UTC time is used. A date
                // later than UtcNow is clamped to now, which means scan dates are treated as UTC.
                if (scan.ScanDate.GetValue() == DateTime.MinValue)
                {
                    scanEvent.ScanDate = DateTime.UtcNow;
                }
                else
                {
                    scanEvent.ScanDate = scan.ScanDate.GetValue();
                    if (scanEvent.ScanDate > DateTime.UtcNow)
                    {
                        // sampled one instance of wrong clock setting clear out the the off chance of a future date given to us
                        scanEvent.ScanDate = DateTime.UtcNow;
                    }
                }

                // The key uses the date after clamping, so two future-dated copies of one scan in
                // a batch usually get different keys.
                var scanEventIdentifier = $"{scanValue}|{scan.ScanType.Replace("ValidateData", "").Trim()}|{scanEvent.ScanDate.Ticks}";

                if (!scanIdentifierList.Contains(scanEventIdentifier))
                {
                    scanIdentifierList.Add(scanEventIdentifier);

                    if (idTimeZone > 0)
                    {
                        scanEvent.ScanDateIdTimeZone = idTimeZone;
                    }

                    scanEvent.ScanValue = scanValue;
                    scanEvent.ScanEventQrCode = qrCode;
                    scanEvent.ScanType = scan.ScanType.Replace("ValidateData", "").Trim();
                    // With a known consignment, FailedDiscovery becomes PendingExportCheck and the
                    // event is marked for replication. Without one, FailedDiscovery becomes
                    // Created. Any other status is stored as given.
                    if (scan.idConsignmentIfKnown > 0)
                    {
                        scanEvent.IdConsignment = scan.idConsignmentIfKnown;
                        scanEvent.ScanStatus = initialStatus == ScanEventStatus.FailedDiscovery ? ScanEventStatus.PendingExportCheck.ToString() : initialStatus.ToString();
                        scanEvent.ScanIndexFound = scan.itemIndex;
                        scanEvent.ScanPostcodeFound = string.Empty;
                        scanEvent.ScanEventReplicateStatus = ReplicateStatus.Pending.ToInt();
                    }
                    else
                    {
                        scanEvent.ScanStatus = initialStatus == ScanEventStatus.FailedDiscovery ? ScanEventStatus.Created.ToString() : initialStatus.ToString();
                    }

                    scanEvent.ScanEventCreatedDate = DateTime.UtcNow;
                    scanEvent.ScanLocation = scan.headport;

                    // A name sent by the device takes precedence and leaves IdUser unset.
                    // Otherwise the user is resolved from IdUserAsp once, and that id is kept for
                    // later scans because idUser is overwritten.
                    if (scan.scanByName.Trim() == string.Empty)
                    {
                        if (idUser <= 0)
                        {
                            idUser = userHelper.GetIdUser(scan.IdUserAsp);
                        }

                        if (idUser > 0)
                        {
                            scanEvent.IdUser = idUser;
                            scanEvent.ScanEventByUsername = userHelper.GetDisplayName(idUser);
                        }
                    }
                    else
                    {
                        scanEvent.ScanEventByUsername = scan.scanByName.Trim();
                    }

                    if (agentIdClient > 0)
                    {
                        scanEvent.ScanAgentIdClient = agentIdClient;
                    }

                    // The client is resolved from the scan's unique guid only when none was
                    // passed. The database-group lookups above have already used the original
                    // value.
                    if (idClient <= 0)
                    {
                        idClient = clientHelper.GetIdClientFromUniqueGuid(scan.DortaNixUniqueGuid);
                    }

                    if (idClient > 0)
                    {
                        scanEvent.IdClient = idClient;
                    }

                    // The destination goes into ScanEventLocation2 for Linehaul Out and into the
                    // bin location otherwise, mirroring the duplicate matching above.
                    if (scan.headportDest != null && scan.headportDest != string.Empty)
                    {
                        if (scanEvent.ScanType == ScanTypes.LinehaulOut.ToDisplayName())
                        {
                            scanEvent.ScanEventLocation2 = scan.headportDest;
                        }
                        else
                        {
                            scanEvent.ScanBinLocation = scan.headportDest;
                        }
                    }

                    // A vehicle is attached only if it belongs to the client. Its stored name
                    // replaces the DTO title when it is non-empty. The DTO's title is written
                    // below even when the vehicle was rejected.
                    if (scan.idVehicle > 0)
                    {
                        if (!vehicleList.Contains(scan.idVehicle) && VehicleHelper.VehicleBelongsToClient(scan.idVehicle, idClient))
                        {
                            vehicleList.Add(scan.idVehicle);
                        }
                        if (vehicleList.Contains(scan.idVehicle))
                        {
                            scanEvent.IdVehicle = scan.idVehicle;
                            var tempVehicleTitle = VehicleHelper.GetVehicleName(scan.idVehicle, idClient);
                            if (tempVehicleTitle != string.Empty)
                            {
                                scan.vehicleTitle = tempVehicleTitle;
                            }
                        }
                    }

                    scanEvent.VehicleName = scan.vehicleTitle;

                    // for onDelivery, we don't want to store the tag user entered because its used to resolve a failed delivery, and getting tag on POD scan is problematic
                    if (scan.ScanType.Replace("ValidateData", "").Trim() != "On Delivery")
                    {
                        scanEvent.ScanEventTag = scan.scanTag;
                    }

                    scanEvent.ScanEventUserComment = scan.userComment;

                    if (scan.idFileLocation > 0)
                    {
                        scanEvent.ScanEventIdFileLocation = scan.idFileLocation;
                    }

                    // Unlike the update path, new events always receive the measurements and
                    // default units, even when no description was sent.
                    if (scan.weightCheckDescription == "IGNORE")
                    {
                        scan.weightCheckDescription = "";
                    }

                    scanEvent.ScanEventWeightCheckDescription = scan.weightCheckDescription;
                    scanEvent.ScanEventWeight = scan.weightCheckWeight;
                    scanEvent.ScanEventWeightCheckLength = scan.weightCheckX;
                    scanEvent.ScanEventWeightCheckWidth = scan.weightCheckY;
                    scanEvent.ScanEventWeightCheckHeight = scan.weightCheckZ;
                    scanEvent.ScanEventWeightCheckUom = scan.weightCheckWeightUom == string.Empty ? ClientHelper.GetClientSetupSettings(idClient, idClient).DefaultWeightUom.ToString() : scan.weightCheckWeightUom;
                    scanEvent.ScanEventLengthCheckUom = scan.weightCheckLengthUom == string.Empty ? ClientHelper.GetClientSetupSettings(idClient, idClient).DefaultLengthUom.ToString() : scan.weightCheckLengthUom;

                    if (scan.scanEquipmentList.Count > 0)
                    {
                        if (scan.scanEquipmentList[0].equipmentRefNumber != "IGNOREX")
                        {
                            scanEvent.ScanEventEquipmentJson = scan.scanEquipmentList.Serialize();
                        }
                    }

                    if (scan.apiImportTag != null && scan.apiImportTag != string.Empty)
                    {
                        scanEvent.ScanEventApiImportTag = scan.apiImportTag;
                    }

                    if (scan.idImportRule > 0)
                    {
                        scanEvent.ScanEventIdImportRule = scan.idImportRule;
                    }

                    innerScanCollection.Add(scanEvent);
                }
            }

            return innerScanCollection;
        }

        /// <summary>
        /// Fills Linehaul Out scans that have a blank vehicle title with the vehicle of a recent
        /// linehaul scan. The previous values come only from the database lookup and never from
        /// earlier scans in the batch. The lookup is repeated for each blank scan until a name is
        /// found. Any exception is logged and ends the loop, so later scans are left as they are.
        /// </summary>
        private static void CheckForVehicleInLinehaulOutScans(List<Scan3Dto> scanList, long idClient, long idUser, long idDevice)
        {
            try
            {
                var previousIdVehicle = 0L;
                var previousVehicleName = string.Empty;

                foreach (var scan in scanList)
                {
                    if (scan.ScanType.Replace("ValidateData", "").Trim().IsEqual(true, "Linehaul Out"))
                    {
                        if (scan.vehicleTitle.Trim() == string.Empty)
                        {
                            // Doing this because if the app loses network connectivity all POD records won't arrive with vehicle name on first try
                            if (previousVehicleName == string.Empty)
                            {
                                var previousSscanEvent = GetLastLinehaulScan(idClient, idUser, idDevice);

                                if (previousSscanEvent != null)
                                {
                                    previousIdVehicle = previousSscanEvent.IdVehicle.GetValueOrDefault(0);
                                    previousVehicleName = previousSscanEvent.VehicleName;
                                }
                            }

                            if (previousVehicleName != string.Empty)
                            {
                                scan.vehicleTitle = previousVehicleName;
                            }

                            // The vehicle id is set only when it is positive, so a scan can
                            // receive a name without an id.
                            if (previousIdVehicle > 0)
                            {
                                scan.idVehicle = previousIdVehicle;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Looks for Linehaul Out scans of the same client, device and user from the last six UTC
        /// hours. It reads the five newest by id and returns the first that has a vehicle name. It
        /// returns null when none qualifies or when the query throws, since the error is logged and
        /// not rethrown.
        /// </summary>
        public static ScanEvent GetLastLinehaulScan(long idClient, long idUser, long idDevice)
        {
            try
            {
                var query = new ScanEventQuery();
                query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                query.Where(query.IdClient.Equal(idClient), query.IdDevice.Equal(idDevice), query.IdUser.Equal(idUser), 
                    query.ScanDate.GreaterThan(DateTime.UtcNow.AddHours(-6)), query.ScanType.Equal("Linehaul Out"));
                query.OrderBy(query.IdScanEvent.Descending);
                query.es.PageNumber = 1;
                query.es.PageSize = 5;

                var scanCollection = new ScanEventCollection();
                scanCollection.Load(query);

                foreach(var scan in scanCollection)
                {
                    // some scans don't match when a linehaul scan contains no truck number
                    if (scan.VehicleName != string.Empty)
                    {
                        return scan;
                    }
                }
            }
            catch(Exception ex)
            {
                ex.Log();
            }

            return null;
        }
    }
}
