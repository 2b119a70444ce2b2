/*
 * Eight price kinds, values 1 through 8, each with a label. Six are rate bases; the last two are
 * service-wide minimum and maximum charges.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateServicePriceType
    {
        [Attributes.KeyValueListEnumHelper("Quantity Rates")]
        QtyRate = 1,

        [Attributes.KeyValueListEnumHelper("Weight Rates")]
        WeightRate = 2,

        [Attributes.KeyValueListEnumHelper("Flat Rates")]
        FlatRate = 3,

        [Attributes.KeyValueListEnumHelper("Time Rates")]
        TimeRate = 4,

        [Attributes.KeyValueListEnumHelper("Distance Rates")]
        DistanceRate = 5,

        [Attributes.KeyValueListEnumHelper("Percentage Rates")]
        PercentageRate = 6,

        /// <summary>
        /// MinCharge and MaxCharge carry labels prefixed "Service", which the member names lack.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Service Min Charge")]
        MinCharge = 7,

        [Attributes.KeyValueListEnumHelper("Service Max Charge")]
        MaxCharge = 8,
    }
}
