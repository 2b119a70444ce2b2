/*
 * Wraps one shipment_summary price breakdown, created in the constructor so it is not null on a
 * new instance.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceResponse5Dto
    {
        public StartrackGetPriceResponse5Dto()
        {
            shipment_summary = new StartrackGetPriceResponse2Dto();
        }

        public StartrackGetPriceResponse2Dto shipment_summary { get; set; }
    }
}
