/*
 * Holds the ids an error refers to; shipment_id starts empty, but order_id is left null.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceResponseErrors3Dto
    {
        public StartrackGetPriceResponseErrors3Dto()
        {
            shipment_id = string.Empty;
        }

        public string shipment_id { get; set; }
        public string order_id { get; set; }
    }
}
