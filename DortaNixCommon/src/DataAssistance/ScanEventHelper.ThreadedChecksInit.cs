/*
 * Loads the scan events recorded against one consignment and prepares per-scan-code lookups for
 * equipment, cubic and weight checks. Init reads the shared fields scan and con and fills coll,
 * lookupEquipment, lookupCubic and lookupWeight, so scan and con must be set before it runs.
 * Stored check dimensions are first passed through the consignment unit conversion, and any
 * changed rows are saved. Cubic and weight entries come from the newest scan with a positive
 * value. Missing weight entries are then filled in from the active consignment rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessObjects;
using Newtonsoft.Json;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.ImportFramework;
using DortaNix.Common.ImportFramework.Consignments;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        /// <summary>
        /// Check Cubic and Weight
        /// </summary>
        private partial class CheckForWeightCubicEquipmentChecksThreaded
        {
            /// <summary>
            /// Each call rebuilds the three lookups from scratch, replacing whatever an earlier
            /// call stored. Inside both loops, scan is the loop variable and not the field of the
            /// same name.
            /// </summary>
            private void Init()
            {
                // A missing agent client becomes 0, which selects the branch that matches scans
                // with a null agent.
                var idDepot = scan.ScanAgentIdClient ?? 0;

                var qryScan = new ScanEventQuery();
                qryScan.ReadWriteDb();
                qryScan.Where(qryScan.IdConsignment.Equal(scan.IdConsignment ?? 0));

                if (idDepot > 0)
                {
                    qryScan.Where(qryScan.ScanAgentIdClient.Equal(idDepot));
                }
                else
                {
                    qryScan.Where(qryScan.ScanAgentIdClient.IsNull());
                }

                // The newest scans come first, so wherever a loop below keeps only the first
                // match, the latest scan wins.
                qryScan.OrderBy(qryScan.ScanDate.Descending);

                coll = new ScanEventCollection();
                coll.Load(qryScan);


                this.lookupEquipment = new Dictionary<string, ScanEventHelper.CheckForEquipmentChecksDto>();
                this.lookupCubic = new Dictionary<string, ScanEventHelper.CheckForWeightCubicChecksDto>();
                this.lookupWeight = new Dictionary<string, ScanEventHelper.CheckForWeightCubicChecksDto>();

                // These temporary maps are keyed by ScanValue with its stored casing and hold the
                // location of the newest scan that had a positive volume or weight.
                var lookupWeightNew = new Dictionary<string, string>();
                var lookupCubicNew = new Dictionary<string, string>();


                foreach (var scan in coll)
                {
                    //TO Check Dimensions are proper
                    var clientConSettings = ClientHelper.GetClientSetupSettings(con.IdClient ?? 0, con.IdClient ?? 0);

                    // A single-item row with quantity 1 is built so that CheckItemUnits can apply
                    // the consignment's length unit and the client settings to the scanned
                    // dimensions.
                    ConsignmentRowImportDto item = new ConsignmentRowImportDto();
                    item.Length = scan.ScanEventWeightCheckLength ?? 0;
                    item.Width = scan.ScanEventWeightCheckWidth ?? 0;
                    item.Height = scan.ScanEventWeightCheckHeight ?? 0;
                    item.Qty = 1;
                    item.CubicQty = 1;
                    ConsignmentHelper.CheckItemUnits(new List<ConsignmentRowImportDto>() { item }, con.ConsignmentLengthUnitOfMeasure, clientConSettings);

                    // The scan is saved only when the conversion changed at least one dimension,
                    // so volume is computed below from the converted values.
                    if ((scan.ScanEventWeightCheckWidth ?? 0) != item.Width || (scan.ScanEventWeightCheckLength ?? 0) != item.Length || (scan.ScanEventWeightCheckHeight ?? 0) != item.Height)
                    {
                        scan.ScanEventWeightCheckLength = item.Length;
                        scan.ScanEventWeightCheckWidth = item.Width;
                        scan.ScanEventWeightCheckHeight = item.Height;
                        scan.Save();
                    }


                    if (scan.ScanEventEquipmentJson != string.Empty)
                    {
                        var lstEquipment = scan.ScanEventEquipmentJson.Deserialize<List<ScanEquipmentDto>>();
                        // Only the first list element is checked. A reference of IGNOREX or an
                        // equipment type of 0 leaves the scan out of the equipment lookup.
                        if (lstEquipment != null && lstEquipment.Count > 0 && lstEquipment[0].equipmentRefNumber != "IGNOREX" && lstEquipment[0].idEquipmentType != 0)//using ignorex to NOT to check equipments
                        {
                            // Keys are upper-cased, so scan values that differ only in case share
                            // one entry, and the newest qualifying scan keeps it.
                            if (!this.lookupEquipment.ContainsKey(scan.ScanValue.ToUpper()))
                            {
                                this.lookupEquipment.Add(scan.ScanValue.ToUpper(), new CheckForEquipmentChecksDto(scan, lstEquipment));
                            }
                        }
                    }


                    // A missing dimension counts as 0 and makes the product 0. For example, 2 × 3
                    // × 4 gives 24, but 2 × 3 × null gives 0.
                    var volume = (scan.ScanEventWeightCheckLength ?? 0) * (scan.ScanEventWeightCheckWidth ?? 0) * (scan.ScanEventWeightCheckHeight ?? 0);
                    var weight = scan.ScanEventWeight ?? 0;


                    if (volume > 0 || weight > 0)
                    {
                        if (volume > 0)
                        {
                            if (!lookupCubicNew.ContainsKey(scan.ScanValue))
                            {
                                lookupCubicNew.Add(scan.ScanValue, scan.ScanLocation);
                            }
                        }

                        if (weight > 0)
                        {
                            if (!lookupWeightNew.ContainsKey(scan.ScanValue))
                            {
                                lookupWeightNew.Add(scan.ScanValue, scan.ScanLocation);
                            }
                        }
                    }
                }

                // The second pass keeps, for each scan value, the first scan in newest-first order
                // whose volume or weight is positive and whose location equals the one recorded in
                // the first pass.
                foreach (var scan in coll)
                {
                    var volume = (scan.ScanEventWeightCheckLength ?? 0) * (scan.ScanEventWeightCheckWidth ?? 0) * (scan.ScanEventWeightCheckHeight ?? 0);
                    var weight = scan.ScanEventWeight ?? 0;


                    if (volume > 0 && lookupCubicNew.ContainsKey(scan.ScanValue) && lookupCubicNew[scan.ScanValue] == scan.ScanLocation)
                    {
                        if (!this.lookupCubic.ContainsKey(scan.ScanValue.ToUpper()))
                        {
                            this.lookupCubic.Add(scan.ScanValue.ToUpper(), new CheckForWeightCubicChecksDto(scan, volume, weight));
                        }

                        // Removing the key makes older scans with the same value fail the
                        // ContainsKey test, so only one scan per value is considered.
                        lookupCubicNew.Remove(scan.ScanValue);
                    }

                    if (weight > 0 && lookupWeightNew.ContainsKey(scan.ScanValue) && lookupWeightNew[scan.ScanValue] == scan.ScanLocation)
                    {
                        if (!this.lookupWeight.ContainsKey(scan.ScanValue.ToUpper()))
                        {
                            this.lookupWeight.Add(scan.ScanValue.ToUpper(), new CheckForWeightCubicChecksDto(scan, volume, weight));
                        }

                        lookupWeightNew.Remove(scan.ScanValue);
                    }
                }

                // Filling runs only when at least one weighed scan exists and there are fewer
                // weight entries than the consignment's total quantity. For example, with 3
                // entries and a total of 5, up to 2 items are added.
                if (lookupWeight.Count > 0)
                {
                    if (lookupWeight.Count < (con.ConsignmentTotalQty ?? 0))
                    {
                        foreach (ConsignmentRowSummary cs in con.ConsignmentRowSummaryCollectionByIdConsignment)
                        {
                            // A null status on a row or an item counts as Active.
                            if ((cs.ConsignmentRowSummaryStatus ?? DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt()) == DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                            {
                                foreach (ConsignmentItem ci in cs.ConsignmentItemCollectionByIdConsignmentRowSummary)
                                {
                                    if ((ci.ConsignmentItemStatus ?? DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt()) == DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                                    {
                                        // Items already covered by their scan code or their
                                        // alternate scan code get no derived entry.
                                        if (ci.ConsignmentScanCode != string.Empty && lookupWeight.ContainsKey(ci.ConsignmentScanCode.ToUpper()))
                                        {
                                            continue;
                                        }

                                        if (!string.IsNullOrEmpty(ci.ConsignmentAlternateScanCode) && lookupWeight.ContainsKey(ci.ConsignmentAlternateScanCode.ToUpper()))
                                        {
                                            continue;
                                        }

                                        // The weight falls back from the original weight to the
                                        // charge weight to Weight. For example, 20 spread over a
                                        // quantity of 4 gives 5 per item.
                                        var wgt = cs.ConsignmentRowOriginalWeight ?? cs.ConsignmentRowChargeWeight ?? cs.Weight;
                                        var wgtPerItem = (decimal)wgt / (decimal)cs.Quantity;
                                        // The cubic value is taken whole from the row and is not
                                        // divided by Quantity.
                                        var volPerItem = cs.ConsignmentRowChargeCubicQty ?? cs.Cubic ?? 0;

                                        // The key is the upper-cased scan code, and no scan event
                                        // is attached. A key already present is left as it is.
                                        if (!lookupWeight.ContainsKey(ci.ConsignmentScanCode.ToUpper()))
                                        {
                                            // The entry carries no scan event. Its weight is the
                                            // per-item value converted with ToInt.
                                            lookupWeight.Add(ci.ConsignmentScanCode.ToUpper(), new ScanEventHelper.CheckForWeightCubicChecksDto(null, volPerItem, wgtPerItem.ToInt()));
                                        }
                                        if (lookupWeight.Count >= (con.ConsignmentTotalQty ?? 0))
                                        {
                                            // The break leaves only the item loop of the current
                                            // row, and the outer loop then moves on to the next
                                            // row summary.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
