/*
 * Holds the response shapes for RouteRaas jobs. One type returns the job id when a route run is
 * triggered. Another reports job status, an error message and the routed service locations, and a
 * third gives each location's route, sequence, arrival time and distances. The last is a status
 * record without locations.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.RouteRaas
{
    /// <summary>
    /// Trigger to run the route
    /// </summary>
    public class RouteResultRaasDto
    {
        public RouteResultRaasDto()
        {
            jobId = 0;
        }

        /// <summary>
        /// This jobId is an int, while RouteResultRaas2Dto.jobId is a long, so only the latter can
        /// hold ids above the int range.
        /// </summary>
        public int jobId { get; set; }
    }

    /// <summary>
    /// Route result after the request has been processed
    /// </summary>
    public class RouteResultRaas2Dto
    {

        public RouteResultRaas2Dto()
        {
            serviceLocations = new List<RouteResultRaas3Dto>();
            status = string.Empty;
            errorMsg = string.Empty;
            jobId = 0;
        }
        public List<RouteResultRaas3Dto> serviceLocations { get; set; }

        public string status { get; set; }

        public string errorMsg { get; set; }

        public long jobId { get; set; }
    }

    public class RouteResultRaas3Dto
    {
        public RouteResultRaas3Dto()
        {
            recordID = 0;
            route = string.Empty;
            sequence = 0;

            arrivalTime = string.Empty;
            deltaDistance = 0;
            cumulativeDistance = 0;

            xCoord = 0;
            yCoord = 0;

            matchCode = string.Empty;
        }

        public long recordID { get; set; }

        public string route { get; set; }

        public int sequence { get; set; }

        public string matchCode { get; set; }

        public string arrivalTime { get; set; }

        /// <summary>
        /// Computed on every read from arrivalTime through the ConvertTimeToMinutes extension. It
        /// has no setter, so it cannot be assigned and changes only when arrivalTime changes.
        /// </summary>
        public int arrival
        {
            get
            {
                return arrivalTime.ConvertTimeToMinutes();
            }
        }

        public decimal deltaDistance { get; set; }

        public decimal cumulativeDistance { get; set; }

        public decimal xCoord { get; set; }

        public decimal yCoord { get; set; }

    }


    /// <summary>
    /// Carries the same job id, status and error message as RouteResultRaas2Dto, but without
    /// service locations and with an int jobId.
    /// </summary>
    public class RouteResultRaas4Dto
    {
        public RouteResultRaas4Dto()
        {
            jobId = 0;
            status = string.Empty;
            errorMsg = string.Empty;
        }

        public int jobId { get; set; }

        public string status { get; set; }

        public string errorMsg { get; set; }
    }
}
