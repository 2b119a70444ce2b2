/*
 * Links a decoded barcode scan to a consignment, updates the consignment and its items from it,
 * and builds the barcode text for an item from configured formats. PopulateScanResults takes the
 * result of barcode parsing, stamps the scan and saves it, and moves the consignment status
 * according to the scan type. It then updates the matching item's last-scan data, runs
 * CheckForFirstScanComplete and starts the weight and equipment check on a background thread.
 * CreateBarcode works in the other direction, choosing an agent, customer, client or default
 * format before rendering it. GetPossibleConsignmentNumbers runs a scanned value through the
 * client's rules, and GetIndexFromIdConsignmentItem maps an item id back to its 1-based index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BusinessObjects;
using DortaNix.Common;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {

        /// <summary>
        /// Returns without touching or saving the scan when the mapping found no consignment.
        /// Otherwise the scan is saved once before the status, item and first-scan work runs. An
        /// OnDelivery scan of a pickup-request consignment is saved as completed and stops at that
        /// point.
        /// </summary>
        public static void PopulateScanResults(ScanEvent scan, DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult mappingResult)
        {
            // look for new shit manifested in this scan, ie storing the consignment number and other crazy shit
            if (mappingResult.IdConsignment <= 0)
            {
                // its not a consignment or ref in the system, what is it?
                return;
            }

            // The scan is tied to the consignment and marked pending export check. Later steps,
            // including CheckForFirstScanComplete, read scan.IdConsignment.
            scan.IdConsignment = mappingResult.IdConsignment;
            scan.ScanStatus = DortaNix.Common.Enumerator.ScanEventStatus.PendingExportCheck.ToString();
            
            // An index of zero or less means the barcode carried no item index, so any index
            // already on the scan is left as it is.
            if (mappingResult.Index > 0)
            {
                scan.ScanIndexFound = mappingResult.Index;
            }


            // An empty postcode from the parse leaves the scan's postcode unchanged.
            if (mappingResult.ReceiverPostcode != string.Empty)
                scan.ScanPostcodeFound = mappingResult.ReceiverPostcode;

            scan.ScanEventReplicateStatus = DortaNix.Common.Enumerator.ReplicateStatus.Pending.ToInt();

            // a bit harsh but for the sake or performance this it.
            // If on delivery or this has just been created.
            if (scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.OnDelivery.ToDisplayName())
            {
                // Reads from the read-write database so that a consignment changed moments ago is
                // seen as it is now.
                ConsignmentQuery qry = new ConsignmentQuery();
                qry.ReadWriteDb();
                qry.Where(qry.IdConsignment.Equal(mappingResult.IdConsignment), qry.IsPickupRequest.Equal(true));

                // A matching pickup-request row means this delivery scan needs no export check.
                // Status and replication are marked complete, the scan is saved, and no
                // consignment status, item update or first-scan check happens for it.
                if (qry.GetRecordCount() > 0)
                {
                    scan.ScanStatus = DortaNix.Common.Enumerator.ScanEventStatus.Completed.ToString();
                    scan.ScanEventReplicateStatus = DortaNix.Common.Enumerator.ReplicateStatus.Complete.ToInt();
                    scan.Save();
                    return;
                }
            }
            
            // this so that the on device background logic can do its thing
            scan.Save();


            // update consignment status
            if (scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName())
            {
                // In Depot in
                new ConsignmentHelper().SetStatus(mappingResult.IdConsignment, scan.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentStatus.InDepot, scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0), scan.IdUser.GetValueOrDefault(0));
            }
            else if (scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.LinehaulOut.ToDisplayName() || scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.PickedUP.ToDisplayName())
            {
                // In transit, on loading vehicle
                // note: depot out and collected are trying to load these up on vehicle
                new ConsignmentHelper().SetStatus(mappingResult.IdConsignment, scan.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentStatus.InTransit, scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0), scan.IdUser.GetValueOrDefault(0));
            }
            else if (scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.HeldOver.ToDisplayName())
            {
                // Held over
                new ConsignmentHelper().SetStatus(mappingResult.IdConsignment, scan.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentStatus.Holding, scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0), scan.IdUser.GetValueOrDefault(0));
            }
            else if (scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.Damaged.ToDisplayName())
            {
                // In Depot
                new ConsignmentHelper().SetStatus(mappingResult.IdConsignment, scan.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentStatus.InDepotDamaged, scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0), scan.IdUser.GetValueOrDefault(0));
            }
            else if (scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.Short.ToDisplayName())
            {
                // In Depot
                new ConsignmentHelper().SetStatus(mappingResult.IdConsignment, scan.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentStatus.InDepotShort, scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0), scan.IdUser.GetValueOrDefault(0));
            }

            // on delivery is done else where

            if (mappingResult.IdConsignmentItem > 0)
            {
                // Load up the scanned Item by ID
                ConsignmentItem objConsignmentItem = new ConsignmentItem();
                // The item is only updated when the primary key loads. A missing item is skipped
                // without error.
                if (objConsignmentItem.LoadByPrimaryKey(mappingResult.IdConsignmentItem))
                    UpdateConsignmentItem(objConsignmentItem, scan);
            }
            else if (mappingResult.Index > 0)
            {
                // Select the item from the index using the consignment ID, grab the right one and load it up
                // only basic info is updated so saving to items done through threads
                ConsignmentItemQuery query = new ConsignmentItemQuery();
                // This runs when no item id was parsed but an index was. The index is turned into
                // a row through paging.
                query.Where(query.IdConsignment == mappingResult.IdConsignment);
                // for the page index were going chose we have to grab 1 result
                query.es.PageNumber = mappingResult.Index;
                query.es.PageSize = 1;
                // order by id just for consistent paging
                query.OrderBy(query.IdConsignmentItem.Ascending);

                // An index beyond the item count loads no rows, and nothing is updated.
                ConsignmentItemCollection itemColl = new ConsignmentItemCollection();
                itemColl.Load(query);
                // If we have any rows were good
                if (itemColl.Count > 0)
                    UpdateConsignmentItem(itemColl[0], scan);
            }

            // The first-scan check runs on this thread. The weight and equipment check is only
            // started here and keeps running on its own thread after this method returns.
            CheckForFirstScanComplete(scan);
            CheckForWeightCubicEquipmentChecks(scan);
        }

        /// <summary>
        /// Skips scans with no consignment, and scans that have no positive weight, an empty
        /// equipment JSON and no positive check length. Each remaining scan starts its own thread.
        /// </summary>
        public static void CheckForWeightCubicEquipmentChecks(ScanEventCollection coll) 
        {
            // An exception is logged and ends the loop, so scans after the failing one are not
            // handed off.
            try
            {
                foreach (ScanEvent scan in coll)
                {
                    if (scan.IdConsignment.HasValue)
                    {
                        if ((scan.ScanEventWeight.HasValue == false || scan.ScanEventWeight.Value <= 0) &&
                            scan.ScanEventEquipmentJson == string.Empty &&
                            (scan.ScanEventWeightCheckLength.HasValue == false || scan.ScanEventWeightCheckLength.Value <= 0))
                            continue;

                        CheckForWeightCubicEquipmentChecks(scan);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        public static void CheckForWeightCubicEquipmentChecks(ScanEvent scan)
        {
            // Fire-and-forget: nothing waits on or joins the thread, and exceptions inside Run
            // surface on that thread and not to the caller.
            new System.Threading.Thread(new System.Threading.ThreadStart(new CheckForWeightCubicEquipmentChecksThreaded(scan).Run)).Start();
        }

        public static void CheckForWeightCubicEquipmentChecksNoThread(ScanEvent scan, bool ignoreInvoiceLock)
        {
            // Runs the same check on the calling thread and blocks until it finishes. The
            // invoice-lock flag is set before Run.
            new CheckForWeightCubicEquipmentChecksThreaded(scan)
            {
                IgnoreInvoiceLock = ignoreInvoiceLock
            }.Run();
        }

        public static void CheckScanEventCollectionFirstScanComplete(ScanEventCollection coll)
        {
            // Hands the whole collection to one background thread and returns at once.
            new System.Threading.Thread(new System.Threading.ThreadStart(new CheckScanEventCollectionFirstScanCompleteDto(coll).Run)).Start();
        }


        // this checks the consignment uniq items if this is last item it will update the
        // database making it ready for import
        public static void CheckForFirstScanComplete(ScanEvent scan)
        {
            // Nothing is done for a scan with no consignment or an id of zero or less. The
            // remaining steps also stop silently when the consignment fails to load.
            if (scan.IdConsignment.GetValueOrDefault(0) <= 0)
                return;

            Consignment consignment = new Consignment();
            if (consignment.LoadByPrimaryKey(scan.IdConsignment.GetValueOrDefault(0)))
            {
                // user comment handling
                if (scan.ScanEventUserComment.StartsWith("DELSI:"))
                {
                    // Replace strips every occurrence of the marker, not only the prefix. For
                    // example, "DELSI:Leave at door" gives "Leave at door".
                    string usercomment = scan.ScanEventUserComment.Replace("DELSI:", string.Empty);

                    // Text already contained in the instructions is not added again, so repeating
                    // the same comment scan does not duplicate it.
                    if (usercomment != string.Empty && consignment.SpecialInstructions.Contains(usercomment) == false)
                    {
                        // New text goes in front, joined with " - ". For example, "Leave at door"
                        // added to "Fragile" gives "Leave at door - Fragile". An empty field
                        // simply becomes the new text.
                        consignment.SpecialInstructions = usercomment + (consignment.SpecialInstructions == string.Empty ? "" : " - " + consignment.SpecialInstructions);
                        consignment.Save();
                    }
                }
                else if (scan.ScanEventUserComment.StartsWith("PUSI:"))
                {
                    // Same handling as the delivery marker, but applied to the pickup special
                    // instructions.
                    string usercomment = scan.ScanEventUserComment.Replace("PUSI:", string.Empty);

                    if (usercomment != string.Empty && consignment.PickupSpecialInstructions.Contains(usercomment) == false)
                    {
                        consignment.PickupSpecialInstructions = usercomment + (consignment.PickupSpecialInstructions == string.Empty ? "" : " - " + consignment.PickupSpecialInstructions);
                        consignment.Save();
                    }
                }

                // if its the job prefix its of no use in uniq | on del uniq | collection uniq
                if (consignment.ConsignmentNumber.ToLower() != scan.ScanValue.ToLower() ||
                        scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName() ||
                        scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.LinehaulOut.ToDisplayName() ||
                        scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.Floor.ToDisplayName() ||
                        scan.ScanType == DortaNix.Common.Enumerator.ScanTypes.PickedUP.ToDisplayName())
                {
                    // The block is entered when the scanned value differs from the consignment
                    // number, ignoring case, or when the scan type is DepotIn, LinehaulOut, Floor
                    // or PickedUP. A bare consignment-number scan of any other type skips the
                    // pickup and first-scan logic.
                    bool wasEventFired = false;
                    bool dataChanged = false;

                    // A pickup request stays open while some on-device row for this consignment
                    // and client is assigned to a user and is neither cancelled nor completed.
                    if (consignment.IsPickupRequest == true)
                    {
                        ConsignmentOnDeviceQuery cqod = new ConsignmentOnDeviceQuery();
                        cqod.ReadWriteDb();
                        cqod.Where(cqod.IdConsignment == consignment.IdConsignment,
                                cqod.IdClient == consignment.IdClient.GetValueOrDefault(0),
                                cqod.Status != (int)BookingStatus.Cancelled,
                                cqod.Status != (int)BookingStatus.Completed,
                                cqod.IdUser.IsNotNull());

                        // When no such row remains, the pickup flag is cleared and the consignment
                        // goes to pending auto assignment. wasEventFired later triggers removal of
                        // open user assignments.
                        if (cqod.GetRecordCount() <= 0)
                        {
                            consignment.IsPickupRequest = false;
                            // The last argument is true only for consignments created as pickup
                            // consolidations. A missing created type counts as Unknown, which
                            // gives false.
                            ConsignmentHelper.UpdateRelatedPickupCompleteConsolidated(consignment.IdClient.GetValueOrDefault(0), consignment.IdConsignment, consignment.ConsignmentCreatedType.GetValueOrDefault(DortaNix.Common.Enumerator.ConsignmentCreatedType.Unknown.ToInt()) == DortaNix.Common.Enumerator.ConsignmentCreatedType.PickupConsolidation.ToInt());
                            consignment.ConsignmentServiceStatus = (int)DortaNix.Common.Enumerator.ConsignmentServiceStatus.PendingAutoAssignment;

                            dataChanged = true;
                            wasEventFired = true;
                        }
                    }
                    
                    // Counting happens only until a first-scans-completed date is set. After that,
                    // later scans never change the unique count here.
                    if (consignment.ConsignmentFirstScansCompletedDate.HasValue == false)
                    {
                        ScanEventQuery query = new ScanEventQuery();
                        query.ReadWriteDb();
                        // Only scans for this consignment and client, created no earlier than
                        // seven days before the consignment date, are considered.
                        query.Where(query.IdConsignment.Equal(scan.IdConsignment.GetValueOrDefault(0)),
                                        query.IdClient.Equal(consignment.IdClient),
                                        query.ScanEventCreatedDate >= consignment.ConsignmentDate.AddDays(-7));

                        // The database returns distinct values. The loop below then lowercases and
                        // trims them, so values that differ only in case or surrounding spaces
                        // count once.
                        query.Select(query.ScanValue.Distinct());
                        ScanEventCollection queryColl = new ScanEventCollection();
                        queryColl.Load(query);

                        List<string> uniqueItemCollScans = new List<string>();
                        // first we want a collection of uniq scan numbers that arnt (*) the job ref
                        foreach (ScanEvent item in queryColl)
                        {
                            string uniqItemValue = item.ScanValue.ToLower().Trim();

                            // The consignment number itself is not an item scan and is left out of
                            // the unique set.
                            if (uniqueItemCollScans.Contains(uniqItemValue) == false && uniqItemValue != consignment.ConsignmentNumber.ToLower())
                                uniqueItemCollScans.Add(uniqItemValue);
                        }

                        // The count is only refreshed while it is below the total quantity. If
                        // either value is null, the lifted comparison is false and nothing
                        // changes.
                        if (consignment.ConsignmentUniqueItemScanCount < consignment.ConsignmentTotalQty)
                        {
                            consignment.ConsignmentUniqueItemScanCount = uniqueItemCollScans.Count;

                            // The count is capped at the total. For example, a total of 3 with 5
                            // unique values stores 3.
                            if (consignment.ConsignmentUniqueItemScanCount > consignment.ConsignmentTotalQty)
                                consignment.ConsignmentUniqueItemScanCount = consignment.ConsignmentTotalQty;

                            dataChanged = true;
                        }

                        // compare uniq scan count to consignment item total count to ensure we have scanned them all
                        if (consignment.ConsignmentUniqueItemScanCount.GetValueOrDefault(0) >= consignment.ConsignmentTotalQty.GetValueOrDefault(1))
                        {
                            consignment.ConsignmentFirstScansCompletedDate = scan.ScanDate;
                            dataChanged = true;
                        }
                    }

                    // needs saving
                    if (dataChanged == true)
                    {
                        // The status summary is recalculated before the single save that persists
                        // all changes made above.
                        ConsignmentHelper.UpdateConsignmentStatusSummary(consignment);
                        consignment.Save();

                        // Open user assignments are only removed when this call closed the pickup
                        // request, and only after the consignment is saved.
                        if (wasEventFired)
                            ConsignmentOnDeviceHelper.RemoveAllOpenAssignmentsToUser(consignment.IdConsignment, consignment.IdClient.GetValueOrDefault(0), false, scan.ScanDate);
                    }
                }
            }
        }

        /// <summary>
        /// Scans older than the item's last recorded scan are ignored, while a scan with an equal
        /// time overwrites it. A missing last scan time counts as DateTime.MinValue, so the first
        /// scan always applies.
        /// </summary>
        private static void UpdateConsignmentItem(ConsignmentItem ci, ScanEvent scan)
        {
            // only if the scan is newer
            if (ci.ConsignmentItemLastScanTime.GetValueOrDefault(DateTime.MinValue) > scan.ScanDate)
                return;

            // this forms a good foundation for stats and reports
            ci.ConsignmentItemLastScanTime = scan.ScanDate;
            ci.ConsignmentItemLastScanType = scan.ScanType;
            ci.ConsginmentItemLastScanLoc1 = scan.ScanLocation;
            ci.ConsignmentItemLastScanLoc2 = scan.ScanEventLocation2;
            ci.Save();
        }


        /// <summary>
        /// Returns an empty string when the item may be loaded, or otherwise a message naming the
        /// other user. A hit is an OnDelivery scan of the same value by a different user of the
        /// client within the last two hours, unless that user has since done a DepotIn or reverse
        /// on-delivery scan.
        /// </summary>
        public static string CheckUniqueOnDeliveryScan(long idClient, long idUser, string scannedNumber)
        {
            string output = string.Empty;

            string onDel = DortaNix.Common.Enumerator.ScanTypes.OnDelivery.ToDisplayName();
            string depotIn = DortaNix.Common.Enumerator.ScanTypes.DepotIn.ToDisplayName();
            string onDelRev = DortaNix.Common.Enumerator.ScanTypes.ReverseOnDel.ToDisplayName();

            ScanEventQuery query = new ScanEventQuery();
            query.ReadWriteDb();
            // The two-hour window is measured from the current UTC time, so ScanDate is compared
            // as a UTC value.
            query.Where(query.ScanDate.GreaterThan(DateTime.UtcNow.AddHours(-2)), 
                        query.IdClient.Equal(idClient),
                        query.ScanType.Equal(onDel),
                        query.ScanValue.Equal(scannedNumber),
                        query.IdUser.NotEqual(idUser));
            ScanEventCollection scanColl = new ScanEventCollection();
            // Sorted newest first, so scanColl[0] is the most recent conflicting delivery scan,
            // and that user is the one checked and named.
            query.OrderBy(query.ScanDate.Descending);
            scanColl.Load(query);

            if (scanColl.Count > 0)
            {
                query = new ScanEventQuery();
                query.ReadWriteDb();
                // Only scans strictly after that delivery scan, by the same user and for the same
                // value, can release the item.
                query.Where(query.ScanDate.GreaterThan(scanColl[0].ScanDate),
                                        query.IdClient.Equal(idClient),
                                        query.Or(query.ScanType.Equal(depotIn), query.ScanType.Equal(onDelRev)),
                                        query.ScanValue.Equal(scannedNumber),
                                        query.IdUser.Equal(scanColl[0].IdUser.GetValueOrDefault(0)));
                if (query.GetRecordCount() > 0)
                    return output;


                // The message uses the client's own name for the reverse on-delivery scan rather
                // than the display name of the enum.
                string scanName = ScanNameHelper.GetScanName(idClient, DortaNix.Common.Enumerator.ScanTypes.ReverseOnDel.ToDisplayName(), false);
                string user = new DortaNix.Common.DataAssistance.UserHelper().GetDisplayName(scanColl[0].IdUser.GetValueOrDefault(0));

                output = string.Format("{0} needs to perform a {1} scan against this item before you can load it",
                        user, 
                        scanName);
            }

            return output;
        }

        public static string CreateBarcode(string consignmentNumber, int index, string recPostcode, long idClient, long customerIdClient, long agentIdClient, int totalQty)
        {
            // Used when the client setting is empty or a configured format parses to no nodes.
            string defaultBarcode = "[number][index:3]";
            string clientFormat = ClientSettingsHelper.GetString(idClient, DortaNix.Common.Enumerator.ClientSettingsNames.ClientDefaultBarcodeFormat);
            string customerFormat = String.Empty;
            // The agent's format wins over the customer's, and the customer's is only read when
            // the agent gave none. Formats that are blank or only whitespace count as not set.
            if (agentIdClient > 0)
            {
                DortaNix.Common.Dto.ClientSetupSettingsDto agentSetupSetting = ClientHelper.GetClientSetupSettings(idClient, agentIdClient);
                if (agentSetupSetting != null && agentSetupSetting.BarcodeFormat.Trim() != string.Empty)
                {
                    customerFormat = agentSetupSetting.BarcodeFormat;
                }
            }
            if (customerFormat == string.Empty && customerIdClient > 0)
            {
                DortaNix.Common.Dto.ClientSetupSettingsDto customerSetupSetting = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);
                if (customerSetupSetting != null && customerSetupSetting.BarcodeFormat.Trim() != string.Empty)
                {
                    customerFormat = customerSetupSetting.BarcodeFormat;
                }
            }
            if (clientFormat == String.Empty)
            {
                clientFormat = defaultBarcode;
            }

            string result = string.Empty;

            DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicHolder logicHolder = null;

            // start with the customer format
            if (customerFormat != string.Empty)
            {
                // Each level is parsed in turn, and a parse with no nodes falls through to the
                // next level.
                logicHolder = DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeParser.ParseRule(customerFormat, string.Empty, string.Empty);
                if (logicHolder.LogicNodes.Count <= 0)
                {
                    // something wrong - nothing parsed
                    logicHolder = null;
                }
            }

            // then with the client format
            if (logicHolder == null)
            {
                // The client format here is either the client setting or, when that was empty, the
                // default.
                logicHolder = DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeParser.ParseRule(clientFormat, string.Empty, string.Empty);
                if (logicHolder.LogicNodes.Count <= 0)
                {
                    // something wrong - nothing parsed
                    logicHolder = null;
                }
            }

            // finally the default format
            if (logicHolder == null)
            {
                logicHolder = DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeParser.ParseRule(defaultBarcode, string.Empty, string.Empty);
                if (logicHolder.LogicNodes.Count <= 0)
                {
                    // something wrong - nothing parsed
                    logicHolder = null;
                }
            }

            // Nodes are rendered in order and their output appended. For example, if the default
            // format parses to a Number node and an Index node of length 3, consignment "ABC123"
            // with index 7 gives "ABC123007".
            foreach (DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicNode node in logicHolder.LogicNodes)
            {
                switch (node.NodeType)
                {
                    case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Ignore:
                        string strZeroes = string.Empty;
                        // Writes node.Length zeros by counting node.Length itself down, so the
                        // node object is left with a length of zero after this call.
                        while (node.Length > 0)
                        {
                            strZeroes += "0";
                            node.Length--;
                        }
                        result += strZeroes;
                        break;
                    case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Index:
                        if (node.Length > 0)
                        {
                            // AdditionalInfo starting with "a", after trimming and ignoring case,
                            // selects the alphanumeric encoding at the node length. Otherwise the
                            // value is written in decimal and zero-padded.
                            if (node.AdditionalInfo.Trim().ToLower().StartsWith("a"))
                            {
                                result += HelperMethods.ConvertIntToAlphaNumber(index, node.Length);
                            }
                            else
                            {
                                // PadLeft never truncates. For example, index 7 with length 3
                                // gives "007", but index 1234 stays "1234". A length of zero adds
                                // nothing.
                                result += index.ToString().PadLeft(node.Length, '0');
                            }
                        }
                        break;
                    case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Number:
                        result += consignmentNumber;
                        break;
                    case DortaNix.Common.Enumerator.BarcodeLogicNodeType.Receiverpostcode:
                        // The postcode is zero-padded to the node length, so "800" with length 4
                        // gives "0800". Longer postcodes are kept whole.
                        result += recPostcode.PadLeft(node.Length, '0');
                        break;
                    case DortaNix.Common.Enumerator.BarcodeLogicNodeType.SetValue:
                        // Appends the node's literal text unchanged.
                        result += node.AdditionalInfo;
                        break;
                    case DortaNix.Common.Enumerator.BarcodeLogicNodeType.TotalQty:
                        // Rendered the same way as the index, but from the total quantity.
                        if (node.Length > 0)
                        {
                            if (node.AdditionalInfo.Trim().ToLower().StartsWith("a"))
                            {
                                result += HelperMethods.ConvertIntToAlphaNumber(totalQty, node.Length);
                            }
                            else
                            {
                                result += totalQty.ToString().PadLeft(node.Length, '0');
                            }
                        }
                        break;
                }
            }

            return result;
        }

        #region methods for barcode scanner

        /// <summary>
        /// A null or empty scan value returns the result with its lists left as the constructor
        /// created them.
        /// </summary>
        public DortaNix.Common.Dto.ScanBarcodeMatchResultDto GetPossibleConsignmentNumbers(long idClient, string scanValue)
        {
            DortaNix.Common.Dto.ScanBarcodeMatchResultDto result = new DortaNix.Common.Dto.ScanBarcodeMatchResultDto();

            if (scanValue == null || scanValue == string.Empty)
                return result;

            List<DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicHolder> logicHolders = GetClientBarcodeRules(idClient);

            List<string> allConNumbers = new List<string>();
            Dictionary<string, List<DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult>> allConNumbersWithPossibleIndexesAndPostcode = new Dictionary<string, List<DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult>>();

            foreach (DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicHolder logicHolder in logicHolders)
            {
                // Each of the client's rules is tried against the scan. An empty consignment
                // number means that rule did not match.
                DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult consignmentMatch = logicHolder.GetConsignmentNumberMatch(scanValue);
                
                if (consignmentMatch.ConsignmentNumber != string.Empty)
                {
                    // The list keeps the first-seen casing and only removes exact-case duplicates,
                    // so "ABC1" and "abc1" would both be listed.
                    if (allConNumbers.Contains(consignmentMatch.ConsignmentNumber) == false)
                        allConNumbers.Add(consignmentMatch.ConsignmentNumber);

                    // The dictionary is keyed by the lowercased number, so matches that differ
                    // only in case share one entry. Every match result is kept, including
                    // identical ones from different rules.
                    if (allConNumbersWithPossibleIndexesAndPostcode.ContainsKey(consignmentMatch.ConsignmentNumber.ToLower()) == false)
                        allConNumbersWithPossibleIndexesAndPostcode.Add(consignmentMatch.ConsignmentNumber.ToLower(), new List<DortaNix.Common.LogicTree.BarcodeParseLogic.BarcodeLogicResult>());

                    allConNumbersWithPossibleIndexesAndPostcode[consignmentMatch.ConsignmentNumber.ToLower()].Add(consignmentMatch);
                }
            }

            result.lookupMapping = allConNumbersWithPossibleIndexesAndPostcode;
            result.consignmentNumberList = allConNumbers;

            return result;
        }

        /// <summary>
        /// Returns the 1-based position of the item among the consignment's items whose status is
        /// null or Active, ordered by ascending id, or 0 when the id is not among them. For
        /// example, with item ids 10, 12 and 15, id 12 gives 2.
        /// </summary>
        public static int GetIndexFromIdConsignmentItem(long idConsignment, long idConsignmentItem)
        {
            ConsignmentItemQuery query = new ConsignmentItemQuery();
            query.Where(query.IdConsignment.Equal(idConsignment),
                query.Or(query.ConsignmentItemStatus.IsNull(), query.ConsignmentItemStatus.Equal(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())));

            query.OrderBy(query.IdConsignmentItem.Ascending);

            ConsignmentItemCollection coll = new ConsignmentItemCollection();
            coll.Load(query);

            int count = 1;

            foreach (ConsignmentItem itm in coll)
            {
                if (itm.IdConsignmentItem == idConsignmentItem)
                    return count;

                count++;
            }

            return 0;
        }
        #endregion
    }
}
