/*
 * Receives results from RouteXL. A route result maps string keys to each stop's name, arrival and
 * distance, with a count and a feasible flag. A distance result maps string keys to entries giving
 * from, to, duration, distance and a router flag. The constructors start with empty strings,
 * zeroes and empty dictionaries.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.RouteXL
{
    /// <summary>
    /// Route result from RouteXl
    /// </summary>
    public class RouteResultXlDto
    {
        public RouteResultXlDto()
        {
            id = string.Empty;
            count = 0;
            feasible = false;
            // Starts as an empty dictionary, so a newly constructed result with no stops can be
            // enumerated without a null check.
            route = new Dictionary<string, RouteResultXlDetailDto>();
        }
        public string id { get; set; }

        public int count { get; set; }

        public bool feasible { get; set; }

        public Dictionary<string,RouteResultXlDetailDto> route { get; set; }
    }

    public class RouteResultXlDetailDto
    {
        public RouteResultXlDetailDto()
        {
            name = string.Empty;
            arrival = 0;
            distance = 0;

        }

        public string name { get; set; }

        public int arrival { get; set; }

        public decimal distance { get; set; }
    }

    /// <summary>
    /// The distance counterpart of RouteResultXlDto. count is a separate field next to the
    /// distances dictionary and is not computed from it.
    /// </summary>
    public class DistanceResultDlDto
    {
        public DistanceResultDlDto()
        {
            count = 0;
            distances = new Dictionary<string, DistanceResultXlDetailDto>();
        }

        public int count { get; set; }

        public Dictionary<string, DistanceResultXlDetailDto> distances { get; set; }
    }

    public class DistanceResultXlDetailDto
    {
        public DistanceResultXlDetailDto()
        {
            from = 0;
            to = 0;
            distance = 0;
            duration = 0;
            router = false;
        }

        public int from { get; set; }
        public int to { get; set; }
        public int duration { get; set; }
        public decimal distance { get; set; }
        public bool router{ get; set; }
    }
}
