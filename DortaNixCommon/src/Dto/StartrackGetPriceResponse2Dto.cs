/*
 * Holds a shipment's price summary as decimals, all starting at zero, and derives basePrice from
 * two of them.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceResponse2Dto
    {

        public StartrackGetPriceResponse2Dto()
        {
            total_cost = decimal.Zero;
            total_cost_ex_gst = decimal.Zero;
            fuel_surcharge = decimal.Zero;
            total_gst = decimal.Zero;
            freight_charge = decimal.Zero;
            transit_cover = decimal.Zero;
            security_surcharge = decimal.Zero;
           shipping_cost = decimal.Zero;
        }

        public decimal total_cost { get; set; }
        public decimal total_cost_ex_gst { get; set; }
        public decimal fuel_surcharge { get; set; }
        public decimal total_gst { get; set; }
        public decimal freight_charge { get; set; }

        public decimal shipping_cost { get; set; }

        public decimal transit_cover { get; set; }
        public decimal security_surcharge { get; set; }

        /// <summary>
        /// basePrice uses freight_charge when it is above zero, else shipping_cost: freight 0 and
        /// shipping 12.50 gives 12.50, freight 10 gives 10 whatever shipping is, and a negative
        /// freight falls back to shipping. It is read-only and computed on every read.
        /// </summary>
        public decimal basePrice
        {
            get
            {
                if (freight_charge > decimal.Zero)
                {
                    return freight_charge;
                }
                else
                {
                    return shipping_cost;
                }

                
            }
        }

    }
}
