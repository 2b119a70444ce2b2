/*
 * Reply body for a tracking post, defaulting to code 200 and message Success unless overwritten.
 */
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
    public class AusPostTrackingResponseDto
    {
        public AusPostTrackingResponseDto()
        {
            Code = "200";
            Message = "Success";
        }

        public string Code { get; set; }
        public string Message { get; set; }
    }
}
