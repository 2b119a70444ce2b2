/*
 * Finds a client's consignments and builds proof-of-delivery and image records from mobile data.
 * It also reads and updates booking fields and assembles a per-item scan history. Most queries are
 * pointed at the client's assigned database group. The lookup tries an explicit id first, then a
 * remote unique id, then a recent consignment number. The two insert methods return an existing
 * matching record if one is found; otherwise they return a new populated entity that is not saved
 * here, so the caller has to save it.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using System.Data;
using System.Security.Cryptography;
using System.Threading;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {

        #region Consignment.Lookup.Remote

        /// <summary>
        /// Returns a dto whose Coll holds what was loaded, which may be empty. StatusText and
        /// ValidData are set only when the number fallback is needed and no number was given.
        /// </summary>
        public static LookupConsignmentFromImportDataResultDto LookupConsignmentFromImportData(string uniqueId, string idConsignment, string number, long idClient, string customerName)
        {
            // Trimming comes before the empty check at the fallback, so a number of only spaces
            // counts as missing.
            if (number != null)
                number = number.Trim();
            var dto = new LookupConsignmentFromImportDataResultDto();

            var coll = new ConsignmentCollection();
            var q = new ConsignmentQuery();
            // Uses the read-write connection in the client's database group. The fallback query is
            // a new object, so it has to repeat both settings and the client filter.
            q.ReadWriteDb();

            q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            q.Where(q.IdClient.Equal(idClient));

            long idConsignmentL = 0;
            bool isLookingForViaId = false;
            
            // Only a positive numeric id selects the id path. For example, "abc", "0" or "-5" all
            // skip it, and the remote unique id is tried instead.
            if (idConsignment != null && idConsignment.Trim() != string.Empty && idConsignment.Trim() != "0" && long.TryParse(idConsignment, out idConsignmentL) && idConsignmentL > 0)
            {
                q.Where(q.IdConsignment.Equal(idConsignmentL));
                isLookingForViaId = true;
            }
            else if (uniqueId != null && uniqueId.Trim() != string.Empty && uniqueId.Trim() != "0")
            {
                // The unique id is used only when no usable numeric id was given. At most one of
                // the two filters is ever applied.
                q.Where(q.ConsignmentRemoteUniqueId == uniqueId);
                isLookingForViaId = true;
            }

            // Because of short-circuiting, the count query runs only when an id or unique id
            // filter was set. A count of zero discards that filter and switches to lookup by
            // number.
            if (isLookingForViaId == false || q.GetRecordCount() <= 0)
            {
                // Nope, lookup via number, can't find a match via unique id
                q = new ConsignmentQuery();
                q.ReadWriteDb();
                q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                q.Where(q.IdClient.Equal(idClient));

                if (number == null || number == string.Empty)
                {
                    dto.StatusText = "Missing consignment number";
                    dto.ValidData = false;
                    return dto;
                }
                // Number matches are limited to consignments created in the last four months and
                // not cancelled. An old or cancelled consignment with the same number is not
                // returned.
                q.Where(q.ConsignmentNumber.Equal(number), q.ConsignmentCreatedDate > DateTime.UtcNow.AddMonths(-4), q.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString());
                if (customerName != null && customerName != string.Empty)
                {
                    // A row also matches when its customer name is null or when
                    // ConsignCustomerIdClient is null. If the helper returns more than one known
                    // name, any of them matches; otherwise only the trimmed given name does.
                    var possibleMatches = ClientHelper.GetOtherKnownCustomerNames(idClient, customerName);
                    if (possibleMatches.Count > 1)
                        q.Where(q.Or(q.CustomerName.IsNull(), q.CustomerName.In(possibleMatches.ToArray()), q.ConsignCustomerIdClient.IsNull()));
                    else
                        q.Where(q.Or(q.CustomerName.IsNull(), q.CustomerName.Equal(customerName.Trim()), q.ConsignCustomerIdClient.IsNull()));
                }

                // Newest id first with a page size of one, so at most the latest matching
                // consignment is loaded.
                q.OrderBy(q.IdConsignment.Descending);

                q.es.PageNumber = 1;
                q.es.PageSize = 1;
            }

            coll.Load(q);

            // When nothing was found and the unique id parses as a GUID, the method calls itself
            // once with an empty unique id. On that second pass the unique id check fails, so the
            // recursion ends there.
            if (coll.Count <= 0)
                if (uniqueId != null && uniqueId.Trim() != string.Empty && uniqueId.Trim() != "0")
                {
                    Guid uid = Guid.Empty;
                    if (Guid.TryParse(uniqueId, out uid))
                    {
                        return LookupConsignmentFromImportData(string.Empty, idConsignment, number, idClient, customerName);
                    }
                }

            dto.Coll = coll;
            return dto;
        }
        #endregion

        #region ConsignmentImage.Insert

        /// <summary>
        /// Builds a POD image entity for the mobile upload; it does not save it.
        /// </summary>
        public static ConsignmentImage InsertConsigmentImage(RequestSendPodDataDto dto, long idClient, long idUser, DateTime podDateUtc, long idTimeZone, long idDevice, bool setGpsData, long idFileLocation, string uniqueKey)
        {
            #region DUPE CHECKING

            // An image already linked to the same consignment and file location counts as a
            // duplicate, and the first stored one is returned unchanged.
            var check = new ConsignmentImageQuery();
            check.Where(check.IdConsignment.Equal(dto.serverIdConsignment), check.IdFileLocation.Equal(idFileLocation));
            if (check.GetRecordCount() > 0)
            {
                var coll = new ConsignmentImageCollection();
                coll.Load(check);

                if (coll.Count > 0)
                {
                    return coll[0];
                }
            }

            #endregion

            var consignmentImage = new ConsignmentImage();
            consignmentImage.ConsignmentImageAddVia = ConsignmentImageAddedVia.Mobile.ToString();
            consignmentImage.ConsignmentImageCreatedBy = new UserHelper().GetDisplayName(idUser);
            consignmentImage.ConsignmentImageCreatedDate = podDateUtc;

            if (setGpsData)
            {
                // Coordinates are copied only when both latitude and longitude are non-empty
                // strings.
                if (dto.consignmentPodLat != string.Empty && dto.consignmentPodLong != string.Empty)
                {
                    consignmentImage.ConsignmentImageLat = dto.consignmentPodLat;
                    consignmentImage.ConsignmentImageLong = dto.consignmentPodLong;

                    // A reading set via milliseconds is stored as is. Any other reading is
                    // converted from the user's time zone to UTC. A result later than now is
                    // clamped to now.
                    DateTime dt = dto.consignmentPodLatLongReadingTime.GetValue();
                    if (dto.consignmentPodLatLongReadingTime.setViaMillisec)
                        consignmentImage.ConsignmentImageLatLongReadTime = dt;
                    else
                        consignmentImage.ConsignmentImageLatLongReadTime = dt.ConvertTimeToUtc(new UserHelper().GetUserTimeZone(idUser, idClient));

                    if (consignmentImage.ConsignmentImageLatLongReadTime > DateTime.UtcNow)
                        consignmentImage.ConsignmentImageLatLongReadTime = DateTime.UtcNow;
                }
            }

            if (idDevice > 0)
                consignmentImage.IdDevice = idDevice;

            if (idTimeZone > 0)
                consignmentImage.ConsignmentImageCreatedDateIdTimeZone = idTimeZone;

            consignmentImage.ConsignmentUniqueDeviceKey = uniqueKey;
            // New images start as PendingExportCheck. The type is stored as the enum's display
            // name, not its ToString value.
            consignmentImage.ConsignmentImageStatus = ConsignmentImageStatus.PendingExportCheck.ToString();
            consignmentImage.ConsignmentImageType = ConsignmentImageType.Pod.ToDisplayName().ToString();
            consignmentImage.IdConsignment = dto.serverIdConsignment;

            if (idFileLocation > 0)
                consignmentImage.IdFileLocation = idFileLocation;

            consignmentImage.ConsignmentImagePickupRelated = dto.isPickup;

            if (idUser > 0)
                consignmentImage.IdUser = idUser;

            return consignmentImage;
        }

        #endregion

        #region ConsignmentPod.Insert

        /// <summary>
        /// Returns an existing non-deleted POD for the same consignment, date and pickup flag, or
        /// else a new unsaved POD. Building a new POD has side effects: system comments are written
        /// and a background thread is started.
        /// </summary>
        public static ConsignmentPod InsertConsigmentPod(RequestSendPodDataDto dto, long idClient, long idUser, DateTime podDateUtc, long idTimeZone, long idDevice, bool setGpsData, DateTime arrivalTimeUtc, string apiImportTag, long idImportRule)
        {
            // The POD date is clamped to now before the duplicate check, so the check compares
            // against the same value that will be stored.
            if (podDateUtc > DateTime.UtcNow)
                podDateUtc = DateTime.UtcNow;

            #region DUPE CHECKING

            var check = new ConsignmentPodQuery();
            check.ReadWriteDb();
            check.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            check.Where(
                check.IdConsignment.Equal(dto.serverIdConsignment),
                check.ConsignmentPodDate.Equal(podDateUtc),
                check.ConsignmentPodStatus.NotEqual(ConsignmentPodStatus.Deleted.ToString())
            );

            // Pickup PODs match only rows flagged as pickup. Delivery PODs match rows where the
            // flag is false or null.
            if (dto.isPickup)
                check.Where(check.ConsignmentPodPickupRelated.Equal(true));
            else
                check.Where(check.Or(check.ConsignmentPodPickupRelated.IsNull(), check.ConsignmentPodPickupRelated.Equal(false)));

            if (check.GetRecordCount() > 0)
            {
                var coll = new ConsignmentPodCollection();
                coll.Load(check);

                if (coll.Count > 0)
                {
                    return coll[0];
                }
            }

            #endregion

            var consignmentPod = new ConsignmentPod();

            // The new entity is pinned to the same database group that the duplicate check used.
            consignmentPod.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

            consignmentPod.ConsignmentPodSignatureCoords = dto.signatureCoords;

            consignmentPod.ConsignmentPodStatus = ConsignmentPodStatus.PendingMergeDoc.ToString();

            consignmentPod.IdConsignment = dto.serverIdConsignment;
            consignmentPod.IdClient = idClient;

            if (idTimeZone > 0)
                consignmentPod.ConsignmentPodDateIdTimeZone = idTimeZone;

            consignmentPod.ConsignmentPodDate = podDateUtc;

           
            // An arrival more than eight hours before the POD is replaced by the POD time, and an
            // arrival after the POD is clamped to it. For example, with a POD at 14:00, 05:00
            // becomes 14:00, 13:30 stays, and 14:10 becomes 14:00.
            if(arrivalTimeUtc < podDateUtc.AddHours(-8))
                arrivalTimeUtc = podDateUtc;    // Different time zone reading, reset arrival
           
            if (arrivalTimeUtc > podDateUtc)
                arrivalTimeUtc = podDateUtc;

            consignmentPod.ConsignmentPodArrivalTime = arrivalTimeUtc;

            // The driver display name is looked up even when idUser is zero, but IdUser is only
            // set when it is positive.
            consignmentPod.ConsignmentPodDriver = new UserHelper().GetDisplayName(idUser);
            if (idUser > 0)
                consignmentPod.IdUser = idUser;

            consignmentPod.ConsignmentPodReceivedByFirst = dto.receiverFirstName;
            consignmentPod.ConsignmentPodReceivedByLast = dto.receiverLastName;
            consignmentPod.ConsignmentPodRejectedNotes = dto.rejectedNotes;
            consignmentPod.ConsignmentPodDriverNotes = dto.deliveryDriverNotes;
            consignmentPod.ConsignmentPodType = dto.deliveryType;

            // New PODs start as pending replication with zero quantity signed for.
            consignmentPod.ConsignmentPodReplicateStatus = ReplicateStatus.Pending.ToInt();

            consignmentPod.ConsignmentPodPickupRelated = dto.isPickup;

            consignmentPod.ConsignmentPodQtySignedFor = 0;

            consignmentPod.ConsignmentPodApiImportTag = apiImportTag;

            consignmentPod.ConsignmentPodDeliveryGroupTag = dto.signGroupingIdentifier;

            // Each distinct pipe-separated segment is written straight away as a system comment.
            // This happens before the POD is saved and whether or not it ever is. For example,
            // "A|B|A" adds A and B, and "A||B" also adds one empty comment.
            if(dto.consignmentSystemCommentCapture != null && dto.consignmentSystemCommentCapture != string.Empty)
            {
                string[] parts = dto.consignmentSystemCommentCapture.Split(new[] { '|' });
                var commentStorage = new List<string> { };
                foreach (var a in parts)
                {
                    if(commentStorage.Contains(a) == false)
                    {
                        commentStorage.Add(a);
                        ConsignmentCommentHelper.AddComment(dto.serverIdConsignment, idClient, ConsignmentCommentType.System, a, idUser, DateTime.UtcNow, idTimeZone, ConsignmentSystemCommentTags.MobileSystemNote.ToString());
                    }
                }
            }

            // Takes the newest active vehicle whose current device and current user match. Any
            // error is logged and swallowed, so the POD is still returned, just without a vehicle.
            if (idDevice > 0)
            {
                consignmentPod.IdDevice = idDevice;

                try
                {
                    var q = new VehicleQuery();
                    q.Select(q.IdVehicleInfo);
                    q.Where(q.IdClient == idClient, q.VehicleCurrentIdDevice == idDevice, q.VehicleCurrentIdUser == idUser, q.VehicleStatus == VehicleStatus.Active.ToInt());
                    q.es.PageNumber = 1;
                    q.es.PageSize = 1;
                    q.OrderBy(q.IdVehicleInfo.Descending);

                    var sysVehicleColl = new VehicleCollection();
                    sysVehicleColl.Load(q);

                    if (sysVehicleColl.Count > 0)
                    {
                        consignmentPod.IdVehicle = sysVehicleColl[0].IdVehicleInfo;
                    }
                }
                catch (Exception ex)
                {
                    ex.Log();
                }
            }

            if (setGpsData)
            {
                // This is stricter than the image check: coordinates that parse to zero, such as
                // "0" or "0.0", are also rejected.
                if (dto.consignmentPodLat != string.Empty && dto.consignmentPodLat.ToDecimal() != decimal.Zero
                    && dto.consignmentPodLong != string.Empty && dto.consignmentPodLong.ToDecimal() != decimal.Zero)
                {

                    consignmentPod.ConsignmentPodLat = dto.consignmentPodLat;
                    consignmentPod.ConsignmentPodLong = dto.consignmentPodLong;

                    DateTime podTime = dto.consignmentPodLatLongReadingTime.GetValue();         // LOCAL TIME

                    // Same rule as for images: a millisecond reading is kept as is, others are
                    // converted from the user's time zone, and future times are clamped to now.
                    if (dto.consignmentPodLatLongReadingTime.setViaMillisec)
                        consignmentPod.ConsignmentPodLatLongReadTime = podTime;
                    else
                        consignmentPod.ConsignmentPodLatLongReadTime = podTime.ConvertTimeToUtc(new UserHelper().GetUserTimeZone(idUser, idClient));

                    if (consignmentPod.ConsignmentPodLatLongReadTime > DateTime.UtcNow)
                        consignmentPod.ConsignmentPodLatLongReadTime = DateTime.UtcNow;
                }
            }

            // Starts the distance and time update on its own thread with the consignment id, using
            // 0 when none is set. The method returns without waiting for it.
            new Thread(new UpdateConsignmentDistanceAndTimeForTaxiJobsThreaded(consignmentPod.IdConsignment.GetValueOrDefault(0)).Run).Start();

            return consignmentPod;
        }
        #endregion

        #region Search.Barcode.Number.Cache
        /// <summary>
        /// Returns the number only if the consignment exists and belongs to the given client;
        /// otherwise it returns an empty string.
        /// </summary>
        public static string GetConsignmentNumber(long idConsignment, long idClient)
        {
            var c = new Consignment();
            if (c.LoadByPrimaryKey(idConsignment))
                if (c.IdClient == idClient)
                    return c.ConsignmentNumber;
            return string.Empty;
        }
        #endregion

        #region Booking


        /// <summary>
        /// DateTime.MinValue means the consignment was not found or belongs to another client.
        /// </summary>
        public static DateTime GetConsignmentDate(long idConsignment, long idClient)
        {
            var c = new Consignment();
            if (c.LoadByPrimaryKey(idConsignment))
                if (c.IdClient == idClient)
                    return c.ConsignmentDate;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Always returns true, even when no consignment matches the client and id and nothing is
        /// saved.
        /// </summary>
        public static bool UpdateBooking(long idConsignment, string bookingReference, DateTime bookingTime, long idClient, long idUser)
        {
            var q = new ConsignmentQuery("q2");
            q.Where(q.IdClient.Equal(idClient), q.IdConsignment.Equal(idConsignment));
            var consColl = new ConsignmentCollection();
            consColl.Load(q);

            if (consColl.Count > 0)
            {
                var consignment = consColl[0];
                // A missing booking time compares as MinValue. Only an actual change raises the
                // BookingDateChanged export check.
                if (consignment.ConsignmentBookingDateTime.GetValueOrDefault(DateTime.MinValue) != bookingTime)
                {
                    consignment.ConsignmentBookingDateTime = bookingTime;
                    ConsignmentExportCheckReq(consignment, ConsignmentExportCheckReqReason.BookingDateChanged, string.Empty, idUser);
                }

                var idTimeZone = new UserHelper().GetUserIdTimeZone(idUser, idClient);
                if (idTimeZone > 0)
                    consignment.ConsignmentBookingDateTimeIdTimeZone = idTimeZone;

                // The check is a substring test, so a reference contained in the existing one is
                // not added again. For example, existing "ABC" with new "AB" stays "ABC", while
                // new "XYZ" gives "ABC XYZ".
                if (consignment.ConsignmentBookingReference.Contains(bookingReference) == false)
                {
                    consignment.ConsignmentBookingReference = (consignment.ConsignmentBookingReference == string.Empty ? "" : (consignment.ConsignmentBookingReference + " ")) + bookingReference;
                }

                // The BaseDataChange export check is raised on every update that finds the
                // consignment, and both export check calls are made before Save.
                ConsignmentExportCheckReq(consignment, ConsignmentExportCheckReqReason.BaseDataChange, string.Empty, idUser);
                consignment.Save();
            }
            return true;
        }
        #endregion

        #region Edit.Scan.History

        /// <summary>
        /// Builds one row per scan index. Each row holds the item's scan code and up to two
        /// formatted scan descriptions from the scan events.
        /// </summary>
        public static List<SearchConsignmentScanHistoryDto> GetScanHistory(long idConsignment, long idClient, long idUser)
        {
            var resColl = new List<SearchConsignmentScanHistoryDto> { };

            var q = new ScanEventQuery();
            q.Where(q.IdConsignment.Equal(idConsignment));
            // Events are read newest first, so Scan1 ends up holding the most recent distinct
            // description for each index.
            q.OrderBy(q.ScanEventCreatedDate.Descending);
            var sysScanEventColl = new ScanEventCollection();
            sysScanEventColl.Load(q);


            string fromHeadport = string.Empty, toHeadport = string.Empty;
            // Only for this client, the headport zone titles are loaded and passed into the scan
            // string formatting. For every other client they stay empty.
            if (idClient == Consts.AllaRoIdClient)
            {
                var c = new ConsignmentQuery("q6");
                var zF = new ZoneQuery("q7");
                var zT = new ZoneQuery("q8");
                c.Where(c.IdConsignment.Equal(idConsignment));
                c.LeftJoin(zF).On(c.HeadportFromIdZone.Equal(zF.IdZone)).LeftJoin(zT).On(c.HeadportToIdZone.Equal(zT.IdZone));
                c.Select(zF.ZoneTitle.As("FromHeadport"), zT.ZoneTitle.As("ToHeadport"));
                var sysConsignmentColl = new ConsignmentCollection();
                sysConsignmentColl.Load(c);

                if (sysConsignmentColl.Count > 0)
                {
                    fromHeadport = (string)sysConsignmentColl[0]?.GetColumn("FromHeadport", "");
                    toHeadport = (string)sysConsignmentColl[0]?.GetColumn("ToHeadport", "");
                }
            }

            // The dictionary and the result list share the same row objects, so filling a row
            // through the dictionary also updates the returned list.
            var recordStorage = new Dictionary<int, SearchConsignmentScanHistoryDto> { };
            var consItemQuery = new ConsignmentItemQuery();
            consItemQuery.Where(consItemQuery.IdConsignment.Equal(idConsignment), consItemQuery.Or(consItemQuery.ConsignmentItemStatus.IsNull(), consItemQuery.ConsignmentItemStatus.Equal(ConsignmentItemStatus.Active.ToInt())));
            consItemQuery.OrderBy(consItemQuery.IdConsignmentItem.Ascending);
            var consItemColl = new ConsignmentItemCollection();
            consItemColl.Load(consItemQuery);
            // Active or status-less items, in id order, get indexes starting at 1. For example,
            // three items become rows 1, 2 and 3.
            int recordCounter = 1;
            foreach (var scn in consItemColl)
            {
                if (!recordStorage.ContainsKey(recordCounter))
                {
                    var newScn = new SearchConsignmentScanHistoryDto();
                    newScn.Index = recordCounter;
                    newScn.ScanValue = scn.ConsignmentScanCode;
                    recordStorage.Add(recordCounter, newScn);
                    resColl.Add(newScn);
                }
                recordCounter++;
            }

            foreach (var sub in sysScanEventColl)
            {
                // Events without a found index are ignored. An event whose index has no item row
                // gets a new row carrying the event's scan value.
                if (sub.ScanIndexFound != null)
                {
                    if (!recordStorage.ContainsKey(sub.ScanIndexFound.Value))
                    {
                        var newScn = new SearchConsignmentScanHistoryDto();
                        newScn.Index = sub.ScanIndexFound.Value;
                        newScn.ScanValue = sub.ScanValue;
                        recordStorage.Add(sub.ScanIndexFound.Value, newScn);
                        resColl.Add(newScn);
                    }

                    string addString = ScanNameHelper.FormatScanString(ScanNameHelper.GetScanName(sub.IdClient.GetValueOrDefault(0), sub.ScanType, false), sub.ScanLocation, sub.ScanEventLocation2, sub.VehicleName, idClient, fromHeadport, toHeadport);
                    var foundRec = recordStorage[sub.ScanIndexFound.Value];


                    // A description already in either slot, compared with IsEqual, is skipped. The
                    // third and later distinct descriptions for a row are dropped.
                    if (!foundRec.Scan1.IsEqual(true, addString) && !foundRec.Scan2.IsEqual(true, addString))
                    {
                        if (foundRec.Scan1 == string.Empty)
                        {
                            foundRec.Scan1 = addString;
                        }
                        else if (foundRec.Scan2 == string.Empty)
                        {
                            foundRec.Scan2 = addString;
                        }
                    }
                }
            }

            // Sorting by Index puts rows added from events alone in order among the item rows.
            resColl.Sort(delegate (SearchConsignmentScanHistoryDto x, SearchConsignmentScanHistoryDto y)
            {
                return x.Index.CompareTo(y.Index);
            });

            return resColl;
        }
        #endregion Edit.Scan.History
    }
}
