/*
 * Holds two courier replies, both with responseCode and msg at the top level and a non-null data
 * object from the start. In the first, data returns a consignment code, a reference number and a
 * job number. In the second, data carries a label as a single string.
 */
namespace DortaNix.Common.Dto
{
    public class CouriersPleaseResponseDto
    {
        public CouriersPleaseResponseDto()
        {
            responseCode = string.Empty;
            msg = string.Empty;
            data = new CouriersPleaseResponse2Dto();
        }
        public string responseCode { get; set; }
        public string msg { get; set; }
        public CouriersPleaseResponse2Dto data { get; set; }
    }

    public class CouriersPleaseResponse2Dto 
    {
        public CouriersPleaseResponse2Dto()
        {
            consignmentCode = string.Empty;
            referenceNumber = string.Empty;
            jobNumber = string.Empty;
        }

        public string consignmentCode { get; set; }
        public string referenceNumber { get; set; }
        public string jobNumber { get; set; }
    }
    
    public class CouriersPleaseLabelResponseDto
    {
        public CouriersPleaseLabelResponseDto()
        {
            responseCode = string.Empty;
            msg = string.Empty;
            data = new CouriersPleaseLabelResponse2Dto();
        }
        public string responseCode { get; set; }
        public string msg { get; set; }
        public CouriersPleaseLabelResponse2Dto data { get; set; }
    }

    public class CouriersPleaseLabelResponse2Dto
    {
        public CouriersPleaseLabelResponse2Dto()
        {
            // The label is kept as an opaque string; nothing here decodes it.
            label = string.Empty;
        }
        public string label { get; set; }
    }

}
