/*
 * Wraps a list of StartrackLabelGet2ResponseDto labels, each with a url; the list starts empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackLabelGetResponseDto
    {
        public StartrackLabelGetResponseDto()
        {
            labels = new List<StartrackLabelGet2ResponseDto>();
        }

        public List<StartrackLabelGet2ResponseDto> labels { get; set; }
    }
}
