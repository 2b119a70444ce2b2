/*
 * Builds export rows from several kinds of activity records (proofs of delivery, order and
 * consignment status changes, scan events, service tickets and notes, extra charges, equipment
 * transactions and images), and also builds one header row. Each list method returns an empty list
 * when given no ids. Otherwise it loads the matching entities with an EntitySpaces query,
 * sometimes left-joined to user, vehicle or address tables. It then takes a field map from an
 * export-field type through GetFieldMappingsGeneric and passes the loaded collection to
 * PopulateData. PopulateData numbers each entity and hands it to PopulateDataRow, which appends to
 * the shared results list. The pod and unknown-scan methods first load the related consignments
 * and store them in formatHelper.RelatedConLookup, so the helper object carries that state into
 * row building.
 */
using BusinessObjects;
using static DortaNix.Common.Consts;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using System.Net.Mail;
using System.Xml;
using System.Xml.Serialization;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using static DortaNix.Common.Enumerator.ExportFields;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
        /// <summary>
        /// The fileFullPaths map is passed through untouched to PopulateData, along with the loaded
        /// pods.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulatePodList(List<long> idConsignmentPodList, MergeDataFormatHelperDto formatHelper, Dictionary<long, FileExportMergeDto> fileFullPaths)
        {
            var results = new List<ExportKeyValuesRowDto>();
            // An empty id list returns an empty result before any query is built. A null list
            // throws at the Count check.
            if (idConsignmentPodList.Count <= 0)
            {
                return results;
            }

            var coll = new ConsignmentPodCollection();
            // Each query object gets its own alias ("q", "q1"), which keeps the pod and user
            // tables apart in the joined statement.
            var consignmentPodQ = new ConsignmentPodQuery("q");
            var userQ = new UserQuery("q1");

            consignmentPodQ.Where(consignmentPodQ.IdConsignmentPod.In(idConsignmentPodList.ToArray()));
            // A left join keeps pods that have no matching user row.
            consignmentPodQ.LeftJoin(userQ)
                           .On(consignmentPodQ.IdUser == userQ.IdUser);

            coll.Load(consignmentPodQ);


            // Collects distinct consignment ids in first-seen order. A null IdConsignment becomes
            // 0 through GetValueOrDefault, so pods on consignments 7, 7 and null give [7, 0].
            List<long> consignmentIdList = new List<long>();
            foreach (ConsignmentPod d in coll)
            {
                if (!consignmentIdList.Contains(d.IdConsignment.GetValueOrDefault()))
                {
                    consignmentIdList.Add(d.IdConsignment.GetValueOrDefault());
                }
            }
            // Passes 0 and an empty list as the manifest and customer arguments, which are the
            // same values the short PopulateUnknownScanList overload forwards.
            var conList = PopulateConsignmentListCollection(consignmentIdList, 0, new List<string>(), formatHelper);

            // The lookup keeps the first consignment seen for each id and skips later duplicates,
            // so Add never throws on a repeated key.
            var conLookup = new Dictionary<long, Consignment>();
            foreach (var con in conList)
            {
                if (!conLookup.ContainsKey(con.IdConsignment))
                {
                    conLookup.Add(con.IdConsignment, con);
                }
            }
            // Assigned before PopulateData runs, so the helper passed down with every row already
            // holds the lookup. It replaces any lookup left on the same helper by an earlier call.
            formatHelper.RelatedConLookup = conLookup;
            // Only this method sets this marker, and nothing here clears it, so the value stays on
            // a reused helper.
            formatHelper.ExportHelperMethodCallHelper = "PopulatePodList";


            var fieldMappings = GetFieldMappingsGeneric(typeof(PodExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper, fileFullPaths);

            return results;
        }

        /// <summary>
        /// Loads status-change rows by id with no joins and maps them with the order status field
        /// set.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateOrderStatusChangeList(List<long> idOrderStatusChange, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idOrderStatusChange.Count <= 0)
            {
                return results;
            }

            var coll = new OrderStatusChangeCollection();
            var orderStatusC = new OrderStatusChangeQuery("q");

            orderStatusC.Where(orderStatusC.IdOrderStatusChange.In(idOrderStatusChange.ToArray()));

            coll.Load(orderStatusC);

            var fieldMappings = GetFieldMappingsGeneric(typeof(OrderStatusUpdateExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Works the same way as the order status method, but on consignment status changes and
        /// their own field set.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateConsignmentStatusChangeList(List<long> idConsignmentStatusChange, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idConsignmentStatusChange.Count <= 0)
            {
                return results;
            }

            var coll = new ConsignmentStatusChangeCollection();
            var orderStatusC = new ConsignmentStatusChangeQuery("q");

            orderStatusC.Where(orderStatusC.IdConsignmentStatusChange.In(idConsignmentStatusChange.ToArray()));

            coll.Load(orderStatusC);

            var fieldMappings = GetFieldMappingsGeneric(typeof(ConsignmentStatusUpdateExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Forwards with no manifest (0L) and an empty customer list, so the scan ids alone select
        /// the rows.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateUnknownScanList(List<long> idScanDataList, MergeDataFormatHelperDto formatHelper)
        {
            return PopulateUnknownScanList(idScanDataList, 0L, new List<string>(), formatHelper);
        }

        /// <summary>
        /// Loads scan events, selects either the given ids or those linked to a manifest, and
        /// builds a consignment lookup that can also drop scans for consignments outside the
        /// customer limit.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateUnknownScanList(List<long> idScanDataList, long idManifest, List<string> limitCustomers, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idScanDataList.Count <= 0)
            {
                return results;
            }

            var coll = new ScanEventCollection();
            var scaDataQ = new ScanEventQuery("q");
            var userQ = new UserQuery("q1");
            var vehicleQ = new VehicleQuery("q2");
            // Turns off WithNoLock on every query in this method, including the manifest subquery
            // below.
            scaDataQ.es.WithNoLock = false;
            userQ.es.WithNoLock = false;
            vehicleQ.es.WithNoLock = false;
            // With a manifest id, the scans come from a subquery of that manifest's active scan
            // links. In that case idScanDataList only serves the empty-list check above.
            if (idManifest > 0L)
            {
                var msQ = new ManifestScanEventQuery("q5");
                msQ.Where(msQ.IdManifest.In(new object[] { idManifest }),
                            msQ.ManifestScanEventStatus.Equal(ManifestScanEventStatus.Active.ToInt()));
                msQ.Select(msQ.IdScanEvent);
                msQ.es.WithNoLock = false;
                scaDataQ.Where(scaDataQ.IdScanEvent.In(msQ));
            }
            else
            {
                scaDataQ.Where(scaDataQ.IdScanEvent.In(idScanDataList.ToArray()));
            }

            // The vehicle name is aliased "VehicleNameForced", so it comes back under that column
            // name rather than the plain vehicle column name.
            scaDataQ.Select(vehicleQ.VehicleRego, vehicleQ.VehicleAka, vehicleQ.VehicleName.As("VehicleNameForced"));
            scaDataQ.Select(userQ.UserFirstName);
            scaDataQ.SelectAll();
            // Left joins keep scans that have no vehicle or no user.
            scaDataQ.LeftJoin(vehicleQ)
                    .On(scaDataQ.IdVehicle == vehicleQ.IdVehicleInfo);
            scaDataQ.LeftJoin(userQ)
                    .On(scaDataQ.IdUser == userQ.IdUser);
            coll.Load(scaDataQ);


            List<long> consignmentIdList = new List<long>();
            foreach (ScanEvent d in coll)
            {
                if (!consignmentIdList.Contains(d.IdConsignment.GetValueOrDefault()))
                {
                    consignmentIdList.Add(d.IdConsignment.GetValueOrDefault());
                }
            }
            // Unlike the pod path, this call passes the manifest id and customer list on to the
            // consignment lookup.
            var conList = PopulateConsignmentListCollection(consignmentIdList, idManifest, limitCustomers, formatHelper);


            var conLookup = new Dictionary<long, Consignment>();
            foreach (var con in conList)
            {
                if (!conLookup.ContainsKey(con.IdConsignment))
                {
                    conLookup.Add(con.IdConsignment, con);
                }
            }
            formatHelper.RelatedConLookup = conLookup;

            // With a customer limit, a scan whose consignment id (0 when it has none) is missing
            // from the lookup is marked deleted and then reset to Unchanged. For example, with
            // lookup keys {5}, scans on 5 and 9 mark only the one on 9.
            if (limitCustomers.Count > 0)
            {
                // Matching scans are gathered first and their state is changed in a second loop,
                // so coll is not modified while it is being enumerated.
                var tmpConCol = new List<ScanEvent>();
                foreach (var sd in coll)
                {
                    if (!conLookup.ContainsKey(sd.IdConsignment.GetValueOrDefault()))
                    {
                        tmpConCol.Add(sd);
                    }
                }

                foreach (var sdfl in tmpConCol)
                {
                    sdfl.MarkAsDeleted();
                    sdfl.RowState = esDataRowState.Unchanged;
                }

            }

            // PopulateData receives the whole collection after the marking above.
            var fieldMappings = GetFieldMappingsGeneric(typeof(ScanExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Loads tickets by id with an explicit SelectAll and no joins.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateCustomerServiceTicketDataList(List<long> idCustomerServiceTicketList, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idCustomerServiceTicketList.Count <= 0)
            {
                return results;
            }

            var coll = new CustomerServiceTicketCollection();
            var customerServiceTicketQ = new CustomerServiceTicketQuery("q");

            customerServiceTicketQ.Where(customerServiceTicketQ.IdCustomerServiceTicket.In(idCustomerServiceTicketList.ToArray()));
            customerServiceTicketQ.SelectAll();
            coll.Load(customerServiceTicketQ);

            var fieldMappings = GetFieldMappingsGeneric(typeof(CustomerServiceTicketExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Loads ticket notes by id, the same way as tickets.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateCustomerServiceTicketNoteDataList(List<long> idCustomerServiceNoteList, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idCustomerServiceNoteList.Count <= 0)
            {
                return results;
            }

            var coll = new CustomerServiceTicketNotesCollection();
            var customerServiceTicketNotesQ = new CustomerServiceTicketNotesQuery("q");

            customerServiceTicketNotesQ.Where(customerServiceTicketNotesQ.IdCustomerServiceTicketNotes.In(idCustomerServiceNoteList.ToArray()));
            customerServiceTicketNotesQ.SelectAll();
            coll.Load(customerServiceTicketNotesQ);

            var fieldMappings = GetFieldMappingsGeneric(typeof(CustomerServiceTicketExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Unlike the unknown-scan path, this method has no user join, no vehicle-name alias and no
        /// consignment lookup, so any RelatedConLookup left on formatHelper by an earlier call
        /// stays in place.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateScanDataList(List<long> idScanDataList, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idScanDataList.Count <= 0)
            {
                return results;
            }

            var coll = new ScanEventCollection();
            var scaDataQ = new ScanEventQuery("q");
            var vehicleQ = new VehicleQuery("q2");

            scaDataQ.Where(scaDataQ.IdScanEvent.In(idScanDataList.ToArray()));
            scaDataQ.Select(vehicleQ.VehicleRego, vehicleQ.VehicleAka, vehicleQ.VehicleName);
            scaDataQ.SelectAll();
            scaDataQ.LeftJoin(vehicleQ)
                    .On(scaDataQ.IdVehicle == vehicleQ.IdVehicleInfo);

            coll.Load(scaDataQ);

            var fieldMappings = GetFieldMappingsGeneric(typeof(ScanExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Builds a single header row without loading entities. formatHelper supplies the
        /// formatting context and the IdClient used for the URL.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateCommonXmlHeaderData(MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();

            var fieldMappings = GetFieldMappingsGeneric(typeof(CommonXmlExportFields));

            var res = new ExportKeyValuesRowDto();
            foreach (var keyName in fieldMappings.Keys)
            {
                var fieldName = fieldMappings[keyName];
                object val = null;
                // Only the mapped field names "ExportDate" and "UniqueId" produce values. Any
                // other mapped key is left out of the row.
                if (fieldName == "ExportDate")
                {
                    // The timestamp is UTC and is taken once per call.
                    val = DateTime.UtcNow;
                }
                else if (fieldName == "UniqueId")
                {
                    val = Guid.NewGuid().ToString();
                }

                if (val != null)
                {
                    var keyVal = new ExportValueDto(formatHelper);
                    keyVal.KeyName = keyName;
                    keyVal.Value = val;
                    res.DataRow.Add(keyName, keyVal);
                }
            }

            // The "Url" entry is added on every call, whatever the field map holds.
            var urlVal = new ExportValueDto(formatHelper);
            urlVal.KeyName = "Url";
            urlVal.Value = DortaNixCostCenterValues.GetDomainNameWithHttp(formatHelper.IdClient);

            res.DataRow.Add("Url", urlVal);

            // The returned list always holds exactly one row.
            results.Add(res);

            return results;
        }

        /// <summary>
        /// Loads extra charges by id, left-joined to their user so charges with no user are kept.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateExtraChargesList(List<long> idConsignmentExtraChargesList, MergeDataFormatHelperDto formatHelper)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idConsignmentExtraChargesList.Count <= 0)
            {
                return results;
            }

            var coll = new ConsignmentExtraChargeCollection();
            var conExtraChargesQ = new ConsignmentExtraChargeQuery("q");
            var userQ = new UserQuery("q1");

            conExtraChargesQ.Where(conExtraChargesQ.IdConsignmentExtraCharge.In(idConsignmentExtraChargesList.ToArray()));

            conExtraChargesQ.LeftJoin(userQ)
            .On(conExtraChargesQ.IdUser == userQ.IdUser);

            coll.Load(conExtraChargesQ);

            var fieldMappings = GetFieldMappingsGeneric(typeof(ExtraChargesExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper);

            return results;
        }

        /// <summary>
        /// Loads equipment transactions with their address point, suburb and equipment type, and
        /// passes fileFullPaths through to PopulateData.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateEquipmentTransactionList(List<long> idEquipmentTransactionList, MergeDataFormatHelperDto formatHelper, Dictionary<long, FileExportMergeDto> fileFullPaths)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idEquipmentTransactionList.Count <= 0)
            {
                return results;
            }

            var coll = new EquipmentTransactionCollection();
            var conImageQ = new EquipmentTransactionQuery("q");
            var addressPointQ = new AddressPointQuery("q2");
            var suburbsQ = new SuburbsQuery("q3");
            var equipmentTypeQ = new EquipmentTypeQuery("q4");

            conImageQ.Where(conImageQ.IdEquipmentTransaction.In(idEquipmentTransactionList.ToArray()));

            // Left joins keep transactions that have no address point; their suburb columns then
            // come back null.
            conImageQ.LeftJoin(addressPointQ)
            .On(conImageQ.EquipmentTransactionIdAddressPoint == addressPointQ.IdAddressPoint);

            // The suburb join condition refers to the address point alias "q2", so it has to
            // follow the address point join.
            conImageQ.LeftJoin(suburbsQ)
            .On(addressPointQ.IdSuburb == suburbsQ.IdSuburb);

            conImageQ.LeftJoin(equipmentTypeQ)
            .On(conImageQ.IdEquipmentType == equipmentTypeQ.IdEquipmentType);

            coll.Load(conImageQ);

            var fieldMappings = GetFieldMappingsGeneric(typeof(EquipmentTransactionExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper, fileFullPaths);

            return results;
        }

        /// <summary>
        /// Loads images by id, left-joined to their user, and passes fileFullPaths through to
        /// PopulateData.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateImageList(List<long> idConsignmentImageList, MergeDataFormatHelperDto formatHelper, Dictionary<long, FileExportMergeDto> fileFullPaths)
        {
            var results = new List<ExportKeyValuesRowDto>();
            if (idConsignmentImageList.Count <= 0)
            {
                return results;
            }

            var coll = new ConsignmentImageCollection();
            var conImageQ = new ConsignmentImageQuery("q");
            var userQ = new UserQuery("q1");

            conImageQ.Where(conImageQ.IdConsignmentImage.In(idConsignmentImageList.ToArray()));

            conImageQ.LeftJoin(userQ)
            .On(conImageQ.IdUser == userQ.IdUser);

            coll.Load(conImageQ);

            var fieldMappings = GetFieldMappingsGeneric(typeof(ImageExportFields));
            PopulateData(coll, results, fieldMappings, formatHelper, fileFullPaths);

            return results;
        }

        /// <summary>
        /// Overload for callers that have no file paths; it supplies an empty map.
        /// </summary>
        static void PopulateData(IEnumerable coll, List<ExportKeyValuesRowDto> results, Dictionary<string, string> fieldMappings, MergeDataFormatHelperDto formatHelper)
        {
            PopulateData(coll, results, fieldMappings, formatHelper, new Dictionary<long, FileExportMergeDto>());
        }

        static void PopulateData(IEnumerable coll, List<ExportKeyValuesRowDto> results, Dictionary<string, string> fieldMappings, MergeDataFormatHelperDto formatHelper, Dictionary<long, FileExportMergeDto> fileFullPaths)
        {
            // counter starts at 0 and increases once per entity, so the third row gets IndexNumber
            // "2" and IndexNumberStart1 "3".
            var counter = 0;
            foreach (var row in coll)
            {
                var uidKeyVal = new Dictionary<string, string>();
                uidKeyVal.Add("IndexNumber", counter.ToString());
                uidKeyVal.Add("IndexNumberStart1", (counter + 1).ToString());

                // Each element is cast to esEntity, so a collection holding anything else throws
                // InvalidCastException.
                PopulateDataRow((esEntity)row, results, fieldMappings, formatHelper, fileFullPaths, uidKeyVal);
                counter++;
            }
        }

        /// <summary>
        /// Overload that supplies an empty dictionary for the extra key values, so rows built this
        /// way receive no index entries.
        /// </summary>
        static void PopulateDataRow(esEntity row, List<ExportKeyValuesRowDto> results, Dictionary<string, string> fieldMappings, MergeDataFormatHelperDto formatHelperIn, Dictionary<long, FileExportMergeDto> fileFullPaths)
        {
            PopulateDataRow(row, results, fieldMappings, formatHelperIn, fileFullPaths, new Dictionary<string, string>());
        }
    }
}
