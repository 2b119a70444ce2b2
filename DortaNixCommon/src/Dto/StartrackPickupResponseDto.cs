/*
 * Holds a pickup booking reply: a list of ad hoc pickups, each carrying a booking id, defaulting
 * to an empty list and empty id.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackPickupResponseDto
    {
        public StartrackPickupResponseDto()
        {
            adhoc_pickups = new List<StartrackPickupResponseDto2>();
        }

        public List<StartrackPickupResponseDto2> adhoc_pickups { get; set; }
    }

    public class StartrackPickupResponseDto2
    {
        public StartrackPickupResponseDto2()
        {
            booking_id = string.Empty;
        }

        public string booking_id { get; set; }
    }
}
