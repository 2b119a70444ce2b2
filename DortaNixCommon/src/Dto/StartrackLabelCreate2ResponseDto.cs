/*
 * Holds one label request's request_id and status, both starting empty.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackLabelCreate2ResponseDto
    {
        public StartrackLabelCreate2ResponseDto()
        {
            request_id = string.Empty;
            status = string.Empty;
        }

        public string request_id { get; set; }
        public string status { get; set; }
    }
}
