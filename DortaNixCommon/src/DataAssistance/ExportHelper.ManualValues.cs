/*
 * Resolves one export field, chosen by a string key, for an entity row. Only Consignment rows
 * yield a value. The method walks the consignment's row summaries in collection order and skips
 * deleted ones. For each key it does one of three things: adds a measure into a running decimal
 * total, returns a field of the first, second, third or fourth remaining row straight away, or
 * folds every row from the fifth onward into a sum or a comma-joined list. Dangerous-goods keys
 * fetch class, packing group or UN number through DangerousGoodsHelper by the row's
 * dangerous-goods id, and nothing is kept between calls.
 */
using BusinessObjects;
using System;
using System.Linq;
using System.Web;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Keys are matched whole and case-sensitively by the switch below. A Consignment key that
        /// matches no case still walks every row, then returns 0 if it contains "Total" and an
        /// empty string otherwise. Any other entity type gets null.
        /// </summary>
        public static object GetManualValue(EntitySpaces.Core.esEntity row, string key)
        {
            #region Consignment
            if (row is Consignment)
            {
                var consignment = row as Consignment;
                if (consignment == null)
                    return null;

                // Shared accumulator for every numeric key: the totals, and the fifth-row-onward
                // sums for quantity, weight and cubic. It also decides the return form at the end,
                // so list keys rely on it staying 0.
                decimal total = 0;
                // Holds whichever fifth-row list the key asks for:
                // descriptions, references, notes, class, packing group or UN number.
                string row5OnwardList = string.Empty;
                // One-based position among non-deleted rows. The row 1 to 4 keys compare against
                // it, and the fifth-row keys act once it passes 4.
                int index = 1;

                // Rows are read in the collection's own order, so row 1 means the first
                // non-deleted row the collection yields.
                foreach (var cRow in consignment.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A null status counts as a live row; only a status equal to the integer value
                    // of ConsignmentItemStatus.Deleted is skipped.
                    if (cRow.ConsignmentRowSummaryStatus != null)
                    {
                        if (cRow.ConsignmentRowSummaryStatus == ConsignmentItemStatus.Deleted.ToInt())
                        {
                            // Continuing here also bypasses the index++ at the bottom, so deleted
                            // rows take no position. With rows A, deleted B and C, row C counts as
                            // row 2.
                            continue;
                        }
                    }

                    // The key is tested again for every row, so each case sees one row at a time
                    // and relies on total, row5OnwardList and index to carry results across rows.
                    switch (key)
                    {
                        case "xManTotalQty":
                            // Prefers the decimal quantity and falls back to the plain Quantity
                            // only when QuantityDecimal is null.
                            total += (decimal)((cRow.QuantityDecimal ?? cRow.Quantity));
                            break;
                        case "xManTotalWeight":
                            total += (decimal)((cRow.WeightDecimal ?? cRow.Weight));
                            break;
                        case "xManTotalCubic":
                            // Cubic per row is Length × Width × Height × CubicQty, with each
                            // missing factor taken as 0, so a row lacking any one of them adds
                            // nothing. Example: 2 × 3 × 4 with CubicQty 5 adds 120.
                            total += (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0));
                            break;

                        // Customer weight per row picks between the actual weight and the charge
                        // weight, but the charge weight wins only when it exceeds the actual by
                        // more than 1.
                        case "xManTotalWeightCust":

                            var weight = (decimal)((cRow.WeightDecimal ?? cRow.Weight));
                            // The charge weight falls back to the plain Weight first, and to
                            // WeightDecimal only when Weight is also missing.
                            var custWeight = (decimal)((decimal?)(cRow.ConsignmentRowChargeWeight ?? cRow.Weight) ?? cRow.WeightDecimal);

                            // Example: actual 10 and charge 11 gives 10 > 10, false, so 10 is
                            // added; charge 11.5 gives 10.5 > 10, so 11.5 is added. A charge
                            // weight below the actual never replaces it.
                            if ((custWeight - (decimal)1) > weight)
                            {
                                total += custWeight;
                            }
                            else
                            {
                                total += weight;
                            }

                            break;

                        case "xManTotalCubicCust":

                            var cubic = (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0));
                            // Each charge dimension and the charge cubic quantity fall back one by
                            // one to the matching actual value, then to 0. A row with only
                            // ConsignmentRowChargeHeight set is therefore measured with its actual
                            // length, width and quantity and the charge height.
                            var custCubic = (decimal)(((cRow.ConsignmentRowChargeLength ?? (cRow.Length ?? 0)) * (cRow.ConsignmentRowChargeWidth ?? (cRow.Width ?? 0)) * (cRow.ConsignmentRowChargeHeight ?? (cRow.Height ?? 0))) * (cRow.ConsignmentRowChargeCubicQty ?? (cRow.CubicQty ?? 0)));

                            // Unlike weight, any charge cubic strictly larger than the actual is
                            // used, with no margin. Actual 120 and charge 121 adds 121, while
                            // equal values add the actual.
                            if (custCubic > cubic)
                            {
                                total += custCubic;
                            }
                            else
                            {
                                total += cubic;
                            }

                            break;

                        // The row 1 to 4 keys return from inside the loop when their row is
                        // reached, so later rows are never read. If the consignment has fewer
                        // non-deleted rows, the loop ends with total at 0 and the method returns
                        // an empty string instead of a number.
                        case "xManRow1Qty":

                            if (index == 1) return index == 1 ? (cRow.QuantityDecimal ?? cRow.Quantity) : (decimal)(0);

                            break;
                        case "xManRow2Qty":

                            if (index == 2) return index == 2 ? (cRow.QuantityDecimal ?? cRow.Quantity) : (decimal)(0);

                            break;
                        case "xManRow3Qty":

                            if (index == 3) return index == 3 ? (cRow.QuantityDecimal ?? cRow.Quantity) : (decimal)(0);

                            break;
                        case "xManRow4Qty":

                            if (index == 4) return index == 4 ? (cRow.QuantityDecimal ?? cRow.Quantity) : (decimal)(0);

                            break;
                        // Rows from the fifth onward are summed into total rather than returned.
                        // With seven rows the result is row 5 + row 6 + row 7. A zero sum, or
                        // fewer than five rows, ends in an empty string at the final check,
                        // because this key has no "Total".
                        case "xManRow5Qty":

                            // Same quantity fallback as the total: QuantityDecimal, else Quantity.
                            if (index >= 5) total += index >= 5 ? (cRow.QuantityDecimal ?? cRow.Quantity) : (decimal)(0);

                            break;

                        // Weights for rows 1 to 4 use WeightDecimal, falling back to Weight; the
                        // charge weight plays no part here.
                        case "xManRow1Weight":
                            if (index == 1) return index == 1 ? (cRow.WeightDecimal ?? cRow.Weight) : (decimal)(0);

                            break;
                        case "xManRow2Weight":
                            if (index == 2) return index == 2 ? (cRow.WeightDecimal ?? cRow.Weight) : (decimal)(0);

                            break;
                        case "xManRow3Weight":
                            if (index == 3) return index == 3 ? (cRow.WeightDecimal ?? cRow.Weight) : (decimal)(0);

                            break;
                        case "xManRow4Weight":
                            if (index == 4) return index == 4 ? (cRow.WeightDecimal ?? cRow.Weight) : (decimal)(0);

                            break;
                        // Weights from row 5 on are summed the same way as quantities, with the
                        // same empty-string result when the sum is not positive.
                        case "xManRow5Weight":
                            if (index >= 5) total += index >= 5 ? (cRow.WeightDecimal ?? cRow.Weight) : (decimal)(0);

                            break;

                        // Per-row cubic uses only the actual dimensions, each missing factor as 0,
                        // so a row without dimensions returns 0 rather than an empty string.
                        case "xManRow1Cubic":

                            if (index == 1) return index == 1 ? (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0)) : (decimal)(0);

                            break;
                        case "xManRow2Cubic":

                            if (index == 2) return index == 2 ? (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0)) : (decimal)(0);

                            break;
                        case "xManRow3Cubic":

                            if (index == 3) return index == 3 ? (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0)) : (decimal)(0);

                            break;
                        case "xManRow4Cubic":

                            if (index == 4) return index == 4 ? (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0)) : (decimal)(0);

                            break;
                        // Cubic from row 5 on is summed with the same formula, and a zero sum also
                        // returns an empty string.
                        case "xManRow5Cubic":

                            if (index >= 5) total += index >= 5 ? (decimal)(((cRow.Length ?? 0) * (cRow.Width ?? 0) * (cRow.Height ?? 0)) * (cRow.CubicQty ?? 0)) : (decimal)(0);

                            break;

                        // Description, reference and dangerous-goods notes for rows 1 to 4 are
                        // returned as stored, with no fallback when they are null.
                        case "xManRow1Desc":

                            if (index == 1) return index == 1 ? cRow.Description : string.Empty;

                            break;
                        case "xManRow2Desc":

                            if (index == 2) return index == 2 ? cRow.Description : string.Empty;

                            break;
                        case "xManRow3Desc":

                            if (index == 3) return index == 3 ? cRow.Description : string.Empty;

                            break;
                        case "xManRow4Desc":

                            if (index == 4) return index == 4 ? cRow.Description : string.Empty;

                            break;
                        case "xManRow5Desc":

                            // From row 5 on, descriptions are appended in first-seen order,
                            // skipping any text that already occurs anywhere in the list. With
                            // "Boxes" listed, a later "Box" is dropped. An empty description
                            // always counts as contained and is never added. A null one makes
                            // string.Contains throw ArgumentNullException.
                            if (index > 4 && !row5OnwardList.Contains(cRow.Description)) row5OnwardList += (row5OnwardList == string.Empty ? "" : ",") + cRow.Description;

                            break;

                        case "xManRow1Ref":

                            if (index == 1) return index == 1 ? cRow.Reference : string.Empty;

                            break;
                        case "xManRow2Ref":

                            if (index == 2) return index == 2 ? cRow.Reference : string.Empty;

                            break;
                        case "xManRow3Ref":

                            if (index == 3) return index == 3 ? cRow.Reference : string.Empty;

                            break;
                        case "xManRow4Ref":

                            if (index == 4) return index == 4 ? cRow.Reference : string.Empty;

                            break;
                        case "xManRow5Ref":

                            // References follow the same substring rule: once "A12" is listed, a
                            // later "A1" is dropped as already present.
                            if (index > 4 && !row5OnwardList.Contains(cRow.Reference)) row5OnwardList += (row5OnwardList == string.Empty ? "" : ",") + cRow.Reference;

                            break;

                        case "xManRow1DangerousGoodsInfo":

                            if (index == 1) return index == 1 ? cRow.ConsignmentRowDangerousGoodsNotes : string.Empty;

                            break;
                        case "xManRow2DangerousGoodsInfo":

                            if (index == 2) return index == 2 ? cRow.ConsignmentRowDangerousGoodsNotes : string.Empty;

                            break;
                        case "xManRow3DangerousGoodsInfo":

                            if (index == 3) return index == 3 ? cRow.ConsignmentRowDangerousGoodsNotes : string.Empty;

                            break;
                        case "xManRow4DangerousGoodsInfo":

                            if (index == 4) return index == 4 ? cRow.ConsignmentRowDangerousGoodsNotes : string.Empty;

                            break;
                        case "xManRow5DangerousGoodsInfo":

                            // Dangerous-goods notes are gathered with the same substring test and
                            // comma join as descriptions and references.
                            if (index > 4 && !row5OnwardList.Contains(cRow.ConsignmentRowDangerousGoodsNotes)) row5OnwardList += (row5OnwardList == string.Empty ? "" : ",") + cRow.ConsignmentRowDangerousGoodsNotes;

                            break;

                        case "xManRow1DangerousGoods_Class":

                            if (index == 1)
                            {
                                // A null or non-positive dangerous-goods id means the row carries
                                // none: an empty string is returned at once, without a lookup.
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                // The id is known to be non-null and positive here, so the cast to
                                // long is safe.
                                var dangerousGoodsClass1 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                // An id with no matching record also returns an empty string
                                // rather than null.
                                if (dangerousGoodsClass1 == null) return string.Empty;

                                return index == 1 ? dangerousGoodsClass1.DangerousGoodsClassDivision : string.Empty;
                            }

                            break;
                        case "xManRow2DangerousGoods_Class":

                            if (index == 2)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsClass2 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsClass2 == null) return string.Empty;

                                return index == 2 ? dangerousGoodsClass2.DangerousGoodsClassDivision : string.Empty;
                            }

                            break;
                        case "xManRow3DangerousGoods_Class":

                            if (index == 3)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsClass3 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsClass3 == null) return string.Empty;

                                return index == 3 ? dangerousGoodsClass3.DangerousGoodsClassDivision : string.Empty;
                            }

                            break;
                        case "xManRow4DangerousGoods_Class":

                            if (index == 4)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsClass4 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsClass4 == null) return string.Empty;

                                return index == 4 ? dangerousGoodsClass4.DangerousGoodsClassDivision : string.Empty;
                            }

                            break;

                        case "xManRow5DangerousGoods_Class":

                            // Rows without a positive dangerous-goods id are left out of the list
                            // instead of adding an empty entry. A row whose lookup finds nothing
                            // is skipped the same way.
                            if (index > 4 && (cRow.ConsignmentRowIdDangerousGoods ?? 0) > 0)
                            {
                                var dangerousGoodsClass5 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                // The class list uses the same comma join as the other fifth-row
                                // lists, but skips only a class equal to one already listed.
                                if (dangerousGoodsClass5 != null && !row5OnwardList.Split(',').Contains(dangerousGoodsClass5.DangerousGoodsClassDivision)) row5OnwardList += (row5OnwardList == string.Empty ? "" : ",") + dangerousGoodsClass5.DangerousGoodsClassDivision;
                            }

                            break;

                        // Packing groups for rows 1 to 4 follow the same id check and lookup as
                        // the class keys, returning DangerousGoodsPackingGroup.
                        case "xManRow1DangerousGoods_PackingGroup":

                            if (index == 1)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsPackingGroup1 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsPackingGroup1 == null) return string.Empty;

                                return index == 1 ? dangerousGoodsPackingGroup1.DangerousGoodsPackingGroup : string.Empty;
                            }

                            break;
                        case "xManRow2DangerousGoods_PackingGroup":

                            if (index == 2)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsPackingGroup2 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsPackingGroup2 == null) return string.Empty;

                                return index == 2 ? dangerousGoodsPackingGroup2.DangerousGoodsPackingGroup : string.Empty;
                            }

                            break;
                        case "xManRow3DangerousGoods_PackingGroup":

                            if (index == 3)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsPackingGroup3 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsPackingGroup3 == null) return string.Empty;

                                return index == 3 ? dangerousGoodsPackingGroup3.DangerousGoodsPackingGroup : string.Empty;
                            }

                            break;
                        case "xManRow4DangerousGoods_PackingGroup":

                            if (index == 4)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsPackingGroup4 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsPackingGroup4 == null) return string.Empty;

                                return index == 4 ? dangerousGoodsPackingGroup4.DangerousGoodsPackingGroup : string.Empty;
                            }

                            break;
                        case "xManRow5DangerousGoods_PackingGroup":

                            // The packing-group list gathers rows 5 onward with the same id filter
                            // as the class list; a lookup runs once per qualifying row.
                            if (index > 4 && (cRow.ConsignmentRowIdDangerousGoods ?? 0) > 0)
                            {
                                var dangerousGoodsPackingGroup5 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                // Packing groups are joined the same way, and skip only a group
                                // equal to one already listed.
                                if (dangerousGoodsPackingGroup5 != null && !row5OnwardList.Split(',').Contains(dangerousGoodsPackingGroup5.DangerousGoodsPackingGroup)) row5OnwardList += (row5OnwardList == string.Empty ? "" : ",") + dangerousGoodsPackingGroup5.DangerousGoodsPackingGroup;
                            }

                            break;

                        // UN numbers for rows 1 to 4 use the same id check and lookup, returning
                        // DangerousGoodsUnNumber.
                        case "xManRow1DangerousGoods_UnNumber":

                            if (index == 1)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsUnNumber1 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsUnNumber1 == null) return string.Empty;

                                return index == 1 ? dangerousGoodsUnNumber1.DangerousGoodsUnNumber : string.Empty;
                            }

                            break;
                        case "xManRow2DangerousGoods_UnNumber":

                            if (index == 2)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsUnNumber2 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsUnNumber2 == null) return string.Empty;

                                return index == 2 ? dangerousGoodsUnNumber2.DangerousGoodsUnNumber : string.Empty;
                            }

                            break;
                        case "xManRow3DangerousGoods_UnNumber":

                            if (index == 3)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsUnNumber3 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsUnNumber3 == null) return string.Empty;

                                return index == 3 ? dangerousGoodsUnNumber3.DangerousGoodsUnNumber : string.Empty;
                            }

                            break;
                        case "xManRow4DangerousGoods_UnNumber":

                            if (index == 4)
                            {
                                if ((cRow.ConsignmentRowIdDangerousGoods ?? 0) <= 0) return string.Empty;
                                var dangerousGoodsUnNumber4 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                if (dangerousGoodsUnNumber4 == null) return string.Empty;

                                return index == 4 ? dangerousGoodsUnNumber4.DangerousGoodsUnNumber : string.Empty;
                            }

                            break;
                        case "xManRow5DangerousGoods_UnNumber":

                            if (index > 4 && (cRow.ConsignmentRowIdDangerousGoods ?? 0) > 0)
                            {
                                var dangerousGoodsUnNumber5 = DangerousGoodsHelper.GetDangerousGoods((long)cRow.ConsignmentRowIdDangerousGoods);
                                // Unlike class and packing group, UN numbers are checked as
                                // substrings of the whole list. Once "1203" is listed, a later
                                // "120" is dropped.
                                if (dangerousGoodsUnNumber5 != null && !row5OnwardList.Contains(dangerousGoodsUnNumber5.DangerousGoodsUnNumber)) row5OnwardList += (row5OnwardList == string.Empty ? "" : ",") + dangerousGoodsUnNumber5.DangerousGoodsUnNumber;
                            }

                            break;
                    }

                    // Reached only by rows that pass the deleted check and are not returned from
                    // inside the switch, so positions count live rows only.
                    index++;
                }

                // Chooses the return form. A positive total, or any key containing "Total"
                // (case-sensitive), returns the decimal; every other case returns the list string.
                // Example: "xManTotalQty" over no rows returns 0, while "xManRow5Qty" over four
                // rows returns an empty string. A zero or negative fifth-row sum also comes back
                // as an empty string.
                if (total > 0 || key.Contains("Total"))
                    return total;
                else
                    return row5OnwardList;
            }
            #endregion

            // Reached by every entity that is not a Consignment.
            return null;
        }
    }
}
