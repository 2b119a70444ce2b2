/*
 * Names one shipment by shipment_id, starting empty, for a label request.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackLabelCreate4RequestDto
    {
        public StartrackLabelCreate4RequestDto()
        {
            shipment_id = string.Empty;
        }

        public string shipment_id { get; set; }
    }
}
