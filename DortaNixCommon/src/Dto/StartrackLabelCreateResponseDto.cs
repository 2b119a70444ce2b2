/*
 * Holds a label response: a message and a code, both starting empty, and a labels list of request
 * ids and statuses, also starting empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackLabelCreateResponseDto
    {
        public StartrackLabelCreateResponseDto()
        {
            message = string.Empty;
            code = string.Empty;
            labels = new List<StartrackLabelCreate2ResponseDto>();
        }

        public string message { get; set; }
        public string code { get; set; }
        public List<StartrackLabelCreate2ResponseDto> labels { get; set; }
    }
}
