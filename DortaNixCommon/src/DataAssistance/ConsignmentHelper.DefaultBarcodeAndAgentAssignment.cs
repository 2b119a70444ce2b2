/*
 * Works out which consignment-number and barcode prefixes apply to a consignment, makes sure each
 * row summary has as many active items with scan codes as its quantity asks for, and assigns or
 * unassigns consignments to a driver user or an agent client. GetSsccPrefixInfo feeds
 * CheckDefaultBarcodeExists, which may draw the next SSCC from the client's counter or build a
 * default barcode. The assignment methods clear any open agent and user assignments before making
 * a new one. The list-based methods then drop the client's cached driver outstanding summary while
 * holding a global lock keyed by the client id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Runtime.Caching;
using BusinessObjects;
using DataAccess;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Looks up client setup settings in up to three tiers and keeps the first value each tier
        /// supplies. The first tier uses the consignment's current agent client, the second the
        /// consignment customer, and the third the consignment's own client. A later tier runs only
        /// while either prefix is still an empty string, and it fills in only the prefix that is
        /// still empty. When ConsignmentPrefixIsIgnore is set, the prefix comes out as "" and the
        /// next tier is consulted again.
        /// </summary>
        public static SsccInfoDto GetSsccPrefixInfo(Consignment con)
        {
            string conCompanyPrefix = string.Empty;
            string barcodeCompanyPrefix = string.Empty;
            long conClientId = 0;
            bool conNumberGs1CheckDigit = false;
            bool barcodeSscc = false;

            //first try to load if sending a barcode in this client
            long idAgentClient = ConsignmentAgentMapHelper.GetCurrentAgentIdClientForConsignment(con.IdConsignment, con.IdClient.GetValueOrDefault(0));
            // A current agent client id of zero or less skips the agent tier entirely.
            if (idAgentClient > 0)
            {
                ClientSetupSettingsDto ss = ClientHelper.GetClientSetupSettings(con.IdClient.GetValueOrDefault(0), idAgentClient);
                if (ss != null)
                {
                    conCompanyPrefix = ss.ConsignmentPrefixIsIgnore ? "" : ss.ConsignmentPrefix;
                    conClientId = con.IdClient.GetValueOrDefault(0);
                    conNumberGs1CheckDigit = ss.ConsignmentNumberGs1CheckDigit;

                    // An SSCC prefix is accepted only if it is non-empty and at least 7 characters
                    // long. If SSCC is flagged but the prefix is shorter, nothing is taken from
                    // this tier and the barcode lookup falls through. A non-SSCC prefix is copied
                    // as it is and leaves barcodeSscc false.
                    if (ss.BarcodeSscc && ss.BarcodePrefix != string.Empty && ss.BarcodePrefix.Length >= 7)
                    {
                        barcodeCompanyPrefix = ss.BarcodePrefix;
                        barcodeSscc = ss.BarcodeSscc;
                    }
                    else if (!ss.BarcodeSscc)
                    {
                        barcodeCompanyPrefix = ss.BarcodePrefix;
                    }
                }
            }

            // conClientId is always set to the consignment's own client id, whichever tier
            // supplies the settings.
            if (conCompanyPrefix == string.Empty || barcodeCompanyPrefix == string.Empty)  //serach for agent for record, if not found search for customer for record
            {
                ClientSetupSettingsDto ss = ClientHelper.GetClientSetupSettings(con.IdClient.GetValueOrDefault(0), con.ConsignCustomerIdClient.GetValueOrDefault(0));
                if (ss != null)
                {
                    conClientId = con.IdClient.GetValueOrDefault(0);

                    if (conCompanyPrefix == string.Empty)
                    {
                        conCompanyPrefix = ss.ConsignmentPrefixIsIgnore ? "" : ss.ConsignmentPrefix;
                        conNumberGs1CheckDigit = ss.ConsignmentNumberGs1CheckDigit;
                    }

                    if (barcodeCompanyPrefix == string.Empty)
                    {
                        if (ss.BarcodeSscc && ss.BarcodePrefix != string.Empty && ss.BarcodePrefix.Length >= 7)
                        {
                            barcodeCompanyPrefix = ss.BarcodePrefix;
                            barcodeSscc = ss.BarcodeSscc;
                        }
                        else if (!ss.BarcodeSscc) //might not be SSCC, can be just the customer/agent scan codevalue
                        {
                            barcodeCompanyPrefix = ss.BarcodePrefix;
                        }
                    }
                }
            }

            // The final tier also caps an SSCC prefix at 10 characters. A 12-character SSCC prefix
            // would be accepted by the first two tiers but rejected here.
            if (conCompanyPrefix == string.Empty || barcodeCompanyPrefix == string.Empty)  //serach for agent for record, if not found search for customer for record
            {
                ClientSetupSettingsDto ss = ClientHelper.GetClientSetupSettings(con.IdClient.GetValueOrDefault(0), con.IdClient.GetValueOrDefault(0));
                if (ss != null)
                {
                    conClientId = con.IdClient.GetValueOrDefault(0);

                    if (conCompanyPrefix == string.Empty)
                    {
                        conCompanyPrefix = ss.ConsignmentPrefixIsIgnore ? "" : ss.ConsignmentPrefix;
                        conNumberGs1CheckDigit = ss.ConsignmentNumberGs1CheckDigit;
                    }

                    if (barcodeCompanyPrefix == string.Empty)
                    {
                        if (ss.BarcodeSscc && ss.BarcodePrefix != string.Empty && ss.BarcodePrefix.Length >= 7 && ss.BarcodePrefix.Length <= 10)
                        {
                            barcodeCompanyPrefix = ss.BarcodePrefix;
                            barcodeSscc = ss.BarcodeSscc;
                        }
                        else if (!ss.BarcodeSscc) //might not be SSCC, can be just the customer/agent scan codevalue
                        {
                            barcodeCompanyPrefix = ss.BarcodePrefix;
                        }
                    }
                }
            }

            // If no tier returned settings, the result carries IdClient 0, empty prefixes and both
            // flags false.
            return new SsccInfoDto { IdClient = conClientId, ConCompanyPrefix = conCompanyPrefix, BarcodeCompanyPrefix = barcodeCompanyPrefix, ConsignmentNumberGs1CheckDigit = conNumberGs1CheckDigit, BarcodeSscc = barcodeSscc };
        }

        /// <summary>
        /// Reconciles a consignment's active items against its row summary quantities: surplus
        /// items are marked deleted and missing ones are inserted with a new scan code. Every query
        /// is forced onto the client's assigned database group. If the consignment cannot be
        /// loaded, nothing happens.
        /// </summary>
        public static void CheckDefaultBarcodeExists(long idConsignment, long idClient)
        {
            Consignment cc = new Consignment();
            cc.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));

            List<CheckDefaultBarcodeExistsDto> lst = new List<CheckDefaultBarcodeExistsDto>();

            if (cc.LoadByPrimaryKey(idConsignment))
            {
                SsccInfoDto si = GetSsccPrefixInfo(cc);
                string conCompanyPrefix = si.ConCompanyPrefix;
                string barcodeCompanyPrefix = si.BarcodeCompanyPrefix;
                bool barcodeSscc = si.BarcodeSscc;
                bool conNumberGs1CheckDigit = si.ConsignmentNumberGs1CheckDigit;
                long conClientId = si.IdClient;
                bool updated = false;
                // Sequence number for generated barcodes. It starts at 1 and goes up once for each
                // existing item that is kept, so new items continue the numbering. For example,
                // rows keeping 2 and 3 items leave it at 6.
                int totRowsNum = 1;

                #region consignmentRowSummarie
                ConsignmentRowSummaryQuery conRowSummQry = new ConsignmentRowSummaryQuery();
                conRowSummQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient)); //use forceDatabaseGroup and readWriteDb on all queries
                conRowSummQry.ReadWriteDb();
                // Only active row summaries are loaded here, and the item query below filters the
                // same way.
                conRowSummQry.Where(conRowSummQry.IdConsignment.Equal(cc.IdConsignment), conRowSummQry.ConsignmentRowSummaryStatus.Equal((int)ConsignmentItemStatus.Active));

                ConsignmentRowSummaryCollection coll = new ConsignmentRowSummaryCollection();
                coll.Load(conRowSummQry);

                #endregion
                #region consignmentItems
                ConsignmentItemQuery conItemQry = new ConsignmentItemQuery();
                conItemQry.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient)); //use forceDatabaseGroup and readWriteDb on all queries
                conItemQry.ReadWriteDb();
                conItemQry.Where(conItemQry.IdConsignment.Equal(cc.IdConsignment), conItemQry.ConsignmentItemStatus.Equal((int)ConsignmentItemStatus.Active));

                ConsignmentItemCollection collItem = new ConsignmentItemCollection();
                collItem.Load(conItemQry);

                // Groups the active items by their row summary id. Items with no row summary fall
                // under key 0.
                Dictionary<long, List<ConsignmentItem>> dic = new Dictionary<long, List<ConsignmentItem>>();
                foreach (ConsignmentItem ci in collItem)
                {
                    if (!dic.ContainsKey(ci.IdConsignmentRowSummary.GetValueOrDefault(0)))
                    {
                        dic.Add(ci.IdConsignmentRowSummary.GetValueOrDefault(0), new List<ConsignmentItem>());
                    }
                    dic[ci.IdConsignmentRowSummary.GetValueOrDefault(0)].Add(ci);
                }

                foreach (ConsignmentRowSummary cr in coll)
                {
                    if (cr.ConsignmentRowSummaryStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Deleted)
                    {
                        // qty counts down once for each kept item. With Quantity 3 and 5 active
                        // items, the first 3 are kept and the last 2 are saved as Deleted, which
                        // sets updated. With Quantity 4 and 1 item, 3 remain to be created.
                        int qty = cr.Quantity;
                        if (dic.ContainsKey(cr.IdConsignmentRowSummary))
                        {
                            foreach (ConsignmentItem consignmentItem in dic[cr.IdConsignmentRowSummary])
                            {
                                if (consignmentItem.ConsignmentItemStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Deleted)
                                {
                                    if (qty <= 0) //if not need this record, mark as deleted
                                    {
                                        updated = true;
                                        consignmentItem.ConsignmentItemStatus = (int)ConsignmentItemStatus.Deleted;
                                        consignmentItem.Save();
                                    }
                                    else
                                    {
                                        totRowsNum++;
                                        qty--;
                                    }
                                }
                            }
                        }

                        // Only rows still short of items get an entry in lst, together with the
                        // number of items missing.
                        if (qty > 0) //if still more need for the qty, add to new records list
                        {
                            CheckDefaultBarcodeExistsDto checkDefaultBarcodeExistsDto = new CheckDefaultBarcodeExistsDto();
                            checkDefaultBarcodeExistsDto.conRow = cr;
                            checkDefaultBarcodeExistsDto.Qty = qty;
                            lst.Add(checkDefaultBarcodeExistsDto);
                        }
                    }
                }
                #endregion

                string conNumber = cc.ConsignmentNumber;
                string receiverSuburbPostcode = string.Empty;
                Suburbs r = SuburbHelper.GetSuburb(cc.ReceiverIdSuburb.GetValueOrDefault(0));
                if (r != null)
                {
                    receiverSuburbPostcode = r.Postcode;
                }

                // This agent client id is passed to CreateBarcode; it is the same lookup
                // GetSsccPrefixInfo uses for its first tier.
                long idClientForPrefix = ConsignmentAgentMapHelper.GetCurrentAgentIdClientForConsignment(idConsignment, cc.IdClient.GetValueOrDefault(0));

                foreach (var item in lst)
                {
                    // A shortfall above 3000 is cut to a single item, so a row missing 5000 items
                    // gets only one new item in this call.
                    if (item.Qty > 3000) //max of 3k for a batch
                    {
                        item.Qty = 1;
                    }

                    while (item.Qty > 0)
                    {
                        string conCode = string.Empty;
                        // An SSCC is requested only when a client id, a barcode prefix and the
                        // SSCC flag are all present. Otherwise, or if NextSscc returns an empty
                        // string, the default barcode is built from the consignment number, the
                        // running sequence number, the receiver postcode and the consignment's
                        // total quantity, which defaults to 1.
                        if (conClientId > 0 && barcodeCompanyPrefix != string.Empty && barcodeSscc)
                        {
                            conCode = new ClientHelper().NextSscc(conClientId, barcodeCompanyPrefix);
                        }

                        if (conCode == string.Empty)
                            conCode = ScanEventHelper.CreateBarcode(conNumber, totRowsNum, receiverSuburbPostcode, cc.IdClient.GetValueOrDefault(0), cc.ConsignCustomerIdClient.GetValueOrDefault(0), idClientForPrefix, cc.ConsignmentTotalQty.GetValueOrDefault(1));

                        // Each new item is linked to the row summary that was short of items.
                        InsertConsignmentItem(idConsignment, conCode, item.conRow.IdConsignmentRowSummary, false, String.Empty, cc.IdClient.GetValueOrDefault(0));

                        item.Qty--;
                        totRowsNum++;
                    }
                }

                // Renumbering happens only when items were deleted and the consignment has no
                // import rule, so scan codes from an import rule are left unchanged.
                if (updated)
                {
                    if (cc.ConsignmentIdImportRule.GetValueOrDefault(0) <= 0) //default scancode
                    {
                        #region update scanCode
                        // The consignment is loaded again so that the deletions and insertions
                        // made above show up in its row and item collections.
                        cc = new Consignment();
                        cc.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
                        if (cc.LoadByPrimaryKey(idConsignment))
                        {
                            // The numbering restarts at 1 and walks the non-deleted rows and items
                            // in collection order, so the remaining items get consecutive codes
                            // without gaps.
                            totRowsNum = 1;
                            foreach (var cr in cc.ConsignmentRowSummaryCollectionByIdConsignment)
                            {
                                if (cr.ConsignmentRowSummaryStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Deleted)
                                {
                                    foreach (var consignmentItem in cr.ConsignmentItemCollectionByIdConsignmentRowSummary)
                                    {
                                        if (consignmentItem.ConsignmentItemStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Deleted)
                                        {
                                            string conCode = ScanEventHelper.CreateBarcode(conNumber, totRowsNum, receiverSuburbPostcode, cc.IdClient.GetValueOrDefault(0), cc.ConsignCustomerIdClient.GetValueOrDefault(0), idClientForPrefix, cc.ConsignmentTotalQty.GetValueOrDefault(1));
                                            consignmentItem.ConsignmentScanCode = conCode;
                                            totRowsNum++;
                                        }
                                    }
                                }
                            }
                            // The reloaded consignment is saved once, after all scan codes have
                            // been reassigned.
                            cc.Save();
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Assigns by name. The value "XXXXX" means no auto-assignment: it removes all open agent
        /// and user assignments and reports success. Any other name is resolved to a user or agent
        /// through GetUserAgentFromName and handed to the single-consignment overload.
        /// </summary>
        public bool AssignAgentEmployee(long idClient, string autoAssignAgentEmployee, long idConsignment, AssignConsignmentToUserAction actionFrom, ConsignmentOnDeviceStatus? forceInitialStatus = null)
        {
            if (autoAssignAgentEmployee != null && autoAssignAgentEmployee == "XXXXX")
            {
                ConsignmentAgentMapHelper.RemoveAllOpenAssignmentsToAgent(idConsignment, idClient);
                ConsignmentOnDeviceHelper.RemoveAllOpenAssignmentsToUser(idConsignment, idClient, false, DateTime.MaxValue);

                return true;  // removing the item as not auto assigning any agentEmployee is a success action
            }

            AgentEmployeeResultDto agentEmployeeResultDto = ClientHelper.GetUserAgentFromName(idClient, autoAssignAgentEmployee);
            return AssignAgentEmployee(idClient, agentEmployeeResultDto, idConsignment, actionFrom, forceInitialStatus);
        }

        /// <summary>
        /// Assigns every positive id in the tokenized list, skipping ids of zero or less. A failure
        /// on one id makes the result false but does not stop the loop.
        /// </summary>
        public bool AssignAgentEmployee(long idClient, AgentEmployeeResultDto employeeAgentDto, string idConsignmentList, AssignConsignmentToUserAction actionFrom, ConsignmentOnDeviceStatus? forceInitialStatus)
        {
            List<long> o = idConsignmentList.TokenizeToLong();
            bool result = true;
            foreach (var item in o)
            {
                if (item > 0)
                {
                    if (!AssignAgentEmployee(idClient, employeeAgentDto, item, actionFrom, forceInitialStatus))
                    {
                        result = false;
                    }
                }
            }

            //Clear Cached Driver Outstanding summary
            try
            {
                // The cached driver outstanding summary for the client is removed after a
                // one-second pause. The lock is released in the finally block, even when obtaining
                // it or removing the cache entry throws.
                Thread.Sleep(1000);
                GeneralHelper.ObtainGlobalLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString(), 3, 3);
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDriverOutstandingSummary, idClient.ToString());
            }
            finally
            {
                GeneralHelper.ReleaseLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString());
            }

            return result;
        }

        /// <summary>
        /// For each positive id, removes open agent and user assignments and sets the consignment
        /// status back to Created. It then clears the same driver summary cache as the assignment
        /// overload. It always returns true.
        /// </summary>
        public bool UnAssignAgentEmployee(long idClient, string idConsignmentList)
        {
            List<long> o = idConsignmentList.TokenizeToLong();
            bool result = true;
            foreach (var item in o)
            {
                if (item > 0)
                {
                    ConsignmentAgentMapHelper.RemoveAllOpenAssignmentsToAgent(item, idClient);
                    ConsignmentOnDeviceHelper.RemoveAllOpenAssignmentsToUser(item, idClient, false, DateTime.MaxValue);
                    SetStatus(item, idClient, ConsignmentStatus.Created);
                }
            }
            //Clear Cached Driver Outstanding summary
            try
            {
                Thread.Sleep(1000);
                GeneralHelper.ObtainGlobalLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString(), 3, 3);
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDriverOutstandingSummary, idClient.ToString());
            }
            finally
            {
                GeneralHelper.ReleaseLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString());
            }

            return result;
        }

        /// <summary>
        /// Records the recurring auto-assignee in the first active schedule event for this
        /// consignment. The user id is stored when it is non-zero, otherwise the agent client id,
        /// and IsEmployee is true only for a positive user id. Missing or empty other-info starts
        /// from a fresh DTO. It returns true even when no event exists.
        /// </summary>
        public bool ReocurAutoAssignmentIdUserClientAssigned(long idClient, AgentEmployeeResultDto employeeAgentDto, long idConsignment)
        {
            #region update scheduleEvent if exists
            ScheduleEventQuery seq = new ScheduleEventQuery();
            seq.Where(seq.IdClient.Equal(idClient), seq.ScheduleEventTable.Equal((int)ScheduleEventTable.Consignment), seq.ScheduleEventFkId.Equal(idConsignment), seq.ScheduleEventStatus.Equal((int)ScheduleEventStatus.Active));

            ScheduleEventCollection seqc = new ScheduleEventCollection();
            seqc.Load(seq);

            if (seqc.Count > 0)
            {
                ScheduleEventOtherInfoDto seo = seqc[0].ScheduleEventOtherInfo.Deserialize<ScheduleEventOtherInfoDto>();
                if (seo == null) { seo = new ScheduleEventOtherInfoDto(); }

                seo.ReocurAutoAssignmentIdUserClient = employeeAgentDto.IdUser == 0 ? employeeAgentDto.IdAgentClient : employeeAgentDto.IdUser;
                seo.ReocurAutoAssignmentIsEmployee = employeeAgentDto.IdUser > 0;

                seqc[0].ScheduleEventOtherInfo = seo.Serialize();
                seqc[0].Save();
            }
            #endregion

            return true;
        }

        /// <summary>
        /// A positive IdUser takes precedence over IdAgentClient. When the consignment is already
        /// held by that user or agent, nothing changes and the result is true.
        /// </summary>
        public bool AssignAgentEmployee(long idClient, AgentEmployeeResultDto employeeAgentDto, long idConsignment, AssignConsignmentToUserAction actionFrom, ConsignmentOnDeviceStatus? forceInitialStatus)
        {
            #region check if employee/driver is already assigned, if is, do nothing
            ConsignmentAssignmentDriverAgentDto currentAssignment = GetCurrentConsignmentAgentDriverAssignment(idConsignment, idClient);
            if (employeeAgentDto != null)
            {
                if (employeeAgentDto.IdUser > 0)
                {
                    if (currentAssignment != null && currentAssignment.IdUser == employeeAgentDto.IdUser)
                    {
                        return true; //already assigned, return as success (nothing to do)
                    }

                    // A user who is not linked to the client gets nothing changed and the result
                    // is false. When linked, existing assignments are removed before the new one
                    // is made. If that assignment then fails, the old assignments stay removed and
                    // false is returned.
                    if (new UserHelper().IsUserLinkedToIdClient(employeeAgentDto.IdUser, idClient))
                    {
                        ConsignmentAgentMapHelper.RemoveAllOpenAssignmentsToAgent(idConsignment, idClient);
                        ConsignmentOnDeviceHelper.RemoveAllOpenAssignmentsToUser(idConsignment, idClient, false, DateTime.MaxValue);
                        AssignConsignmentToUserResultDto assignConsignmentToUserResultDto = new ConsignmentOnDeviceHelper().AssignConsignmentToUser(idConsignment, employeeAgentDto.IdUser, UserSecurityDto.GetCurrentUser().IdUser, idClient, actionFrom, false, forceInitialStatus);
                        if (assignConsignmentToUserResultDto.Result == AssignConsignmentToUserResult.Success)
                        {
                            // Pickups and subdockets move the consignment to PendingOnDelivery
                            // once they are assigned to a user.
                            if ((assignConsignmentToUserResultDto.IsPickup || assignConsignmentToUserResultDto.IsSubdocket))
                            {
                                SetStatus(idConsignment, idClient, ConsignmentStatus.PendingOnDelivery);
                            }

                            // Clears that user's on-device summary cache, keyed as client id and
                            // user id joined by an underscore, for example "12_34".
                            string keyCache = $"{idClient}_{employeeAgentDto.IdUser}";
                            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientConsignmentOnDeviceSummaryDto, keyCache);

                            return true;
                        }
                    }
                }
                else if (employeeAgentDto.IdAgentClient > 0)
                {
                    if (currentAssignment != null && currentAssignment.AgentIdClient == employeeAgentDto.IdAgentClient)
                    {
                        return true; //already assigned, return as success (nothing to do)
                    }

                    ConsignmentAgentMapHelper.RemoveAllOpenAssignmentsToAgent(idConsignment, idClient);
                    ConsignmentOnDeviceHelper.RemoveAllOpenAssignmentsToUser(idConsignment, idClient, false, DateTime.MaxValue);
                    // The agent mapping is created with status ReplicateCheck, and its boolean
                    // result becomes the method's result.
                    if (ConsignmentAgentMapHelper.AssignConsignmentToAgent(idConsignment, employeeAgentDto.IdAgentClient, UserSecurityDto.GetCurrentUser().IdUser, idClient, ConsignmentAgentMapStatus.ReplicateCheck))
                    {
                        return true;
                    }
                }
            }
            #endregion
            // Reached when the DTO is null, both ids are zero or less, the user is not linked, or
            // the assignment failed.
            return false;
        }

        /// <summary>
        /// Convenience overload that passes false for both extra flags of the four-argument
        /// version.
        /// </summary>
        public static ConsignmentAssignmentDriverAgentDto GetCurrentConsignmentAgentDriverAssignment(long idConsignment, long idClient)
        {
            return GetCurrentConsignmentAgentDriverAssignment(idConsignment, idClient, false, false);
        }
    }
}
