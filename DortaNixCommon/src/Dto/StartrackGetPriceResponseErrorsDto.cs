/*
 * Top of an error response: a list of StartrackGetPriceResponseErrors2Dto entries, starting empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceResponseErrorsDto
    {
        public StartrackGetPriceResponseErrorsDto()
        {
            errors = new List<StartrackGetPriceResponseErrors2Dto>();
        }

        public List<StartrackGetPriceResponseErrors2Dto> errors { get; set; }
    }
}
