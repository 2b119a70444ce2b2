/*
 * Top of a shipment response: a shipments list of StartrackResponseShipmentsDto entries, starting
 * empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackResponseDto
    {
        public StartrackResponseDto()
        {
            shipments = new List<StartrackResponseShipmentsDto>();
        }

        public List<StartrackResponseShipmentsDto> shipments { get; set; }
    }
}
