/*
 * Top of the price response: a shipments list of StartrackGetPriceResponse5Dto, starting empty,
 * with one summary per shipment.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceResponseDto
    {
        public StartrackGetPriceResponseDto()
        {
            shipments = new List<StartrackGetPriceResponse5Dto>();
        }

        public List<StartrackGetPriceResponse5Dto> shipments { get; set; }
    }
}
