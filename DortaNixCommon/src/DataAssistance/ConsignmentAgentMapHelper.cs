/*
 * Records and reads which agent or customer client a consignment has been handed to, using
 * ConsignmentAgentMap rows. Agent links fill the parent consignment and client columns, while
 * customer links fill the child columns. The read methods return a query, the newest agent on a
 * consignment, or the last consignment reached by following active parent-to-child links. The main
 * agent assignment runs in this order: validate the consignment, apply optional carrier routing,
 * possibly renumber and rebarcode, cancel competing links, insert the new link, then update
 * status, manifests, prices and cache. RemoveAllOpenAssignmentsToAgent is also called inside that
 * assignment, just before the new row is inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public class ConsignmentAgentMapHelper
    {
        /// <summary>
        /// Builds and returns a query without executing it, so the caller can load it or use it as
        /// a subquery. It selects the parent consignment ids that the given client has linked to
        /// any agent in agentIdClientList, whatever the link status. Unlike
        /// GetCurrentAgentIdClientForConsignment, it does not force a client database group.
        /// </summary>
        public static BusinessObjects.ConsignmentAgentMapQuery GetConsignmentAgentMapQuery(long idClient, List<long> agentIdClientList)
        {
            BusinessObjects.ConsignmentAgentMapQuery consignmentAgentMapQuery = new BusinessObjects.ConsignmentAgentMapQuery();
            // Reads against the read-write database, so a link saved moments earlier is visible
            // here.
            consignmentAgentMapQuery.ReadWriteDb();

            consignmentAgentMapQuery.Select(consignmentAgentMapQuery.ParentIdConsignment);
            consignmentAgentMapQuery.Where
            (
             consignmentAgentMapQuery.IdClientParent.Equal(idClient),
             consignmentAgentMapQuery.AgentIdClient.In(agentIdClientList)
            );
            return consignmentAgentMapQuery;

        }

        /// <summary>
        /// Returns the agent client of the newest non-cancelled link that has an agent, where
        /// newest means the highest IdConsignmentAgentMap. If there is no such row, it returns 0.
        /// For example, rows 10 (agent 5) and 12 (agent 7) give 7.
        /// </summary>
        public static long GetCurrentAgentIdClientForConsignment(long idConsignment, long idClient)
        {
            BusinessObjects.ConsignmentAgentMapQuery consignmentAgentMapQuery = new BusinessObjects.ConsignmentAgentMapQuery();
            consignmentAgentMapQuery.ReadWriteDb();
            // Sends the query to the database group assigned to the client rather than to the
            // default connection.
            consignmentAgentMapQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            consignmentAgentMapQuery.Select(consignmentAgentMapQuery.IdConsignmentAgentMap, consignmentAgentMapQuery.AgentIdClient);
            consignmentAgentMapQuery.Where
            (
               consignmentAgentMapQuery.ParentIdConsignment.Equal(idConsignment),
               consignmentAgentMapQuery.IdClientParent.Equal(idClient),
               consignmentAgentMapQuery.ConsignmentAgentMapStatus.NotEqual(ConsignmentAgentMapStatus.Cancelled.ToInt()),
               consignmentAgentMapQuery.AgentIdClient.IsNotNull()
            );
            // Turns off the no-lock hint, so this read waits for, and sees, committed link changes
            // instead of reading dirty data.
            consignmentAgentMapQuery.es.WithNoLock = false;
            consignmentAgentMapQuery.OrderBy(consignmentAgentMapQuery.IdConsignmentAgentMap.Descending);
            BusinessObjects.ConsignmentAgentMapCollection consignmentAgentMapCollection = new BusinessObjects.ConsignmentAgentMapCollection();
            consignmentAgentMapCollection.Load(consignmentAgentMapQuery);
            if (consignmentAgentMapCollection.Count > 0)
            {
                return consignmentAgentMapCollection[0].AgentIdClient.GetValueOrDefault(0);
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Follows active links from parent to child, each hop taking the newest active link, and
        /// returns the last consignment and client it reaches. If the starting consignment has no
        /// active child, the result is the input pair unchanged. For example, 100→200 (client 9)
        /// and 200→300 (client 4) yield 300 and 4.
        /// </summary>
        public static GetActiveDeliveryAgentConsignmentDto GetActiveDeliveryAgentConsignment(long idConsignment, long idClient)
        {
            GetActiveDeliveryAgentConsignmentDto getActiveDeliveryAgentConsignmentDto = new GetActiveDeliveryAgentConsignmentDto();
            long idConsignmentTemp = idConsignment;
            long idClientTemp = idClient;

            // Child consignments already visited. If a link points back to one of them, the loop
            // stops instead of cycling forever.
            List<long> idConsignmentAgentMapAlreadyChecked = new List<long>();

            while (idConsignment > 0)
            {
                BusinessObjects.ConsignmentAgentMapQuery q = new BusinessObjects.ConsignmentAgentMapQuery();
                q.ReadWriteDb();

                q.Where(
                     q.ParentIdConsignment.Equal(idConsignment),
                     q.ChildIdConsignment.IsNotNull(),
                     q.ConsignmentAgentMapStatus.Equal(ConsignmentAgentMapStatus.Active.ToInt())
                    );
                q.Select(q.ChildIdConsignment, q.IdClientChild);
                q.OrderBy(q.IdConsignmentAgentMap.Descending);
                BusinessObjects.ConsignmentAgentMapCollection consignmentAgentMapCollection = new BusinessObjects.ConsignmentAgentMapCollection();
                consignmentAgentMapCollection.Load(q);

                // Cleared before the check so the loop ends unless an unvisited child is found in
                // this pass.
                idConsignment = 0;
                if (consignmentAgentMapCollection.Count > 0)
                {
                    // Only the newest link is considered. If its child was already visited,
                    // idConsignment stays 0 and the previous hop stands as the result.
                    if (!idConsignmentAgentMapAlreadyChecked.Contains(consignmentAgentMapCollection[0].ChildIdConsignment.GetValueOrDefault(0)))
                    {
                        idConsignmentTemp = consignmentAgentMapCollection[0].ChildIdConsignment.GetValueOrDefault(0);
                        idClientTemp = consignmentAgentMapCollection[0].IdClientChild.GetValueOrDefault(0);
                        idConsignment = idConsignmentTemp;
                        idConsignmentAgentMapAlreadyChecked.Add(consignmentAgentMapCollection[0].ChildIdConsignment.GetValueOrDefault(0));
                    }
                }
            }
            getActiveDeliveryAgentConsignmentDto.IdConResult = idConsignmentTemp;
            getActiveDeliveryAgentConsignmentDto.IdConClientResult = idClientTemp;
            return getActiveDeliveryAgentConsignmentDto;
        }

        public static bool AssignConsignmentToAgent(long idConsignment, long agentIdClient, long assignedByIdUser, long idClient)
        {
            // Convenience overload that gives the new link the ReplicateCheck status.
            return AssignConsignmentToAgent(idConsignment, agentIdClient, assignedByIdUser, idClient, ConsignmentAgentMapStatus.ReplicateCheck);
        }

        public static bool AssignConsignmentToAgent(long idConsignment, long agentIdClient, long assignedByIdUser, long idClient, ConsignmentAgentMapStatus initialStatus)
        {
            BusinessObjects.Consignment consignment = new BusinessObjects.Consignment();
            BusinessObjects.ConsignmentQuery q = new BusinessObjects.ConsignmentQuery();
            q.ReadWriteDb();
            q.Where(q.IdConsignment.Equal(idConsignment));
            // Loads the full consignment row, because the main overload may renumber and save it.
            // Its own pickup flag decides whether this counts as a pickup or a delivery
            // assignment.
            consignment.Load(q);

            return AssignConsignmentToAgent(consignment, agentIdClient, assignedByIdUser, idClient, initialStatus, consignment.IsPickupRequest);
        }

        /// <summary>
        /// Links a consignment to an agent client for either pickup or delivery and brings the
        /// related records into line. It returns true when the link exists afterwards or a driver
        /// was assigned directly. It returns false when the client is not linked to the agent, when
        /// the consignment is finished (outside the runsheet exception), or when any exception
        /// occurs, which is logged.
        /// </summary>
        public static bool AssignConsignmentToAgent(BusinessObjects.Consignment con, long agentIdClient, long assignedByIdUser, long idClient, ConsignmentAgentMapStatus initialStatus, bool? isPickupRequest)
        {
            try
            {
                if (!new AgentHelper().IsClientLinkedToAgentIdClient(idClient, agentIdClient))
                {
                    return false;
                }

                // A missing or unrecognised status is treated as Created, so such consignments
                // pass the finished-state check.
                var currentConsignmentStatus = con.ConsignmentStatus.ToEnum(ConsignmentStatus.Created);

                if (currentConsignmentStatus.IsEqual(ConsignmentStatus.PendingDeliveredSent, ConsignmentStatus.Completed, ConsignmentStatus.Cancelled))
                {
                    // Finished consignments may still be assigned only when their customer name
                    // equals the runsheet customer constant.
                    if (con.CustomerName != Consts.RunsheetCustomerName)
                    {
                        return false;
                    }
                }

                //Carrier specific pickup routing

                if (idClient == Consts.AllaRoIdClient &&
                    agentIdClient == Consts.AllaRoCapitalAgentIdClient)
                {
                    // Pickup requests for this one client and agent pair go straight to a
                    // state-specific driver user, but only if none of the five state users already
                    // has a device entry for this consignment.
                    if (con.IsPickupRequest.GetValueOrDefault(false))
                    {
                        BusinessObjects.ConsignmentOnDeviceQuery checkLogQuery = new BusinessObjects.ConsignmentOnDeviceQuery();
                        checkLogQuery.ReadWriteDb();

                        List<long> idUserListToCheck = new List<long>()
                        {
                            Consts.AllaRoCapitalNswIdUser,
                            Consts.AllaRoCapitalQldIdUser,
                            Consts.AllaRoCapitalSaIdUser,
                            Consts.AllaRoCapitalVicIdUser,
                            Consts.AllaRoCapitalWaIdUser
                        };

                        checkLogQuery.Where(
                            checkLogQuery.IdConsignment.Equal(con.IdConsignment),
                            checkLogQuery.IdClient.Equal(idClient),
                            checkLogQuery.IdUser.In(idUserListToCheck.ToArray()));

                        if (checkLogQuery.GetRecordCount() <= 0)
                        {
                            long idUser = 0;
                            // The driver is chosen from the sender suburb's state, compared
                            // trimmed and upper-cased. If the suburb is missing or the state is
                            // unmatched, idUser stays 0 and the normal agent link path below runs
                            // instead.
                            BusinessObjects.Suburbs drpSuburb =
                                DataAssistance.SuburbHelper.GetSuburb(con.SenderIdSuburb.GetValueOrDefault(0));
                            if (drpSuburb != null)
                            {
                                if (drpSuburb.State.Trim().ToUpper() == "NSW")
                                {
                                    idUser = Consts.AllaRoCapitalNswIdUser;
                                }
                                else if (drpSuburb.State.Trim().ToUpper() == "SA")
                                {
                                    idUser = Consts.AllaRoCapitalSaIdUser;
                                }
                                else if (drpSuburb.State.Trim().ToUpper() == "WA")
                                {
                                    idUser = Consts.AllaRoCapitalWaIdUser;
                                }
                                else if (drpSuburb.State.Trim().ToUpper() == "VIC")
                                {
                                    idUser = Consts.AllaRoCapitalVicIdUser;
                                }
                                else if (drpSuburb.State.Trim().ToUpper() == "QLD")
                                {
                                    idUser = Consts.AllaRoCapitalQldIdUser;
                                }

                                if (idUser > 0)
                                {
                                    AgentEmployeeResultDto assignDriver = new AgentEmployeeResultDto();
                                    assignDriver.IdUser = idUser;

                                    // Returns the driver assignment result directly. No
                                    // ConsignmentAgentMap row is written for this pickup.
                                    return new DataAssistance.ConsignmentHelper().AssignAgentEmployee(idClient,
                                            assignDriver, con.IdConsignment, AssignConsignmentToUserAction.ForcedAgentUser, ConsignmentOnDeviceStatus.PendingManual);
                                }
                            }
                        }
                    }
                }
                // The client's setup settings for this agent decide whether the consignment number
                // and barcodes must be regenerated for the agent.
                var clientSettings = ClientHelper.GetClientSetupSettings(idClient, agentIdClient);

                if (clientSettings != null)
                {
                    var barcodePrefix = clientSettings.BarcodePrefix;
                    var barcodeSscc = clientSettings.BarcodeSscc;
                    // The prefix is upper-cased and trimmed, so the StartsWith test below is
                    // effectively case-insensitive on the consignment side.
                    var consignmentPrefix = clientSettings.ConsignmentPrefix.ToUpper().Trim();
                    var consignmentPrefixIsIgnore = false;

                    // In ignore mode the prefix is blanked, so the prefix clause at the renumber
                    // check cannot fire and only consignmentPrefixIsIgnore can trigger
                    // renumbering.
                    if (clientSettings.ConsignmentPrefixIsIgnore == true)
                    {
                        var consignmentToIgnore = ClientSettingsNames.NextConsignmentNumber.ToString() + "_" + consignmentPrefix;
                        var nextConsignmentNumber = ClientSettingsHelper.GetIntOrDefault(idClient, consignmentToIgnore, 0);
                        // Triggers renumbering when the stored next number is above 10 and the
                        // consignment number does not start with that number's first digit. For
                        // example, a next number of 50123 and consignment 4711 renumber, while
                        // 5098 does not.
                        if (nextConsignmentNumber > 10 && !con.ConsignmentNumber.ToUpper().StartsWith(nextConsignmentNumber.ToString().Substring(0, 1))) 
                        {
                            consignmentPrefixIsIgnore = true;
                        }
                        consignmentPrefix = string.Empty;
                    }

                    // For example, with prefix "AB" and the reset flag set, consignment "xy123" is
                    // renumbered but "ab123" is kept.
                    if ((consignmentPrefix != string.Empty && clientSettings.ResetConsignmentIfAssignedAfterCreation && !con.ConsignmentNumber.ToUpper().StartsWith(consignmentPrefix)) || consignmentPrefixIsIgnore)
                    {
                        // An empty result means no number was issued, and the consignment keeps
                        // its number and barcodes.
                        var newConsignmentNumber = new DataAssistance.ClientHelper().NextConsignmentNumber(con.IdClient.GetValueOrDefault(0), -1, agentIdClient);

                        if (newConsignmentNumber != string.Empty)
                        {
                            if (con.SenderReference == string.Empty || !con.SenderReference.Contains(" "))
                            {
                                // Keeps the old number in the sender reference, but only when the
                                // reference is empty or has no space. For example, number "X1" and
                                // reference "PO9" become "X1 PO9", and an empty reference becomes
                                // "X1". A reference that already contains a space is left alone.
                                con.SenderReference = con.ConsignmentNumber + (con.SenderReference == string.Empty ? "" : " ") + con.SenderReference;
                            }

                            con.ConsignmentNumber = newConsignmentNumber;
                            // Flags the consignment for export because of the number change before
                            // saving, so the new number is picked up by export.
                            ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.ConsignmentNumberChanged, string.Empty);
                            con.Save();

                            var senderPostCode = string.Empty;
                            var senderSuburb = SuburbHelper.GetSuburb(con.ReceiverIdSuburb.GetValueOrDefault(0));

                            if (senderSuburb != null)
                            {
                                senderPostCode = senderSuburb.Postcode;
                            }

                            List<ConsignmentItemImportDto> itemsToSave = new List<ConsignmentItemImportDto>();

                            var consignmentTotalQty = con.ConsignmentTotalQty.GetValueOrDefault(0);

                            // For example, a quantity of 5000 produces one barcode, while 3000
                            // still produces 3000.
                            if (consignmentTotalQty > 3000)
                            {
                                //implausible quantity, only create a single barcode
                                consignmentTotalQty = 1;
                            }

                            // One barcode per unit, numbered from 1. A quantity of 0 leaves the
                            // list empty, and that empty list is still passed to
                            // UpdateConsignmentBarcodes.
                            for (int i = 1; i <= consignmentTotalQty; i++)
                            {
                                var newBarcode = string.Empty;

                                // An SSCC is tried first when SSCC barcodes are enabled with a
                                // prefix. If the SSCC comes back empty, or SSCC is off, the
                                // generated barcode below is used.
                                if (barcodePrefix != string.Empty & barcodeSscc)
                                {
                                    newBarcode = new DataAssistance.ClientHelper().NextSscc(con.IdClient.GetValueOrDefault(0), barcodePrefix);
                                }

                                if (newBarcode == string.Empty)
                                {
                                    newBarcode = Common.DataAssistance.ScanEventHelper.CreateBarcode(newConsignmentNumber, i, senderPostCode, con.IdClient.GetValueOrDefault(0), con.ConsignCustomerIdClient.GetValueOrDefault(0), agentIdClient, con.ConsignmentTotalQty.GetValueOrDefault(1));
                                }

                                itemsToSave.Add(new ConsignmentItemImportDto() { Barcode = newBarcode });
                            }

                            // Replaces the consignment's item barcodes with the newly built list.
                            new DataAssistance.ConsignmentHelper().UpdateConsignmentBarcodes(con.IdConsignment, itemsToSave, con.IdClient.GetValueOrDefault(0));
                        }
                    }
                }

                BusinessObjects.ConsignmentAgentMapQuery checkQuery = new BusinessObjects.ConsignmentAgentMapQuery();
                checkQuery.ReadWriteDb();

                // Pickup assignments match only links flagged as pickup. Delivery assignments also
                // match links with no pickup flag. Cancelled links never match.
                if (isPickupRequest.GetValueOrDefault(false))
                {
                    checkQuery.Where(
                    checkQuery.ParentIdConsignment.Equal(con.IdConsignment),
                    checkQuery.IdClientParent.Equal(idClient),
                    checkQuery.ConsignmentAgentMapPickupReq.Equal(isPickupRequest.GetValueOrDefault(false)),
                    checkQuery.ConsignmentAgentMapStatus.NotEqual(ConsignmentAgentMapStatus.Cancelled.ToInt())
                    );
                }
                else
                {
                    //entries without a pickup flag are treated as delivery entries
                    checkQuery.Where(
                    checkQuery.ParentIdConsignment.Equal(con.IdConsignment),
                    checkQuery.IdClientParent.Equal(idClient),
                    checkQuery.Or(
                        checkQuery.ConsignmentAgentMapPickupReq.IsNull(),
                        checkQuery.ConsignmentAgentMapPickupReq.Equal(isPickupRequest.GetValueOrDefault(false))
                        ),
                    checkQuery.ConsignmentAgentMapStatus.NotEqual(ConsignmentAgentMapStatus.Cancelled.ToInt())
                    );
                }

                checkQuery.es.WithNoLock = false;

                // Competing links of the same kind are cancelled. A link to the same agent is
                // kept, and then the method returns true after saving, without inserting a
                // duplicate.
                if (checkQuery.GetRecordCount() > 0)
                {
                    bool consignmentAgentMapsToIgnore = false;
                    BusinessObjects.ConsignmentAgentMapCollection consignmentAgentMapCollection = new BusinessObjects.ConsignmentAgentMapCollection();
                    consignmentAgentMapCollection.Load(checkQuery);

                    foreach (var consignmentAgentMap in consignmentAgentMapCollection)
                    {
                        if (consignmentAgentMap.AgentIdClient.GetValueOrDefault(0) == agentIdClient)
                        {
                            consignmentAgentMapsToIgnore = true;
                        }
                        else
                        {
                            consignmentAgentMap.ConsignmentAgentMapStatus = ConsignmentAgentMapStatus.Cancelled.ToInt();
                        }
                    }

                    // Saved even when the same agent was found, so cancellations of other agents'
                    // links persist in either case.
                    consignmentAgentMapCollection.Save();

                    if (consignmentAgentMapsToIgnore)
                    {
                        return true;
                    }
                }

                // Read before the assignment so the Assigned status timestamp can be recorded in
                // the assigning user's time zone.
                long idUserTimeZone = new UserHelper().GetUserIdTimeZone(assignedByIdUser, idClient);

                // Must run before the new link is inserted, or the new row (ReplicateCheck by
                // default) would be cancelled too. This cancels open links of both pickup and
                // delivery kinds, then clears open driver device assignments for the consignment.
                RemoveAllOpenAssignmentsToAgent(con.IdConsignment, idClient);
                ConsignmentOnDeviceHelper.RemoveAllOpenAssignmentsToUser(con.IdConsignment, idClient, false, DateTime.MaxValue);

                BusinessObjects.ConsignmentAgentMap consignmentAgentMap2 = new BusinessObjects.ConsignmentAgentMap();
                consignmentAgentMap2.IdClientParent = idClient;
                consignmentAgentMap2.ConsignmentAgentMapStatus = initialStatus.ToInt();
                consignmentAgentMap2.ConsignmentAgentMapCreated = DateTime.UtcNow;
                consignmentAgentMap2.AgentIdClient = agentIdClient;
                // User ids of 0 or below are stored as null.
                consignmentAgentMap2.ConsignmentAgentMapIdUser = assignedByIdUser > 0 ? assignedByIdUser : (long?)null;
                consignmentAgentMap2.ParentIdConsignment = con.IdConsignment;
                consignmentAgentMap2.ConsignmentAgentMapPickupReq = isPickupRequest;
                // Marks the new link for export checking.
                consignmentAgentMap2.ConsignmentExportCheckRequired = true;

                consignmentAgentMap2.Save();

                // Expected dates are recalculated after the new link is saved, so the new agent is
                // taken into account.
                ConsignmentHelper.SetExpectedDates(con);

                if (GeneralHelper.PriceModuleModuleEnabled(idClient))
                {
                    // Price check flags are set before the save so they persist with it. The
                    // service price update itself runs after the save.
                    con.ConsignmentPriceCheckUrgent = true;
                    con.ConsignmentPriceCheck = true;
                }

                // Clearing the stored checksum makes the consignment register as changed.
                con.ConsignmentCrc = string.Empty;
                con.Save();

                if (GeneralHelper.PriceModuleModuleEnabled(idClient))
                {
                    PriceHelper.UpdateConsignmentServiceAllAgents(con.IdConsignment, idClient, assignedByIdUser);
                }

                // The consignment becomes Assigned only when this assignment matches its own
                // pickup or delivery kind and it is not in a finished or Delivered state. For
                // example, a delivery link on a pickup-request consignment leaves the status
                // untouched.
                if (isPickupRequest.GetValueOrDefault(false) == con.IsPickupRequest.GetValueOrDefault(false) && !currentConsignmentStatus.IsEqual(ConsignmentStatus.PendingDeliveredSent, ConsignmentStatus.Completed, ConsignmentStatus.Cancelled, ConsignmentStatus.Delivered))
                {
                    new DataAssistance.ConsignmentHelper().SetStatus(con.IdConsignment, con.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentStatus.Assigned, DateTime.UtcNow, idUserTimeZone);

                    // Creates an agent manifest holding just this consignment. Its id is excluded
                    // from the clean-up query below.
                    long idManifest = ConsignmentManifestHelper.CreateAgentManifest(new List<long>() { con.IdConsignment }, idClient, 0, agentIdClient);

                    BusinessObjects.ManifestConsignmentQuery checkDeliveryManifestsQuery = new BusinessObjects.ManifestConsignmentQuery("q2");
                    checkDeliveryManifestsQuery.Where(checkDeliveryManifestsQuery.IdConsignment.Equal(con.IdConsignment),
                                                      checkDeliveryManifestsQuery.IdManifest.NotEqual(idManifest),
                                                      checkDeliveryManifestsQuery.ManifestConsignmentStatus.Equal(ManifestConsignmentStatus.Active.ToInt()),
                                                      checkDeliveryManifestsQuery.ManifestConsignmentIsPickup.Equal(isPickupRequest.GetValueOrDefault(false))
                                                      );

                    BusinessObjects.ManifestConsignmentCollection manifestConsignmentCollection = new BusinessObjects.ManifestConsignmentCollection();
                    manifestConsignmentCollection.Load(checkDeliveryManifestsQuery);

                    foreach (var manifestConsignment in manifestConsignmentCollection)
                    {
                        // Only entries on other Agent-type manifests are marked Deleted. Active
                        // entries on manifests of other types stay.
                        if (manifestConsignment.UpToManifestByIdManifest.ManifestType == ManifestType.Agent.ToInt())
                        {
                            manifestConsignment.ManifestConsignmentStatus = ManifestConsignmentStatus.Deleted.ToInt();
                            manifestConsignment.Save();
                        }
                    }
                }

                // Drops the cached agent and driver assignment for this consignment so later reads
                // see the new link.
                Common.CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentConsignmentAgentDriverAssignment, con.IdConsignment.ToString());

                ConsignmentHelper.ResetAllZoneTypes(con);

                return true;

            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return false;
        }

        /// <summary>
        /// Convenience overload that gives the customer link the ReplicateCheck status.
        /// </summary>
        public static bool AssignConsignmentToCustomer(long idConsignment, long customerIdClient, long assignedByIdUser, long idClient)
        {
            return AssignConsignmentToCustomer(idConsignment, customerIdClient, assignedByIdUser, idClient, ConsignmentAgentMapStatus.ReplicateCheck);
        }

        /// <summary>
        /// Records that the client passed a consignment to a customer client by writing the link on
        /// the child side. It returns true if a link was written or already existed, and false for
        /// finished consignments or when an exception is logged.
        /// </summary>
        public static bool AssignConsignmentToCustomer(long idConsignment, long customerIdClient, long assignedByIdUser, long idClient, ConsignmentAgentMapStatus initialStatus)
        {
            try
            {
                BusinessObjects.Consignment consignment = new BusinessObjects.Consignment();
                BusinessObjects.ConsignmentQuery q = new BusinessObjects.ConsignmentQuery();
                q.ReadWriteDb();
                q.Where(q.IdConsignment.Equal(idConsignment));
                // Loads only the id, status and pickup flag, which are all this method reads.
                q.Select(q.IdConsignment, q.ConsignmentStatus, q.IsPickupRequest);
                consignment.Load(q);

                // Rejects more states than the agent assignment does, including Delivered and
                // CancelledWithdrawn, and has no runsheet exception.
                if (consignment.ConsignmentStatus.ToEnum(ConsignmentStatus.Created).IsEqual(ConsignmentStatus.PendingDeliveredSent, ConsignmentStatus.Completed, ConsignmentStatus.Delivered, ConsignmentStatus.Cancelled, ConsignmentStatus.CancelledWithdrawn))
                {
                    return false;
                }

                BusinessObjects.ConsignmentAgentMapQuery checkQuery = new BusinessObjects.ConsignmentAgentMapQuery();
                checkQuery.ReadWriteDb();

                checkQuery.Where(
                checkQuery.ChildIdConsignment.Equal(idConsignment),
                checkQuery.IdClientChild.Equal(idClient),
                checkQuery.CustomerIdClient.Equal(customerIdClient)
                );

                // Any existing link for this consignment, client and customer counts as done,
                // whatever its status, including cancelled.
                if (checkQuery.GetRecordCount() > 0)
                {
                    return true;
                }

                BusinessObjects.ConsignmentAgentMap consignmentAgentMap = new BusinessObjects.ConsignmentAgentMap();
                consignmentAgentMap.IdClientChild = idClient;
                consignmentAgentMap.ConsignmentAgentMapStatus = initialStatus.ToInt();
                consignmentAgentMap.ConsignmentAgentMapCreated = DateTime.UtcNow;
                consignmentAgentMap.CustomerIdClient = customerIdClient;
                consignmentAgentMap.ConsignmentAgentMapIdUser = assignedByIdUser > 0 ? assignedByIdUser : (long?)null;
                consignmentAgentMap.ChildIdConsignment = idConsignment;
                // The link inherits the consignment's own pickup flag rather than taking one from
                // the caller.
                consignmentAgentMap.ConsignmentAgentMapPickupReq = consignment.IsPickupRequest;
                consignmentAgentMap.Save();

                return true;
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return false;
        }

        /// <summary>
        /// Cancels the open links on a parent consignment, meaning those in Created,
        /// ReplicateCheck, PrintCheck or ConsignmentInfoChanged. Links in any other status, such as
        /// Active, are left as they are.
        /// </summary>
        public static void RemoveAllOpenAssignmentsToAgent(long idConsignment, long idClient)
        {
            BusinessObjects.ConsignmentAgentMapQuery checkQuery = new BusinessObjects.ConsignmentAgentMapQuery();
            checkQuery.ReadWriteDb();
            checkQuery.Where(
                checkQuery.ParentIdConsignment.Equal(idConsignment),
                checkQuery.IdClientParent.Equal(idClient),
                checkQuery.Or(
                    checkQuery.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.Created),
                    checkQuery.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.ReplicateCheck),
                    checkQuery.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.PrintCheck),
                    checkQuery.ConsignmentAgentMapStatus.Equal((int)ConsignmentAgentMapStatus.ConsignmentInfoChanged)
                    )
                );

            // Reads with locking so rows changed concurrently are not missed before they are
            // cancelled.
            checkQuery.es.WithNoLock = false;

            BusinessObjects.ConsignmentAgentMapCollection consignmentAgentMapCollection = new BusinessObjects.ConsignmentAgentMapCollection();
            consignmentAgentMapCollection.Load(checkQuery);

            if (consignmentAgentMapCollection.Count > 0)
            {
                foreach (var consignmentAgentMap in consignmentAgentMapCollection)
                {
                    consignmentAgentMap.ConsignmentAgentMapStatus = (int)ConsignmentAgentMapStatus.Cancelled;
                }

                // Saves once for the whole collection, and only when at least one row was loaded.
                consignmentAgentMapCollection.Save();
            }
        }
    }
}
