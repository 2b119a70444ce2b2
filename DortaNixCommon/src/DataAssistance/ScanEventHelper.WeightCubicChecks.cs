/*
 * Raises a consignment's weight and cubic to measured check-scan values when the measured totals
 * exceed what is recorded, and separately runs first-scan-complete checks over a batch of scans.
 * CheckForWeightCubicChecks totals the entries in lookupCubic and lookupWeight and compares them
 * with either the customer-charge figures or the ordinary totals. It then records the pre-change
 * values once, rewrites each active row from the entries matching its items, flags the consignment
 * for export and adds system comments. Cubic and weight are decided and updated independently, so
 * either can change alone. CheckScanEventCollectionFirstScanCompleteDto holds a scan collection,
 * and its Run passes each scan linked to a consignment to CheckForFirstScanComplete.
 */
namespace DortaNix.Common.DataAssistance
{
    public partial class ScanEventHelper
    {
        private partial class CheckForWeightCubicEquipmentChecksThreaded
        {
            /// <summary>
            /// Only increases are acted on: equal or lower measured totals leave both flags false
            /// and no row is touched.
            /// </summary>
            private void CheckForWeightCubicChecks() 
            {
                // Width and height used when a row's cubic is stored as a single length, so length
                // × 1 × 1 still equals the measured cubic.
                int unitDimension = 1;
                decimal totalCubic = 0;
                int totalWeight = 0;
                // These totals cover every measured entry, whichever row its scan code belongs to,
                // and alone decide whether anything changes.
                foreach (string key in lookupCubic.Keys)
                {
                    totalCubic += lookupCubic[key].cubic;
                }
                foreach (string key in lookupWeight.Keys)
                {
                    totalWeight += lookupWeight[key].weight;
                }

                bool cubicIncreased = false;
                bool weightIncreased = false;
                bool customerChargeOnly = GeneralHelper.ClientMobileReWeightCustomerOnly(con.IdClient.GetValueOrDefault(0));
                // Consignments with a parent always compare and update the ordinary fields, even
                // for clients set to customer-charge-only.
                if (customerChargeOnly && con.ConsignmentParentIdConsignment.GetValueOrDefault(0) > 0)
                {
                    customerChargeOnly = false;
                }

                if (customerChargeOnly)
                {
                    // A null customer-charge total falls back to the ordinary total, then to 0;
                    // e.g. charge cubic null, total cubic 2.0 and measured 2.4 set cubicIncreased.
                    if (con.ConsignmentTotalCubicCustCharge.GetValueOrDefault(con.ConsignmentTotalCubic.GetValueOrDefault(0)) < totalCubic)
                    {
                        cubicIncreased = true;
                    }
                    if (con.ConsignmentTotalWeightCustCharge.GetValueOrDefault(con.ConsignmentTotalWeight.GetValueOrDefault(0)) < totalWeight)
                    {
                        weightIncreased = true;
                    }
                }
                else
                {
                    // These are lifted nullable comparisons: if the recorded total is null the
                    // result is false and that measure counts as not increased.
                    if (con.ConsignmentTotalCubic < totalCubic)
                    {
                        cubicIncreased = true;
                    }
                    if (con.ConsignmentTotalWeight < totalWeight)
                    {
                        weightIncreased = true;
                    }
                }

                // Snapshots are written only while the stored pre-check value is null or 0, so
                // repeated checks keep the figure from before the first increase; the ordinary
                // totals are stored in both modes.
                if (cubicIncreased && con.ConsignmentTotalCubicPreCheckWeightCube.GetValueOrDefault(0) == 0)
                {
                    con.ConsignmentTotalCubicPreCheckWeightCube = con.ConsignmentTotalCubic;
                }
                if (weightIncreased && con.ConsignmentTotalWeightPreCheckWeightCube.GetValueOrDefault(0) == 0)
                {
                    con.ConsignmentTotalWeightPreCheckWeightCube = con.ConsignmentTotalWeight;
                }
                if ((cubicIncreased || weightIncreased) && con.ConsignmentCustomerBaseTotalPreCheckWeightCube.GetValueOrDefault(0) == 0)
                {
                    con.ConsignmentCustomerBaseTotalPreCheckWeightCube = con.ConsignmentCustomerBaseTotal;
                }

                if (!(cubicIncreased || weightIncreased))
                {
                    return;
                }

                con.ConsignmentCheckWeightCubePerformed = true;
                int activeStatus = EnumExtensions.ToInt(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active);
                // Rows and items with a null status count as active; any other status is skipped.
                foreach (BusinessObjects.ConsignmentRowSummary row in con.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    if (row.ConsignmentRowSummaryStatus.GetValueOrDefault(activeStatus) != activeStatus)
                    {
                        continue;
                    }

                    decimal rowCubic = 0;
                    int rowWeight = 0;
                    CheckForWeightCubicChecksDto firstCubic = null;
                    CheckForWeightCubicChecksDto firstWeight = null;
                    foreach (BusinessObjects.ConsignmentItem item in row.ConsignmentItemCollectionByIdConsignmentRowSummary)
                    {
                        if (item.ConsignmentItemStatus.GetValueOrDefault(activeStatus) != activeStatus)
                        {
                            continue;
                        }

                        if (cubicIncreased)
                        {
                            // Tries the upper-cased scan code, then with one and with two leading
                            // zeros, e.g. 123, 0123, 00123, so zero-padded keys still match; the
                            // alternate scan code is tried, unpadded, only when all three miss.
                            string code = item.ConsignmentScanCode.ToUpper();
                            if (!lookupCubic.ContainsKey(code))
                            {
                                code = "0" + code;
                            }
                            if (!lookupCubic.ContainsKey(code))
                            {
                                code = "0" + code;
                            }
                            if (code != string.Empty && lookupCubic.ContainsKey(code))
                            {
                                rowCubic += lookupCubic[code].cubic;
                                // firstCubic is the first matched entry after which the running
                                // row total is positive, so earlier zero-cubic matches are passed
                                // over.
                                if (rowCubic > 0 && firstCubic == null)
                                {
                                    firstCubic = lookupCubic[code];
                                }
                            }
                            else if (!string.IsNullOrEmpty(item.ConsignmentAlternateScanCode) && lookupCubic.ContainsKey(item.ConsignmentAlternateScanCode.ToUpper()))
                            {
                                rowCubic += lookupCubic[item.ConsignmentAlternateScanCode.ToUpper()].cubic;
                                if (rowCubic > 0 && firstCubic == null)
                                {
                                    firstCubic = lookupCubic[item.ConsignmentAlternateScanCode.ToUpper()];
                                }
                            }
                        }

                        if (weightIncreased)
                        {
                            // Same lookup order as for cubic, against lookupWeight.
                            string code = item.ConsignmentScanCode.ToUpper();
                            if (!lookupWeight.ContainsKey(code))
                            {
                                code = "0" + code;
                            }
                            if (!lookupWeight.ContainsKey(code))
                            {
                                code = "0" + code;
                            }
                            if (code != string.Empty && lookupWeight.ContainsKey(code))
                            {
                                rowWeight += lookupWeight[code].weight;
                                if (rowWeight > 0 && firstWeight == null)
                                {
                                    firstWeight = lookupWeight[code];
                                }
                            }
                            else if (!string.IsNullOrEmpty(item.ConsignmentAlternateScanCode) && lookupWeight.ContainsKey(item.ConsignmentAlternateScanCode.ToUpper()))
                            {
                                rowWeight += lookupWeight[item.ConsignmentAlternateScanCode.ToUpper()].weight;
                                if (rowWeight > 0 && firstWeight == null)
                                {
                                    firstWeight = lookupWeight[item.ConsignmentAlternateScanCode.ToUpper()];
                                }
                            }
                        }
                    }

                    if (cubicIncreased)
                    {
                        if (customerChargeOnly)
                        {
                            // Count includes inactive items, so a row with one active and one
                            // inactive item takes the multi-item branch.
                            if (row.ConsignmentItemCollectionByIdConsignmentRowSummary.Count == 1 && firstCubic != null)
                            {
                                // A single-item row takes the length, width and height measured on
                                // the matched scan itself.
                                row.ConsignmentRowChargeLength = firstCubic.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                row.ConsignmentRowChargeWidth = firstCubic.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                row.ConsignmentRowChargeHeight = firstCubic.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                row.ConsignmentRowChargeCubicQty = row.Quantity;
                            }
                            else if (firstCubic != null)
                            {
                                // With several items only the first matched entry's cubic is used,
                                // stored as a length with unit width and height; e.g. cubic 0.5
                                // and Quantity 3 give 0.5 × 1 × 1 × 3 = 1.5.
                                row.ConsignmentRowChargeLength = firstCubic.cubic;
                                row.ConsignmentRowChargeWidth = unitDimension;
                                row.ConsignmentRowChargeHeight = unitDimension;
                                row.ConsignmentRowChargeCubicQty = row.Quantity;
                            }
                            // Recomputed even when no item matched, in which case it is rebuilt
                            // from the row's existing charge dimensions.
                            row.ConsignmentRowChargeCubic = row.ConsignmentRowChargeLength * row.ConsignmentRowChargeWidth * row.ConsignmentRowChargeHeight * row.ConsignmentRowChargeCubicQty;
                        }
                        else
                        {
                            // Mirrors the customer-charge branch but writes the row's ordinary
                            // dimensions and Cubic.
                            if (row.ConsignmentItemCollectionByIdConsignmentRowSummary.Count == 1 && firstCubic != null)
                            {
                                row.Length = firstCubic.scanEvent.ScanEventWeightCheckLength.GetValueOrDefault(0);
                                row.Width = firstCubic.scanEvent.ScanEventWeightCheckWidth.GetValueOrDefault(0);
                                row.Height = firstCubic.scanEvent.ScanEventWeightCheckHeight.GetValueOrDefault(0);
                                row.CubicQty = row.Quantity;
                            }
                            else if (firstCubic != null)
                            {
                                row.Length = firstCubic.cubic;
                                row.Width = unitDimension;
                                row.Height = unitDimension;
                                row.CubicQty = row.Quantity;
                            }
                            row.Cubic = row.Length * row.Width * row.Height * row.CubicQty;
                        }
                    }

                    if (weightIncreased && firstWeight != null)
                    {
                        if (customerChargeOnly)
                        {
                            // The row weight is overwritten with the matched scan total only when
                            // an item on the row matched a scan with a positive weight.
                            row.ConsignmentRowChargeWeight = rowWeight;
                        }
                        else
                        {
                            // Weight is the sum over every matched item on the row, unlike cubic,
                            // which takes only the first match.
                            row.Weight = rowWeight;
                        }
                    }
                }

                // Runs once per consignment after all rows are updated, attributed to the scanning
                // user, or 0 when it has none.
                ConsignmentHelper.ConsignmentExportCheckReq(con, DortaNix.Common.Enumerator.ConsignmentExportCheckReqReason.CheckWeightCube, string.Empty, scan.IdUser.GetValueOrDefault(0));

                // One system comment for each measure that increased, stamped with the scan's date
                // and time zone.
                if (weightIncreased)
                {
                    string comment = string.Format("Weight updated via 'Check Weight Scan Action'-{0}", scan.ScanEventByUsername);
                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentCommentType.System, comment, scan.IdUser.GetValueOrDefault(0), scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0));
                }
                if (cubicIncreased)
                {
                    string comment = string.Format("Cubic updated via 'Check Cubic Scan Action'-{0}", scan.ScanEventByUsername);
                    ConsignmentCommentHelper.AddComment(con.IdConsignment, con.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentCommentType.System, comment, scan.IdUser.GetValueOrDefault(0), scan.ScanDate, scan.ScanDateIdTimeZone.GetValueOrDefault(0));
                }
            }

            /// <summary>
            /// Static, so a single list is shared by every instance and every thread using this
            /// class.
            /// </summary>
            private static System.Collections.Generic.List<long> idConsignmentRunning = new System.Collections.Generic.List<long>();
        }
        
        public enum BarcodeLogicNodeType : int
        {
            Receiverpostcode = 0,
            Index = 1,
            Number = 2,
            Ignore = 3,
        }
        
        /// <summary>
        /// Runs CheckForFirstScanComplete over a held collection, skipping scans with no
        /// consignment.
        /// </summary>
        private class CheckScanEventCollectionFirstScanCompleteDto
        {
            private BusinessObjects.ScanEventCollection coll;

            public CheckScanEventCollectionFirstScanCompleteDto(BusinessObjects.ScanEventCollection coll)
            {
                this.coll = coll;
            }

            public void Run()
            {
                // A single try surrounds the whole loop: the first exception is logged and the
                // remaining scans in the collection are not processed.
                try
                {
                    foreach (BusinessObjects.ScanEvent scan in coll)
                    {
                        if (scan.IdConsignment.HasValue)
                        {
                            ScanEventHelper.CheckForFirstScanComplete(scan);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ExceptionExtensions.Log(ex);
                }
            }
        }
    }
}
