/*
 * Compares check-scan measurements held in lookupCubic and lookupWeight with each active row
 * summary of the consignment con, and raises a row's cubic or weight when the scanned totals
 * exceed what is recorded. Items are matched to lookup entries by scan code, with zero-padded and
 * alternate-code fallbacks, and their cubic and weight are summed per row. For clients that
 * GeneralHelper.ClientMobileReWeightCustomerOnly reports on, and only on consignments without a
 * parent, the ConsignmentRowCharge fields are changed; otherwise the row's own dimensions and
 * weight are. Pre-check totals are captured first, and any change flags the consignment, requests
 * an export check and adds a user comment.
 */
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        private partial class CheckForWeightCubicEquipmentChecksThreaded
        {
            /// <summary>
            /// Reads lookupCubic, lookupWeight, con and scan from the enclosing instance, so these
            /// must be set before the call; nothing is returned and all results are written onto
            /// con, its row summaries, the export check request and the comment helper.
            /// </summary>
            private void CheckForWeightCubicChecksV2()
            {
                // Used as each of length, width and height when a row holds several distinct
                // scanned cubic values: 1 x 1 x 1 x CubicQty leaves the summed cubic as the row's
                // cubic, e.g. items scanned at 0.2 and 0.3 give 1 x 1 x 1 x 0.5 = 0.5.
                var overRideValue = 1;

                decimal overRideCubicLength = 0;
                var overRideWeightLength = 0;

                foreach (var key in lookupCubic.Keys)
                {
                    var bob = lookupCubic[key];
                    overRideCubicLength += bob.cubic;
                }

                foreach (var key in lookupWeight.Keys)
                {
                    overRideWeightLength += lookupWeight[key].weight;
                }

                // A null client id is passed as 0.
                var mobileRebootCustomer = GeneralHelper.ClientMobileReWeightCustomerOnly(con.IdClient ?? 0);

                if (mobileRebootCustomer)
                {
                    // A consignment with a parent goes down the standard path, so its own Length,
                    // Width, Height and Weight are updated rather than the charge fields.
                    if ((con.ConsignmentParentIdConsignment ?? 0) > 0)
                        mobileRebootCustomer = false;
                }

                // Each snapshot is written only while it is null or 0, so a repeated run keeps the
                // first captured values instead of recording totals that an earlier check may
                // already have raised.
                if ((con.ConsignmentTotalCubicPreCheckWeightCube ?? 0) == 0)
                    con.ConsignmentTotalCubicPreCheckWeightCube = con.ConsignmentTotalCubic;
                if ((con.ConsignmentTotalWeightPreCheckWeightCube ?? 0) == 0)
                    con.ConsignmentTotalWeightPreCheckWeightCube = con.ConsignmentTotalWeight;

                if ((con.ConsignmentCustomerBaseTotalPreCheckWeightCube ?? 0) == 0)
                    con.ConsignmentCustomerBaseTotalPreCheckWeightCube = con.ConsignmentCustomerBaseTotal;


                // Collected across all rows and read after the loop to decide on the export check
                // request and the comments.
                var weightChecked = false;
                var cubicChecked = false;

                foreach (var consignmentSummary in con.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A null row status counts as Active; rows with any other status are skipped
                    // and keep their values.
                    if ((consignmentSummary.ConsignmentRowSummaryStatus ?? EnumExtensions.ToInt(Enumerator.ConsignmentItemStatus.Active)) == EnumExtensions.ToInt(Enumerator.ConsignmentItemStatus.Active))
                    {

                        // These totals and the entries below are reset for each row, so scans
                        // never carry over from one row to the next.
                        decimal cubicOverride = 0;
                        int weightOverride = 0;

                        // Holds the first lookup entry that made the running total positive; its
                        // scan event supplies the dimensions when the row has a single item or a
                        // single distinct cubic value.
                        CheckForWeightCubicChecksDto cubicDtoPass = null;
                        CheckForWeightCubicChecksDto weightDtoPass = null;

                        // Distinct positive cubic values scanned for this row; a single value
                        // means the items measured alike, so one set of scanned dimensions times
                        // the row quantity is used.
                        List<decimal> checkList = new List<decimal>();

                        foreach (var consignmentItem in consignmentSummary
                            .ConsignmentItemCollectionByIdConsignmentRowSummary)
                        {
                            // A null item status also counts as Active.
                            if ((consignmentItem.ConsignmentItemStatus ?? EnumExtensions.ToInt(Enumerator.ConsignmentItemStatus.Active)) == EnumExtensions.ToInt(Enumerator.ConsignmentItemStatus.Active))
                            {
                                // Looks up the code as given, then with one leading "0", then with
                                // two. After that it tries the alternate scan code, upper-cased
                                // and with no zero padding. ToUpper throws if the scan code is
                                // null; a null alternate code is skipped.
                                var scanCode = consignmentItem.ConsignmentScanCode.ToUpper();

                                if (!lookupCubic.ContainsKey(scanCode))
                                {
                                    scanCode = "0" + scanCode;
                                }

                                if (!lookupCubic.ContainsKey(scanCode))
                                {
                                    scanCode = "0" + scanCode;
                                }
                                // Only the last form tried is looked up: for a code "123" where
                                // neither "123" nor "0123" is a key, the entry under "00123" is
                                // used if present.
                                if (lookupCubic.ContainsKey(scanCode))
                                {
                                    var cubic = lookupCubic[scanCode].cubic;
                                    cubicOverride += cubic;

                                    // Zero values and repeats are left out, so three items scanned
                                    // at 0.2 give a list holding just 0.2.
                                    if (cubic > 0 && !checkList.Contains(cubic))
                                    {
                                        checkList.Add(cubic);
                                    }

                                    // Later items still add to the total but do not replace the
                                    // entry already kept.
                                    if (cubicOverride > 0 && cubicDtoPass == null)
                                    { cubicDtoPass = lookupCubic[scanCode]; }

                                }
                                else if (consignmentItem.ConsignmentAlternateScanCode != null && lookupCubic.ContainsKey(consignmentItem.ConsignmentAlternateScanCode.ToUpper()))
                                {
                                    // Each item adds to the cubic total at most once, from either
                                    // a padded form of its scan code or its alternate code.
                                    var cubic = lookupCubic[consignmentItem.ConsignmentAlternateScanCode.ToUpper()].cubic;
                                    cubicOverride += cubic;

                                    if (cubic > 0 && !checkList.Contains(cubic))
                                    {
                                        checkList.Add(cubic);
                                    }


                                    if (cubicOverride > 0 && cubicDtoPass == null)
                                    { cubicDtoPass = lookupCubic[consignmentItem.ConsignmentAlternateScanCode.ToUpper()]; }
                                }

                                // The code is reset to its unpadded form because the padding added
                                // for the cubic lookup would otherwise carry over; the weight
                                // lookup repeats the fallbacks on its own, so an item may match
                                // cubic under one code and weight under another.
                                scanCode = consignmentItem.ConsignmentScanCode.ToUpper();
                                if (!lookupWeight.ContainsKey(scanCode))
                                {
                                    scanCode = "0" + scanCode;
                                }

                                if (!lookupWeight.ContainsKey(scanCode))
                                {
                                    scanCode = "0" + scanCode;
                                }
                                if (lookupWeight.ContainsKey(scanCode))
                                {
                                    // Weights are whole numbers and are summed as int.
                                    weightOverride += lookupWeight[scanCode].weight;
                                    if (weightOverride > 0 && weightDtoPass == null)
                                    { weightDtoPass = lookupWeight[scanCode]; }
                                }
                                else if (consignmentItem.ConsignmentAlternateScanCode != null && lookupWeight.ContainsKey(consignmentItem.ConsignmentAlternateScanCode.ToUpper()))
                                {
                                    weightOverride += lookupWeight[consignmentItem.ConsignmentAlternateScanCode.ToUpper()].weight;

                                    if (weightOverride > 0 && weightDtoPass == null)
                                    { weightDtoPass = lookupWeight[consignmentItem.ConsignmentAlternateScanCode.ToUpper()]; }
                                }


                            }
                        }


                        // Rows where no item matched, or every match had zero cubic, are left
                        // unchanged.
                        if (cubicOverride > 0)
                        {
                            if (mobileRebootCustomer)
                            {
                                // The recorded value is the charge cubic, else the row cubic, else
                                // 0 when both are null; only a larger scanned total is applied, so
                                // a smaller scan never lowers the row.
                                if (cubicOverride > (consignmentSummary.ConsignmentRowChargeCubic ?? consignmentSummary.Cubic ?? 0))
                                {
                                    // For example three items each scanned at 0.2 give a list with
                                    // one value, so the first scan's dimensions are used with the
                                    // row Quantity of 3.
                                    if (consignmentSummary.ConsignmentItemCollectionByIdConsignmentRowSummary.Count == 1 || checkList.Count == 1)
                                    {
                                        if (cubicDtoPass != null)
                                        {
                                            // A null scanned dimension becomes 0, which makes the
                                            // recomputed charge cubic 0.
                                            consignmentSummary.ConsignmentRowChargeLength = cubicDtoPass.scanEvent.ScanEventWeightCheckLength ?? 0;
                                            consignmentSummary.ConsignmentRowChargeWidth = cubicDtoPass.scanEvent.ScanEventWeightCheckWidth ?? 0;
                                            consignmentSummary.ConsignmentRowChargeHeight = cubicDtoPass.scanEvent.ScanEventWeightCheckHeight ?? 0;
                                            consignmentSummary.ConsignmentRowChargeCubicQty = consignmentSummary.Quantity;
                                        }
                                    }
                                    else
                                    {
                                        if (cubicDtoPass != null)
                                        {
                                            consignmentSummary.ConsignmentRowChargeLength = overRideValue;
                                            consignmentSummary.ConsignmentRowChargeWidth = overRideValue;
                                            consignmentSummary.ConsignmentRowChargeHeight = overRideValue;
                                            // The summed scanned cubic goes into the quantity so
                                            // the product below reproduces it with unit
                                            // dimensions.
                                            consignmentSummary.ConsignmentRowChargeCubicQty = cubicOverride;
                                        }
                                    }
                                    // Marks that a row's cubic was raised, which later triggers
                                    // the export check and the cubic comment.
                                    cubicChecked = true;

                                    // Recomputed from the four charge fields just set, so the
                                    // stored charge cubic matches them.
                                    consignmentSummary.ConsignmentRowChargeCubic =
                                        consignmentSummary.ConsignmentRowChargeLength *
                                        consignmentSummary.ConsignmentRowChargeWidth *
                                        consignmentSummary.ConsignmentRowChargeHeight *
                                        consignmentSummary.ConsignmentRowChargeCubicQty;
                                }
                            }
                            else
                            {
                                // The standard path compares with the row's own Cubic, treating
                                // null as 0, and rewrites the row's own dimensions instead of the
                                // charge ones.
                                if (cubicOverride > consignmentSummary.Cubic.GetValueOrDefault(0))
                                {
                                    if (consignmentSummary.ConsignmentItemCollectionByIdConsignmentRowSummary.Count == 1 || checkList.Count == 1)
                                    {
                                        if (cubicDtoPass != null)
                                        {
                                            consignmentSummary.Length = cubicDtoPass.scanEvent.ScanEventWeightCheckLength ?? 0;
                                            consignmentSummary.Width = cubicDtoPass.scanEvent.ScanEventWeightCheckWidth ?? 0;
                                            consignmentSummary.Height = cubicDtoPass.scanEvent.ScanEventWeightCheckHeight ?? 0;
                                            consignmentSummary.CubicQty = consignmentSummary.Quantity;
                                        }
                                    }
                                    else
                                    {
                                        if (cubicDtoPass != null)
                                        {
                                            consignmentSummary.Length = overRideValue;
                                            consignmentSummary.Width = overRideValue;
                                            consignmentSummary.Height = overRideValue;
                                            consignmentSummary.CubicQty = cubicOverride;
                                        }

                                    }

                                    cubicChecked = true;

                                    // Same product as the charge path, applied to the row's own
                                    // fields.
                                    consignmentSummary.Cubic =
                                        consignmentSummary.Length *
                                        consignmentSummary.Width *
                                        consignmentSummary.Height *
                                        consignmentSummary.CubicQty;

                                }
                            }

                        }

                        // Weight is handled independently of cubic, so a row can have either, both
                        // or neither raised.
                        if (weightOverride > 0)
                        {
                            if (mobileRebootCustomer)
                            {
                                // Compared with the charge weight, or the row Weight when the
                                // charge weight is null: with a null charge weight, a Weight of 10
                                // and a scanned total of 12, the charge weight becomes 12 while
                                // Weight stays 10.
                                if (weightOverride > consignmentSummary.ConsignmentRowChargeWeight.GetValueOrDefault(consignmentSummary.Weight))
                                {
                                    consignmentSummary.ConsignmentRowChargeWeight = weightOverride;
                                    weightChecked = true;
                                }
                            }
                            else
                            {
                                // Only an increase is applied; an equal or smaller scanned weight
                                // leaves the row as recorded.
                                if (weightOverride > consignmentSummary.Weight)
                                {
                                    consignmentSummary.Weight = weightOverride;
                                    weightChecked = true;
                                }
                            }

                        }

                    }
                }

                // A single export check request is made per call, however many rows changed.
                if (weightChecked || cubicChecked)
                {
                    con.ConsignmentCheckWeightCubePerformed = true;
                    // A null scanning user id is passed as 0.
                    ConsignmentHelper.ConsignmentExportCheckReq(con, Enumerator.ConsignmentExportCheckReqReason.ChargeSecondWeighCubicChange, string.Empty, scan.IdUser ?? 0);
                }


                // Weight and cubic comments are separate, so one call can add both.
                if (weightChecked)
                {
                    // The comment text carries the name of the user who made the scan.
                    var text = string.Format("Weight updated via 'Check Weight Scan Action'-{0}", scan.ScanEventByUsername);

                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient ?? 0,
                                                        Enumerator.ConsignmentCommentType.UserCreated, text, scan.IdUser ?? 0,
                                                      scan.ScanDate, scan.ScanDateIdTimeZone ?? 0);

                }
                // Added when any row's cubic was raised on either path.
                if (cubicChecked)
                {
                    var text = string.Format("Cubic updated via 'Check Cubic Scan Action'-{0}", scan.ScanEventByUsername);

                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient ?? 0,
                                                        Enumerator.ConsignmentCommentType.UserCreated, text, scan.IdUser ?? 0,
                                                      scan.ScanDate, scan.ScanDateIdTimeZone ?? 0);
                }

            }

        }
    }
}
