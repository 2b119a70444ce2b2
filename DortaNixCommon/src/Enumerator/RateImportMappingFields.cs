/*
 * Names the fields that a rate import can map, 127 members with explicit values 1 through 127 and
 * no gaps, each labelled by a KeyValueListEnumHelper string. Values 1 to 7 hold the basic rate
 * fields. Values 8 to 87 form four series of ten start breaks, each followed by its ten rates:
 * distance, quantity, time and weight. Values 88 to 127 are single members with no numbered
 * series. Because every value is written out, an integer cast to this enum keeps its meaning only
 * while existing values stay unchanged.
 */
using System;

namespace DortaNix.Common.Enumerator
{
    public enum RateImportMappingFields
    {
        /// <summary>
        /// The first value is 1, so default(RateImportMappingFields), which is 0, names no member
        /// and has no label.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Service Level")]
        ServiceLevel = 1,

        [Attributes.KeyValueListEnumHelper("Freight Item")]
        FreightItem = 2,

        [Attributes.KeyValueListEnumHelper("Zone From")]
        ZoneFrom = 3,

        [Attributes.KeyValueListEnumHelper("Zone To")]
        ZoneTo = 4,

        /// <summary>
        /// The label "Flat Rate (Basic)" adds text that the member name lacks, so matching by name
        /// and matching by label give different strings.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Flat Rate (Basic)")]
        FlatRate = 5,

        [Attributes.KeyValueListEnumHelper("Minimum Charge")]
        MinCharge = 6,

        [Attributes.KeyValueListEnumHelper("Maximum Charge")]
        MaxCharge = 7,

        /// <summary>
        /// Distance start breaks take the ten values 8 to 17. In each series the Nth break's value
        /// plus 10 gives the Nth rate's value, e.g. DistanceBreak3 = 10 and DistanceRate3 = 20.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Distance Start Break")]
        DistanceBreak = 8,

        /// <summary>
        /// Only the first member of each series has an unnumbered label. Later members append "
        /// (2)" through " (10)", and the name gets the bare digit.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Distance Start Break (2)")]
        DistanceBreak2 = 9,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (3)")]
        DistanceBreak3 = 10,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (4)")]
        DistanceBreak4 = 11,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (5)")]
        DistanceBreak5 = 12,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (6)")]
        DistanceBreak6 = 13,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (7)")]
        DistanceBreak7 = 14,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (8)")]
        DistanceBreak8 = 15,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (9)")]
        DistanceBreak9 = 16,

        [Attributes.KeyValueListEnumHelper("Distance Start Break (10)")]
        DistanceBreak10 = 17,

        /// <summary>
        /// Distance rates take values 18 to 27, directly after the ten breaks. DistanceRate10 = 27
        /// is the last of the series.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Distance Rate")]
        DistanceRate = 18,

        [Attributes.KeyValueListEnumHelper("Distance Rate (2)")]
        DistanceRate2 = 19,

        [Attributes.KeyValueListEnumHelper("Distance Rate (3)")]
        DistanceRate3 = 20,

        [Attributes.KeyValueListEnumHelper("Distance Rate (4)")]
        DistanceRate4 = 21,

        [Attributes.KeyValueListEnumHelper("Distance Rate (5)")]
        DistanceRate5 = 22,

        [Attributes.KeyValueListEnumHelper("Distance Rate (6)")]
        DistanceRate6 = 23,

        [Attributes.KeyValueListEnumHelper("Distance Rate (7)")]
        DistanceRate7 = 24,

        [Attributes.KeyValueListEnumHelper("Distance Rate (8)")]
        DistanceRate8 = 25,

        [Attributes.KeyValueListEnumHelper("Distance Rate (9)")]
        DistanceRate9 = 26,

        [Attributes.KeyValueListEnumHelper("Distance Rate (10)")]
        DistanceRate10 = 27,

