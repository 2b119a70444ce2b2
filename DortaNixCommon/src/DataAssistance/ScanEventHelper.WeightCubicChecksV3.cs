/*
 * Compares check-scan measurements against each active row summary of consignment con and raises
 * the row's dimensions, cubic and weight wherever the checked figures are larger. The measurements
 * come from lookupCubic and lookupWeight, keyed by upper-case scan code, and are matched to rows
 * through each row's active items. When GeneralHelper.ClientMobileReWeightCustomerOnly is true for
 * the client and the consignment has no parent, the increases go to the ConsignmentRowCharge*
 * fields and the base fields are left alone. Rows with one active item are updated in place; rows
 * with several items either split off one-unit rows or are updated in place. If anything changed,
 * the consignment is flagged, an export check request is raised and an information comment is
 * added.
 */
using EntitySpaces.Core;
using DortaNix.Common.Enumerator;
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using System.Web.Compilation;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        #region Check Weight Cubic ThreadedChecks V2
        partial class CheckForWeightCubicEquipmentChecksThreaded
        {
            /// <summary>
            /// Returns nothing and works only through side effects on con, its row summaries and
            /// the items. The lookups, con and scan are members of the enclosing class and must be
            /// populated before this runs. Checks only ever raise values: a checked volume or
            /// weight that is equal to or below the stored one leaves the row untouched. Rows are
            /// visited in collection order. Two flags gathered during the loop decide the follow-up
            /// steps at the end.
            /// </summary>
            private void CheckForWeightCubicChecksV3()
            {
                // Quantity given to every row split off in the multi-item branch, and also its
                // CubicQty and, when set, its ConsignmentRowChargeCubicQty.
                int splitRowQty = 1;
                decimal totalCubic = new decimal();
                int totalWeight = 0;
                foreach (string si in lookupCubic.Keys)
                {
                    totalCubic += lookupCubic[si].cubic;
                }

                foreach (string si in lookupWeight.Keys)
                {
                    totalWeight += lookupWeight[si].weight;
                }

                // Customer-only mode is decided per client. When it is on, base dimensions and
                // weight stay as entered, and the check results are written to the charge fields
                // instead.
                var isClientMobileReWeightCustomerOnly = GeneralHelper.ClientMobileReWeightCustomerOnly(con.IdClient.GetValueOrDefault(0));
                if (isClientMobileReWeightCustomerOnly)
                {
                    // Child consignments are always handled in normal mode. For example, with the
                    // client flag set and a parent id of 0 the mode stays on; with a parent id of
                    // 57 it is switched off for this consignment.
                    if (con.ConsignmentParentIdConsignment.GetValueOrDefault(0) > 0)
                    {
                        isClientMobileReWeightCustomerOnly = false;
                    }
                }

                // Saves the consignment totals as they stood before any check, in the three
                // PreCheck fields. A saved value is kept once it is non-zero, so a later pass does
                // not replace it with totals that have already been adjusted. Null and zero are
                // both treated as not yet saved.
                if (con.ConsignmentTotalCubicPreCheckWeightCube.GetValueOrDefault(0) == 0)
                    con.ConsignmentTotalCubicPreCheckWeightCube = con.ConsignmentTotalCubic;
                if (con.ConsignmentTotalWeightPreCheckWeightCube.GetValueOrDefault(0) == 0)
                    con.ConsignmentTotalWeightPreCheckWeightCube = con.ConsignmentTotalWeight;
                if (con.ConsignmentCustomerBaseTotalPreCheckWeightCube.GetValueOrDefault(0) == 0)
                    con.ConsignmentCustomerBaseTotalPreCheckWeightCube = con.ConsignmentCustomerBaseTotal;
                // createCheckHistory records weight changes made for single-item rows.
                // CubicCreateCheckHistory records cubic changes and also every change made in the
                // multi-item branch, whether it was to cubic or to weight. These two flags drive
                // the export request and the comments at the end.
                bool createCheckHistory = false, CubicCreateCheckHistory = false;
                foreach (ConsignmentRowSummary consignmentRowSummary in con.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A null status counts as Active through the GetValueOrDefault fallback. Rows
                    // with any other status are skipped entirely.
                    if (consignmentRowSummary.ConsignmentRowSummaryStatus.GetValueOrDefault(EnumExtensions.ToInt(ConsignmentItemStatus.Active)) == EnumExtensions.ToInt(ConsignmentItemStatus.Active))
                    {
                        // These collections are rebuilt for each row. cubicChecks and weightChecks
                        // hold the distinct checks matched in this row. cItems holds the row's
                        // active items. CubicChanges maps each matched item to its check, whether
                        // that check came from the cubic lookup or the weight lookup.
                        var weightChecks = new List<CheckForWeightCubicChecksDto>();
                        var cubicChecks = new List<CheckForWeightCubicChecksDto>();
                        var cItems = new List<ConsignmentItem>();
                        Dictionary<ConsignmentItem, CheckForWeightCubicChecksDto> CubicChanges = new Dictionary<ConsignmentItem, CheckForWeightCubicChecksDto>();
                        foreach (ConsignmentItem cItem in consignmentRowSummary.ConsignmentItemCollectionByIdConsignmentRowSummary)
                        {
                            // Items use the same rule as rows: a null status counts as Active, and
                            // only active items are matched and counted.
                            if (cItem.ConsignmentItemStatus.GetValueOrDefault(EnumExtensions.ToInt(ConsignmentItemStatus.Active)) == EnumExtensions.ToInt(ConsignmentItemStatus.Active))
                            {
                                cItems.Add(cItem);
                                // The scan code is upper-cased, and up to two leading zeros are
                                // tried if the code is not found. For example, "AB12" is tried as
                                // "AB12", then "0AB12", then "00AB12". If none of these matches,
                                // cKey is left as "00AB12".
                                var cKey = cItem.ConsignmentScanCode.ToUpper();
                                if (!lookupCubic.ContainsKey(cKey)) cKey = "0" + cKey;
                                if (!lookupCubic.ContainsKey(cKey)) cKey = "0" + cKey;
                                // A cubic entry counts only when its scanEvent is non-null.
                                // Otherwise the item falls through to the alternate scan code and
                                // then to the weight lookup.
                                if (lookupCubic.ContainsKey(cKey) && lookupCubic[cKey].scanEvent != null)
                                {
                                    // A check already recorded for this row is not recorded again.
                                    // A later item that maps to the same check therefore gets no
                                    // entry in CubicChanges and is ignored in the multi-item
                                    // branch.
                                    if (!cubicChecks.Contains(lookupCubic[cKey]))
                                    {
                                        cubicChecks.Add(lookupCubic[cKey]);
                                        CubicChanges.Add(cItem, lookupCubic[cKey]);
                                    }
                                }
                                else
                                {
                                    // The alternate scan code is only upper-cased; unlike the main
                                    // code, no zero-padded variants are tried.
                                    if (cItem.ConsignmentAlternateScanCode != null && lookupCubic.ContainsKey(cItem.ConsignmentAlternateScanCode.ToUpper()) && lookupCubic[cItem.ConsignmentAlternateScanCode.ToUpper()].scanEvent != null)
                                    {
                                        if (!cubicChecks.Contains(lookupCubic[cItem.ConsignmentAlternateScanCode.ToUpper()]))
                                        {
                                            cubicChecks.Add(lookupCubic[cItem.ConsignmentAlternateScanCode.ToUpper()]);
                                            CubicChanges.Add(cItem, lookupCubic[cItem.ConsignmentAlternateScanCode.ToUpper()]);
                                        }
                                    }
                                    else
                                    {
                                        // The weight lookup is tried only when no usable cubic
                                        // check was found for the item. It starts again from the
                                        // plain upper-case scan code, with the same two-zero
                                        // padding.
                                        cKey = cItem.ConsignmentScanCode.ToUpper();
                                        if (!lookupWeight.ContainsKey(cKey)) cKey = "0" + cKey;
                                        if (!lookupWeight.ContainsKey(cKey)) cKey = "0" + cKey;
                                        if (lookupWeight.ContainsKey(cKey))
                                        {
                                            if (!weightChecks.Contains(lookupWeight[cKey]))
                                            {
                                                weightChecks.Add(lookupWeight[cKey]);
                                                // Weight matches are also stored in CubicChanges.
                                                // This lets the multi-item branch compare both
                                                // volume and weight for such an item, but only when
                                                // some other item in the row matched a cubic check.
                                                CubicChanges.Add(cItem, lookupWeight[cKey]);
                                            }
                                        }
                                        else
                                        {
                                            // The alternate scan code in the weight lookup is
                                            // unpadded, and a check already in weightChecks is
                                            // skipped.
                                            if (cItem.ConsignmentAlternateScanCode != null && lookupWeight.ContainsKey(cItem.ConsignmentAlternateScanCode.ToUpper()) && !weightChecks.Contains(lookupWeight[cItem.ConsignmentAlternateScanCode.ToUpper()]))
                                            {
                                                weightChecks.Add(lookupWeight[cItem.ConsignmentAlternateScanCode.ToUpper()]);
                                                CubicChanges.Add(cItem, lookupWeight[cItem.ConsignmentAlternateScanCode.ToUpper()]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Single-item row: the one matched check, if there is one, is applied
                        // straight to the row, and the row's quantity is never changed.
                        if (cItems.Count == 1)
                        {
                            // Values are read from the item's parent row summary, and the writes
                            // go to the loop's consignmentRowSummary.
                            var thisRowSummary = cItems[0].UpToConsignmentRowSummaryByIdConsignmentRowSummary;
                            CheckForWeightCubicChecksDto check = null;
                            // A weight check is taken first, but it is replaced by the cubic check
                            // when one exists. The weight comparison below then uses the scan
                            // event weight of that cubic check.
                            if (weightChecks.Count > 0)
                                check = weightChecks[0];

                            if (cubicChecks.Count > 0)
                            {
                                var check2 = cubicChecks[0];
                                check = check2;

                                // Volumes are length × width × height, with each null dimension
                                // counted as 0. If any stored dimension is missing, the stored
                                // volume is 0 and any positive checked volume exceeds it.
                                var totalVol = thisRowSummary.Length.GetValueOrDefault(0) * thisRowSummary.Width.GetValueOrDefault(0)
                                    * thisRowSummary.Height.GetValueOrDefault(0);
                                var totalCheckVol = check2.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0) * check2.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0)
                                     * check2.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);

                                if (isClientMobileReWeightCustomerOnly)
                                {
                                    // Each charge dimension falls back to its own base dimension.
                                    // For example, charge L null with base L 10, charge W 5, and
                                    // charge H null with base H 2 gives 10 × 5 × 2 = 100.
                                    var totalChargeVol = thisRowSummary.ConsignmentRowChargeLength.GetValueOrDefault(thisRowSummary.Length.GetValueOrDefault(0))
                                        * thisRowSummary.ConsignmentRowChargeWidth.GetValueOrDefault(thisRowSummary.Width.GetValueOrDefault(0))
                                        * thisRowSummary.ConsignmentRowChargeHeight.GetValueOrDefault(thisRowSummary.Height.GetValueOrDefault(0));
                                    // Only a larger checked volume replaces the charge dimensions.
                                    // For example, with a check of 1.2 × 1 × 1 = 1.2 against a
                                    // charge volume of 1.0, the three charge dimensions become
                                    // 1.2, 1 and 1. ChargeCubic is then L × W × H × Quantity, so
                                    // 3.6 for a quantity of 3.
                                    if (totalCheckVol > totalChargeVol)
                                    {
                                        consignmentRowSummary.ConsignmentRowChargeLength = check2.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                        consignmentRowSummary.ConsignmentRowChargeWidth = check2.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                        consignmentRowSummary.ConsignmentRowChargeHeight = check2.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                        consignmentRowSummary.ConsignmentRowChargeCubicQty = consignmentRowSummary.Quantity;
                                        consignmentRowSummary.ConsignmentRowChargeCubic = consignmentRowSummary.ConsignmentRowChargeLength * consignmentRowSummary.ConsignmentRowChargeWidth * consignmentRowSummary.ConsignmentRowChargeHeight * consignmentRowSummary.ConsignmentRowChargeCubicQty;
                                        CubicCreateCheckHistory = true;
                                    }
                                }
                                else
                                {
                                    // In normal mode the base dimensions are overwritten, and
                                    // Cubic is recalculated over the whole row quantity.
                                    if (totalCheckVol > totalVol)
                                    {
                                        consignmentRowSummary.Length = check2.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                        consignmentRowSummary.Width = check2.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                        consignmentRowSummary.Height = check2.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                        consignmentRowSummary.CubicQty = consignmentRowSummary.Quantity;
                                        consignmentRowSummary.Cubic = consignmentRowSummary.Length * consignmentRowSummary.Width * consignmentRowSummary.Height * consignmentRowSummary.CubicQty;
                                        CubicCreateCheckHistory = true;
                                    }
                                }
                            }

                            // The check weight is treated as a per-unit figure and is compared
                            // with the row weight divided by its quantity.
                            if (check != null && check.scanEvent != null)
                            {
                                // The quantity is QuantityDecimal, or Quantity when that is null.
                                // A quantity of zero or less skips the weight check, so the
                                // division below never divides by zero.
                                if ((thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity) > 0)
                                {
                                    // For example, with a row weight of 30 and a quantity of 3,
                                    // the per-unit weight is 10. A check weight of 12 exceeds it,
                                    // so WeightDecimal becomes 12 × 3 = 36.
                                    decimal weightPerQuantity = (thisRowSummary.WeightDecimal.GetValueOrDefault(thisRowSummary.Weight) / (thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity));
                                    decimal checkWeight = check.scanEvent.ScanEventWeight.GetValueOrDefault(0);
                                    if (isClientMobileReWeightCustomerOnly)
                                    {
                                        // The baseline is the charge weight, or the base weight
                                        // passed through TrimZeroWithMinMax and ToInt when no
                                        // charge weight is set, divided by the quantity. For
                                        // example, with a charge weight of 20 and a quantity of 2
                                        // the baseline is 10, and a check weight of 11 sets the
                                        // charge weight to 11 × 2 = 22.
                                        weightPerQuantity = (thisRowSummary.ConsignmentRowChargeWeight.GetValueOrDefault(thisRowSummary.WeightDecimal.GetValueOrDefault(thisRowSummary.Weight).TrimZeroWithMinMax().ToInt())) / (thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity);
                                        if (checkWeight > weightPerQuantity)
                                        {
                                            consignmentRowSummary.ConsignmentRowChargeWeight = (check.scanEvent.ScanEventWeight.GetValueOrDefault(0) * (thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity)).TrimZeroWithMinMax().ToInt();
                                            createCheckHistory = true;
                                        }
                                    }
                                    else
                                    {
                                        if (checkWeight > weightPerQuantity)
                                        {
                                            consignmentRowSummary.WeightDecimal = (check.scanEvent.ScanEventWeight.GetValueOrDefault(0) * (thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity));
                                            createCheckHistory = true;
                                        }
                                    }


                                }
                            }
                        }
                        else if (cItems.Count > 1)
                        {
                            // Multi-item rows are handled only when at least one cubic check
                            // matched. A row whose items matched weight checks alone gets no
                            // change.
                            if (cubicChecks.Count > 0)
                            {
                                List<decimal> totalCubicList = new List<decimal>();
                                foreach (ConsignmentItem cItem in cItems)
                                {
                                    var thisRowSummary = cItem.UpToConsignmentRowSummaryByIdConsignmentRowSummary;
                                    if (CubicChanges.ContainsKey(cItem) && CubicChanges[cItem].scanEvent != null)
                                    {
                                        var check = CubicChanges[cItem];
                                        var totalVol = thisRowSummary.Length.GetValueOrDefault(0) * thisRowSummary.Width.GetValueOrDefault(0)
                                     * thisRowSummary.Height.GetValueOrDefault(0);
                                        var totalCheckVol = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0) * check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0)
                                             * check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);

                                        if (totalCheckVol > totalVol)
                                        {
                                            totalCubicList.Add(totalCheckVol);
                                        }
                                    }
                                }
                                if (totalCubicList.Count == 1000001)
                                {
                                    foreach (ConsignmentItem cItem in cItems)
                                    {
                                        var thisRowSummary = cItem.UpToConsignmentRowSummaryByIdConsignmentRowSummary;
                                        if (CubicChanges.ContainsKey(cItem) && CubicChanges[cItem].scanEvent != null)
                                        {
                                            var check = CubicChanges[cItem];
                                            var totalVol = thisRowSummary.Length.GetValueOrDefault(0) * thisRowSummary.Width.GetValueOrDefault(0)
                                         * thisRowSummary.Height.GetValueOrDefault(0);
                                            var totalCheckVol = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0) * check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0)
                                                 * check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);

                                            if (isClientMobileReWeightCustomerOnly)
                                            {
                                                var totalChargeVol = thisRowSummary.ConsignmentRowChargeLength.GetValueOrDefault(thisRowSummary.Length.GetValueOrDefault(0)) * thisRowSummary.ConsignmentRowChargeWidth.GetValueOrDefault(thisRowSummary.Width.GetValueOrDefault(0))
                                               * thisRowSummary.ConsignmentRowChargeHeight.GetValueOrDefault(thisRowSummary.Height.GetValueOrDefault(0));
                                                if (totalCheckVol > totalChargeVol)
                                                {
                                                    consignmentRowSummary.ConsignmentRowChargeLength = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                                    consignmentRowSummary.ConsignmentRowChargeWidth = check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                                    consignmentRowSummary.ConsignmentRowChargeHeight = check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                                    consignmentRowSummary.ConsignmentRowChargeCubicQty = consignmentRowSummary.Quantity;
                                                    consignmentRowSummary.ConsignmentRowChargeCubic = consignmentRowSummary.ConsignmentRowChargeLength * consignmentRowSummary.ConsignmentRowChargeWidth * consignmentRowSummary.ConsignmentRowChargeHeight * consignmentRowSummary.ConsignmentRowChargeCubicQty;
                                                    CubicCreateCheckHistory = true;
                                                }

                                            }
                                            else
                                            {
                                                if (totalCheckVol > totalVol)
                                                {
                                                    consignmentRowSummary.Length = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                                    consignmentRowSummary.Width = check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                                    consignmentRowSummary.Height = check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                                    consignmentRowSummary.CubicQty = consignmentRowSummary.Quantity;
                                                    consignmentRowSummary.Cubic = consignmentRowSummary.Length * consignmentRowSummary.Width * consignmentRowSummary.Height * consignmentRowSummary.CubicQty;
                                                    CubicCreateCheckHistory = true;
                                                }
                                            }
                                        }
                                    }
                                    continue;
                                }
                                // Each item that has a recorded check is compared on its own. A
                                // qualifying item is moved onto a new one-unit row while the
                                // original row shrinks by one, or the row is updated in place once
                                // one unit or fewer is left.
                                foreach (ConsignmentItem cItem in cItems)
                                {
                                    var thisRowSummary = cItem.UpToConsignmentRowSummaryByIdConsignmentRowSummary;
                                    if (CubicChanges.ContainsKey(cItem) && CubicChanges[cItem].scanEvent != null)
                                    {
                                        var check = CubicChanges[cItem];
                                        var totalVol = thisRowSummary.Length.GetValueOrDefault(0) * thisRowSummary.Width.GetValueOrDefault(0)
                                     * thisRowSummary.Height.GetValueOrDefault(0);
                                        var totalCheckVol = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0) * check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0)
                                             * check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);

                                        if (isClientMobileReWeightCustomerOnly)
                                        {
                                            // Unlike the single-item path, a null charge dimension
                                            // counts as 0 here rather than falling back to the
                                            // base dimension. A row with no charge dimensions
                                            // therefore has a charge volume of 0.
                                            var totalChargeVol = thisRowSummary.ConsignmentRowChargeLength.GetValueOrDefault(0) * thisRowSummary.ConsignmentRowChargeWidth.GetValueOrDefault(0)
                                          * thisRowSummary.ConsignmentRowChargeHeight.GetValueOrDefault(0);
                                            var changeWeight = false;
                                            var changeCubic = false;

                                            // For example, with a base volume of 1.0, no charge
                                            // dimensions (charge volume 0) and a checked volume of
                                            // 1.2, changeCubic becomes true. If the charge volume
                                            // equals the base volume, no cubic change is made.
                                            if (totalCheckVol > totalVol && totalVol != totalChargeVol)
                                            {
                                                changeCubic = true;
                                            }

                                            // When a charge weight is set, the item's check.weight
                                            // is compared with the per-unit charge weight, found
                                            // by converting the charge weight to text and then to
                                            // a decimal before dividing by the quantity.
                                            if (consignmentRowSummary.ConsignmentRowChargeWeight.GetValueOrDefault(0) != 0)
                                            {
                                                var aWeight = check.weight;
                                                if (aWeight > (thisRowSummary.ConsignmentRowChargeWeight.GetValueOrDefault(thisRowSummary.WeightDecimal.GetValueOrDefault(thisRowSummary.Weight).ToString().ToInt()).ToString().ToDecimal(0)) / (thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity))
                                                {
                                                    changeWeight = true;
                                                }
                                            }
                                            // If the charge weight did not trigger a change, or is
                                            // not set, the check is also compared with the
                                            // per-unit base weight. Either comparison alone is
                                            // enough to trigger a change.
                                            if (!changeWeight)
                                            {
                                                if (check.weight > ((thisRowSummary.WeightDecimal).GetValueOrDefault((decimal)thisRowSummary.Weight) / (thisRowSummary.QuantityDecimal).GetValueOrDefault(thisRowSummary.Quantity)))
                                                {
                                                    changeWeight = true;
                                                }
                                            }
                                            if (changeCubic || changeWeight)
                                            {
                                                //Create new row
                                                if ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1 > 0)
                                                {
                                                    // The weight and charge weight must be reduced
                                                    // before QuantityDecimal is lowered, because both
                                                    // divide by the old quantity. For example, with
                                                    // QuantityDecimal 4, weight 40 and charge weight 48,
                                                    // the row keeps 10 × 3 = 30 and 48 / 4 × 3 = 36.
                                                    consignmentRowSummary.WeightDecimal = ((consignmentRowSummary.WeightDecimal).GetValueOrDefault((decimal)consignmentRowSummary.Weight) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity)) * ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1);

                                                    if (consignmentRowSummary.ConsignmentRowChargeWeight.GetValueOrDefault(0) > 0)
                                                        consignmentRowSummary.ConsignmentRowChargeWeight = (consignmentRowSummary.ConsignmentRowChargeWeight.GetValueOrDefault(0).ToString().ToDecimal(0) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(1) * ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1)).TrimZeroWithMinMax().ToInt();

                                                    // The cubic quantities follow the reduced quantity,
                                                    // so both cubic totals now cover only the units that
                                                    // stay on this row.
                                                    consignmentRowSummary.QuantityDecimal = ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1);
                                                    consignmentRowSummary.ConsignmentRowChargeCubicQty = consignmentRowSummary.QuantityDecimal;
                                                    consignmentRowSummary.ConsignmentRowChargeCubic = consignmentRowSummary.ConsignmentRowChargeLength * consignmentRowSummary.ConsignmentRowChargeWidth * consignmentRowSummary.ConsignmentRowChargeHeight * consignmentRowSummary.ConsignmentRowChargeCubicQty;

                                                    consignmentRowSummary.CubicQty = consignmentRowSummary.QuantityDecimal;
                                                    consignmentRowSummary.Cubic = consignmentRowSummary.Length.GetValueOrDefault(0) * consignmentRowSummary.Width.GetValueOrDefault(0) * consignmentRowSummary.Height.GetValueOrDefault(0) * consignmentRowSummary.CubicQty;

                                                    // The new row is added to the consignment's row
                                                    // collection and filled by Clone. Fields set after
                                                    // the Clone call take precedence over whatever it
                                                    // copies.
                                                    ConsignmentRowSummary newRow = thisRowSummary.UpToConsignmentByIdConsignment.ConsignmentRowSummaryCollectionByIdConsignment.AddNew();
                                                    thisRowSummary.Clone(newRow);
                                                    // splitRowQty is 1 throughout, so QuantityDecimal and
                                                    // Quantity agree on the new row.
                                                    newRow.QuantityDecimal = splitRowQty;
                                                    newRow.Quantity = 1;
                                                    // The new row takes the checked dimensions as charge
                                                    // dimensions only when the volume triggered the
                                                    // change. Otherwise it keeps whatever Clone gave it.
                                                    if (changeCubic)
                                                    {
                                                        newRow.ConsignmentRowChargeLength = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                                        newRow.ConsignmentRowChargeWidth = check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                                        newRow.ConsignmentRowChargeHeight = check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                                        newRow.ConsignmentRowChargeCubicQty = splitRowQty;
                                                        newRow.ConsignmentRowChargeCubic = newRow.ConsignmentRowChargeLength * newRow.ConsignmentRowChargeWidth * newRow.ConsignmentRowChargeHeight * newRow.ConsignmentRowChargeCubicQty;
                                                    }
                                                    newRow.CubicQty = splitRowQty;
                                                    newRow.IdConsignment = consignmentRowSummary.IdConsignment;
                                                    // The original row's weight divided by its reduced
                                                    // quantity is the per-unit weight, for example 30 /
                                                    // 3 = 10. The new one-unit row therefore starts with
                                                    // 10.
                                                    newRow.WeightDecimal = ((consignmentRowSummary.WeightDecimal).GetValueOrDefault((decimal)consignmentRowSummary.Weight) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(1));
                                                    // The check weight becomes the new row's charge
                                                    // weight only when it exceeds that per-unit weight.
                                                    // The base weight stays at the per-unit figure.
                                                    if (check.weight > (newRow.WeightDecimal).GetValueOrDefault((decimal)newRow.Weight))
                                                    {
                                                        newRow.ConsignmentRowChargeWeight = (check.weight);
                                                    }
                                                    // The new row is saved before its
                                                    // IdConsignmentRowSummary is read to repoint the
                                                    // item. The source row is also saved, so both rows
                                                    // are persisted as a split pair.
                                                    newRow.Save();

                                                    thisRowSummary.Save();
                                                    cItem.IdConsignmentRowSummary = newRow.IdConsignmentRowSummary;
                                                }
                                                else
                                                {
                                                    //Update Existing Row
                                                    if (changeCubic)
                                                    {
                                                        // In the update-in-place case, the checked
                                                        // dimensions become the charge dimensions only when
                                                        // the volume triggered the change. ChargeCubic is
                                                        // recalculated over Quantity.
                                                        consignmentRowSummary.ConsignmentRowChargeLength = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                                        consignmentRowSummary.ConsignmentRowChargeWidth = check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                                        consignmentRowSummary.ConsignmentRowChargeHeight = check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                                        consignmentRowSummary.ConsignmentRowChargeCubicQty = consignmentRowSummary.Quantity;
                                                        consignmentRowSummary.ConsignmentRowChargeCubic = consignmentRowSummary.ConsignmentRowChargeLength * consignmentRowSummary.ConsignmentRowChargeWidth * consignmentRowSummary.ConsignmentRowChargeHeight * consignmentRowSummary.ConsignmentRowChargeCubicQty;
                                                    }


                                                    // The baseline is the per-unit charge weight,
                                                    // falling back to the base weight converted to int.
                                                    // When the check exceeds it, the charge weight
                                                    // becomes the check weight times the quantity,
                                                    // passed through TrimZeroWithMinMax and ToInt.
                                                    if ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) > 0)
                                                    {
                                                        if (check.weight > ((consignmentRowSummary.ConsignmentRowChargeWeight.GetValueOrDefault(consignmentRowSummary.WeightDecimal.GetValueOrDefault(consignmentRowSummary.Weight).ToString().ToInt()).ToString().ToDecimal(0)) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity)))
                                                        {
                                                            consignmentRowSummary.ConsignmentRowChargeWeight = (check.weight * (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity)).TrimZeroWithMinMax().ToInt();
                                                        }
                                                    }
                                                }
                                                // The flag is set whenever a cubic or weight change
                                                // was detected, even if the comparison just above
                                                // leaves the weight unchanged.
                                                CubicCreateCheckHistory = true;
                                            }
                                        }
                                        else
                                        {
                                            // In normal mode only a larger checked volume leads to
                                            // a split or an update. A heavier check weight alone
                                            // changes nothing for this item.
                                            if (totalCheckVol > totalVol)
                                            {
                                                if ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1 > 0)
                                                {
                                                    // As in the customer-only split, the weight is
                                                    // reduced before the quantity drops. For example, a
                                                    // quantity of 3 with a weight of 30 leaves the row
                                                    // with 10 × 2 = 20 and a quantity of 2.
                                                    consignmentRowSummary.WeightDecimal = ((consignmentRowSummary.WeightDecimal).GetValueOrDefault((decimal)consignmentRowSummary.Weight) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity)) * ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1);
                                                    consignmentRowSummary.QuantityDecimal = ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) - 1);
                                                    consignmentRowSummary.CubicQty = consignmentRowSummary.QuantityDecimal;
                                                    consignmentRowSummary.Cubic = consignmentRowSummary.Length * consignmentRowSummary.Width * consignmentRowSummary.Height * consignmentRowSummary.CubicQty;


                                                    ConsignmentRowSummary newRow = thisRowSummary.UpToConsignmentByIdConsignment.ConsignmentRowSummaryCollectionByIdConsignment.AddNew();
                                                    thisRowSummary.Clone(newRow);
                                                    newRow.QuantityDecimal = splitRowQty;
                                                    newRow.Quantity = 1;
                                                    // The new row takes the checked dimensions as its
                                                    // base dimensions, and its Cubic covers a single
                                                    // unit.
                                                    newRow.Length = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                                    newRow.Width = check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                                    newRow.Height = check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                                    newRow.CubicQty = splitRowQty;
                                                    newRow.Cubic = newRow.Length.GetValueOrDefault(0) * newRow.Width.GetValueOrDefault(0) * newRow.Height.GetValueOrDefault(0) * newRow.CubicQty;
                                                    newRow.IdConsignment = consignmentRowSummary.IdConsignment;
                                                    // The new row starts at the per-unit weight of the
                                                    // reduced row, for example 20 / 2 = 10. It takes the
                                                    // check weight instead only when the check is
                                                    // heavier than that figure.
                                                    newRow.WeightDecimal = (consignmentRowSummary.WeightDecimal).GetValueOrDefault((decimal)consignmentRowSummary.Weight) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(1);
                                                    if ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) > 0)
                                                    {
                                                        if (check.weight > ((consignmentRowSummary.WeightDecimal).GetValueOrDefault((decimal)consignmentRowSummary.Weight) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity)))
                                                        {
                                                            newRow.WeightDecimal = check.weight;
                                                        }
                                                    }
                                                    // The new row is saved before the item is repointed
                                                    // to the id it receives.
                                                    newRow.Save();
                                                    cItem.IdConsignmentRowSummary = newRow.IdConsignmentRowSummary;
                                                }
                                                else
                                                {
                                                    // With one unit or fewer left, the row itself takes
                                                    // the checked dimensions, and Cubic is recalculated
                                                    // over Quantity.
                                                    consignmentRowSummary.Length = check.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                                    consignmentRowSummary.Width = check.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                                    consignmentRowSummary.Height = check.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                                    consignmentRowSummary.CubicQty = consignmentRowSummary.Quantity;
                                                    consignmentRowSummary.Cubic = consignmentRowSummary.Length * consignmentRowSummary.Width * consignmentRowSummary.Height * consignmentRowSummary.CubicQty;

                                                    if ((consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity) > 0)
                                                    {
                                                        // A heavier check weight replaces the row weight
                                                        // with the check weight times the quantity. For
                                                        // example, a check of 12 with a quantity of 1 gives
                                                        // 12.
                                                        if (check.weight > ((consignmentRowSummary.WeightDecimal).GetValueOrDefault((decimal)consignmentRowSummary.Weight) / (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity)))
                                                        {
                                                            consignmentRowSummary.WeightDecimal = (check.weight) * (consignmentRowSummary.QuantityDecimal).GetValueOrDefault(consignmentRowSummary.Quantity);

                                                        }
                                                    }
                                                }
                                                CubicCreateCheckHistory = true;
                                            }
                                        }
                                    }

                                }
                                continue;
                            }
                        }
                    }
                }
                // These steps run once, after every row has been handled. The consignment is
                // flagged as weight/cube checked, and an export check request is raised with
                // reason Update and the scanning user's id, which is 0 when the id is null.
                if (createCheckHistory || CubicCreateCheckHistory)
                {
                    con.ConsignmentCheckWeightCubePerformed = true;
                    ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.Update, string.Empty, scan.IdUser.GetValueOrDefault(0)); //Check Weight or Cubic
                }
                if (createCheckHistory)
                {
                    // Each kind of change gets its own information comment, carrying the scanning
                    // user's name together with the scan date and time zone.
                    string comment = string.Format("Weight updated via 'Check Weight Scan Action'-{0}", scan.ScanEventByUsername);
                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient.GetValueOrDefault(0), ConsignmentCommentType.Information, comment, scan.IdUser.GetValueOrDefault(0), scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0));
                }
                if (CubicCreateCheckHistory)
                {
                    // The cubic comment is also added for multi-item changes that were triggered
                    // only by weight, because that branch sets CubicCreateCheckHistory.
                    string comment = string.Format("Cubic updated via 'Check Cubic Scan Action'-{0}", scan.ScanEventByUsername);
                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient.GetValueOrDefault(0), ConsignmentCommentType.Information, comment, scan.IdUser.GetValueOrDefault(0), scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0));
                }
            }
        }
        #endregion ThreadedChecks
    }
}
