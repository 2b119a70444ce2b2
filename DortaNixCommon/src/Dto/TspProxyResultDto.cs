namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;
    using System.Linq;
    using DortaNix.Common.Tools.Maps;

    /// <summary>
    /// Holds the API result data to display on client side
    /// </summary>
    public class TspProxyResultDto
    {
        /// <summary>
        /// Success starts true and is only cleared when the route cannot be used, for example when
        /// there are no geocodes.
        /// </summary>
        public TspProxyResultDto()
        {
            Points = new List<TspProxyResultPointDto>();
            // StartLocation is never null, so clients can read it even on a failed result.
            StartLocation = new LocationCoord();
            // Both return-to-depot totals start at zero, so an unfilled result shows no distance
            // and no time.
            TotalDriverDistanceBackToDepot = 0;
            TotalDriveTimeBackToDepot = 0;
            Success = true;
        }

        /// <summary>
        /// Identifies if TSP should not be considered further.  This is defaulted to true - but can be set to false in various cases e.g. no geocodes.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The list of destinations (delivery points and pickups)
        /// </summary>
        public List<TspProxyResultPointDto> Points { get; set; }

        /// <summary>
        /// The start location of the route
        /// </summary>
        public LocationCoord StartLocation { get; set; }

        /// <summary>
        /// The distance from the last delivery back to the depot
        /// </summary>
        public decimal TotalDriverDistanceBackToDepot { get; set; }

        /// <summary>
        /// Total time from the last delivery back to the depot
        /// </summary>
        public decimal TotalDriveTimeBackToDepot { get; set; }
    }


    /// <summary>
    /// One stop on an optimised route. Points are ordered by SortIndex, with the depot at both
    /// ends.
    /// </summary>
    public class TspProxyResultPointDto
    {
        /// <summary>
        /// Use 0 for idConsignment when the point is the depot. Every other field starts at zero or
        /// empty until the route result fills it in.
        /// </summary>
        public TspProxyResultPointDto(long idConsignment)
        {
            SortIndex = 0;
            IdConsignment = idConsignment;
            IdAddressPoint = 0;
            // Lat and Lng start at 0, so a point that was never geocoded sits at 0,0 and is not
            // simply missing.
            Lat = 0;
            Lng = 0;
            Title = string.Empty;
            // This is in whole minutes. For example, 95 means about 1 hour 35 minutes after
            // leaving the depot.
            ApproxArrivalTimeFromStart = 0;
            DistanceFromStart = 0;
            Comment = string.Empty;
            IsPickup = false;
        }

        /// <summary>
        /// where the item is in order 0 - Depot, 1.Consignment.1/2, 2.Consignment.2/3, 3.Consignment.3/3, 4.Depot
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// Can be 0 for depot point
        /// </summary>
        public long IdConsignment { get; set; }
        public long IdAddressPoint { get; set; }
        public decimal Lat { get; set; }
        public decimal Lng { get; set; }

        /// <summary>
        /// Title to display on map point
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// In minutes the approx drive time from the depot
        /// </summary>
        public int ApproxArrivalTimeFromStart { get; set; }

        /// <summary>
        /// Distance from the start of the route
        /// </summary>
        public decimal DistanceFromStart { get; set; }

        /// <summary>
        /// Display comments about the location to the driver
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// True if this destination is for a pickup
        /// </summary>
        public bool IsPickup { get; set; }
    }
}
