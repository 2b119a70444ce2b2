/*
 * Holds one item's tracking details and its shipment summary, both created in the constructor so
 * neither is null on a new instance.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackResponseItemsDto
    {
        public StartrackResponseItemsDto()
        {
            tracking_details = new StartrackResponseTrackingDto();
            shipment_summary = new StartrackResponseSummaryDto();
        }

        public StartrackResponseTrackingDto tracking_details { get; set; }
        public StartrackResponseSummaryDto shipment_summary { get; set; }
    }
}
