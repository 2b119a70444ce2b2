/*
 * Describes one item to price: three dimensions and a weight as decimals, a product id, a
 * packaging type and a dangerous goods flag. The constructor skips weight, but as a decimal it
 * still starts at zero like the other sizes.
 */
namespace DortaNix.Common.Dto
{ 
    public class StartrackGetPrice4Dto
    {
        public StartrackGetPrice4Dto()
        {
            length = decimal.Zero;
            width = decimal.Zero;
            height = decimal.Zero;
            product_id = string.Empty;
            packaging_type = string.Empty;
            contains_dangerous_goods = false;
        }

        public decimal length { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public decimal weight { get; set; }
        public string product_id { get; set; }
        public string packaging_type { get; set; }
        public bool contains_dangerous_goods { get; set; }
    }
}
