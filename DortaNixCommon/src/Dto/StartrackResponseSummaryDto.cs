/*
 * Holds a total cost with and without GST as decimals, both starting at zero.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackResponseSummaryDto
    {
        public StartrackResponseSummaryDto()
        {
            total_cost = decimal.Zero;
            total_cost_ex_gst = decimal.Zero;
        }

        public decimal total_cost { get; set; }
        public decimal total_cost_ex_gst { get; set; }
    }
}
