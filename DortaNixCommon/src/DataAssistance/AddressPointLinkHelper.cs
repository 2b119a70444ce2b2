/*
 * Keeps groups of linked address points for each client, stored as AddressPointLink rows that each
 * join a child point (IdAddressPoint) to a parent point, with a status and a parent-set date.
 * GetAddressPointParentIdNotCached is the shared lookup. It finds a point's parents and returns
 * every link under them, plus the point's own links. Every other method reads or rewrites that
 * set. CheckAddressPointParentIdLinkExists joins two points into one group by reactivating,
 * re-pointing or creating rows, then moves the merged group under the parent with the oldest set
 * date. Parent ids and receiver-name strings are cached in CacheGlobal under keys built from
 * client, point and link type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Enumerator;
#region EntitySpaces Namespaces

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

#endregion

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds only static methods and no state of its own. Every query is scoped to one client id,
    /// and link status and link type are stored as the integers produced by ToInt().
    /// </summary>
    public class AddressPointLinkHelper
    {
        /// <summary>
        /// Makes idAddressPointParent the parent of every active link in its group. The group is
        /// loaded once, the rows are edited in memory and all are saved together at the end.
        /// Example: rows (child 7 under 3) and (child 9 under 3) with new parent 7 become (child 3
        /// under 7) and (child 9 under 7).
        /// </summary>
        public static void ResetParentAddress(long idClient, long idAddressPointParent, AddressPointLinkType linkType)
        {
            var addressPointParentIdCollection = GetAddressPointParentIdNotCached(idClient, idAddressPointParent, linkType);
            if (addressPointParentIdCollection != null)
            {
                foreach (var addressLink in addressPointParentIdCollection)
                {
                    // Rows already pointing at the new parent keep their set date; only rows that
                    // change get a new UtcNow date.
                    if (addressLink.ParentIdAddressPoint.GetValueOrDefault(0) != idAddressPointParent)
                    {
                        // The row where the new parent is the child is flipped so the old parent
                        // becomes its child; otherwise the point would end up as its own parent.
                        if (addressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPointParent)
                        {
                            addressLink.IdAddressPoint = addressLink.ParentIdAddressPoint.GetValueOrDefault(0);
                        }
                        addressLink.ParentIdAddressPoint = idAddressPointParent;
                        addressLink.AddressParentSetDate = DateTime.UtcNow;
                    }
                }
                // One Save on the collection writes all modified rows in a single call after the
                // loop.
                addressPointParentIdCollection.Save();
            }
        }

        /// <summary>
        /// Soft-deletes the point's own link by setting its status to Deleted instead of removing
        /// the row. CheckAddressPointParentIdLinkExists also reads inactive rows, so it can later
        /// find this row and reactivate it.
        /// </summary>
        public static void LinkAddressPointUnlink(long idClient, long idAddressPoint, AddressPointLinkType linkType)
        {
            // Uses the active-only lookup, so a link that is already deleted is not found and
            // nothing changes.
            var addressPointParentIdCollection = GetAddressPointParentIdNotCached(idClient, idAddressPoint, linkType);

            foreach (var addressLink in addressPointParentIdCollection)
            {
                // Only a row where the point is the child is deleted, and only the first one
                // found; links where the point is the parent stay active.
                if (addressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint)
                {
                    addressLink.AddressPointLinkStatus = AddressPointLinkStatus.Deleted.ToInt();
                    addressLink.Save();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns a comma-separated, upper-case list of receiver names for a point and its linked
        /// group. The list comes from the stored previous-receiver names. When those hold more than
        /// six names, it is rebuilt from recent ConsignmentPod rows and written back to the point.
        /// </summary>
        public static string GetAddressPointParentAllReceiverNames(long idClient, long idAddressPoint, AddressPointLinkType linkType)
        {
            // For the client id held in Consts.VicTasFreightIdClient, nothing is looked up or
            // cached and an empty string is returned.
            if (idClient == Consts.VicTasFreightIdClient)
            {
                return string.Empty;
            }

            // The key has the form client_point_type, for example 12_340_1 when the link type
            // converts to 1. GetAddressPointParentId and the cache removals below build keys the
            // same way.
            var key = string.Format("{0}_{1}_{2}", idClient, idAddressPoint, linkType.ToInt());
            // A cached string, including an empty one, is returned as it is; anything else falls
            // through to a fresh lookup.
            var result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAddressPointParentAllReceiverNames, key);
            if (result != null
                && result is string)
            {
                return (string)result;
            }

            // Active links of every type allowed by linkType in the point's group supply the other
            // point ids.
            var addressPointParentIdCollection = GetAddressPointParentIdNotCached(idClient, idAddressPoint, linkType);
            var receiverNames = string.Empty;

            // get id address points from address point addresses
            var idAddressPoints = new List<long>();
            // The requested point is always included, so its own stored names are read even when
            // it has no links.
            idAddressPoints.Add(idAddressPoint);

            // Both ends of each link are added once each; a null end is added as 0.
            foreach (var addressLink in addressPointParentIdCollection)
            {
                if (!idAddressPoints.Contains(addressLink.IdAddressPoint.GetValueOrDefault(0)))
                    idAddressPoints.Add(addressLink.IdAddressPoint.GetValueOrDefault(0));

                if (!idAddressPoints.Contains(addressLink.ParentIdAddressPoint.GetValueOrDefault(0)))
                    idAddressPoints.Add(addressLink.ParentIdAddressPoint.GetValueOrDefault(0));
            }

            // get previous receiver names

            if (idAddressPoints.Count > 0)
            {
                // Only enabled points of this client are read, so disabled group members add no
                // names.
                var qAddressPoint = new AddressPointQuery();
                qAddressPoint.Where(qAddressPoint.IdClient.Equal(idClient),
                                            qAddressPoint.IdAddressPoint.In(idAddressPoints.ToArray()),
                                            qAddressPoint.AddressPointEnabled.Equal(true));

                var names = new List<string>();

                var cAddressPoint = new AddressPointCollection();
                cAddressPoint.Load(qAddressPoint);
                foreach (var addressPoint in cAddressPoint)
                {
                    // Names are upper-cased before tokenizing and kept once each, in first-seen
                    // order. Example: tokens JOHN, AMY from one point and AMY, LEE from the next
                    // give JOHN,AMY,LEE.
                    foreach (var receiverName in (addressPoint.AddressPointPreviousReceiverNames.ToUpper()).Tokenize())
                    {
                        if (!names.Contains(receiverName))
                            names.Add(receiverName);
                    }
                }

                // Builds the comma-joined string by hand; the first name gets no leading comma.
                foreach (var name in names)
                {
                    receiverNames += (receiverNames == string.Empty ? "" : ",") + name;
                }

                // With more than six distinct stored names, the list is rebuilt from pods of the
                // last three months. With six or fewer, the stored names are returned unchanged.
                if (names.Count > 6)
                {
                    // try to get 6 names from the pods of the last 3 months
                    var qConsignmentId = new ConsignmentQuery("q6");
                    // Subquery of consignments from the last three months delivered to any point
                    // in the group; its ids feed the delivery pod filter below.
                    qConsignmentId.Where(qConsignmentId.ReceiverIdAddressPoint.In(idAddressPoints.ToArray()),
                                    qConsignmentId.IdClient.Equal(idClient),
                                    qConsignmentId.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddMonths(-3)));
                    qConsignmentId.Select(qConsignmentId.IdConsignment);

                    // Matching subquery of consignments sent from any group point, used for the
                    // pickup pods.
                    var qConsignmentIdSender = new ConsignmentQuery("q8");
                    qConsignmentIdSender.Where(qConsignmentIdSender.SenderIdAddressPoint.In(idAddressPoints.ToArray()),
                                    qConsignmentIdSender.IdClient.Equal(idClient),
                                    qConsignmentIdSender.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddMonths(-3)));
                    qConsignmentIdSender.Select(qConsignmentIdSender.IdConsignment);

                    // Delivery pods: received-by-first must not be empty or Unknown, and the pod
                    // must not be marked pickup-related (null counts as not pickup-related).
                    var qConsignmentPod1 = new ConsignmentPodQuery("q7");
                    qConsignmentPod1.Where(qConsignmentPod1.IdConsignment.In(qConsignmentId),
                                            qConsignmentPod1.ConsignmentPodReceivedByFirst.NotEqual(""),
                                            qConsignmentPod1.ConsignmentPodReceivedByFirst.NotEqual("Unknown"),
                                            qConsignmentPod1.Or(qConsignmentPod1.ConsignmentPodPickupRelated.IsNull(),
                                                                qConsignmentPod1.ConsignmentPodPickupRelated.Equal(false)));
                    qConsignmentPod1.Select(qConsignmentPod1.IdConsignmentPod);

                    // Pickup pods: the same name filters, but only pods marked pickup-related on
                    // consignments sent from the group.
                    var qConsignmentPod1B = new ConsignmentPodQuery("q7B");
                    qConsignmentPod1B.Where(qConsignmentPod1B.IdConsignment.In(qConsignmentIdSender),
                                            qConsignmentPod1B.ConsignmentPodReceivedByFirst.NotEqual(""),
                                        qConsignmentPod1B.ConsignmentPodReceivedByFirst.NotEqual("Unknown"),
                                        qConsignmentPod1B.ConsignmentPodPickupRelated.Equal(true));
                    qConsignmentPod1B.Select(qConsignmentPod1B.IdConsignmentPod);

                    var cConsignmentPod = new ConsignmentPodCollection();

                    // The final query unions both pod id sets and returns only name and date,
                    // newest first, so the loop below keeps the most recent names.
                    var qConsignmentPod2 = new ConsignmentPodQuery("q7C");
                    qConsignmentPod2.Where(qConsignmentPod2.Or(qConsignmentPod2.IdConsignmentPod.In(qConsignmentPod1),
                                                            qConsignmentPod2.IdConsignmentPod.In(qConsignmentPod1B)));
                    qConsignmentPod2.Select(qConsignmentPod2.ConsignmentPodReceivedByFirst, qConsignmentPod2.ConsignmentPodDate);
                    qConsignmentPod2.OrderBy(qConsignmentPod2.ConsignmentPodDate.Descending);

                    cConsignmentPod.Load(qConsignmentPod2);

                    // replace with newer receiver names

                    names = new List<string>();
                    foreach (var pod in cConsignmentPod)
                    {
                        // Commas inside a name become spaces, so one name cannot split into two
                        // entries of the comma-joined list.
                        string receivedPersonName = pod.ConsignmentPodReceivedByFirst.Replace(",", " ").ToUpper();
                        if (receivedPersonName != string.Empty && !names.Contains(receivedPersonName))
                            names.Add(receivedPersonName);

                        // The loop stops after six distinct non-empty names.
                        if (names.Count >= 6)
                        {
                            break;
                        }
                    }

                    // If no pod names are found, the long stored list is kept and nothing is
                    // written back.
                    if (names.Count > 0)
                    {
                        receiverNames = string.Empty;
                        foreach (var name in names)
                        {
                            receiverNames += (receiverNames == string.Empty ? "" : ",") + name;
                        }

                        // The new list is saved only on the requested point, replacing its stored
                        // names; other group points keep their own stored names.
                        var addressPoint = new AddressPoint();
                        addressPoint.LoadByPrimaryKey(idAddressPoint);
                        addressPoint.AddressPointPreviousReceiverNames = receiverNames;
                        addressPoint.Save();
                    }
                }
            }

            // The short or long result is cached with a lifetime argument of 60, keyed per client,
            // point and link type.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetAddressPointParentAllReceiverNames, receiverNames, 60, key);

            return receiverNames;
        }

        /// <summary>
        /// Returns a point's parent id, cached under the same key format with a lifetime argument
        /// of 180. Returns 0 when the point has no active links of the allowed types.
        /// </summary>
        public static long GetAddressPointParentId(long idClient, long idAddressPoint, AddressPointLinkType linkType)
        {
            var key = string.Format("{0}_{1}_{2}", idClient, idAddressPoint, linkType.ToInt());
            var result = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAddressPointParentId, key);
            if (result != null
                && result is long)
            {
                return (long)result;
            }

            // The collection has no ordering, so the result is the parent field of whichever row
            // loads first. If that row has this point as its parent, the point's own id is
            // returned.
            var addressPointParentIdCollection = GetAddressPointParentIdNotCached(idClient, idAddressPoint, linkType);
            if (addressPointParentIdCollection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetAddressPointParentId, addressPointParentIdCollection[0].ParentIdAddressPoint.GetValueOrDefault(0), 180, key);
                return addressPointParentIdCollection[0].ParentIdAddressPoint.GetValueOrDefault(0);
            }
            // A 0 result is not cached, so a point without links queries the database on every
            // call.
            return 0;
        }

        /// <summary>
        /// Overload that reads only active links.
        /// </summary>
        public static AddressPointLinkCollection GetAddressPointParentIdNotCached(long idClient, long idAddressPoint, AddressPointLinkType linkType)
        {
            return GetAddressPointParentIdNotCached(idClient, idAddressPoint, linkType, true);
        }

        /// <summary>
        /// Finds the point's group in two steps: first the point's parents, then every link under
        /// those parents plus any link where the point is parent or child. Example: with rows (10
        /// under 5), (11 under 5) and (12 under 10), asking for 10 returns all three rows.
        /// activeOnly and linkType apply to both steps.
        /// </summary>
        public static AddressPointLinkCollection GetAddressPointParentIdNotCached(long idClient, long idAddressPoint, AddressPointLinkType linkType, bool activeOnly)
        {
            var addressPointLinkQuery = GetAddressPointLinkQuery(idClient, idAddressPoint, linkType, "q1", activeOnly);
            // q2 has the same client, status and type filters as q1, but returns only the parent
            // ids of rows where the point is the child.
            var addressPointLinkQuery2 = GetAddressPointLinkQuery(idClient, idAddressPoint, linkType, "q2", activeOnly);
            addressPointLinkQuery2.Select(addressPointLinkQuery2.ParentIdAddressPoint);
            addressPointLinkQuery2.Where(addressPointLinkQuery2.IdAddressPoint.Equal(idAddressPoint));

            var parentIds = new AddressPointLinkCollection();
            parentIds.Load(addressPointLinkQuery2);

            // the list is a list of all addresses
            var idAddressPoints = new List<long>();
            foreach (var address in parentIds)
            {
                if (!idAddressPoints.Contains(address.ParentIdAddressPoint.GetValueOrDefault(0)))
                {
                    idAddressPoints.Add(address.ParentIdAddressPoint.GetValueOrDefault(0));

                    // The check runs after adding, so up to 76 distinct parent ids are kept before
                    // the loop stops.
                    if (idAddressPoints.Count > 75) // only get top 75 linked addresses
                        break;
                }
            }

            // With no parents, only rows where the point itself is parent or child are returned.
            if (idAddressPoints.Count > 0)
            {
                addressPointLinkQuery.Where(addressPointLinkQuery.Or(addressPointLinkQuery.ParentIdAddressPoint.In(idAddressPoints.ToArray()),
                                                                     addressPointLinkQuery.ParentIdAddressPoint.Equal(idAddressPoint),
                                                                     addressPointLinkQuery.IdAddressPoint.Equal(idAddressPoint)));
            }
            else
            {
                addressPointLinkQuery.Where(addressPointLinkQuery.Or(addressPointLinkQuery.ParentIdAddressPoint.Equal(idAddressPoint),
                                                                     addressPointLinkQuery.IdAddressPoint.Equal(idAddressPoint)));
            }

            var addressPointParentIdCollection = new AddressPointLinkCollection();
            addressPointParentIdCollection.Load(addressPointLinkQuery);
            return addressPointParentIdCollection;
        }

        /// <summary>
        /// Builds the base filters shared by the lookups: client, Active status when activeOnly is
        /// set, and the link types that match the requested one. The key argument becomes the query
        /// alias.
        /// </summary>
        private static AddressPointLinkQuery GetAddressPointLinkQuery(long idClient, long idAddressPoint, AddressPointLinkType linkType, string key, bool activeOnly)
        {
            var addressPointLinkQuery = new AddressPointLinkQuery(key);
            addressPointLinkQuery.Where(addressPointLinkQuery.IdClient.Equal(idClient));
            if (activeOnly)
            {
                addressPointLinkQuery.Where(addressPointLinkQuery.AddressPointLinkStatus.Equal(AddressPointLinkStatus.Active.ToInt()));
            }
            // All matches rows of all three stored types; a specific type also matches rows stored
            // as All. Rows made by CreateNewAddressLink are always stored as All. A value not
            // handled by these cases adds no type filter.
            switch (linkType)
            {
                case AddressPointLinkType.All:
                    addressPointLinkQuery.Where(addressPointLinkQuery.Or(addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.All.ToInt()),
                                                addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.DeliveryPickupOnly.ToInt()),
                                                addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.EquipmentOnly.ToInt())));
                    break;

                case AddressPointLinkType.DeliveryPickupOnly:
                    addressPointLinkQuery.Where(addressPointLinkQuery.Or(addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.All.ToInt()),
                                                addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.DeliveryPickupOnly.ToInt())));
                    break;

                case AddressPointLinkType.EquipmentOnly:
                    addressPointLinkQuery.Where(addressPointLinkQuery.Or(addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.All.ToInt()),
                                                addressPointLinkQuery.AddressPointLinkType.Equal(AddressPointLinkType.EquipmentOnly.ToInt())));
                    break;
            }

            return addressPointLinkQuery;
        }

        /// <summary>
        /// Handles a link reported from a device. It joins the point of a consignment, given as an
        /// id string, with idAddressPoint2 when both lie in the same suburb. Missing or invalid
        /// input ends the call quietly, and exceptions are logged and swallowed.
        /// </summary>
        public static void CheckAddressPointParentIdLinkExists(long idClient, string idConsignmentParentFromDevice, long idAddressPoint2, bool isPickup)
        {
            try
            {
                if (idConsignmentParentFromDevice == null || idConsignmentParentFromDevice == string.Empty)
                {
                    return;
                }

                long id1 = 0;
                // A string that does not parse leaves id1 at 0, which ends the call.
                long.TryParse(idConsignmentParentFromDevice, out id1);
                if (id1 <= 0)
                {
                    return;
                }

                var consignment = new Consignment();
                if (!consignment.LoadByPrimaryKey(id1))
                {
                    return;
                }

                // A delivery uses the consignment's receiver point; a pickup uses its sender
                // point.
                long idAddressPoint1 = !isPickup ? consignment.ReceiverIdAddressPoint.GetValueOrDefault(0) : consignment.SenderIdAddressPoint.GetValueOrDefault(0);

                if (idAddressPoint1 <= 0
                    || idAddressPoint2 <= 0
                    || idAddressPoint1 == idAddressPoint2)
                {
                    return;
                }

                var addressPoint1 = AddressPointHelper.GetAddressPoint(idAddressPoint1, idClient);
                var addressPoint2 = AddressPointHelper.GetAddressPoint(idAddressPoint2, idClient);

                // Different suburbs stop the link only when both points were found; if either
                // lookup returns null, the link is still attempted.
                if (addressPoint1 != null
                    && addressPoint2 != null
                    && addressPoint1.IdSuburb != addressPoint2.IdSuburb)
                {
                    return;
                }

                // Device links are recorded as DeliveryLinkedByDriver and searched as
                // DeliveryPickupOnly, though a newly created row is stored as All. The bool result
                // is ignored.
                CheckAddressPointParentIdLinkExists(idClient, idAddressPoint1, idAddressPoint2, AddressPointLinkCreatedType.DeliveryLinkedByDriver, AddressPointLinkType.DeliveryPickupOnly);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Puts idAddressPoint1 and idAddressPoint2 into one active group, then moves the merged
        /// group under one parent. Returns true when done, or at once when either id is not
        /// positive. Returns false only after logging an exception. Each change is saved row by row
        /// as it is made.
        /// </summary>
        public static bool CheckAddressPointParentIdLinkExists(long idClient, long idAddressPoint1, long idAddressPoint2, AddressPointLinkCreatedType createdType, AddressPointLinkType linkType)
        {
            try
            {
                if (idAddressPoint1 <= 0 || idAddressPoint2 <= 0)
                {
                    return true;
                }

                // Inactive rows are included here so a deleted link can be found and reactivated
                // instead of duplicated.
                var addressPointParentIdCollection2 = GetAddressPointParentIdNotCached(idClient, idAddressPoint2, linkType, false);
                var addressPointParentIdCollection1 = GetAddressPointParentIdNotCached(idClient, idAddressPoint1, linkType, false);
                var ids = new List<long>();
                var combinedAddressCollection = new List<AddressPointLink>();

                // Merges both groups, point2's rows first, and skips any row already added from
                // the other group, matched by link id.
                foreach (var addressLink in addressPointParentIdCollection2)
                {
                    if (!ids.Contains(addressLink.IdAddressPointLink))
                    {
                        combinedAddressCollection.Add(addressLink);
                        ids.Add(addressLink.IdAddressPointLink);
                    }
                }

                foreach (var addressLink in addressPointParentIdCollection1)
                {
                    if (!ids.Contains(addressLink.IdAddressPointLink))
                    {
                        combinedAddressCollection.Add(addressLink);
                        ids.Add(addressLink.IdAddressPointLink);
                    }
                }

                var existingCollection = new List<AddressPointLink>();

                // A direct link is a row joining the two points in either direction: child 2 under
                // 1, or child 1 under 2.
                if (combinedAddressCollection.Count > 0)
                {
                    foreach (var address in combinedAddressCollection)
                    {
                        if (address.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint2
                                && address.ParentIdAddressPoint.GetValueOrDefault(0) == idAddressPoint1)
                        {
                            existingCollection.Add(address);
                        }
                        else if (address.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint1
                                    && address.ParentIdAddressPoint.GetValueOrDefault(0) == idAddressPoint2)
                        {
                            existingCollection.Add(address);
                        }
                    }
                }

                // When a direct link exists, no row is created. If one is already active, this
                // branch changes nothing; otherwise the first direct row found is reactivated and
                // saved.
                if (existingCollection.Count > 0)
                {
                    var isActive = false;
                    foreach (var existingAddressLink in existingCollection)
                    {
                        if (existingAddressLink.AddressPointLinkStatus == AddressPointLinkStatus.Active.ToInt())
                        {
                            isActive = true;
                        }
                    }

                    if (!isActive)
                    {
                        existingCollection[0].AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
                        existingCollection[0].Save();

                        // The cache key removed for point1 uses the reactivated row's stored type,
                        // while point2's key always uses All.
                        var existingLinkType = AddressPointLinkType.All;
                        if (existingCollection[0].AddressPointLinkType != AddressPointLinkType.All.ToInt())
                        {
                            existingLinkType = existingCollection[0].AddressPointLinkType.ToEnum<AddressPointLinkType>();
                        }

                        var key = string.Format("{0}_{1}_{2}", idClient, idAddressPoint1, existingLinkType.ToInt());
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetAddressPointParentId, key);
                        key = string.Format("{0}_{1}_{2}", idClient, idAddressPoint2, AddressPointLinkType.All.ToInt());
                        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetAddressPointParentId, key);
                    }
                }
                else
                {
                    // Default set date for a planned new link; it is replaced when an existing
                    // parent's date is inherited below.
                    var addressPointParentSetDate = DateTime.UtcNow;

                    AddressPointLink existingAddressPointLinkParent = null;
                    AddressPointLink existingAddressPointLinkNotParent = null;

                    // Picks the last row whose parent is point2 and the last row whose parent is
                    // point1. A row whose parent is point2 is never taken as the point1 case.
                    foreach (var existingAddressLink in combinedAddressCollection)
                    {
                        if (existingAddressLink.ParentIdAddressPoint.GetValueOrDefault(0) == idAddressPoint2)
                        {
                            existingAddressPointLinkParent = existingAddressLink;
                        }
                        else if (existingAddressLink.ParentIdAddressPoint.GetValueOrDefault(0) == idAddressPoint1)
                        {
                            existingAddressPointLinkNotParent = existingAddressLink;
                        }
                    }

                    // If neither point is a parent, the last row with point1 as its child is used
                    // instead, so point1's current parent can be shared with point2.
                    if (existingAddressPointLinkNotParent == null
                            && existingAddressPointLinkParent == null)
                    {
                        // check if any has id address point1 then that is not parent and it will be updated in the next step
                        foreach (var existingAddressLink in combinedAddressCollection)
                        {
                            if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint1)
                            {
                                existingAddressPointLinkNotParent = existingAddressLink;
                            }
                        }
                    }

                    // Walks the merged rows through an ordered chain of cases. The first four
                    // re-point an existing row of point1 or point2, copying the parent and set
                    // date of a chosen reference row. The fifth hangs point2 under point1, and the
                    // last two only plan a new link. A reference row is never copied onto itself.
                    var updated = false;
                    long addressPoint1ExistingParent = 0, addressPoint2ExistingParent = 0;
                    foreach (var existingAddressLink in combinedAddressCollection)
                    {
                        // if there is an existing id address point 2 in the list, and the parent was already set to idaddresspoint1, then just reactivate it
                        if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint2
                                && existingAddressPointLinkNotParent != null
                                && existingAddressPointLinkNotParent.IdAddressPointLink != existingAddressLink.IdAddressPointLink)
                        {
                            // Point2's existing row is reused: it takes the parent and set date of
                            // the point1 reference row, which is point1 or point1's own parent,
                            // and is reactivated.
                            existingAddressLink.ParentIdAddressPoint = existingAddressPointLinkNotParent.ParentIdAddressPoint.GetValueOrDefault(0);
                            existingAddressLink.AddressParentSetDate = existingAddressPointLinkNotParent.AddressParentSetDate;
                            existingAddressLink.AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
                            existingAddressLink.Save();
                            updated = true;
                        }
                        else if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint1
                                    && existingAddressPointLinkParent != null
                                    && existingAddressPointLinkParent.IdAddressPointLink != existingAddressLink.IdAddressPointLink)
                        {
                            // if there is an existing id address point 1 in the list, and the parent was already set to idaddresspoint2, then just reactivate it
                            existingAddressLink.ParentIdAddressPoint = existingAddressPointLinkParent.ParentIdAddressPoint.GetValueOrDefault(0);
                            existingAddressLink.AddressParentSetDate = existingAddressPointLinkParent.AddressParentSetDate;
                            existingAddressLink.AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
                            existingAddressLink.Save();
                            updated = true;
                        }
                        else if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint1
                                    && existingAddressPointLinkNotParent != null
                                    && existingAddressPointLinkNotParent.IdAddressPointLink != existingAddressLink.IdAddressPointLink)
                        {
                            existingAddressLink.ParentIdAddressPoint = existingAddressPointLinkNotParent.ParentIdAddressPoint.GetValueOrDefault(0);
                            existingAddressLink.AddressParentSetDate = existingAddressPointLinkNotParent.AddressParentSetDate;
                            existingAddressLink.AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
                            existingAddressLink.Save();
                            updated = true;
                        }
                        else if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint2
                                    && existingAddressPointLinkParent != null
                                    && existingAddressPointLinkParent.IdAddressPointLink != existingAddressLink.IdAddressPointLink)
                        {
                            existingAddressLink.ParentIdAddressPoint = existingAddressPointLinkParent.ParentIdAddressPoint.GetValueOrDefault(0);
                            existingAddressLink.AddressParentSetDate = existingAddressPointLinkParent.AddressParentSetDate;
                            existingAddressLink.AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
                            existingAddressLink.Save();
                            updated = true;
                        }
                        else if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint2
                                    && existingAddressPointLinkNotParent == null
                                    && existingAddressPointLinkParent == null)
                        {
                            // With no reference rows at all, point2's existing row is hung
                            // directly under point1 and reactivated; its set date is left as it
                            // was.
                            existingAddressLink.ParentIdAddressPoint = idAddressPoint1;
                            existingAddressLink.AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
                            existingAddressLink.Save();
                            updated = true;
                        }
                        else if (existingAddressLink.IdAddressPoint.GetValueOrDefault(0) == idAddressPoint1)
                        {
                            // Plans a new link that puts point2 under point1's current parent,
                            // with the set date of point1's row. Only the first such row is used,
                            // unless its parent was 0.
                            if (addressPoint1ExistingParent == 0
                                || addressPoint2ExistingParent == 0)
                            {
                                addressPoint1ExistingParent = existingAddressLink.ParentIdAddressPoint.GetValueOrDefault(0);
                                addressPoint2ExistingParent = idAddressPoint2;
                                addressPointParentSetDate = existingAddressLink.AddressParentSetDate.GetValueOrDefault(addressPointParentSetDate);
                            }
                        }
                        else if (existingAddressLink.ParentIdAddressPoint.GetValueOrDefault(0) == idAddressPoint2
                                    && existingAddressPointLinkParent != null)
                        {
                            // Plans a new link that puts point1 under point2, the parent of the
                            // point2 reference row, with that row's date. This assignment has no
                            // guard, so it overrides a plan made from an earlier point1 row.
                            addressPoint1ExistingParent = existingAddressPointLinkParent.ParentIdAddressPoint.GetValueOrDefault(0);
                            addressPoint2ExistingParent = idAddressPoint1;
                            addressPointParentSetDate = existingAddressPointLinkParent.AddressParentSetDate.GetValueOrDefault(addressPointParentSetDate);
                        }

                    }

                    // A new link is created only when no existing row was re-pointed.
                    if (!updated)
                    {
                        if (addressPoint2ExistingParent > 0 && addressPoint1ExistingParent > 0)
                        {
                            // Example: point1 10 already under 5 and point2 20 unlinked give a new
                            // row with child 20, parent 5 and the set date of the row (10 under
                            // 5).
                            CreateNewAddressLink(idClient, addressPoint1ExistingParent, addressPoint2ExistingParent, createdType, addressPointParentSetDate);
                        }
                        else
                        {
                            // Without a plan, point2 becomes a child of point1 dated now; with no
                            // rows at all for either point, this gives child 20 under 10.
                            CreateNewAddressLink(idClient, idAddressPoint1, idAddressPoint2, createdType, DateTime.UtcNow);
                        }
                    }

                    // Removes the All-type parent-id cache entries of both points.
                    var key = string.Format("{0}_{1}_{2}", idClient, idAddressPoint1, AddressPointLinkType.All.ToInt());
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetAddressPointParentId, key);
                    key = string.Format("{0}_{1}_{2}", idClient, idAddressPoint2, AddressPointLinkType.All.ToInt());
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetAddressPointParentId, key);
                }

                // check all linked addresses again, if any has been set to be parent, then reset the sub ids to use that parent
                addressPointParentIdCollection2 = GetAddressPointParentIdNotCached(idClient, idAddressPoint2, linkType);
                // This reload reads active rows only, so rows reactivated above are included and
                // deleted ones are not.
                addressPointParentIdCollection1 = GetAddressPointParentIdNotCached(idClient, idAddressPoint1, linkType);
                ids = new List<long>();
                combinedAddressCollection = new List<AddressPointLink>();

                foreach (var addressLink in addressPointParentIdCollection2)
                {
                    if (!ids.Contains(addressLink.IdAddressPointLink))
                    {
                        combinedAddressCollection.Add(addressLink);
                        ids.Add(addressLink.IdAddressPointLink);
                    }
                }

                foreach (var addressLink in addressPointParentIdCollection1)
                {
                    if (!ids.Contains(addressLink.IdAddressPointLink))
                    {
                        combinedAddressCollection.Add(addressLink);
                        ids.Add(addressLink.IdAddressPointLink);
                    }
                }

                // With a single row there is nothing to unify.
                if (combinedAddressCollection.Count > 1)
                {
                    var longestParentId = 0L;
                    var longestParentDate = DateTime.MaxValue;

                    // Candidates exclude any row under point1 and any row with point2 as child. A
                    // missing set date counts as now, so dated rows win. The parent of the oldest
                    // candidate becomes the group parent.
                    foreach (var addressLink in combinedAddressCollection)
                    {
                        if (addressLink.ParentIdAddressPoint.GetValueOrDefault(0) != idAddressPoint1
                                && addressLink.IdAddressPoint.GetValueOrDefault(0) != idAddressPoint2)
                        {
                            // this is the new created parent don't use this, obviously
                            // use the oldest parent date to be the parent of this list
                            if (longestParentDate > addressLink.AddressParentSetDate.GetValueOrDefault(DateTime.UtcNow))
                            {
                                longestParentId = addressLink.ParentIdAddressPoint.GetValueOrDefault(0);
                                longestParentDate = addressLink.AddressParentSetDate.GetValueOrDefault(DateTime.UtcNow);
                            }
                        }
                    }

                    if (longestParentId > 0)
                    {
                        foreach (var addressLink in combinedAddressCollection)
                        {
                            // Rows touching neither end of the group parent are moved under it and
                            // take the oldest date; rows already under it keep their own date.
                            if (addressLink.IdAddressPoint.GetValueOrDefault(0) != longestParentId
                                && addressLink.ParentIdAddressPoint.GetValueOrDefault(0) != longestParentId)
                            {
                                addressLink.ParentIdAddressPoint = longestParentId;
                                addressLink.AddressParentSetDate = longestParentDate == DateTime.MaxValue ? DateTime.UtcNow : longestParentDate;
                                addressLink.Save();
                            }
                            else if (addressLink.IdAddressPoint.GetValueOrDefault(0) == longestParentId)
                            {
                                // A row where the group parent is the child is flipped, so its
                                // former parent becomes a child of the group parent. Example: with
                                // group parent 3, the row (3 under 7) becomes (7 under 3).
                                addressLink.IdAddressPoint = addressLink.ParentIdAddressPoint;
                                addressLink.ParentIdAddressPoint = longestParentId;
                                addressLink.AddressParentSetDate = longestParentDate == DateTime.MaxValue ? DateTime.UtcNow : longestParentDate;
                                addressLink.Save();
                            }
                        }
                    }
                }

                // True after the re-parent pass, whether or not any row changed.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the method returns false.
                ex.Log();
            }

            return false;
        }

        /// <summary>
        /// Inserts an active link with idAddressPoint2 as child and idAddressPoint1 as parent. The
        /// row is always stored as type All, whatever type the caller searched with.
        /// </summary>
        private static void CreateNewAddressLink(long idClient, long idAddressPoint1, long idAddressPoint2, AddressPointLinkCreatedType createdType, DateTime addressParentSetDate)
        {
            var addressPointLink = new AddressPointLink();
            addressPointLink.IdClient = idClient;
            addressPointLink.IdAddressPoint = idAddressPoint2;
            addressPointLink.ParentIdAddressPoint = idAddressPoint1;
            addressPointLink.AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt();
            addressPointLink.AddressParentSetDate = addressParentSetDate;
            addressPointLink.AddressPointLinkCreatedType = createdType.ToInt();
            // The creator is the IdUser of the user returned by UserSecurityDto.GetCurrentUser
            // when the row is built.
            addressPointLink.AddressPointLinkCreatedIdUser = DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser;
            addressPointLink.AddressPointLinkCreatedDate = DateTime.UtcNow;
            addressPointLink.AddressPointLinkType = AddressPointLinkType.All.ToInt();
            addressPointLink.Save();
        }
    }
}
