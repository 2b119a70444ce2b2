/*
 * Counts consignments on a driver's device and builds consignment lists for a client, using
 * EntitySpaces queries. Device rows are turned into subqueries of consignment ids, which then
 * filter consignment queries by status; the same pattern feeds both the cached device counts and
 * the CRC lists, which prefetch row summary CRCs. GetFullConsignmentList loads consignments and
 * attaches their active row summaries in memory. The device summary and the status name lookup
 * share the global cache, keyed by client id and one more value. The SetStatus overloads each fill
 * in defaults and pass on to a longer overload, and SetStatusThreaded runs a copied helper's
 * SetStatus on its own thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common;


namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Builds four counts for one client and user, and caches the result for 600 (the lifetime
        /// argument of AddToCache). Each count uses its own pair of queries: a device subquery of
        /// consignment ids, then a count of that client's consignments in those ids whose status is
        /// OnDelivery, PendingOnDelivery or Assigned.
        /// </summary>
        private static ConsignmentOnDeviceCountDto GetClientConsignmentOnDeviceSummaryDto(long idClient, long idUser)
        {
            try
            {
                // The key joins both ids, so client 3 and user 42 give "3_42" and each user of a
                // client gets their own entry.
                var chk = string.Format("{0}_{1}", idClient, idUser);
                var chc = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.GetClientConsignmentOnDeviceSummaryDto, chk);
                // The type test makes any cached value of another type fall through to a fresh
                // query, as if nothing were cached.
                if (chc != null && chc is ConsignmentOnDeviceCountDto)
                {
                    return (ConsignmentOnDeviceCountDto)chc;
                }
                var dto = new ConsignmentOnDeviceCountDto();
                ConsignmentOnDeviceQuery qod = new ConsignmentOnDeviceQuery("q");
                // Outstanding pickups are device rows still Active that require a pickup. The
                // blocks below change one condition each. Staging pickups are Completed rows that
                // require a pickup. Outstanding deliveries are Active rows whose pickup flag is
                // null or false. Staging deliveries are Completed rows whose pickup flag is null
                // or false.
                qod.Where(qod.IdClient == idClient, qod.IdUser == idUser, qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Active), qod.ConsignmentOnDevicePickupReq == true);
                // The raw select keeps at most 100 consignment ids, so each count is capped at 100
                // however many device rows match: with 150 matching rows the count is at most 100.
                qod.Select("<Top 100 q.IdConsignment>");
                qod.es.WithNoLock = false;
                ConsignmentQuery qc = new ConsignmentQuery("q2");
                qc.Where(qc.IdClient == idClient, qc.IdConsignment.In(qod), qc.Or(qc.ConsignmentStatus == Enumerator.ConsignmentStatus.OnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.PendingOnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.Assigned.ToString()));
                qc.es.WithNoLock = false;
                // GetRecordCount runs the count as its own database call, so this method makes
                // four round trips whenever the cache misses.
                dto.OutstandingPickupCnt = qc.GetRecordCount();

                // The query objects are built anew for each count rather than reused, so the
                // conditions of one block cannot carry over into the next.
                qod = new ConsignmentOnDeviceQuery("q");
                qod.Where(qod.IdClient == idClient, qod.IdUser == idUser, qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Completed), qod.ConsignmentOnDevicePickupReq == true);
                qod.Select("<Top 100 q.IdConsignment>");
                qod.es.WithNoLock = false;
                qc = new ConsignmentQuery("q2");
                qc.Where(qc.IdClient == idClient, qc.IdConsignment.In(qod), qc.Or(qc.ConsignmentStatus == Enumerator.ConsignmentStatus.OnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.PendingOnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.Assigned.ToString()));
                qc.es.WithNoLock = false;
                dto.StagingPickupCnt = qc.GetRecordCount();

                qod = new ConsignmentOnDeviceQuery("q");
                qod.Where(qod.IdClient == idClient, qod.IdUser == idUser, qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Active), qod.Or(qod.ConsignmentOnDevicePickupReq.IsNull(), qod.ConsignmentOnDevicePickupReq == false));
                qod.Select("<Top 100 q.IdConsignment>");
                qod.es.WithNoLock = false;
                qc = new ConsignmentQuery("q2");
                qc.Where(qc.IdClient == idClient, qc.IdConsignment.In(qod), qc.Or(qc.ConsignmentStatus == Enumerator.ConsignmentStatus.OnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.PendingOnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.Assigned.ToString()));
                qc.es.WithNoLock = false;
                dto.OutstandingDeliveryCnt = qc.GetRecordCount();

                qod = new ConsignmentOnDeviceQuery("q");
                qod.Where(qod.IdClient == idClient, qod.IdUser == idUser, qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Completed), qod.Or(qod.ConsignmentOnDevicePickupReq.IsNull(), qod.ConsignmentOnDevicePickupReq == false));
                qod.Select("<Top 100 q.IdConsignment>");
                qod.es.WithNoLock = false;
                qc = new ConsignmentQuery("q2");
                qc.Where(qc.IdClient == idClient, qc.IdConsignment.In(qod), qc.Or(qc.ConsignmentStatus == Enumerator.ConsignmentStatus.OnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.PendingOnDelivery.ToString(), qc.ConsignmentStatus == Enumerator.ConsignmentStatus.Assigned.ToString()));
                qc.es.WithNoLock = false;
                dto.StagingDeliveryCnt = qc.GetRecordCount();
                // Stored only after all four counts succeed; a failure in any query skips this
                // line, so nothing is cached.
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.GetClientConsignmentOnDeviceSummaryDto, dto, 600, chk);
                return dto;
            }
            catch { return null; }
        }

        /// <summary>
        /// Turns the login id and the client's unique guid into numeric ids, then uses the All data
        /// type.
        /// </summary>
        public ConsignmentCollection GetCurrentBaseConsignmentDataCrc(string idUserAsp, string dortaNixUniquGuid)
        {
            var idUser = new UserHelper().GetIdUser(idUserAsp);
            var idClient = new ClientHelper().GetIdClientFromUniqueGuid(dortaNixUniquGuid);
            // The numeric overload takes the user first and the client second, so the ids are
            // passed in that order.
            return GetCurrentBaseConsignmentDataCrc(idUser, idClient);
        }

        public ConsignmentCollection GetCurrentBaseConsignmentDataCrc(long idUser, long idClient)
        {
            return GetCurrentBaseConsignmentDataCrc(idUser, idClient, Enumerator.GetCurrentBaseConsignmentDataCrcType.All);
        }
        /// <summary>
        /// Loads the consignments on a user's device for one client, each with a prefetched
        /// collection of row summaries holding only the consignment id, the summary id and the row
        /// CRC. The data type picks the status filters; any type other than the three named ones,
        /// such as All, excludes the statuses in InValidStatusToBeOnDeviceHighLevel. Nothing is
        /// caught here, so query errors reach the caller.
        /// </summary>
        public ConsignmentCollection GetCurrentBaseConsignmentDataCrc(long idUser, long idClient, Enumerator.GetCurrentBaseConsignmentDataCrcType dataType)
        {
            var list = new ConsignmentCollection();
            
            ConsignmentOnDeviceQuery qod = new ConsignmentOnDeviceQuery("q");
            // LoadAndActionDate also accepts device rows in Stage. Every other type accepts only
            // Active rows, the status an assignment gives the driver's row.
            if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.LoadAndActionDate)
                qod.Where(qod.IdUser == idUser, qod.IdClient == idClient, qod.Or(qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Active), qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Stage)));
            else
                qod.Where(qod.IdUser == idUser, qod.IdClient == idClient, qod.Status == (int)(Enumerator.ConsignmentOnDeviceStatus.Active));
            // Only the consignment id is selected, so this query can serve as the In subquery for
            // both the consignment query and the prefetch.
            qod.Select(qod.IdConsignment);

            ConsignmentQuery qc = new ConsignmentQuery("q2");
            qc.Where(qc.IdConsignment.In(qod));
            // LoadVehicle and LoadAndActionDate keep the same consignment statuses, Assigned and
            // PendingOnDelivery; they differ only in the device statuses accepted above.
            if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.LoadVehicle)
                qc.Where(qc.Or(qc.ConsignmentStatus == (Enumerator.ConsignmentStatus.Assigned).ToString(), qc.ConsignmentStatus == (Enumerator.ConsignmentStatus.PendingOnDelivery).ToString()));
            else if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.OnDelivery)
                qc.Where(qc.Or(qc.ConsignmentStatus == (Enumerator.ConsignmentStatus.PendingOnDelivery).ToString(), qc.ConsignmentStatus == (Enumerator.ConsignmentStatus.OnDelivery).ToString()));
            else if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.LoadAndActionDate)
                qc.Where(qc.Or(qc.ConsignmentStatus == (Enumerator.ConsignmentStatus.Assigned).ToString(), qc.ConsignmentStatus == (Enumerator.ConsignmentStatus.PendingOnDelivery).ToString()));
            else qc.Where(qc.ConsignmentStatus.NotIn((InValidStatusToBeOnDeviceHighLevel).ToArray()));

            // The prefetch loads row summaries with a query of their own, joined back to
            // consignments through sqc.
            ConsignmentRowSummaryQuery sumqry = qc.Prefetch<ConsignmentRowSummaryQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);
            sumqry.Select(sumqry.IdConsignment, sumqry.IdConsignmentRowSummary, sumqry.ConsignmentRowCrc);
            sumqry.OrderBy(sumqry.IdConsignmentRowSummary.Ascending);
            var sqc = sumqry.GetQuery<ConsignmentQuery>();
            // Each branch repeats the filter of the matching branch above on sqc, so the summaries
            // prefetched belong to the same consignments the main query loads. Changing a status
            // in one chain and not the other would load summaries for consignments that are not in
            // the list, or miss summaries for ones that are.
            if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.LoadVehicle)
                sumqry.Where(sqc.IdConsignment.In(qod), sqc.Or(sqc.ConsignmentStatus == (Enumerator.ConsignmentStatus.Assigned).ToString(), sqc.ConsignmentStatus == (Enumerator.ConsignmentStatus.PendingOnDelivery).ToString()));
            else if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.OnDelivery)
                sumqry.Where(sqc.IdConsignment.In(qod), sqc.Or(sqc.ConsignmentStatus == (Enumerator.ConsignmentStatus.PendingOnDelivery).ToString(), sqc.ConsignmentStatus == (Enumerator.ConsignmentStatus.OnDelivery).ToString()));
            else if (dataType == Enumerator.GetCurrentBaseConsignmentDataCrcType.LoadAndActionDate)
                sumqry.Where(sqc.IdConsignment.In(qod), sqc.Or(sqc.ConsignmentStatus == (Enumerator.ConsignmentStatus.Assigned).ToString(), sqc.ConsignmentStatus == (Enumerator.ConsignmentStatus.PendingOnDelivery).ToString()));
            else sumqry.Where(sqc.IdConsignment.In(qod), sqc.ConsignmentStatus.NotIn((InValidStatusToBeOnDeviceHighLevel).ToArray()));

            // Results come back in ascending consignment id order, and each consignment's
            // summaries in ascending summary id order.
            qc.OrderBy(qc.IdConsignment.Ascending);
            list.Load(qc);
            return list;
        }

        /// <summary>
        /// Loads the listed consignments and attaches to each the row summaries whose status is
        /// null or Active. The summaries are grouped in memory and not loaded through a lazy
        /// property. An empty list returns an empty collection without touching the database.
        /// </summary>
        public ConsignmentCollection GetFullConsignmentList(List<long> idConsignmentList)
        {
            var listFull = new ConsignmentCollection();
            if (idConsignmentList.Count <= 0) return listFull;
            try
            {
                // With lazy loading off, reading a consignment's summary collection does not query
                // the database, so only the rows added below appear in it.
                listFull.es.IsLazyLoadDisabled = true;
                BusinessObjects.ConsignmentQuery qcON = new BusinessObjects.ConsignmentQuery("q");
                qcON.Where(qcON.IdConsignment.In(idConsignmentList.ToArray()));
                listFull.Load(qcON);
                BusinessObjects.ConsignmentRowSummaryQuery qsON = new BusinessObjects.ConsignmentRowSummaryQuery();
                qsON.Where(qsON.IdConsignment.In(idConsignmentList.ToArray()), qsON.Or(qsON.ConsignmentRowSummaryStatus.IsNull(), qsON.ConsignmentRowSummaryStatus == ((int)Enumerator.ConsignmentItemStatus.Active)));
                ConsignmentRowSummaryCollection ccr = new ConsignmentRowSummaryCollection();
                // The prefetch loads each summary's items, keeping only Active items whose summary
                // is itself null or Active, the same summary rule as the outer query.
                BusinessObjects.ConsignmentItemQuery citQ = qsON.Prefetch<BusinessObjects.ConsignmentItemQuery>(ConsignmentRowSummary.Prefetch_ConsignmentItemCollectionByIdConsignmentRowSummary);
                var crQuery = citQ.GetQuery<BusinessObjects.ConsignmentRowSummaryQuery>();
                citQ.Where(citQ.IdConsignment.In(idConsignmentList.ToArray()), citQ.ConsignmentItemStatus == ((int)Enumerator.ConsignmentItemStatus.Active), crQuery.Or(crQuery.ConsignmentRowSummaryStatus.IsNull(), crQuery.ConsignmentRowSummaryStatus == ((int)Enumerator.ConsignmentItemStatus.Active)));
                ccr.Load(qsON);
                // Groups summaries by consignment id. For ids [5, 7] with summaries 10 and 11
                // under 5 and 12 under 7, the dictionary is {5: [10, 11], 7: [12]}. A summary with
                // no consignment id lands under key 0.
                Dictionary<long, List<ConsignmentRowSummary>> dic = new Dictionary<long, List<ConsignmentRowSummary>>();
                foreach (BusinessObjects.ConsignmentRowSummary crwsum in ccr)
                {
                    var tm = crwsum.IdConsignment.GetValueOrDefault(0);
                    if (!dic.ContainsKey(tm)) dic.Add(tm, new List<ConsignmentRowSummary>());
                    dic[tm].Add(crwsum);
                }
                foreach (BusinessObjects.Consignment Consignment in listFull)
                {
                    // A consignment with no summaries in the dictionary keeps an empty collection.
                    if (dic.ContainsKey(Consignment.IdConsignment))
                    {
                        foreach (var t in dic[Consignment.IdConsignment])
                        {
                            Consignment.ConsignmentRowSummaryCollectionByIdConsignment.Add(t);
                        }
                    }
                }
                // Clears the change state left by the Add calls, so the collection reads as
                // freshly loaded.
                listFull.AcceptChanges();
            }
            catch (Exception e) { e.Log(e.ToString()); }
            // If a query fails, the error is logged and the collection is returned holding
            // whatever was loaded before the failure.
            return listFull;
        }

        /// <summary>
        /// Maps a client's status name to its system status name, through the client's alias list,
        /// and caches each hit for 60. A row matches when its ConsignmentStatus equals the name or
        /// its alias text holds the name between pipes: an alias text "|Out|Away|" matches "Away"
        /// through the pattern "%|Away|%".
        /// </summary>
        public static string ConfirmSystemConsignmentStatusName(long idClient, string statusName)
        {
            var chk = idClient.ToString()+"_"+statusName;
            var chc = CacheGlobal.Instance.GetCachedItem(Enumerator.CacheKeys.ConfirmSystemConsignmentStatusName, chk);
            if (chc != null && chc is string)
            {
                return (string)chc;
            }
            ConsignmentStatusAkaListQuery sl = new ConsignmentStatusAkaListQuery();
            sl.Where(sl.IdClient == idClient, sl.Or(sl.ConsignmentStatus == statusName, sl.ConsignmentStatusAka.Like("%|" + statusName + "|%")));
            ConsignmentStatusAkaListCollection cstatusaka = new ConsignmentStatusAkaListCollection();
            cstatusaka.Load(sl);
            // No order is set on the query, so when several rows match, the first one the database
            // returns wins.
            if (cstatusaka.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(Enumerator.CacheKeys.ConfirmSystemConsignmentStatusName, cstatusaka[0].ConsignmentStatus, 60, chk);
                return cstatusaka[0].ConsignmentStatus;
            }
            else return statusName;
        }

        public void SetStatusThreaded(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus)
        {
            // Uses the current UTC time as the status change date.
            SetStatusThreaded(idConsignment, idClient, newStatus, DateTime.UtcNow);
        }
        /// <summary>
        /// Copies the arguments into the fields of a copy of this helper, then runs the copy's
        /// parameterless SetStatus on a new thread, so that further calls on this helper do not
        /// change them. The call returns at once, and the caller never sees the result of the
        /// status change.
        /// </summary>
        public void SetStatusThreaded(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus, DateTime statusChangeDate)
        {
            try
            {
                // MemberwiseClone makes a shallow copy, so the fields set below are the copy's
                // own, while fields holding reference types are still shared with this helper.
                var helper = (ConsignmentHelper)MemberwiseClone();
                helper.statusChangeDateThreaded = statusChangeDate;
                helper.idConsignment_SetStatusThreaded = idConsignment;
                helper.newStatus_SetStatusThreaded = newStatus;
                helper.statusIdClient = idClient;
                // The thread runs without being joined; an error thrown inside SetStatus on that
                // thread is not caught by the catch below, which only covers building and starting
                // the thread.
                new Thread(new ThreadStart(helper.SetStatus)).Start();
            }
            catch (Exception e)
            {
                e.Log();
            }
        }

        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus)
        {
            // The change date defaults to the current UTC time.
            return this.SetStatus(idConsignment, idClient, newStatus, DateTime.UtcNow);
        }

        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus, DateTime statusChangeDate)
        {
            // A time zone id of 0 is passed on.
            return this.SetStatus(idConsignment, idClient, newStatus, statusChangeDate, 0);
        }

        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus, DateTime statusChangeDate, long idTimeZone)
        {
            // Replication status defaults to Pending, with an empty import tag and import rule 0.
            return this.SetStatus(idConsignment, idClient, newStatus, statusChangeDate, idTimeZone, Enumerator.ReplicateStatus.Pending, string.Empty, 0);
        }

        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus
            , DateTime statusChangeDate, long idTimeZone, long overrideIdUser)
        {
            // Keeps the same replication, tag and rule defaults as the shorter overload, but
            // passes the given override user on.
            return this.SetStatus(idConsignment, idClient, newStatus, statusChangeDate, idTimeZone, Enumerator.ReplicateStatus.Pending, string.Empty, 0, overrideIdUser);
        }
        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus
            , DateTime statusChangeDate, long idTimeZone, Enumerator.ReplicateStatus repStatus, string apiImportTag
            , long idImportRule)
        {
            // Agent client and override user both become 0.
            return this.SetStatus(idConsignment, idClient, newStatus, statusChangeDate, idTimeZone, repStatus, apiImportTag, idImportRule, 0, 0);
        }

        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus
            , DateTime statusChangeDate, long idTimeZone, Enumerator.ReplicateStatus repStatus, string apiImportTag
            , long idImportRule, long overrideIdUser)
        {
            // Agent client becomes 0 while the override user is kept.
            return this.SetStatus(idConsignment, idClient, newStatus, statusChangeDate, idTimeZone, repStatus, apiImportTag, idImportRule, 0, overrideIdUser);
        }

        public bool SetStatus(long idConsignment, long idClient, Enumerator.ConsignmentStatus newStatus
            , DateTime statusChangeDate, long idTimeZone, Enumerator.ReplicateStatus repStatus, string apiImportTag
            , long idImportRule, long agentIdClient, long overrideIdUser)
        {
            // An empty status tag is passed on.
            return this.SetStatus(idConsignment, idClient, newStatus, statusChangeDate, idTimeZone, repStatus, apiImportTag, idImportRule, agentIdClient, overrideIdUser, string.Empty);
        }
    }
}
