/*
 * Holds one shipment: shipment_id and shipment_reference, both starting empty, and a list of
 * items, each with tracking details and a cost summary.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackResponseShipmentsDto
    {
        public StartrackResponseShipmentsDto()
        {
            shipment_id = string.Empty;
            shipment_reference = string.Empty;
            items = new List<StartrackResponseItemsDto>();
        }

        public string shipment_id { get; set; }
        public string shipment_reference { get; set; }
        public List<StartrackResponseItemsDto> items { get; set; }
    }
}