        /// <summary>
        /// Quantity start breaks take values 28 to 37, and their rates take 38 to 47, e.g.
        /// QuantityBreak5 = 32 and QuantityRate5 = 42.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Quantity Start Break")]
        QuantityBreak = 28,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (2)")]
        QuantityBreak2 = 29,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (3)")]
        QuantityBreak3 = 30,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (4)")]
        QuantityBreak4 = 31,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (5)")]
        QuantityBreak5 = 32,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (6)")]
        QuantityBreak6 = 33,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (7)")]
        QuantityBreak7 = 34,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (8)")]
        QuantityBreak8 = 35,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (9)")]
        QuantityBreak9 = 36,

        [Attributes.KeyValueListEnumHelper("Quantity Start Break (10)")]
        QuantityBreak10 = 37,

        [Attributes.KeyValueListEnumHelper("Quantity Rate")]
        QuantityRate = 38,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (2)")]
        QuantityRate2 = 39,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (3)")]
        QuantityRate3 = 40,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (4)")]
        QuantityRate4 = 41,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (5)")]
        QuantityRate5 = 42,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (6)")]
        QuantityRate6 = 43,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (7)")]
        QuantityRate7 = 44,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (8)")]
        QuantityRate8 = 45,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (9)")]
        QuantityRate9 = 46,

        [Attributes.KeyValueListEnumHelper("Quantity Rate (10)")]
        QuantityRate10 = 47,

        /// <summary>
        /// Time start breaks take values 48 to 57, and their rates take 58 to 67, e.g. TimeBreak10
        /// = 57 and TimeRate10 = 67.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Time Start Break")]
        TimeBreak = 48,

        [Attributes.KeyValueListEnumHelper("Time Start Break (2)")]
        TimeBreak2 = 49,

        [Attributes.KeyValueListEnumHelper("Time Start Break (3)")]
        TimeBreak3 = 50,

        [Attributes.KeyValueListEnumHelper("Time Start Break (4)")]
        TimeBreak4 = 51,

        [Attributes.KeyValueListEnumHelper("Time Start Break (5)")]
        TimeBreak5 = 52,

        [Attributes.KeyValueListEnumHelper("Time Start Break (6)")]
        TimeBreak6 = 53,

        [Attributes.KeyValueListEnumHelper("Time Start Break (7)")]
        TimeBreak7 = 54,

        [Attributes.KeyValueListEnumHelper("Time Start Break (8)")]
        TimeBreak8 = 55,

        [Attributes.KeyValueListEnumHelper("Time Start Break (9)")]
        TimeBreak9 = 56,

        [Attributes.KeyValueListEnumHelper("Time Start Break (10)")]
        TimeBreak10 = 57,

        /// <summary>
        /// Every time rate label carries "(per min)" and the member names do not. Numbered ones
        /// read "Time Rate (per min) (2)" and so on.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Time Rate (per min)")]
        TimeRate = 58,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (2)")]
        TimeRate2 = 59,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (3)")]
        TimeRate3 = 60,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (4)")]
        TimeRate4 = 61,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (5)")]
        TimeRate5 = 62,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (6)")]
        TimeRate6 = 63,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (7)")]
        TimeRate7 = 64,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (8)")]
        TimeRate8 = 65,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (9)")]
        TimeRate9 = 66,

        [Attributes.KeyValueListEnumHelper("Time Rate (per min) (10)")]
        TimeRate10 = 67,

        /// <summary>
        /// Weight start breaks take values 68 to 77, and their rates take 78 to 87, e.g.
        /// WeightBreak10 = 77 and WeightRate10 = 87, the last of the series.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Weight Start Break")]
        WeightBreak = 68,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (2)")]
        WeightBreak2 = 69,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (3)")]
        WeightBreak3 = 70,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (4)")]
        WeightBreak4 = 71,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (5)")]
        WeightBreak5 = 72,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (6)")]
        WeightBreak6 = 73,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (7)")]
        WeightBreak7 = 74,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (8)")]
        WeightBreak8 = 75,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (9)")]
        WeightBreak9 = 76,

