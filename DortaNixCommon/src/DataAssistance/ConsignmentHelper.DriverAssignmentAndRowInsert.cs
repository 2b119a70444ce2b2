/*
 * Works out who currently holds a consignment, prepares a new consignment's sender and receiver
 * address points, and inserts one imported row summary with its item barcodes.
 * GetCurrentConsignmentAgentDriverAssignment counts agent-map rows and on-device rows for the
 * consignment. It loads the newest record from whichever side applies and turns it into a DTO
 * through the driver or agent builder. It caches the DTO under a key built from its arguments.
 * SetConsignmentAddressPoint resolves address point ids and can back-fill blank address lines from
 * the stored point. InsertConsignmentRowSummary fills a row from the import DTO and resets
 * out-of-range numbers before the save, then creates items against the new row id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using BusinessObjects;
using DataAccess;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Returns a new empty DTO when neither source has a matching row, and that empty DTO is
        /// cached too. When both sources have rows, the one with the later creation time wins.
        /// skipCache only bypasses the read: the fresh result still overwrites the cache entry, so
        /// a forced lookup also refreshes what later cached callers get.
        /// </summary>
        public static ConsignmentAssignmentDriverAgentDto GetCurrentConsignmentAgentDriverAssignment(long idConsignment, long idClient, bool includeInActive, bool skipCache)
        {
            // The key holds the consignment id, the flag and the client id, e.g. "123_True_7". The same
            // consignment with the other includeInActive value gets its own cache entry.
            string keyname2 = string.Format("{0}_{1}_{2}", idConsignment, includeInActive.ToString(), idClient);
            // The cached item is fetched even when skipCache is true, but it is then ignored. A
            // cached object of any other type also falls through to the database queries.
            object fromCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentConsignmentAgentDriverAssignment, keyname2);
            if (!skipCache && fromCache != null)
            {
                if (fromCache is ConsignmentAssignmentDriverAgentDto)
                    return (ConsignmentAssignmentDriverAgentDto)fromCache;
            }

            ConsignmentAgentMapQuery q1 = new ConsignmentAgentMapQuery();
            // Both queries are pinned to the client's assigned database group, so the counts and
            // the loads below read the same data partition.
            q1.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            q1.Select(q1.AgentIdClient, q1.IdClientChild, q1.IdClientParent, q1.IdConsignmentAgentMap, q1.ConsignmentAgentMapCreated,
                q1.ConsignmentAgentMapPickupReq, q1.ConsignmentAgentMapIdUser);
            // Only maps where this client is the parent and the status is not Cancelled count as
            // agent assignments.
            q1.Where(q1.ParentIdConsignment.Equal(idConsignment), q1.IdClientParent.Equal(idClient),
                    q1.ConsignmentAgentMapStatus.NotEqual(ConsignmentAgentMapStatus.Cancelled.ToInt()));
            q1.ReadWriteDb();
            // The count is taken before any ordering is added. The same query object is later
            // given an OrderBy and loaded, with the same filters, only in the branches that need
            // it.
            var consignmentAgentMapRecordCount = q1.GetRecordCount();

            ConsignmentOnDeviceQuery q2 = new ConsignmentOnDeviceQuery();
            q2.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            q2.ReadWriteDb();
            q2.Where(q2.IdConsignment.Equal(idConsignment), q2.IdClient.Equal(idClient));

            // Include Inactive: To find out where it currently is eg: on fleet
            if (includeInActive == true)
            {
                // With includeInActive the device rows are limited to Inactive or Active. A row in
                // any other status, such as Cancelled, is excluded, so a consignment taken off a
                // device still shows where it last was.
                q2.Where(q2.Or(q2.Status.Equal(ConsignmentOnDeviceStatus.Inactive.ToInt()), q2.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt())));

            }
            else
            {
                // Without includeInActive, every status except Inactive and Cancelled is accepted.
                q2.Where(q2.Status.NotEqual(ConsignmentOnDeviceStatus.Inactive.ToInt()), q2.Status.NotEqual(ConsignmentOnDeviceStatus.Cancelled.ToInt()));
            }            
            var consignmentOnDeviceRecordCount = q2.GetRecordCount();

            ConsignmentAssignmentDriverAgentDto consignmentAssignmentDriverAgentDto = new ConsignmentAssignmentDriverAgentDto();

            // Only a device assignment exists, so the newest device row is used. The descending
            // order puts it at index 0.
            if (consignmentAgentMapRecordCount == 0 && consignmentOnDeviceRecordCount > 0)
            {
                q2.OrderBy(q2.DateCreated.Descending);
                ConsignmentOnDeviceCollection conCollectionOnDevice1 = new ConsignmentOnDeviceCollection();
                conCollectionOnDevice1.Load(q2);

                consignmentAssignmentDriverAgentDto = CreateGetCurrentConsignmentDriverAssignment(conCollectionOnDevice1[0]);
            }

            // Only an agent assignment exists, so the newest non-cancelled map row at index 0 is
            // used.
            if (consignmentOnDeviceRecordCount == 0 && consignmentAgentMapRecordCount > 0)
            {
                q1.OrderBy(q1.ConsignmentAgentMapCreated.Descending);
                ConsignmentAgentMapCollection conCollectionAgentMap1 = new ConsignmentAgentMapCollection();
                conCollectionAgentMap1.Load(q1);

                consignmentAssignmentDriverAgentDto = CreateGetCurrentConsignmentAgentAssignment(conCollectionAgentMap1[0]);
            }

            // Both exist: each side is loaded newest first and only the two newest records are
            // compared.
            if (consignmentOnDeviceRecordCount > 0 && consignmentAgentMapRecordCount > 0)
            {
                q1.OrderBy(q1.ConsignmentAgentMapCreated.Descending);
                ConsignmentAgentMapCollection conCollectionAgentMap = new ConsignmentAgentMapCollection();
                conCollectionAgentMap.Load(q1);

                q2.OrderBy(q2.DateCreated.Descending);
                ConsignmentOnDeviceCollection conCollectionOnDevice = new ConsignmentOnDeviceCollection();
                conCollectionOnDevice.Load(q2);

                // The comparison is strict, so equal timestamps go to the agent. For example, a
                // device row and an agent map both created at 10:00 give an Agent result. A device
                // row at 10:01 would give Driver.
                if (conCollectionOnDevice[0].DateCreated > conCollectionAgentMap[0].ConsignmentAgentMapCreated)
                {
                    consignmentAssignmentDriverAgentDto = CreateGetCurrentConsignmentDriverAssignment(conCollectionOnDevice[0]);
                }
                else
                {
                    consignmentAssignmentDriverAgentDto = CreateGetCurrentConsignmentAgentAssignment(conCollectionAgentMap[0]);
                }
            }

            // Stored under the same key that was read, using the value 5 as the lifetime argument
            // CacheGlobal expects.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentConsignmentAgentDriverAssignment, consignmentAssignmentDriverAgentDto, 5, keyname2);

            return consignmentAssignmentDriverAgentDto;
        }

        /// <summary>
        /// Builds a Driver-type result from a device row. The user's standing data supplies name,
        /// phone, email and account code. A null IdUser becomes 0 for both the lookup and the
        /// stored IdUser. AgentIdClient comes from the agent client the user is linked to under the
        /// consignment's client.
        /// </summary>
        private static ConsignmentAssignmentDriverAgentDto CreateGetCurrentConsignmentDriverAssignment(ConsignmentOnDevice data)
        {
            ConsignmentAssignmentDriverAgentDto consignmentAssignmentDriverAgentDto = new ConsignmentAssignmentDriverAgentDto();
            UserStandingDataDto user = new UserHelper().GetStandingData(data.IdUser.GetValueOrDefault());

            consignmentAssignmentDriverAgentDto.IdUser = data.IdUser.GetValueOrDefault();
            consignmentAssignmentDriverAgentDto.IsPickupRequest = data.ConsignmentOnDevicePickupReq.GetValueOrDefault();
            consignmentAssignmentDriverAgentDto.Name = user.UserShortName;
            consignmentAssignmentDriverAgentDto.AssignmentDateTime = data.DateCreated;
            consignmentAssignmentDriverAgentDto.Phone = user.Phone;
            consignmentAssignmentDriverAgentDto.Email = user.EmailAddress;
            consignmentAssignmentDriverAgentDto.AssignedByIdUser = data.AssignedByIdUser.GetValueOrDefault();
            consignmentAssignmentDriverAgentDto.CurrentAssignmentType = ConsignmentAssignmentDriverAgent.Driver;
            consignmentAssignmentDriverAgentDto.Code = user.AccountCode;

            long agentIdClient = UserHelper.GetAgentIdClientUserLinkedTo(data.IdClient.GetValueOrDefault(), data.IdUser.GetValueOrDefault());
            consignmentAssignmentDriverAgentDto.AgentIdClient = agentIdClient;

            return consignmentAssignmentDriverAgentDto;
        }

        /// <summary>
        /// Builds an Agent-type result from an agent-map row. Name, code and the two logo flags are
        /// set only when the agent client is found. Phone and email are set only when a General
        /// contact exists for the parent and agent pair. Otherwise those fields stay at their
        /// defaults. A logo flag is true only when its file location id is above 0, with null
        /// counting as 0.
        /// </summary>
        private static ConsignmentAssignmentDriverAgentDto CreateGetCurrentConsignmentAgentAssignment(ConsignmentAgentMap data)
        {
            ConsignmentAssignmentDriverAgentDto consignmentAssignmentDriverAgentDto = new ConsignmentAssignmentDriverAgentDto();

            var clientContact = ClientContactHelper.GetClientContact(data.IdClientParent.GetValueOrDefault(), data.AgentIdClient.GetValueOrDefault(),
                ClientContactType.General);

            consignmentAssignmentDriverAgentDto.AgentIdClient = data.AgentIdClient.GetValueOrDefault();
            consignmentAssignmentDriverAgentDto.IsPickupRequest = data.ConsignmentAgentMapPickupReq.GetValueOrDefault();

            var agentClient = new ClientHelper().GetClient(data.AgentIdClient.GetValueOrDefault());

            if (agentClient != null)
            {
                consignmentAssignmentDriverAgentDto.Name = agentClient.ClientName;
                consignmentAssignmentDriverAgentDto.Code = agentClient.ClientCustomerCode;
                consignmentAssignmentDriverAgentDto.HasConsignmentLogo = agentClient.ClientLogoConIdFileLocation.GetValueOrDefault() > 0;
                consignmentAssignmentDriverAgentDto.HasLabelLogo = agentClient.ClientLogoLabelIdFileLocation.GetValueOrDefault() > 0;
            }
            consignmentAssignmentDriverAgentDto.AssignmentDateTime = data.ConsignmentAgentMapCreated;

            if (clientContact != null)
            {
                consignmentAssignmentDriverAgentDto.Phone = clientContact.ClientContactPhone;
                consignmentAssignmentDriverAgentDto.Email = clientContact.ClientContactEmail;
            }
            consignmentAssignmentDriverAgentDto.CurrentAssignmentType = ConsignmentAssignmentDriverAgent.Agent;
            consignmentAssignmentDriverAgentDto.AssignedByIdUser = data.ConsignmentAgentMapIdUser.GetValueOrDefault();

            return consignmentAssignmentDriverAgentDto;
        }

        /// <summary>
        /// Records PickupReceived against the consignment at the current UTC time, passing true and
        /// two empty strings as the remaining SetMobileStatus arguments.
        /// </summary>
        public static void AddPickupRequestedStatus(long idClient, long idUser, long idConsignment)
        {
            SetMobileStatus(idClient, idConsignment, idUser, DateTime.UtcNow, ConsignmentStatus.PickupReceived, true, string.Empty, string.Empty);
        }

        /// <summary>
        /// Looks up an address point for the sender and for the receiver and writes each id onto
        /// the consignment only when it is above 0. The consignment is changed in place and nothing
        /// is saved here.
        /// </summary>
        public static void SetConsignmentAddressPoint(long idClient, Consignment newConsignment, List<long> customerIdClientList, string senderAutoCompleteAddressUpdateOnly,
            string receiverAutoCompleteAddressUpdateOnly)
        {
            // Sender
            bool? isPickup = null;

            // The sender lookup gets null, not false, when this is not a pickup request. The
            // receiver lookup below always passes false.
            if (newConsignment.IsPickupRequest.GetValueOrDefault())
            {
                isPickup = true;
            }

            var addressPoint = new AddressPointHelper();

            // A missing location type falls back to Unknown before conversion to the enum. The
            // same fallback is applied to the receiver.
            var locationType = newConsignment.ConsignmentSenderLocationType.GetValueOrDefault(LocationType.Unknown.ToInt()).ToEnum<LocationType>();

            long idAddressPointSender = addressPoint.LookupIdAddressPoint(newConsignment.SenderName,
                                                                          newConsignment.SenderAddress,
                                                                          newConsignment.SenderAddress2,
                                                                          newConsignment.SenderIdSuburb.GetValueOrDefault(),
                                                                          idClient,
                                                                          true,
                                                                          newConsignment.ConsignmentSenderContact,
                                                                          newConsignment.ConsignmentSenderPhone,
                                                                          newConsignment.ConsignmentSenderEmail,
                                                                          newConsignment.PickupSpecialInstructions,
                                                                          isPickup,
                                                                          customerIdClientList,
                                                                          newConsignment.ConsignmentPickupCloseTime,
                                                                          locationType,
                                                                          String.Empty,
                                                                          senderAutoCompleteAddressUpdateOnly);

            // Receiver
            locationType = newConsignment.ConsignmentReceiverLocationType.GetValueOrDefault(LocationType.Unknown.ToInt()).ToEnum<LocationType>();

            long idAddressPointReceiver = addressPoint.LookupIdAddressPoint(newConsignment.ReceiverName,
                                                                            newConsignment.ReceiverAddress,
                                                                            newConsignment.ReceiverAddress2,
                                                                            newConsignment.ReceiverIdSuburb.GetValueOrDefault(),
                                                                            idClient,
                                                                            true,
                                                                            newConsignment.ConsignmentReceiverContact,
                                                                            newConsignment.ConsignmentReceiverPhone,
                                                                            newConsignment.ConsignmentReceiverEmail,
                                                                            newConsignment.SpecialInstructions,
                                                                            false,
                                                                            customerIdClientList,
                                                                            newConsignment.ConsignmentDeliveryCloseTime,
                                                                            locationType,
                                                                            String.Empty,
                                                                            receiverAutoCompleteAddressUpdateOnly);

            // An id of 0 or less leaves SenderIdAddressPoint and the address lines untouched.
            if (idAddressPointSender > 0)
            {
                newConsignment.SenderIdAddressPoint = idAddressPointSender;

                // If from web front and plugged into API
                if (newConsignment.SenderAddress + newConsignment.SenderAddress2 == String.Empty)
                {
                    try
                    {
                        var addPoint = AddressPointHelper.GetAddressPoint(idAddressPointSender, idClient);

                        if (addPoint != null)
                        {
                            newConsignment.SenderAddress = addPoint.AddressPoint;
                            newConsignment.SenderAddress2 = addPoint.AddressPoint2;
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failed fill-in is logged and swallowed. The consignment then keeps the
                        // point id but its blank sender lines.
                        ex.Log();
                    }
                }
            }

            if (idAddressPointReceiver > 0)
            {
                newConsignment.ReceiverIdAddressPoint = idAddressPointReceiver;

                // Same rule as the sender: only a fully blank receiver address is replaced from
                // the stored point. Errors are logged without stopping the method.
                if (newConsignment.ReceiverAddress + newConsignment.ReceiverAddress2 == String.Empty)
                {
                    try
                    {
                        var addPoint = AddressPointHelper.GetAddressPoint(idAddressPointReceiver, idClient);

                        if (addPoint != null)
                        {
                            newConsignment.ReceiverAddress = addPoint.AddressPoint;
                            newConsignment.ReceiverAddress2 = addPoint.AddressPoint2;
                        }
                    }
                    catch(Exception ex)
                    {
                        ex.Log();
                    }
                }
            }
        }

        /// <summary>
        /// Convenience overload that always creates the item barcodes.
        /// </summary>
        public static ConsignmentRowSummary InsertConsignmentRowSummary(long idClient, long idConsignment, ConsignmentRowImportDto row)
        {
            return InsertConsignmentRowSummary(idClient, idConsignment, row, false);
        }

        /// <summary>
        /// Returns null without saving anything when the import row is not valid. Otherwise it
        /// returns the saved row, whose IdConsignmentRowSummary the item inserts depend on.
        /// </summary>
        public static ConsignmentRowSummary InsertConsignmentRowSummary(long idClient, long idConsignment, ConsignmentRowImportDto row, bool skipCreatingBarcodes)
        {
            if (!row.IsValidRow)
            {
                return null;
            }

            ConsignmentRowSummary con = new ConsignmentRowSummary();
            try
            {
                // The database group must be set before Save, so the row lands in the client's
                // assigned partition.
                con.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                con.IdConsignment = idConsignment;

                PopulateConsignmentRowSummaryUpdate(idClient, con, row); //Populate ConsignmentRowSummary from ImportRow

                // Check if high int value is provided. When user click on the save button on the summary page after entering the data and encounter the high value, do not and set it back to default
                if (con.Quantity > Consts.LargestSqlInt) con.Quantity = 1;
                // Values beyond the SQL int limit are reset rather than rejected: quantity to 1 on
                // the line above, weight to 0 here.
                if (con.Weight > Consts.LargestSqlInt) con.Weight = 0;

                // The product of length, width, height and cubic quantity, with null dimensions
                // counted as 0 and a null CubicQty replaced by Quantity. For example, 2 × 3 × 4
                // with no CubicQty and a Quantity of 5 gives 120.
                decimal totalDimensions = con.Length.GetValueOrDefault() * con.Width.GetValueOrDefault() * con.Height.GetValueOrDefault() * con.CubicQty.GetValueOrDefault(con.Quantity);

                // If the product exceeds the SQL decimal limit, Length, Width, Height, CubicQty
                // and Cubic are all zeroed, even when each is small on its own. Otherwise each is
                // zeroed only if it alone exceeds the limit. All five checks use the product
                // computed before any zeroing.
                if (totalDimensions > Consts.LargestSqlDec || (con.Length.GetValueOrDefault() > Consts.LargestSqlDec))
                {
                    con.Length = 0;
                }

                if (totalDimensions > Consts.LargestSqlDec || (con.Width.GetValueOrDefault() > Consts.LargestSqlDec))
                {
                    con.Width = 0;
                }

                if (totalDimensions > Consts.LargestSqlDec || (con.Height.GetValueOrDefault() > Consts.LargestSqlDec))
                {
                    con.Height = 0;
                }

                if (totalDimensions > Consts.LargestSqlDec || (con.CubicQty.GetValueOrDefault() > Consts.LargestSqlDec))
                {
                    con.CubicQty = 0;
                }

                if (totalDimensions > Consts.LargestSqlDec || (con.Cubic.GetValueOrDefault() > Consts.LargestSqlDec))
                {
                    con.Cubic = 0;
                }

                // Pallet quantity is checked against the int limit and decimal weight against the
                // decimal limit. Either is reset to 0 when too large.
                if (con.PalletQty.GetValueOrDefault() > Consts.LargestSqlInt)
                    con.PalletQty = 0;

                if (con.WeightDecimal.GetValueOrDefault() > Consts.LargestSqlDec)
                    con.WeightDecimal = 0;

                // The large flag is computed after the resets, so it sees the values that will
                // actually be saved.
                con.ConsignmentRowContainsLarge = IsConsignmentRowSummaryLarge(idClient, con);

                // Saving first gives the row its IdConsignmentRowSummary, which each item insert
                // below needs.
                con.Save();

                // Counts the items inserted so that no more than row.Qty are created. For example,
                // Qty 3 with five items inserts the first three. The limit uses the row's Qty, not
                // the possibly reset con.Quantity.
                int newCounted = 0;

                //Create Items, gets IdConsignmentRowSummary from previously save
                if (!skipCreatingBarcodes)
                {
                    foreach (ConsignmentItemImportDto item in row.Items)
                    {
                        if (newCounted < row.Qty)
                        {
                            newCounted = newCounted + 1;

                            // The consignment id passed here is the one assigned to the row before
                            // the save.
                            InsertConsignmentItem(con.IdConsignment.GetValueOrDefault(),
                                                            item.Barcode,
                                                            con.IdConsignmentRowSummary,
                                                            true,
                                                            item.AlternateBarcode,
                                                            idClient);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The consignment id is added to the log entry before the exception is rethrown to
                // the caller. Anything already saved, such as the row itself, is not undone here.
                ex.Log("IdCon: " + idConsignment + ex);
                throw ex;
            }

            return con;
        }

    }
}
