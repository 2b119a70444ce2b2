/*
 * Groups child consignments under one pickup-consolidation parent consignment that a driver works
 * from, using database records as the only shared state. CreatePickupConsolidationConsignment
 * first looks for an open parent from today with the same sender that no other user holds as
 * active. It reuses that parent, or imports a new one with a placeholder row, then assigns the
 * calling user and calls MergePickupConsolidationConsignment. The merge rewrites the "(n)" count
 * prefix on the parent's pickup instructions and folds the children's active row summaries into
 * the parent, grouped by description. It also points the children's active device records at the
 * parent, and moves PendingOnDelivery children to OnDelivery when any child is already OnDelivery.
 * PickupConsolidationConsignmentCancel closes an open parent and cancels or deactivates its active
 * device records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Timers;
using System.Web;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Exceptions;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Consignment = BusinessObjects.Consignment;
using ConsignmentCollection = BusinessObjects.ConsignmentCollection;
using ConsignmentCreatedType = DortaNix.Common.Enumerator.ConsignmentCreatedType;
using ConsignmentQuery = BusinessObjects.ConsignmentQuery;
using ConsignmentCommentType = DortaNix.Common.Enumerator.ConsignmentCommentType;
using ConsignmentItemStatus = DortaNix.Common.Enumerator.ConsignmentItemStatus;
using ConsignmentOnDeviceStatus = DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus;
using ConsignmentRowSummary = BusinessObjects.ConsignmentRowSummary;
using ConsignmentRowSummaryQuery = BusinessObjects.ConsignmentRowSummaryQuery;
using ConsignmentStatus = DortaNix.Common.Enumerator.ConsignmentStatus;
using ImportResultDto = DortaNix.Common.Dto.ImportResultDto;
using ConsignmentImportDto = DortaNix.Common.ImportFramework.Consignments.ConsignmentImportDto;
using ConsignmentRowImportDto = DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto;
using ConsignmentItemImportDto = DortaNix.Common.ImportFramework.Consignments.ConsignmentItemImportDto;
using DataLookupConsignmentImport = DortaNix.Common.ImportFramework.Consignments.DataLookupConsignmentImport;
using ValidationConsignmentImport = DortaNix.Common.ImportFramework.Consignments.ValidateConsignmentImport;
using ConsignmentOnDevice = BusinessObjects.ConsignmentOnDevice;
using ConsignmentOnDeviceCollection = BusinessObjects.ConsignmentOnDeviceCollection;
using ConsignmentOnDeviceQuery = BusinessObjects.ConsignmentOnDeviceQuery;


namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {

        #region Consolidation Pickups

        /// <summary>
        /// Allocate jobs away from driver and parent is set to Administration Complete
        /// </summary>
        /// <param name="idConsignmentParent"></param>
        /// <param name="idClient"></param>
        public static void PickupConsolidationConsignmentCancel(long idConsignmentParent, long idClient, long idUser)
        {
            // Target status for the parent; it is used both in the SetStatus call and in the
            // system comment text.
            ConsignmentStatus consignmentStatus = ConsignmentStatus.AdministrationComplete;
            Consignment consignmentParent = new Consignment();
            // Becomes true only when the parent loads, is a pickup-consolidation job and is not in
            // a finished status. It decides whether device records are cancelled or merely made
            // inactive.
            bool setParentToHold = false;

            // If the parent does not load, the flag stays false, but active device records for
            // this id are still loaded below and set to Inactive.
            if (consignmentParent.LoadByPrimaryKey(idConsignmentParent))
            {
                // A null created type is read as Unknown, so such a consignment never counts as a
                // consolidation parent.
                if ((consignmentParent.ConsignmentCreatedType ?? ConsignmentCreatedType.Unknown.ToInt()) == ConsignmentCreatedType.PickupConsolidation.ToInt())
                {
                    // Statuses are stored as enum names, so each comparison uses ToString. A
                    // parent already in any of these four finished statuses keeps its status.
                    if (consignmentParent.ConsignmentStatus != ConsignmentStatus.Delivered.ToString() &&
                        consignmentParent.ConsignmentStatus != ConsignmentStatus.Completed.ToString() &&
                        consignmentParent.ConsignmentStatus != ConsignmentStatus.AdministrationComplete.ToString() &&
                        consignmentParent.ConsignmentStatus != ConsignmentStatus.CompleteReturnToSender.ToString())
                    {
                        // Set before SetStatus runs, so device records are cancelled even when
                        // SetStatus returns false.
                        setParentToHold = true;

                        var consignmentHelper = new ConsignmentHelper();

                        // The system comment is written only when SetStatus reports that the
                        // change was made.
                        if (consignmentHelper.SetStatus(idConsignmentParent, idClient, consignmentStatus))
                        {
                            ConsignmentCommentHelper.AddComment(
                                idConsignmentParent,
                                idClient,
                                ConsignmentCommentType.System,
                                $"Consolidation Pickup job, Status changed ({consignmentStatus}) as jobs allocated away from driver.",
                                idUser,
                                DateTime.UtcNow);
                        }
                    }
                }
            }

            // Only records still Active for this parent and client are changed; records already
            // inactive or cancelled are left as they are.
            var consignmentOnDeviceQuery = new ConsignmentOnDeviceQuery();
            consignmentOnDeviceQuery.Where(consignmentOnDeviceQuery.IdConsignment == idConsignmentParent,
                consignmentOnDeviceQuery.IdClient == idClient,
                consignmentOnDeviceQuery.Status == ConsignmentOnDeviceStatus.Active.ToInt());

            var collection = new ConsignmentOnDeviceCollection();
            collection.Load(consignmentOnDeviceQuery);

            foreach (ConsignmentOnDevice consignmentOnDevice in collection)
            {
                // A parent closed by this method gets its records Cancelled and its last-active
                // flag cleared. Otherwise the records become Inactive and the last-active flag is
                // left untouched.
                if (setParentToHold)
                {
                    consignmentOnDevice.Status = ConsignmentOnDeviceStatus.Cancelled.ToInt();
                    consignmentOnDevice.ConsignmentOnDeviceLastActive = false;
                }
                else
                {
                    consignmentOnDevice.Status = ConsignmentOnDeviceStatus.Inactive.ToInt();
                }

                // Each device record is saved on its own, so a failure part way through leaves the
                // earlier records already changed.
                consignmentOnDevice.Save();
            }
        }

        public static void MergePickupConsolidationConsignment(long idConsignmentParent, List<long> childIdConsignmentList, long idClient, long idUser)
        {
            // An empty child list returns before any change, so the parent's count prefix is not
            // rewritten.
            if (childIdConsignmentList.Count <= 0)
            {
                return;
            }

            // Builds the count prefix from the number of ids passed, counting cancelled children
            // too; three children give "(3)".
            var nbJobs = string.Format("({0})", childIdConsignmentList.Count);
            Consignment consignmentParent = new Consignment();

            if (consignmentParent.LoadByPrimaryKey(idConsignmentParent))
            {
                // When the instructions already start with the current prefix, nothing is
                // rewritten or saved.
                if (!consignmentParent.PickupSpecialInstructions.StartsWith(nbJobs))
                {
                    // Strips the old prefix up to the first ")". For "(2)Gate code", IndexOf gives
                    // 2, Substring gives ")Gate code" and Trim(')') gives "Gate code", which then
                    // becomes "(3)Gate code".
                    if (consignmentParent.PickupSpecialInstructions.Contains(")"))
                    {
                        consignmentParent.PickupSpecialInstructions = consignmentParent.PickupSpecialInstructions
                        .Substring(consignmentParent.PickupSpecialInstructions.IndexOf(")"))
                        .Trim(')');
                    }

                    consignmentParent.PickupSpecialInstructions = nbJobs + consignmentParent.PickupSpecialInstructions;
                    consignmentParent.Save();
                }
            }

            // Subquery that selects only the ids of children that are not Cancelled. It is nested
            // in the row-summary query's In clause, so the rows are fetched in one query.
            var consignmentQuery = new ConsignmentQuery("q5");

            consignmentQuery.Where(consignmentQuery.IdConsignment.In(new object[] { childIdConsignmentList.ToArray() }),
                consignmentQuery.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString()));

            consignmentQuery.Select(consignmentQuery.IdConsignment);

            var consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery("q6");

            // Only Active row summaries of those children take part in the merge.
            consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.In(consignmentQuery)
                , consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()));

            var consignmentRowSummaryCollection = new ConsignmentRowSummaryCollection();
            consignmentRowSummaryCollection.Load(consignmentRowSummaryQuery);
            var listRows = new List<ConsignmentRowImportDto>();
            // Rows are keyed by lower-cased, trimmed description, so "Pallet " and "pallet" merge
            // into one row. listRows keeps the order in which each description was first seen.
            var index = new Dictionary<string, ConsignmentRowImportDto>();

            foreach (var consignmentRowSummary in consignmentRowSummaryCollection)
            {
                var key = consignmentRowSummary.Description.ToLower().Trim();

                if (!index.ContainsKey(key))
                {
                    // The first row seen for a description supplies the dimensions, stock code,
                    // dangerous-goods fields and order summary. Later rows with the same key only
                    // add quantity, weight, pallets and volume, and their dangerous-goods fields
                    // are not used.
                    index.Add(key, new ConsignmentRowImportDto
                    {
                        Items = new List<ConsignmentItemImportDto>(),
                        Description = consignmentRowSummary.Description,
                        Length = consignmentRowSummary.Length ?? 0,
                        Width = consignmentRowSummary.Width ?? 0,
                        Height = consignmentRowSummary.Height ?? 0,
                        CubicQty = consignmentRowSummary.CubicQty ?? 0,
                        Reference = string.Empty,
                        Uom = string.Empty,
                        Extra2 = string.Empty,
                        Extra1 = string.Empty,
                        StockCode = consignmentRowSummary.StockCode,
                        DangerousGoodsNotes = consignmentRowSummary.ConsignmentRowDangerousGoodsNotes,
                        DangerousGoodsNotes2 = consignmentRowSummary.ConsignmentRowDangerousGoodsNotes2,
                        IdDangerousGoods = consignmentRowSummary.ConsignmentRowIdDangerousGoods ?? 0,
                        IdDangerousGoods2 = consignmentRowSummary.ConsignmentRowIdDangerousGoods2 ?? 0,
                        DangerousGoodsAggregateWeight = consignmentRowSummary.ConsignmentRowDgAggregateWeight,
                        DangerousGoodsAggregateWeight2 = consignmentRowSummary.ConsignmentRowDgAggregateWeight2,
                        DangerousGoodsContainerType = consignmentRowSummary.ConsignmentRowDgContainerType,
                        DangerousGoodsContainerType2 = consignmentRowSummary.ConsignmentRowDgContainerType2,
                        DangerousGoodsNumberOfContainers = consignmentRowSummary.ConsignmentRowDgNumberOfContainers,
                        DangerousGoodsNumberOfContainers2 = consignmentRowSummary.ConsignmentRowDgNumberOfContainers2,
                        ConsignmentRowOrderSummary = consignmentRowSummary.ConsignmentRowOrderSummary,
                        ItemContentsDescription = consignmentRowSummary.ItemContentsDescription,
                    });

                    listRows.Add(index[key]);
                }

                // The first row of each group also falls through to here, so its own quantity,
                // weight and pallets are counted.
                var row = index[key];

                // The decimal quantity and weight are used when present, with the integer fields
                // as fallback; a null pallet count adds nothing.
                row.QtyDecimal += consignmentRowSummary.QuantityDecimal ?? consignmentRowSummary.Quantity;
                row.Weight += consignmentRowSummary.WeightDecimal ?? consignmentRowSummary.Weight;
                row.PalletQty += consignmentRowSummary.PalletQty ?? 0;

                // When a row's dimensions match the group's, CubicQty keeps its current value and
                // only quantity, weight and pallets accumulate. A row with different dimensions
                // switches the group to holding total volume in CubicQty with 1x1x1 dimensions.
                if (row.Length != (consignmentRowSummary.Length ?? 0)
                   || row.Width != (consignmentRowSummary.Width ?? 0)
                   || row.Height != (consignmentRowSummary.Height ?? 0))
                {
                    // Guards against collapsing twice. Example: a group of 2x3x4 with CubicQty 5
                    // becomes CubicQty 120 with dimensions 1x1x1; it is not multiplied again on
                    // later mismatches.
                    if (row.Length != 1 || row.Width != 1 || row.Height != 1)
                    {
                        row.CubicQty = row.Length * row.Height * row.Width * row.CubicQty;

                        row.Length = 1;
                        row.Width = 1;
                        row.Height = 1;
                    }

                    // Adds this row's volume. Continuing the example, a 1x1x2 row with CubicQty 3
                    // adds 6, giving 126.
                    row.CubicQty += (consignmentRowSummary.Length ?? 0) * (consignmentRowSummary.Width ?? 0) * (consignmentRowSummary.Height ?? 0) * (consignmentRowSummary.CubicQty ?? 0);
                }
            }

            // Hands the merged rows to the parent consignment; the rows are built only from the
            // children currently passed in.
            MergeConsignmentRowSummary(idClient, idConsignmentParent, listRows, true);

            // Set ParentPickupIdCon for all IDC that don't have parent
            var consignmentOnDeviceQuery = new ConsignmentOnDeviceQuery();
            // Selects the children's active device records whose parent link is missing or points
            // at another parent. Records already linked to this parent are skipped, so they are
            // not saved again.
            consignmentOnDeviceQuery.Where(
                consignmentOnDeviceQuery.IdConsignment.In(new object[] { childIdConsignmentList.ToArray() }),
                consignmentOnDeviceQuery.IdClient == idClient,
                consignmentOnDeviceQuery.Status == ConsignmentOnDeviceStatus.Active.ToInt(),
                consignmentOnDeviceQuery.Or(
                    consignmentOnDeviceQuery.ConsignmentOnDeviceParentPickupIdCon.IsNull(),
                    consignmentOnDeviceQuery.ConsignmentOnDeviceParentPickupIdCon.NotEqual(idConsignmentParent)));

            var consignmentOnDeviceCollection = new ConsignmentOnDeviceCollection();

            consignmentOnDeviceCollection.Load(consignmentOnDeviceQuery);

            foreach (ConsignmentOnDevice consignmentOnDevice in consignmentOnDeviceCollection)
            {
                consignmentOnDevice.ConsignmentOnDeviceParentPickupIdCon = idConsignmentParent;
                consignmentOnDevice.Save();
            }

            // Update consignment ready for pickup
            var consignmentQuery3 = new ConsignmentQuery();
            consignmentQuery3.Where(consignmentQuery3.IdConsignment.In(new object[] { childIdConsignmentList.ToArray() }),
                consignmentQuery3.IdClient == idClient);

            // Loaded once; the status checks in both passes below read the values as loaded, not
            // values changed during the loop.
            var consignmentCollection = new ConsignmentCollection();

            consignmentCollection.Load(consignmentQuery3);

            // First pass: any child already OnDelivery means the driver has accepted the pickup,
            // so the pending children follow it. This query does not exclude cancelled children.
            var setPendingOnDelivery = false;

            foreach (Consignment consignment in consignmentCollection)
            {
                if (consignment.ConsignmentStatus == ConsignmentStatus.OnDelivery.ToString())
                {
                    setPendingOnDelivery = true;
                }
            }

            if (setPendingOnDelivery)
            {
                foreach (Consignment consignment in consignmentCollection)
                {
                    // Second pass: only PendingOnDelivery children are promoted; children in other
                    // statuses are unchanged.
                    if (consignment.ConsignmentStatus == ConsignmentStatus.PendingOnDelivery.ToString())
                    {
                        var consignmentHelper = new ConsignmentHelper();

                        // The system comment is added only for children whose status change
                        // succeeded.
                        if (consignmentHelper.SetStatus(consignment.IdConsignment, idClient, ConsignmentStatus.OnDelivery))
                        {
                            ConsignmentCommentHelper.AddComment(
                                consignment.IdConsignment,
                                idClient,
                                ConsignmentCommentType.System,
                                $"Consolidation Pickup job, Driver already accepted initial pickup.",
                                idUser,
                                DateTime.UtcNow);
                        }
                    }
                }
            }
        }

        public static long CreatePickupConsolidationConsignment(List<long> childIdConsignmentList, long idClient, long idUser)
        {
            // The client's default time culture; the user's own time zone replaces its zone only
            // for a non-system user and only when both values were found.
            var timeCulture = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);

            if (idUser != Consts.SystemIdUser)
            {
                UserHelper userHelper = new UserHelper();
                var clientTimeZone = userHelper.GetUserTimeZone(idUser, idClient);

                if (clientTimeZone != null && timeCulture != null)
                {
                    timeCulture.UserTimeZone = clientTimeZone;
                }
            }

            // Stays 0 when no child has a customer client, which turns off the customer filter and
            // the customer name lookup below.
            long idConsignmentCustomer = 0;
            string pickupSpecialInstructions = string.Empty;
            string pickupDriverPopupAlert = string.Empty;

            // Get Cust And W/H from child
            ConsignmentImportDto consignmentImport = new ConsignmentImportDto(timeCulture);

            var consignmentQuery = new ConsignmentQuery();
            consignmentQuery.Where(consignmentQuery.IdConsignment.In(new object[] { childIdConsignmentList.ToArray() }),
                consignmentQuery.IdClient == idClient);

            var consignmentCollection = new ConsignmentCollection();
            consignmentCollection.Load(consignmentQuery);

            // MaxValue marks "no value seen", so the loop keeps the earliest booking and close
            // times. Children without a value are ignored; if none have one, the import leaves
            // these times unset.
            DateTime consignmentPickupBookingTime = DateTime.MaxValue;
            DateTime consignmentPickupCloseTime = DateTime.MaxValue;

            if (consignmentCollection.Count > 0)
            {
                // copy sender from
                foreach (Consignment consignment in consignmentCollection)
                {
                    if (consignment.ConsignmentPickupBookingTime.HasValue)
                    {
                        if (consignment.ConsignmentPickupBookingTime.Value < consignmentPickupBookingTime)
                        {
                            consignmentPickupBookingTime = consignment.ConsignmentPickupBookingTime.Value;
                        }
                    }

                    if (consignment.ConsignmentPickupCloseTime.HasValue)
                    {
                        if (consignment.ConsignmentPickupCloseTime.Value < consignmentPickupCloseTime)
                        {
                            consignmentPickupCloseTime = consignment.ConsignmentPickupCloseTime.Value;
                        }
                    }

                    // Joins distinct non-empty instructions with "|": "A", "B", "A" gives "A|B".
                    // The check is a substring test, so "Gate" is also skipped when "Gate code" is
                    // already present.
                    if (consignment.PickupSpecialInstructions != string.Empty &&
                        !pickupSpecialInstructions.Contains(consignment.PickupSpecialInstructions))
                    {
                        pickupSpecialInstructions += (pickupSpecialInstructions == string.Empty ? "" : "|") + consignment.PickupSpecialInstructions;
                    }

                    // Popup alerts are gathered with the same rules. On reuse the joined alert
                    // overwrites the existing parent's alert, and on creation it is stored after
                    // the import.
                    if (consignment.PickupDriverPopupAlert != string.Empty && !pickupDriverPopupAlert.Contains(consignment.PickupDriverPopupAlert))
                    {
                        pickupDriverPopupAlert += (pickupDriverPopupAlert == string.Empty ? "" : "|") + consignment.PickupDriverPopupAlert;
                    }
                }

                // Customer and sender details come from whichever child the query returns first.
                // The query has no ordering, so with mixed senders the choice is not fixed by this
                // code.
                idConsignmentCustomer = consignmentCollection[0].ConsignCustomerIdClient ?? 0;
                consignmentImport.SenderName = consignmentCollection[0].SenderName;
                consignmentImport.SenderAddress = consignmentCollection[0].SenderAddress;
                consignmentImport.SenderAddress2 = consignmentCollection[0].SenderAddress2;
                consignmentImport.SenderIdSuburb = consignmentCollection[0].SenderIdSuburb ?? 0;
                consignmentImport.ConsignmentSenderContact = consignmentCollection[0].ConsignmentSenderContact;
                consignmentImport.ConsignmentSenderPhone = consignmentCollection[0].ConsignmentSenderPhone;
                consignmentImport.SenderEmail = consignmentCollection[0].ConsignmentSenderEmail;
            }

            if (consignmentPickupBookingTime != DateTime.MaxValue)
            {
                consignmentImport.ConsignmentPickupBookingTime = consignmentPickupBookingTime;
            }

            if (consignmentPickupCloseTime != DateTime.MaxValue)
            {
                consignmentImport.ConsignmentPickupCloseTime = consignmentPickupCloseTime;
            }

            consignmentImport.Date = new ClientHelper().GetClientDayNow(idClient);
            consignmentImport.Number = new ClientHelper().NextConsignmentNumber(idClient, 0, 0, "PU");
            // Uses the same "(n)" format that the merge checks with StartsWith, so the merge does
            // not rewrite the prefix again for the same list.
            consignmentImport.ConsignmentPickupSpecialInstructions = "(" + childIdConsignmentList.Count.ToString() + ")" + pickupSpecialInstructions;
            consignmentImport.ReceiverName = "Various Receivers";
            // The parent covers many receivers, so it gets a fixed receiver name and the
            // empty-suburb id.
            consignmentImport.ReceiverIdSuburb = Consts.SuburbEmptyId;

            consignmentImport.PickupRequest = "y";
            consignmentImport.VipConsignment = "";

            if (idConsignmentCustomer > 0)
            {
                consignmentImport.CustomerName = new ClientHelper().GetClientName(idConsignmentCustomer);
            }

            // placeholder row
            var rowImport = new ConsignmentRowImportDto();

            // A placeholder row of quantity 1 and weight 1 gives the import a row. The real rows
            // come later from MergeConsignmentRowSummary.
            rowImport.Qty = 1;
            rowImport.Description = "Unknown";
            rowImport.Weight = 1;
            consignmentImport.Rows.Add(rowImport);

            // Looks for an open consolidation parent from today for the same client, sender name
            // and suburb, excluding every finished or cancelled status. The filters below add
            // customer and address matches only when those values are set; empty addresses do not
            // filter.
            var dayStart = new ConsignmentQuery();
            dayStart.Where(
                    dayStart.IdClient == idClient,
                    dayStart.ConsignmentDate == consignmentImport.Date,
                    dayStart.ConsignmentCreatedType == ConsignmentCreatedType.PickupConsolidation.ToInt(),
                    dayStart.IsPickupRequest == true,
                    dayStart.SenderName == consignmentImport.SenderName,
                    dayStart.SenderIdSuburb == consignmentImport.SenderIdSuburb,
                    dayStart.ConsignmentStatus.NotEqual(ConsignmentStatus.Completed.ToString()),
                    dayStart.ConsignmentStatus.NotEqual(ConsignmentStatus.Cancelled.ToString()),
                    dayStart.ConsignmentStatus.NotEqual(ConsignmentStatus.AdministrationComplete.ToString()),
                    dayStart.ConsignmentStatus.NotEqual(ConsignmentStatus.Delivered.ToString()),
                    dayStart.ConsignmentStatus.NotEqual(ConsignmentStatus.CompleteReturnToSender.ToString())
                    );

            if (idConsignmentCustomer > 0)
            {
                dayStart.Where(
                    dayStart.ConsignCustomerIdClient == idConsignmentCustomer);
            }

            if (consignmentImport.SenderAddress != string.Empty)
            {
                dayStart.Where(dayStart.SenderAddress == consignmentImport.SenderAddress);
            }

            if (consignmentImport.SenderAddress2 != string.Empty)
            {
                dayStart.Where(dayStart.SenderAddress2 == consignmentImport.SenderAddress2);
            }

            // Newest parent first; a page size of 1 limits the load to that single candidate.
            dayStart.OrderBy(dayStart.IdConsignment.Descending);

            dayStart.es.PageNumber = 1;
            dayStart.es.PageSize = 1;

            var consignmentCollection2 = new ConsignmentCollection();
            consignmentCollection2.Load(dayStart);

            if (consignmentCollection2.Count > 0)
            {

                // Check if  there are someone allocate to exit job
                var consignmentOnDeviceQuery = new ConsignmentOnDeviceQuery();
                // Counts active device records on the candidate that belong to other users. Any
                // such record means the parent is taken, and a new parent is created below
                // instead.
                consignmentOnDeviceQuery.Where(
                        consignmentOnDeviceQuery.IdConsignment == consignmentCollection2[0].IdConsignment,
                        consignmentOnDeviceQuery.IdClient == idClient,
                        consignmentOnDeviceQuery.Status == ConsignmentOnDeviceStatus.Active.ToInt(),
                        consignmentOnDeviceQuery.IdUser != idUser);

                if (consignmentOnDeviceQuery.GetRecordCount() <= 0)
                {
                    // On reuse, the popup alert is saved only when it differs from the joined
                    // value.
                    if (consignmentCollection2[0].PickupDriverPopupAlert != pickupDriverPopupAlert)
                    {
                        consignmentCollection2[0].PickupDriverPopupAlert = pickupDriverPopupAlert;
                        consignmentCollection2[0].Save();
                    }

                    consignmentOnDeviceQuery = new ConsignmentOnDeviceQuery();

                    consignmentOnDeviceQuery.Where(
                            consignmentOnDeviceQuery.IdConsignment == consignmentCollection2[0].IdConsignment,
                            consignmentOnDeviceQuery.IdClient == idClient,
                            consignmentOnDeviceQuery.Status == ConsignmentOnDeviceStatus.Active.ToInt(),
                            consignmentOnDeviceQuery.IdUser == idUser);

                    // The caller is assigned only when they do not already hold an active device
                    // record on the parent, which avoids a duplicate assignment.
                    if (consignmentOnDeviceQuery.GetRecordCount() <= 0)
                    {
                        var userHelper = new ConsignmentHelper();
                        userHelper.AssignAgentEmployee(idClient,
                            new UserHelper().GetDisplayName(idUser),
                            consignmentCollection2[0].IdConsignment,
                            AssignConsignmentToUserAction.PickupConsolidation,
                            ConsignmentOnDeviceStatus.Active);
                    }

                    // Reuse path: merges the children into the existing parent and returns its id
                    // without importing anything.
                    MergePickupConsolidationConsignment(consignmentCollection2[0].IdConsignment, childIdConsignmentList, idClient, idUser);
                    return consignmentCollection2[0].IdConsignment;
                }
            }

            // New-parent path: the customer lookup and manifest validation run on the import DTO;
            // their return values are not checked here.
            var consignmentImportLookup = new DataLookupConsignmentImport();
            consignmentImportLookup.CheckCustomerName(idClient, consignmentImport, 0);

            var consignmentImportValidation = new ValidationConsignmentImport();
            consignmentImportValidation.ValidateConsignmentManfiest(idClient, consignmentImport);

            var consignmentHelper2 = new ConsignmentHelper();
            consignmentImport.ConsignmentCreatedType = ConsignmentCreatedType.PickupConsolidation;

            // Success is detected by comparing the result string to "Success"; any other result
            // falls through to return 0.
            ImportResultDto importResultDto = consignmentHelper2.ImportConsignment(idClient, 0, consignmentImport, false);

            if (importResultDto.ResultDto.Result == "Success")
            {
                var idConsignmentParent = importResultDto.IdConsignment;

                // The popup alert is written onto the saved record only when at least one child
                // supplied one.
                if (pickupDriverPopupAlert != string.Empty)
                {
                    var consignment = new Consignment();
                    if (consignment.LoadByPrimaryKey(idConsignmentParent))
                    {
                        consignment.PickupDriverPopupAlert = pickupDriverPopupAlert;
                        consignment.Save();
                    }
                }

                // add driver to consignment
                var userHelper = new ConsignmentHelper();
                // The creating user is assigned to the new parent with the PickupConsolidation
                // action and Active status before the merge runs.
                userHelper.AssignAgentEmployee(idClient,
                    new UserHelper().GetDisplayName(idUser),
                    idConsignmentParent,
                    AssignConsignmentToUserAction.PickupConsolidation,
                    ConsignmentOnDeviceStatus.Active);

                MergePickupConsolidationConsignment(idConsignmentParent, childIdConsignmentList, idClient, idUser);
                return idConsignmentParent;
            }

            // A return of 0 means no parent was found or created, and no children were merged.
            return 0;         
        }

        #endregion
    }
}
