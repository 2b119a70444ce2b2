/*
 * Carries one rate calculation's inputs: sender and receiver zones, labels and location types,
 * per-row and total quantity, weight and cubic figures, row dimensions, zone and suburb ids, and
 * the request it was built from. The constructor gives every string an empty value, every number
 * zero, both location types Unknown and the request null, so a fresh instance holds no nulls
 * except the request. Four read-only properties scan the attached request's List and return the
 * largest per-unit weight or the largest single-row cubic, with or without rows that look like
 * pallets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class RateCalculatorLogicHelperDto
    {
        public RateCalculatorLogicHelperDto()
        {
            SenderZone = string.Empty;
            ReceiverZone = string.Empty;
            FreightItemName = string.Empty;

            QtySingleItemRow = decimal.Zero;
            WeightSingleItemRow = decimal.Zero;
            CubicSingleItemRow = decimal.Zero;

            TotalQty = decimal.Zero;
            TotalWeight = decimal.Zero;
            TotalCubic = decimal.Zero;

            LengthSingleItemRow = decimal.Zero;
            WidthSingleItemRow = decimal.Zero;
            HeightSingleItemRow = decimal.Zero;

            IsPointToPoint = false;

            ToIdZoneRating = 0;
            FromIdZoneRating = 0;

            ServiceLevel = string.Empty;

            QtySingleLineItemRow = decimal.Zero;

            OrginalSenderZone = string.Empty;
            OrginalReceiverZone = string.Empty;

            WeightSingleLineItemRow = decimal.Zero;

            // The list is created here so callers can add item names straight away without a null
            // check.
            FreightItemNameList = new List<string>();

            CubicQtySingleLineItemRow = decimal.Zero;

            ItemRowDescription = string.Empty;

            LinkedRouteTitle = string.Empty;
            OverrideOrginalFromIdZone = 0;
            OverrideOrginalToIdZone = 0;

            // Unknown is the starting value until the sender and receiver location types are
            // worked out.
            LocationTypeSender = LocationType.Unknown;
            LocationTypeReceiver = LocationType.Unknown;

            LabelRouteZoneFrom = string.Empty;
            LabelRouteZoneTo = string.Empty;

            // Each greatest-row property checks this first and returns zero while it is null, so
            // the request must be assigned before those figures carry any meaning.
            input = null;
            FromIdSuburb = 0;
            ToIdSuburb = 0;
        }

        public LocationType LocationTypeSender { get; set; }
        public LocationType LocationTypeReceiver { get; set; }

        public string SenderZone { get; set; }
        public string ReceiverZone { get; set; }

        public string LabelRouteZoneFrom { get; set; }
        public string LabelRouteZoneTo { get; set; }

        public string LinkedRouteTitle { get; set; }

        // route match zone codes check 
        public long OverrideOrginalFromIdZone { get; set; }
        public long OverrideOrginalToIdZone { get; set; }

        // point to point if route match rate calc rate service level matched  we save it for later use 
        public string OrginalSenderZone { get; set; }
        public string OrginalReceiverZone { get; set; }

        public string ServiceLevel { get; set; }
        public string ItemRowDescription { get; set; }

        public string FreightItemName { get; set; }
        public List<string> FreightItemNameList { get; set; }

        public decimal QtySingleItemRow { get; set; }
        public decimal WeightSingleItemRow { get; set; }
        public decimal CubicSingleItemRow { get; set; }

        /// <summary>
        /// Finds the highest per-unit weight across the request rows by dividing each row's Weight
        /// by its Qty when Qty is above zero, and using the whole row weight when Qty is zero or
        /// negative. Example: rows (Weight 100, Qty 4) and (Weight 30, Qty 0) give 25 and 30, so 30
        /// is returned. The running maximum starts at zero, so an empty list, or a list with only
        /// zero or negative weights, returns zero.
        /// </summary>
        public decimal AverageWeightGreatestWeightRow
        {
            get
            {
                if (input == null)
                {
                    return decimal.Zero;
                }

                decimal weightCheckMaxValue = 0;

                foreach (var item in input.List)
                {
                    var itemWeight = item.Weight;
                    if (item.Qty > decimal.Zero)
                    {
                        itemWeight /= item.Qty;
                    }

                    if (itemWeight > weightCheckMaxValue)
                    {
                        weightCheckMaxValue = itemWeight;
                    }
                }

                return weightCheckMaxValue;
            }
        }

        /// <summary>
        /// Returns the largest Length times Width times Height of any single row. Unlike the weight
        /// version, the product is not divided by Qty. Example: 1.2 by 1.0 by 0.5 gives 0.6 and 0.8
        /// by 0.8 by 0.8 gives 0.512, so 0.6 is returned. Zero or negative products never replace
        /// the starting zero.
        /// </summary>
        public decimal AverageCubicGreatestCubicRow
        {
            get
            {
                if (input == null)
                {
                    return decimal.Zero;
                }

                decimal cubicCheckMaxValue = 0;

                foreach (var item in input.List)
                {
                    var itemCubic = item.Length * item.Width * item.Height;

                    if (itemCubic > cubicCheckMaxValue)
                    {
                        cubicCheckMaxValue = itemCubic;
                    }
                }

                return cubicCheckMaxValue;
            }
        }

        /// <summary>
        /// Works like the weight property above but skips any row whose lower-cased Description
        /// contains "pallet" or "plt". The match is a plain substring test, so "Pallets" or "PLT-2"
        /// are skipped as well. If every row is skipped, the result is zero.
        /// </summary>
        public decimal AverageWeightGreatestWeightRowExclPlt
        {
            get
            {
                if (input == null)
                {
                    return decimal.Zero;
                }

                decimal weightCheckMaxValue = 0;

                foreach (var item in input.List)
                {
                    // Both substring checks must stay ahead of the division so pallet rows never
                    // reach the running maximum.
                    if (item.Description.ToLower().Contains("pallet"))
                    {
                        continue;
                    }

                    if (item.Description.ToLower().Contains("plt"))
                    {
                        continue;
                    }

                    var itemWeight = item.Weight;
                    if (item.Qty > decimal.Zero)
                    {
                        itemWeight /= item.Qty;
                    }

                    if (itemWeight > weightCheckMaxValue)
                    {
                        weightCheckMaxValue = itemWeight;
                    }
                }

                return weightCheckMaxValue;
            }
        }

        /// <summary>
        /// This is the cubic version of the pallet-excluding scan: rows whose description contains
        /// "pallet" or "plt" are skipped, and the rest are compared by Length times Width times
        /// Height, with zero returned when no row remains.
        /// </summary>
        public decimal AverageCubicGreatestCubicRowExclPlt
        {
            get
            {
                if (input == null)
                {
                    return decimal.Zero;
                }

                decimal cubicCheckMaxValue = 0;

                foreach (var item in input.List)
                {
                    if (item.Description.ToLower().Contains("pallet"))
                    {
                        continue;
                    }

                    if (item.Description.ToLower().Contains("plt"))
                    {
                        continue;
                    }

                    var itemCubic = item.Length * item.Width * item.Height;

                    if (itemCubic > cubicCheckMaxValue)
                    {
                        cubicCheckMaxValue = itemCubic;
                    }
                }

                return cubicCheckMaxValue;
            }
        }

        /// <summary>
        /// These totals are separate stored values set by the caller; nothing in this class
        /// recalculates them from the request rows.
        /// </summary>
        public decimal TotalQty { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalCubic { get; set; }

        public decimal LengthSingleItemRow { get; set; }
        public decimal WidthSingleItemRow { get; set; }
        public decimal HeightSingleItemRow { get; set; }

        public bool IsPointToPoint { get; set; }


        public decimal QtySingleLineItemRow { get; set; }

        public decimal WeightSingleLineItemRow { get; set; }

        public decimal CubicQtySingleLineItemRow { get; set; }


        public long FromIdZoneRating { get; set; }
        public long ToIdZoneRating { get; set; }

        public long FromIdSuburb { get; set; }
        public long ToIdSuburb { get; set; }

        public RateServiceRequestDto input { get; set; }

    }//end class
}