        [Attributes.KeyValueListEnumHelper("Weight Start Break (10)")]
        WeightBreak10 = 77,

        [Attributes.KeyValueListEnumHelper("Weight Rate")]
        WeightRate = 78,

        [Attributes.KeyValueListEnumHelper("Weight Rate (2)")]
        WeightRate2 = 79,

        [Attributes.KeyValueListEnumHelper("Weight Rate (3)")]
        WeightRate3 = 80,

        [Attributes.KeyValueListEnumHelper("Weight Rate (4)")]
        WeightRate4 = 81,

        [Attributes.KeyValueListEnumHelper("Weight Rate (5)")]
        WeightRate5 = 82,

        [Attributes.KeyValueListEnumHelper("Weight Rate (6)")]
        WeightRate6 = 83,

        [Attributes.KeyValueListEnumHelper("Weight Rate (7)")]
        WeightRate7 = 84,

        [Attributes.KeyValueListEnumHelper("Weight Rate (8)")]
        WeightRate8 = 85,

        [Attributes.KeyValueListEnumHelper("Weight Rate (9)")]
        WeightRate9 = 86,

        [Attributes.KeyValueListEnumHelper("Weight Rate (10)")]
        WeightRate10 = 87,

        /// <summary>
        /// From 88 onward each member stands alone. None belongs to a numbered break or rate
        /// series.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Cubic Conversion Freight Item")]
        CubicConversionFreightItem = 88,

        /// <summary>
        /// Values 89 to 92 are the four "Alternate Freight Item" fields, kept consecutive: filter,
        /// item to use, next quantity divide and next quantity round.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Alternate Freight Item Filter")]
        AlternateFreightItemFilter = 89,

        [Attributes.KeyValueListEnumHelper("Alternate Freight Item To Use")]
        AlternateFreightItemToUse = 90,

        [Attributes.KeyValueListEnumHelper("Alternate Freight Item Next Qty Divide")]
        AlternateFreightItemNextQtyDivide = 91,

        [Attributes.KeyValueListEnumHelper("Alternate Freight Item Next Qty Round")]
        AlternateFreightItemNextQtyRound = 92,

        /// <summary>
        /// The name reads PriceRateProgressiveForQty but the label reads "Quantity Rate
        /// Progressive". The weight, distance and time progressive members sit apart at 97, 125 and
        /// 126.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Quantity Rate Progressive")]
        PriceRateProgressiveForQty = 93,

        /// <summary>
        /// The label names weight ("ProRata Weight Freight Item") while the member name does not.
        /// The height and LxW area forms follow at 109 and 111.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("ProRata Weight Freight Item")]
        ProRataFreightItem = 94,

        [Attributes.KeyValueListEnumHelper("CubicValue Not QtyValue at Price for Qty")]
        CubicValueNotQtyValueAtPriceForQty = 95,

        [Attributes.KeyValueListEnumHelper("ProRata Weight at Price for Qty")]
        ProRataOverrideAtPriceForQty = 96,

        [Attributes.KeyValueListEnumHelper("Weight Rate Progressive")]
        PriceRateProgressiveForWeight = 97,

        [Attributes.KeyValueListEnumHelper("Cubic Conversion at Price for Weight")]
        CubicConversionAtPriceForWeight = 98,

        /// <summary>
        /// Suburb override takes two fields, route from at 99 and route to at 100.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Suburb Override Route From")]
        SuburbOverrideRouteFrom = 99,

        [Attributes.KeyValueListEnumHelper("Suburb Override Route To")]
        SuburbOverrideRouteTo = 100,

        /// <summary>
        /// Values 101 to 103 are three default fields: service level, freight type and from zone.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Default Service Level")]
        DefaultServiceLevel = 101,

        [Attributes.KeyValueListEnumHelper("Default Freight Type")]
        DefaultFreightType = 102,

