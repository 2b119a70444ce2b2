/*
 * Builds the multi-line text summaries shown for a consignment (scan locations, item descriptions,
 * user comments, deliveries), finds related consignments through agent map links, and imports a
 * consignment DTO. The summary methods share one shape: load rows with an EntitySpaces query,
 * group them in a dictionary keyed by a display string, then join the groups with newlines. When
 * there is more than one group, each line gets a "1. ", "2. " prefix. The link walk runs a
 * recursive search with a shared visited list, which GetAllRelatedIdConsignment flattens into ids.
 * Import first settles the DTO's validation errors, changing the DTO in place for file imports,
 * and only then creates the quote or consignment and records validation rows against the new
 * record.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Xml;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        #region Scan Summary

        /// <summary>
        /// Returns one line per distinct formatted scan location, as "label seen/total (last
        /// time)". For example, 3 active items, two of them scanned at one depot, gives "Depot 2/3
        /// (timestamp)".
        /// </summary>
        public static string GetScanLocationSummary(long idConsignment, long idClient, long idUser)
        {
            string result = string.Empty;
            string originTown = string.Empty;
            string destinationTown = string.Empty;

            // Only this client resolves origin and destination headport town names, which are
            // passed to FormatScanString. For other clients both towns stay empty.
            if (idClient == Consts.AllaRoIdClient)
            {
                ConsignmentQuery qConsignment = new ConsignmentQuery("q6");
                ZoneQuery qOriginZone = new ZoneQuery("q7");
                ZoneQuery qDestinationZone = new ZoneQuery("q8");
                // Left joins keep the consignment row even when a headport zone is unset; the
                // missing title then falls back to "" through GetColumn.
                qConsignment.Where(qConsignment.IdConsignment.Equal(idConsignment));
                qConsignment.LeftJoin(qOriginZone).On(qConsignment.HeadportFromIdZone.Equal(qOriginZone.IdZone));
                qConsignment.LeftJoin(qDestinationZone).On(qConsignment.HeadportToIdZone.Equal(qDestinationZone.IdZone));
                qConsignment.Select(qOriginZone.ZoneTitle.As("FromHeadport"), qDestinationZone.ZoneTitle.As("ToHeadport"));

                ConsignmentCollection cColl = new ConsignmentCollection();
                cColl.Load(qConsignment);

                if (cColl.Count > 0)
                {
                    originTown = (string)cColl[0].GetColumn("FromHeadport", "");
                    destinationTown = (string)cColl[0].GetColumn("ToHeadport", "");
                }
            }

            // The total is the consignment's items whose status is null or Active, so it is the
            // denominator in "count/total".
            ConsignmentItemQuery qConsignmentItem = new ConsignmentItemQuery();
            qConsignmentItem.Where(qConsignmentItem.IdConsignment.Equal(idConsignment), 
                qConsignmentItem.Or(qConsignmentItem.ConsignmentItemStatus.IsNull(),
                qConsignmentItem.ConsignmentItemStatus.Equal(Enumerator.ConsignmentItemStatus.Active.ToInt())));

            int cnt = qConsignmentItem.GetRecordCount();

            // Newest events come first, so the first event met for each label is the most recently
            // created one, and its ScanDate is the one shown.
            ScanEventQuery qScanEvent = new ScanEventQuery();
            qScanEvent.Where(qScanEvent.IdConsignment.Equal(idConsignment));
            qScanEvent.OrderBy(qScanEvent.ScanEventCreatedDate.Descending);

            ScanEventCollection seColl = new ScanEventCollection();
            seColl.Load(qScanEvent);

            List<string> lstString = new List<string>();
            Dictionary<string, ScanLocationSummaryDto> dicScans = new Dictionary<string, ScanLocationSummaryDto>();

            foreach (ScanEvent se in seColl)
            {
                // Events with the same type, value and both locations count once, so repeated
                // scans of one value at one place add only 1.
                string compareString = se.ScanType + "_" + se.ScanValue + "_" + se.ScanLocation + "_" + se.ScanEventLocation2;
                if (!lstString.Contains(compareString))
                {
                    lstString.Add(compareString);
                    // Different raw events can format to the same label; those are merged under
                    // one dictionary entry below.
                    var scanString = ScanNameHelper.FormatScanString(ScanNameHelper.GetScanName(se.IdClient.GetValueOrDefault(0), se.ScanType, false), se.ScanLocation, se.ScanEventLocation2, se.VehicleName, idClient, originTown, destinationTown);
                    if (!dicScans.ContainsKey(scanString))
                    {
                        // The entry is created from the first, most recently created event for
                        // this label. Later, older events only raise its count.
                        dicScans.Add(scanString, new ScanLocationSummaryDto(se.ScanDate));
                    }
                    // Count is the number of distinct composite keys that map to this label, not
                    // the number of raw scan events.
                    dicScans[scanString].Count++;
                }
            }

            // Times are rendered with the client's culture and the requesting user's time zone.
            CultureInfo culture = new ClientHelper().GetClientCulture(idClient);
            TimeZoneInfo timezone = new UserHelper().GetUserTimeZone(idUser, idClient);
            TimeCultureDto timeCulture = new TimeCultureDto()
            {
                Culture = culture,
                UserTimeZone = timezone,
            };

            int counter = 1;
            foreach (string key in dicScans.Keys)
            {
                // With a single group the number prefix is left off, so one result reads as a
                // plain line.
                string index = dicScans.Count == 1 ? "" : counter.ToString() + ". ";
                // Format slots 4, 3, 0, 1, 2 give index, label, count, total and timestamp, in
                // that order.
                result += (result == string.Empty ? string.Empty : "\n") + string.Format("{4}{3} {0}/{1} ({2})", dicScans[key].Count, cnt, dicScans[key].LastScanTime.GenerateTimeStamp(timeCulture), key, index);
                counter++;
            }

            return result;
        }

        /// <summary>
        /// Sums quantity and weight per description over the consignment's row summaries whose
        /// status is null or Active. Each description becomes one line, e.g. "1. Pallet (Qty:3
        /// Weight:120)".
        /// </summary>
        public static string GetItemDescriptionSummary(long idConsignment)
        {
            string result = string.Empty;

            Dictionary<string, ItemDescSummaryDto> dic = new Dictionary<string, ItemDescSummaryDto>();

            ConsignmentRowSummaryQuery qCRow = new ConsignmentRowSummaryQuery();
            qCRow.Where(qCRow.IdConsignment.Equal(idConsignment), 
                qCRow.Or(qCRow.ConsignmentRowSummaryStatus.IsNull(),
                qCRow.ConsignmentRowSummaryStatus.Equal(Enumerator.ConsignmentItemStatus.Active.ToInt())));

            ConsignmentRowSummaryCollection coll = new ConsignmentRowSummaryCollection();
            coll.Load(qCRow);

            foreach (ConsignmentRowSummary row in coll)
            {
                // Rows with an identical description string are merged, and their quantities and
                // weights are added together.
                if (!dic.ContainsKey(row.Description))
                {
                    dic.Add(row.Description, new ItemDescSummaryDto());
                }
                dic[row.Description].Qty += row.Quantity;
                dic[row.Description].Weight += row.Weight;
            }

            int counter = 1;
            foreach (string key in dic.Keys)
            {
                string index = dic.Count == 1 ? "" : counter.ToString() + ". ";
                result += (result == string.Empty ? "" : "\n") + string.Format("{0}{1} (Qty:{2} Weight:{3})", index, key, dic[key].Qty, dic[key].Weight);
                counter++;
            }

            return result;
        }

        /// <summary>
        /// Lists user-created, non-deleted comments, newest id first, as "n. text (display
        /// name-date)". Unlike the other summaries, every line is numbered, even when there is only
        /// one.
        /// </summary>
        public static string GetCommentsSummarySummary(long idConsignment, long idClient, long idUser)
        {
            TimeCultureDto timeCulture = UserHelper.GetUserTimeCulture(idUser, idClient);

            string result = string.Empty;

            ConsignmentCommentQuery qCom = new ConsignmentCommentQuery();
            // System-generated comment types are excluded; only the user-created type and statuses
            // other than Deleted pass.
            qCom.Where(qCom.IdConsignment.Equal(idConsignment),
                qCom.ConsignmentCommentStatus.NotEqual(ConsignmentCommentStatus.Deleted.ToInt()), 
                qCom.ConsignmentCommentType.Equal(ConsignmentCommentType.UserCreated.ToInt()));
            qCom.OrderBy(qCom.IdConsignmentComment.Descending);

            ConsignmentCommentCollection coll = new ConsignmentCommentCollection();
            coll.Load(qCom);
            int counter = 1;
            foreach (ConsignmentComment com in coll)
            {
                string index = counter.ToString() + ". ";
                // A null comment user id becomes 0 before the display name lookup. The date is
                // formatted with the time culture of the idUser/idClient pair.
                result += (result == string.Empty ? "" : "\n") + string.Format("{0}{1} ({2}-{3})", index, com.ConsignmentComment,
                    new UserHelper().GetDisplayName(com.ConsignmentCommentIdUser.GetValueOrDefault(0)),
                    com.ConsignmentCommentDate.ToString_SimpleDate(timeCulture));
                counter++;
            }

            return result;
        }

        /// <summary>
        /// Groups delivery records by driver and formatted date, then sums the quantity signed for
        /// in each group. A group reads as "n. driver timestamp del N item".
        /// </summary>
        public static string GetDeliverySummary(long idConsignment)
        {
            string result = string.Empty;

            ConsignmentPodQuery qPod = new ConsignmentPodQuery();
            // Pod status is compared as the enum name string, and Deleted, NotRequired and
            // NotRequiredPendingExportCheck are all excluded.
            qPod.Where(qPod.IdConsignment.Equal(idConsignment),
                qPod.ConsignmentPodStatus.NotEqual(ConsignmentPodStatus.Deleted.ToString()),
                qPod.And(qPod.ConsignmentPodStatus.NotEqual(ConsignmentPodStatus.NotRequired.ToString()),
                qPod.ConsignmentPodStatus.NotEqual(ConsignmentPodStatus.NotRequiredPendingExportCheck.ToString())));

            ConsignmentPodCollection coll = new ConsignmentPodCollection();
            // Ordering by date ascending makes groups appear oldest delivery first.
            qPod.OrderBy(qPod.ConsignmentPodDate.Ascending);
            coll.Load(qPod);

            Dictionary<string, int> dicPod = new Dictionary<string, int>();

            foreach (ConsignmentPod pod in coll)
            {
                // The timestamp uses the current logged-in user's time culture, not a user passed
                // in. Two pods by the same driver merge only when their formatted stamps match
                // exactly.
                string key = pod.ConsignmentPodDriver + " " + pod.ConsignmentPodDate.GenerateTimeStamp(UserSecurityDto.GetCurrentUser().TimeCulture);
                if (!dicPod.ContainsKey(key))
                {
                    dicPod.Add(key, 0);
                }
                // A null signed-for quantity adds 0, so a group can show "del 0 item".
                dicPod[key] += pod.ConsignmentPodQtySignedFor.GetValueOrDefault(0);
            }

            int counter = 1;
            foreach (string key in dicPod.Keys)
            {
                string index = dicPod.Count == 1 ? "" : counter.ToString() + ". ";
                result += (result == string.Empty ? string.Empty : "\n") + string.Format("{0}{1} del {2} item", index, key, dicPod[key]);
                counter++;
            }

            return result;
        }

        #endregion

        #region Replication and Hierarchy

        ///<summary>
        /// Return list of field IdConsignment that are replicated to the idConsignment parameter and also that exist in same tree.
        /// This method only return list of idConsignment. To get those ConsignmentAgentMap object, please use GetParentReplicateConsignment(long idConsignment, long idClient)
        /// It goes recursively until there is no more replicated parent and child of those in the list.
        /// </summary>
        /// <param name="idConsignment"></param>
        /// <returns></returns>
        public static List<long> GetAllRelatedIdConsignment(long idConsignment, long idClient)
        {
            // The starting id is always first in the list; related ids follow in the order their
            // maps were returned.
            List<long> idConsignmentUsed = new List<long>();
            idConsignmentUsed.Add(idConsignment);
            // Each returned map contributes its parent and child ids; ids that are null or 0, or
            // already listed, are skipped.
            List<ConsignmentAgentMap> coll = GetParentReplicateConsignment(idConsignment, idClient);
            foreach (ConsignmentAgentMap map in coll)
            {
                if (map.ParentIdConsignment.GetValueOrDefault(0) > 0)
                {
                    if (!idConsignmentUsed.Contains(map.ParentIdConsignment.GetValueOrDefault(0)))
                    {
                        idConsignmentUsed.Add(map.ParentIdConsignment.GetValueOrDefault(0));
                    }
                }
                if (map.ChildIdConsignment.GetValueOrDefault(0) > 0)
                {
                    if (!idConsignmentUsed.Contains(map.ChildIdConsignment.GetValueOrDefault(0)))
                    {
                        idConsignmentUsed.Add(map.ChildIdConsignment.GetValueOrDefault(0));
                    }
                }
            }
            return idConsignmentUsed;
        }
        /// <summary>
        /// Collects every non-NotRequired agent map reachable from the consignment through parent
        /// or child links. It seeds an empty visited list for the recursive walk.
        /// </summary>
        public static List<ConsignmentAgentMap> GetParentReplicateConsignment(long idConsignment, long idClient)
        {
            List<ConsignmentAgentMap> result = new List<ConsignmentAgentMap>();
            List<long> idConsignmentUsed = new List<long>();
            GetParentRepliateConsignmentRecurse(idConsignment, idClient, result, idConsignmentUsed);
            return result;
        }
        /// <summary>
        /// Depth-first walk that loads the maps touching idConsignment and recurses into each
        /// unvisited end. A map is added to result only when it led to a new consignment. For A
        /// parent of B, B parent of C, starting at B gives [A-B, B-C].
        /// </summary>
        private static void GetParentRepliateConsignmentRecurse(long idConsignment, long idClient, List<ConsignmentAgentMap> result, List<long> idConsignmentUsed)
        {
            ConsignmentAgentMapCollection coll = new ConsignmentAgentMapCollection();
            ConsignmentAgentMapQuery qMap = new ConsignmentAgentMapQuery();
            // On the first call the client filter applies to whichever side matches idConsignment.
            // Recursive calls pass 0, so deeper levels are not filtered by client.
            if (idClient > 0)
            {
                qMap.Where(qMap.ConsignmentAgentMapStatus.NotEqual(Enumerator.ConsignmentAgentMapStatus.NotRequired.ToInt()), //Unused tree will have status NotRequired. (possibly related maps from different network will not be loaded)
                    qMap.Or(qMap.And(qMap.ChildIdConsignment.Equal(idConsignment), qMap.IdClientChild.Equal(idClient)),
                    qMap.And(qMap.ParentIdConsignment.Equal(idConsignment), qMap.IdClientParent.Equal(idClient))
                    ));
            }
            else
            {
                qMap.Where(
                    qMap.ConsignmentAgentMapStatus.NotEqual(Enumerator.ConsignmentAgentMapStatus.NotRequired.ToInt()), 
                    qMap.Or(qMap.ChildIdConsignment.Equal(idConsignment),
                    qMap.ParentIdConsignment.Equal(idConsignment)));
            }

            coll.Load(qMap);

            // The id is marked visited before recursing, which stops the walk from looping back
            // through the map it came from or through cycles.
            idConsignmentUsed.Add(idConsignment);
            
            foreach (ConsignmentAgentMap map in coll)
            {
                // A map's other end is already visited whenever it is found a second time, so each
                // map is added at most once.
                bool recursed = false;
                if (map.ParentIdConsignment.GetValueOrDefault(0) > 0) //Get more from recurse (parent direction)
                {
                    if (!idConsignmentUsed.Contains(map.ParentIdConsignment.GetValueOrDefault(0)))
                    {
                        recursed = true;
                        // Nested maps are appended before this map, so result is in post-order for
                        // each branch.
                        GetParentRepliateConsignmentRecurse(map.ParentIdConsignment.GetValueOrDefault(0), 0, result, idConsignmentUsed);
                    }
                }
                if (map.ChildIdConsignment.GetValueOrDefault(0) > 0) //Get more from recurse (child direction)
                {
                    if (!idConsignmentUsed.Contains(map.ChildIdConsignment.GetValueOrDefault(0)))
                    {
                        recursed = true;
                        GetParentRepliateConsignmentRecurse(map.ChildIdConsignment.GetValueOrDefault(0), 0, result, idConsignmentUsed);
                    }
                }

                // Maps whose both ends are already visited are dropped; they connect consignments
                // already reached by other maps.
                if (recursed)
                {
                    result.Add(map);
                }

            }
        }

        #endregion

        #region Consignment Upload
        /// <summary>
        /// Import Consignment
        /// </summary>
        public ImportResultDto ImportConsignment(long idClient, long idImportRule, ConsignmentImportDto dto, bool isApiImport = false, long idImportFile = 0)
        {
            // Delegates with an empty customer client list.
            return ImportConsignment(idClient, idImportRule, dto, isApiImport, idImportFile, new List<long>());            
        }

        /// <summary>
        /// Applies validation errors to the DTO, then creates a quote or a consignment. API imports
        /// stop with an error code at the first blocking error. File imports continue, and an
        /// AlreadyExists result is reported as success for them.
        /// </summary>
        public ImportResultDto ImportConsignment(long idClient, long idImportRule, ConsignmentImportDto dto, bool isApiImport, long idImportFile, List<long> customerIdClientList)
        {
            ImportResultDto result = new ImportResultDto();
            try
            {
                // Errors are handled in list order, so for API imports the first blocking error
                // decides the returned code.
                foreach (ConsignmentValidationErrors err in dto.ValidationErrors)
                {
                    switch (err)
                    {
                        case ConsignmentValidationErrors.NoLineItems:
                        case ConsignmentValidationErrors.MissingConsignmentNumber:
                        case ConsignmentValidationErrors.MissingDate:
                        case ConsignmentValidationErrors.MissingSenderName:
                        case ConsignmentValidationErrors.MissingReceiverName:
                        case ConsignmentValidationErrors.MissingQty:
                        case ConsignmentValidationErrors.MissingDescription:
                        case ConsignmentValidationErrors.MissingBarcode:
                        case ConsignmentValidationErrors.InvalidFormattedDate:
                        case ConsignmentValidationErrors.MissingSenderPostcode:
                        case ConsignmentValidationErrors.MissingReceiverPostcode:
                        case ConsignmentValidationErrors.MissingCustomerCode:
                            // File imports ignore these errors here and go on to create the
                            // record. API imports fail immediately.
                            if (isApiImport)
                            {
                                // The error code is found by enum name, so each of these
                                // validation names needs a matching
                                // ConsignmentUploadResultErrorCodes member.
                                result.ResultDto.ErrorCode = err.ToString().ToEnum<Enumerator.ConsignmentUploadResultErrorCodes>().ToInt();
                                return result;
                            }
                            break;
                        case ConsignmentValidationErrors.SendingSuburbMissing:
                            if (!isApiImport)
                            {
                                // The placeholder suburb id lets the record save. The unmatched
                                // suburb name is kept visibly in Address2.
                                dto.SenderIdSuburb = Consts.SuburbEmptyId;
                                // Wraps the suburb in asterisks, joined with a space when Address2
                                // has text. For example, "Unit 4" with suburb "Springfield"
                                // becomes "Unit 4** Springfield**", and an empty or null Address2
                                // gives "**Springfield**".
                                dto.SenderAddress2 += "**" + (dto.SenderAddress2 == null || dto.SenderAddress2 == string.Empty ? dto.SenderSuburb : " " + dto.SenderSuburb) + "**";
                            }
                            else
                            {
                                result.ResultDto.ErrorCode = Enumerator.ConsignmentUploadResultErrorCodes.SenderSuburbDoesNotExist.ToInt();
                                return result;
                            }
                            break;
                        case ConsignmentValidationErrors.ReceivingSuburbMissing:
                            if (!isApiImport)
                            {
                                dto.ReceiverIdSuburb = Consts.SuburbEmptyId;
                                dto.ReceiverAddress2 += "**" + (dto.ReceiverAddress2 == null || dto.ReceiverAddress2 == string.Empty ? dto.ReceiverSuburb : " " + dto.ReceiverSuburb) + "**";
                                // For a named customer, the customer's default receiver address
                                // can replace the placeholder suburb when its suburb id is
                                // positive.
                                if (dto.CustomerName != null && dto.CustomerName != string.Empty)
                                {
                                    ConsignmentDefaultSettingsDto defaultSettings = ClientHelper.PopulateDefaultCustomerDetails(idClient, dto.CustomerName, new List<long>());
                                    if (defaultSettings != null && defaultSettings.DefaultReceiverAddress.IdSuburb > 0)
                                    {
                                        dto.ReceiverIdSuburb = defaultSettings.DefaultReceiverAddress.IdSuburb;
                                        // Only fields equal to the empty string are filled from
                                        // the defaults; null fields are left unchanged.
                                        if (dto.ReceiverName == string.Empty)
                                        {
                                            dto.ReceiverName = defaultSettings.DefaultReceiverAddress.Name;
                                        }
                                        if (dto.ConsignmentReceiverContact == string.Empty)
                                        {
                                            dto.ConsignmentReceiverContact = defaultSettings.DefaultReceiverAddress.LastContactName;
                                        }
                                        if (dto.ConsignmentReceiverPhone == string.Empty)
                                        {
                                            dto.ConsignmentReceiverPhone = defaultSettings.DefaultReceiverAddress.LastContactPhone;
                                        }
                                        if (dto.ReceiverEmail == string.Empty)
                                        {
                                            dto.ReceiverEmail = defaultSettings.DefaultReceiverAddress.LastContactEmail;
                                        }
                                        if (dto.ReceiverAddress == string.Empty)
                                        {
                                            dto.ReceiverAddress = defaultSettings.DefaultReceiverAddress.Address1;
                                        }
                                        if (dto.ReceiverAddress2 == string.Empty)
                                        {
                                            dto.ReceiverAddress2 = defaultSettings.DefaultReceiverAddress.Address2;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                result.ResultDto.ErrorCode = Enumerator.ConsignmentUploadResultErrorCodes.ReceiverSuburbDoesNotExist.ToInt();
                                return result;
                            }
                            break;
                    }
                }

                // The validation loop has already adjusted the DTO before it reaches either
                // creation path.
                if (dto.IsQuoteOnlyValue)
                {
                    result = QuoteHelper.AddQuote(idClient, idImportRule, dto, customerIdClientList);


                }
                else
                {
                    result = AddConsignment(idClient, idImportRule, dto, customerIdClientList);
                }

                //Save validation message to ImportValidation table
                if (result.ResultDto.Result == "Success" && result.IdConsignment > 0 && idImportFile > 0)
                {
                    // Validation rows are written only for a successful record with an id that
                    // came from an import file. Only the two suburb errors and NoLineItems are
                    // recorded.
                    foreach (ConsignmentValidationErrors err in dto.ValidationErrors)
                    {
                        switch (err)
                        {
                            case ConsignmentValidationErrors.SendingSuburbMissing:
                                string senderDescSuburb = dto.SenderSuburb + " " + dto.SenderState + ", " + dto.SenderPostcode;
                                ImportHelper.InsertValidationRow(result.IdConsignment, idImportFile, Enumerator.ImportRuleType.ConsignmentImport, idClient, err.ToString(), "Sender suburb not found: " + senderDescSuburb);
                                break;
                            case ConsignmentValidationErrors.ReceivingSuburbMissing:
                                string receiverDescSuburb = dto.ReceiverSuburb + " " + dto.ReceiverState + ", " + dto.ReceiverPostcode;
                                ImportHelper.InsertValidationRow(result.IdConsignment, idImportFile, Enumerator.ImportRuleType.ConsignmentImport, idClient, err.ToString(), "Receiver suburb not found: " + receiverDescSuburb);
                                break;
                            case ConsignmentValidationErrors.NoLineItems:
                                ImportHelper.InsertValidationRow(result.IdConsignment, idImportFile, Enumerator.ImportRuleType.ConsignmentImport, idClient, err.ToString(), "No line items found");
                                break;
                        }
                    }
                }
                else if (result.ResultDto.ErrorCode == Enumerator.ConsignmentUploadResultErrorCodes.AlreadyExists.ToInt() && !isApiImport)
                {
                    //Add to result as success
                    result.ResultDto.Result = "Success";
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. The caller gets whatever result held at
                // that point, which is the default result if creation never returned.
                ex.Log();
            }
            return result;
        }

        #region import subroutines

        /// <summary>
        /// Check if a consignment already exists. Return idConsignment if it does. 0 if it doesn't
        /// </summary>
        /// <param name="idClient"></param>
        /// <param name="number"></param>
        /// <param name="customerIdentifier"></param>
        /// <param name="date"></param>
        /// <param name="customerIdClient"></param>
        /// <param name="UniqueId"></param>
        /// <returns>long</returns>
        public static long DoesConsignmentAlreadyExist(long idClient, string number, string customerIdentifier, DateTime date, long customerIdClient, string UniqueId)
        {
            // Returns the id of a matching consignment for the client, or 0 when there is none.
            ConsignmentQuery qCon = new ConsignmentQuery();
            // The query is pinned to the database group assigned to the client.
            qCon.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            qCon.ReadWriteDb(); //Cnsignment Location Map has 1 sec delay. This is to make sure this does not find old Map if user cancelled then refresh.
            // A non-empty remote unique id is the only criterion; number, date and customer are
            // then ignored.
            if (UniqueId != null && UniqueId != string.Empty)
            {
                //If there is an external unique Id provided by the customer, this is used to check if the consigmment exists (and not the number or anything else!)
                qCon.Where(qCon.IdClient.Equal(idClient), qCon.ConsignmentRemoteUniqueId.Equal(UniqueId));
            }
            else
            {
                //Default, use the consignment number and customer criterion.
                qCon.Where(qCon.IdClient.Equal(idClient), qCon.ConsignmentNumber.Equal(number));
                // Without a unique id, a match needs the same number and a date within 14 days
                // before the given date. A customer criterion is added when either identifier is
                // supplied.
                if (customerIdentifier != string.Empty || customerIdClient > 0)
                {
                    // The date check is strictly later than date minus 14 days, time of day
                    // included. For the 20th at 10:00 it accepts dates after the 6th at 10:00.
                    // Either the customer client id or the customer name may match.
                    qCon.Where(qCon.ConsignmentDate.GreaterThan(date.AddDays(-14)),
                        qCon.Or(qCon.ConsignCustomerIdClient.Equal(customerIdClient),
                                qCon.CustomerName.Equal(customerIdentifier)));
                }
                else
                {
                    qCon.Where(qCon.ConsignmentDate.GreaterThan(date.AddDays(-14)));
                }

            }
            // The count runs first, and the id is loaded only when at least one row exists.
            if (qCon.GetRecordCount() > 0)
            {
                ConsignmentCollection coll = new ConsignmentCollection();
                // Only IdConsignment is selected. With several matches and no ordering, the first
                // row returned is used.
                qCon.Select(qCon.IdConsignment);
                coll.Load(qCon);
                if (coll.Count > 0)
                {
                    return coll[0].IdConsignment;
                }
            }
            return 0;
        }
        private long DoesSubDocketExits(long idClient, string numberCode)
        {
            return 0;
        }
        #endregion



        #endregion

        #region Dead methods (probably do not use these methods anymore but keep in case in the future)
        /// <summary>
        /// Delegates with an empty customer client list.
        /// </summary>
        public ImportResultDto AddConsignment(long idClient, long idImportRule, ConsignmentImportDto dto)
        {
            return AddConsignment(idClient, idImportRule, dto, new List<long>());
        }


        #endregion

    }
}
