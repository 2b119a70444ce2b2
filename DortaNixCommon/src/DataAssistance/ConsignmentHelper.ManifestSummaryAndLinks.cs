/*
 * Rolls the freight on a manifest up into the one consignment the manifest is linked to.
 * SummaryOfConsignmentsOnManifest groups the active item rows of the manifest's live consignments
 * by normalised description. UpdateManifestConsignmentLink turns those groups into import rows,
 * merges them into the linked consignment, flags it for export and saves it, then totals equipment
 * per type from the other consignments onto it. Runsheet manifests get only an hours update, and
 * linehaul manifests collapse the rows into one row named after their vehicles.
 * GetConsignmentCollectionForManifestQuery holds the consignment filter used both as a subquery
 * and to load a collection.
 */
using System;
using BusinessObjects;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using System.Linq;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Returns one summary per distinct description, keyed by the lowercased, trimmed text.
        /// Quantity, weight and cubic volume are summed across matching rows. Length holds the
        /// dimensions only while a single sized row has been seen, and -1 once rows are mixed.
        /// </summary>
        public static Dictionary<string, ConsignmentItemSummaryDto> SummaryOfConsignmentsOnManifest(long idManifest)
        {
            ManifestConsignmentQuery q1 = new ManifestConsignmentQuery("q1");
            ConsignmentQuery q2 = new ConsignmentQuery("q2");

            q2.Select(q2.IdConsignment);

            // Inner subquery: ids of consignments whose manifest link to this manifest is active.
            q1.Select(q1.IdConsignment);
            q1.Where(q1.IdManifest == idManifest,
                q1.ManifestConsignmentStatus == (int)ManifestConsignmentStatus.Active);

            // Keeps consignments that are neither cancelled nor cancelled-withdrawn and have no
            // linked manifest (null or 0), so consignments that carry a linked manifest id add
            // nothing to the totals.
            q2.Where(q2.IdConsignment.In(q1),
                     q2.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                     q2.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                     q2.Or(q2.LinkedIdManifest.IsNull(), q2.LinkedIdManifest == 0));

            ConsignmentRowSummaryQuery q12 = new ConsignmentRowSummaryQuery("q12");
            // Only active item summary rows of the surviving consignments are loaded, all in one
            // query.
            q12.Where(q12.IdConsignment.In(q2),
                      q12.ConsignmentRowSummaryStatus == (int)Enumerator.ConsignmentItemStatus.Active);
            ConsignmentRowSummaryCollection ccc = new ConsignmentRowSummaryCollection();
            ccc.Load(q12);

            Dictionary<string, ConsignmentItemSummaryDto> descriptionList = new Dictionary<string, ConsignmentItemSummaryDto>();
            foreach (ConsignmentRowSummary consignmentRow in ccc)
            {
                if (consignmentRow.ConsignmentRowSummaryStatus != (int)ConsignmentItemStatus.Deleted)
                {
                    // Case and surrounding spaces are ignored, so " Pallet" and "pallet" fall into
                    // the same group.
                    var description = consignmentRow.Description.ToLower().Trim();
                    if (!descriptionList.ContainsKey(description))
                    {
                        descriptionList.Add(description, new ConsignmentItemSummaryDto());
                    }
                    var summaryRow = descriptionList[description];
                    // The decimal quantity and weight win when present, and the whole-number
                    // fields are the fallback.
                    summaryRow.Qty += consignmentRow.QuantityDecimal ?? consignmentRow.Quantity;
                    summaryRow.Weight += consignmentRow.WeightDecimal ?? consignmentRow.Weight;
                    // A missing dimension counts as 0, which drops that row's volume from the
                    // total, e.g. 1.2 x 1.0 x 1.0 x 3 adds 3.6.
                    summaryRow.Cubic += (consignmentRow.Length ?? 0) * (consignmentRow.Width ?? 0) * (consignmentRow.Height ?? 0) * (consignmentRow.CubicQty ?? 0);
                    // The first row with a nonzero length stores its dimensions. Any later row in
                    // the same group switches to the mixed marker, even when its dimensions match,
                    // e.g. 1.2x1x1 qty 2 then 1.2x1x1 qty 3 gives Length -1 and Cubic 6.0.
                    if (summaryRow.Length == 0)
                    {
                        summaryRow.Length = (consignmentRow.Length ?? 0);
                        summaryRow.Width = (consignmentRow.Width ?? 0);
                        summaryRow.Height = (consignmentRow.Height ?? 0);
                        summaryRow.CubicUnits = (consignmentRow.CubicQty ?? 0);
                    }
                    else
                    {
                        // Length -1 tells UpdateManifestConsignmentLink to fall back to unit
                        // dimensions with the summed Cubic as the quantity. Because -1 is not 0,
                        // the marker stays once set.
                        summaryRow.Length = -1;
                        summaryRow.Width = 0;
                        summaryRow.Height = 0;
                        summaryRow.CubicUnits = 1;
                    }

                }
            }
            return descriptionList;
        }

        /// <summary>
        /// Returns the linked consignment id on success. It returns 0 when the manifest has no
        /// linked consignment or when any step throws, so callers cannot tell those two cases
        /// apart.
        /// </summary>
        public static long UpdateManifestConsignmentLink(long idManifest, long idClient)
        {
            try
            {
                var idListItemGroupingCode = ManifestHelper.GetManifestLinkedConsignment(idManifest, idClient);
                if (idListItemGroupingCode <= 0)
                {
                    return 0;
                }

                Manifest manifest = new Manifest();
                // The client's database group is forced before loading, so the manifest is read
                // from that client's assigned database.
                manifest.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
                manifest.LoadByPrimaryKey(idManifest);

                // Runsheet manifests stop after the hours update. Their linked consignment gets no
                // merged rows, no export flag and no equipment.
                if (manifest.ManifestType == (int)ManifestType.Runsheet)
                {
                    ManifestHelper.UpdateRunsheetManifestConsignmentHours(manifest, true);
                    return idListItemGroupingCode;
                }

                string vehicleDescription = string.Empty;
                if (manifest.ManifestType == (int)ManifestType.Linehaul)
                {
                    // Missing vehicle ids are passed as 0. A non-empty result later replaces all
                    // summary rows.
                    vehicleDescription = VehicleHelper.GetVehicleLinehaulConDescription(manifest.IdClient.GetValueOrDefault(0), manifest.IdVehicle.GetValueOrDefault(0), manifest.IdVehicle2.GetValueOrDefault(0), manifest.IdVehicle3.GetValueOrDefault(0), manifest.IdVehicle4.GetValueOrDefault(0), manifest.IdVehicle5.GetValueOrDefault(0));
                }

                List<ConsignmentRowImportDto> _consignmentRows = new List<ConsignmentRowImportDto>();
                var descriptions = ConsignmentHelper.SummaryOfConsignmentsOnManifest(idManifest);
                decimal _totalWeight = 0;
                decimal _totalCube = 0;
                foreach (string key in descriptions.Keys)
                {
                    var descr = descriptions[key];
                    ConsignmentRowImportDto cr = new ConsignmentRowImportDto();
                    cr.Description = key;
                    cr.QtyDecimal = descr.Qty;
                    cr.Weight = descr.Weight;

                    // For mixed dimensions, 1x1x1 times the summed Cubic keeps the row's volume
                    // equal to the group total. For example, Cubic 6.0 becomes 1x1x1x6.0.
                    if (descr.Length < 0)
                    {
                        cr.Length = 1;
                        cr.Width = 1;
                        cr.Height = 1;
                        cr.CubicQty = descr.Cubic;
                    }
                    else
                    {
                        cr.Length = descr.Length;
                        cr.Width = descr.Width;
                        cr.Height = descr.Height;
                        cr.CubicQty = descr.CubicUnits;
                    }

                    _totalWeight += cr.Weight;
                    // Volume is totalled the same way for both branches, so the vehicle row below
                    // carries the same total cube as the summary rows.
                    _totalCube += cr.Length * cr.Width * cr.Height * cr.CubicQty;

                    _consignmentRows.Add(cr);
                }

                //some clients want the vehicle description as the single row
                if (vehicleDescription != string.Empty)
                {
                    // The per-description rows are discarded, and the vehicle row carries the
                    // summed weight and cube as a 1x1x1 item with quantity 1.
                    _consignmentRows = new List<ConsignmentRowImportDto>();
                    ConsignmentRowImportDto cr = new ConsignmentRowImportDto();
                    cr.Description = vehicleDescription;
                    cr.Qty = 1;
                    cr.Weight = _totalWeight;
                    cr.Length = 1;
                    cr.Width = 1;
                    cr.Height = 1;
                    cr.CubicQty = _totalCube;
                    _consignmentRows.Add(cr);
                }

                Consignment consignment = new Consignment();
                // Loaded here so its creating user and export check are available after the merge.
                consignment.LoadByPrimaryKey(idListItemGroupingCode);

                //merge summarised rows on manifest to consignment detail rows
                if (_consignmentRows.Count > 0)
                {
                    // The merge is skipped when the manifest had no qualifying item rows, leaving
                    // the consignment's rows untouched.
                    ConsignmentHelper.MergeConsignmentRowSummary(idClient, idListItemGroupingCode, _consignmentRows);
                }

                // Flags the consignment for export as a base-data change before it is saved.
                ConsignmentHelper.ConsignmentExportCheckReq(consignment, ConsignmentExportCheckReqReason.BaseDataChange, string.Empty);
                consignment.Save();

                #region Tables

                // Same active, non-cancelled manifest filter, used as a subquery of ids. Unlike
                // the summary, it does not exclude linked-manifest consignments, so the linked
                // consignment is removed in the equipment filter instead.
                ConsignmentQuery consignmentCollectionQuery = GetConsignmentCollectionForManifestQuery(idManifest, false);
                consignmentCollectionQuery.Select(consignmentCollectionQuery.IdConsignment);

                //equipment associated with consignments on the manifest
                EquipmentConsignmentQuery equipmentConsignmentQuery = new EquipmentConsignmentQuery();
                // Only consignment-level equipment (no item id) in the active or
                // pending-auto-transaction states is counted, and the linked consignment's own
                // equipment is left out.
                equipmentConsignmentQuery.Where(
                    equipmentConsignmentQuery.EquipmentIdConsignment.In(consignmentCollectionQuery),
                    equipmentConsignmentQuery.EquipmentIdConsignment != idListItemGroupingCode,
                    equipmentConsignmentQuery.EquipmentIdConsignmentItem.IsNull(),
                        equipmentConsignmentQuery.Or(equipmentConsignmentQuery.EquipmentConsignmentStatus ==
                                                         (int)EquipmentConsignmentStatus.Active,
                                                     equipmentConsignmentQuery.EquipmentConsignmentStatus ==
                                                         (int)EquipmentConsignmentStatus.
                                                             ActivePendingAutoTransactionCheck));

                EquipmentConsignmentCollection equipmentConsignmentCollection =
                    new EquipmentConsignmentCollection();
                equipmentConsignmentCollection.Load(equipmentConsignmentQuery);

                // Equipment already on the linked consignment, keyed by id. It is passed through
                // to each update along with the new totals.
                Dictionary<long, EquipmentConsignment> ignorePair = EquipmentConsignmentHelper.GetConsignmentEquipment(idListItemGroupingCode);
                Dictionary<long, int> distinctEquipment = new Dictionary<long, int>();
                Dictionary<long, string> groupedReferencesPerEquipmentType = new Dictionary<long, string>();

                // Groups by equipment type, summing counts and comma-joining references. For
                // example, type 5 with count 2 "A1" and count 3 "B2" gives qty 5 and refs "A1,B2".
                // Rows without a positive type are skipped.
                foreach (EquipmentConsignment equipmentRow in equipmentConsignmentCollection)
                {
                    if (equipmentRow.IdEquipmentType.GetValueOrDefault(0) > 0)
                    {
                        if (!distinctEquipment.ContainsKey(equipmentRow.IdEquipmentType.GetValueOrDefault(0)))
                        {
                            distinctEquipment.Add(equipmentRow.IdEquipmentType.GetValueOrDefault(0), 0);
                            groupedReferencesPerEquipmentType.Add(equipmentRow.IdEquipmentType.GetValueOrDefault(0), "");
                        }
                        distinctEquipment[equipmentRow.IdEquipmentType.GetValueOrDefault(0)] += equipmentRow.EquipmentConsignmentCount;
                        groupedReferencesPerEquipmentType[equipmentRow.IdEquipmentType.GetValueOrDefault(0)] +=
                            (groupedReferencesPerEquipmentType[equipmentRow.IdEquipmentType.GetValueOrDefault(0)] == "" ? "" : ",") +
                            equipmentRow.EquipmentConsignmentReferences;
                    }
                }

                foreach (long idEquipmentType in distinctEquipment.Keys)
                {
                    int qty = distinctEquipment[idEquipmentType];
                    // Types whose summed count is 0 or less are not written.
                    if (qty > 0)
                    {
                        string refs = groupedReferencesPerEquipmentType[idEquipmentType];

                        // Stamped with the current UTC time and the consignment's creating user,
                        // or 0 if that user is unset.
                        EquipmentConsignmentHelper.UpdateEquipmentConsignment(ignorePair, idEquipmentType, idListItemGroupingCode,
                            DateTime.UtcNow, consignment.ConsignmentCreatedIdUser.GetValueOrDefault(0), qty, refs, idClient);
                    }
                }

                #endregion

                return idListItemGroupingCode;
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so execution falls through to return
                // 0.
                e.Log();
            }
            return 0;
        }

        /// <summary>
        /// Builds, without loading, the query for the manifest's active, non-cancelled
        /// consignments. Both queries are pinned to the read-write database. The q1/q2 aliases
        /// match those used in SummaryOfConsignmentsOnManifest.
        /// </summary>
        static ConsignmentQuery GetConsignmentCollectionForManifestQuery(long idManifest, bool addOrderBy)
        {
            ManifestConsignmentQuery manifestConsignmentQuery = new ManifestConsignmentQuery("q1");
            ConsignmentQuery consignmentCollectionQuery = new ConsignmentQuery("q2");
            consignmentCollectionQuery.ReadWriteDb();
            manifestConsignmentQuery.ReadWriteDb();
            manifestConsignmentQuery.Select(manifestConsignmentQuery.IdConsignment);
            manifestConsignmentQuery.Where(
                manifestConsignmentQuery.IdManifest == idManifest,
                manifestConsignmentQuery.ManifestConsignmentStatus ==
                (int)ManifestConsignmentStatus.Active);

            consignmentCollectionQuery.Where(consignmentCollectionQuery.IdConsignment.In(manifestConsignmentQuery),
                consignmentCollectionQuery.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(), consignmentCollectionQuery.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString());

            // Ordering is optional because the query is also used as an IN subquery, where only
            // the selected ids matter.
            if (addOrderBy) { consignmentCollectionQuery.OrderBy(consignmentCollectionQuery.IdConsignment.Ascending); }
            return consignmentCollectionQuery;
        }

        public static ConsignmentCollection GetConsignmentCollectionForManifest(long idManifest, long idClient)
        {
            ConsignmentQuery consignmentCollectionQuery = GetConsignmentCollectionForManifestQuery(idManifest, true);
            // The client's database group is applied after the shared filter is built, so the load
            // runs against that client's database.
            consignmentCollectionQuery.ForceDataBaseGroup((int)ClientHelper.GetClientAssignedDatabaseGroup(idClient));
            consignmentCollectionQuery.ReadWriteDb();
            ConsignmentCollection consignmentCollection = new ConsignmentCollection();
            consignmentCollection.Load(consignmentCollectionQuery);
            return consignmentCollection;
        }
    }
}