        [Attributes.KeyValueListEnumHelper("Default From Zone")]
        DefaultFromZone = 103,

        [Attributes.KeyValueListEnumHelper("Price MinMax Per Item")]
        PriceRateMinMaxPerItem = 104,

        [Attributes.KeyValueListEnumHelper("Price Filter")]
        PriceFilter = 105,

        [Attributes.KeyValueListEnumHelper("Price Basic Filter")]
        PriceBasicFilter = 106,

        [Attributes.KeyValueListEnumHelper("Price Title")]
        PriceTitle = 107,

        /// <summary>
        /// "(Title ONLY)" marks a title-only form of FreightItem (2), and ServiceLevelTitleOnly at
        /// 113 does the same for ServiceLevel (1).
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Freight Item (Title ONLY)")]
        FreightItemTitleOnly = 108,

        [Attributes.KeyValueListEnumHelper("ProRata Height Freight Item")]
        ProRataHeightFreightItem = 109,

        [Attributes.KeyValueListEnumHelper("ProRata Height at Price for Qty")]
        ProRataHeightOverrideAtPriceForQty = 110,

        /// <summary>
        /// The member name says XY while the label says "Area LxW", so the name and the display
        /// text differ.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("ProRata Area LxW Freight Item")]
        ProRataXYFreightItem = 111,

        [Attributes.KeyValueListEnumHelper("ProRata Area LxW at Price for Qty")]
        ProRataXYOverrideAtPriceForQty = 112,

        [Attributes.KeyValueListEnumHelper("Service Level (Title ONLY)")]
        ServiceLevelTitleOnly = 113,

        /// <summary>
        /// The labels at 114, 117, 118 and 121 to 124 carry an "(Advanced)" suffix that the member
        /// names do not.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Freight Item Meta Data (Advanced)")]
        FreightItemMetaData = 114,

        /// <summary>
        /// Values 115 and 116 are per-freight-item forms of MinCharge (6) and MaxCharge (7), placed
        /// far from those values.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Minimum Charge is Per Freight Item")]
        MinChargePerFreightItem = 115,

        [Attributes.KeyValueListEnumHelper("Maximum Charge is Per Freight Item")]
        MaxChargePerFreightItem = 116,

        [Attributes.KeyValueListEnumHelper("Quantity Exclude Qtys (Advanced)")]
        QuantityExcludeQty = 117,

        [Attributes.KeyValueListEnumHelper("Weight Exclude Qtys (Advanced)")]
        WeightExcludeQty = 118,
        
        /// <summary>
        /// Values 119 and 120 are flat charge fields for the distance and time rate series.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Distance Rate Flat Charge")]
        DistanceRateFlatCharge = 119,

        [Attributes.KeyValueListEnumHelper("Time Rate Flat Charge")]
        TimeRateFlatCharge = 120,

        /// <summary>
        /// Values 121 to 124 alternate between distance and time, origin pair first and destination
        /// pair second.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Distance Rate Origin IdAddress (Advanced)")]
        DistanceRateOriginIdAddress = 121,

        [Attributes.KeyValueListEnumHelper("Time Rate Origin IdAddress (Advanced)")]
        TimeRateOriginIdAddress = 122,

        [Attributes.KeyValueListEnumHelper("Distance Rate Destination IdAddress (Advanced)")]
        DistanceRateDestinationIdAddress = 123,

        [Attributes.KeyValueListEnumHelper("Time Rate Destination IdAddress (Advanced)")]
        TimeRateDestinationIdAddress = 124,

        [Attributes.KeyValueListEnumHelper("Distance Rate Progressive")]
        DistanceRateProgressive = 125,

        [Attributes.KeyValueListEnumHelper("Time Rate Progressive")]
        TimeRateProgressive = 126,

        /// <summary>
        /// 127 is the highest value. A member added after it takes 128, so no existing value
        /// changes.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Price Weight Min Value")]
        PriceWeightMinValue = 127
    }
}
