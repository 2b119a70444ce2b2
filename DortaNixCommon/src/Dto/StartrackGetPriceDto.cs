/*
 * Top of the price request: a list of StartrackGetPrice5Dto shipments, starting empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackGetPriceDto
    {
        public StartrackGetPriceDto()
        {
            shipments = new List<StartrackGetPrice5Dto>();
        }

        public List<StartrackGetPrice5Dto> shipments { get; set; }
    }
}
