/*
 * Describes the request body for the RouteRaas routing service. It has three parts: a list of
 * facilities, a list of service locations to route, and a block of solver parameter overrides.
 * Every constructor fills its members with empty strings, zeroes, empty lists or fixed defaults,
 * so a new instance can be filled in and serialized without null members.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.RouteRaas
{
    /// <summary>
    /// Top-level request. The constructor creates both lists and the override object, so callers
    /// can add entries or change settings straight away.
    /// </summary>
    public class LocationRouteRaasDto
    {
        public LocationRouteRaasDto()
        {
            facilities = new List<LocationRouteRaas2Dto>();
            serviceLocations = new List<LocationRouteRaas3Dto>();
            parameterOverrides = new LocationRouteRaas4Dto();

        }
  

        public List<LocationRouteRaas2Dto> facilities { get; set; }

        public List<LocationRouteRaas3Dto> serviceLocations { get; set; }

        public LocationRouteRaas4Dto parameterOverrides { get; set; }
    }

    /// <summary>
    /// One facility entry. Strings start empty and numbers start at zero, so any field the caller
    /// leaves unset goes out with those values instead of null.
    /// </summary>
    public class LocationRouteRaas2Dto
    {

        public LocationRouteRaas2Dto()
        {
            id = 0;
            name = string.Empty;
            clientXCoord = 0;
            clientYCoord = 0;
            intermediate = false;
            address = string.Empty;
            city = string.Empty;
            zipCode = string.Empty;
            state = string.Empty;
            
        }

        public long id { get; set; }

        public string name { get; set; }

        public decimal clientXCoord { get; set; }

        public decimal clientYCoord { get; set; }

        public bool intermediate { get; set; }

        public string address { get; set; }

        public string city { get; set; }

        public string zipCode { get; set; }

        public string state { get; set; }


    }

    /// <summary>
    /// One location to be routed. The constructor does not set serviceTime, so it keeps the int
    /// default of zero.
    /// </summary>
    public class LocationRouteRaas3Dto
    {

        public LocationRouteRaas3Dto()
        {
            recordId = 0;
            clientXCoord = 0;
            clientYCoord = 0;

            address = string.Empty;
            city = string.Empty;
            zipCode = string.Empty;
            state = string.Empty;
            // existingRoute gets a non-empty default, so every location carries the same
            // existingRoute value unless the caller replaces it.
            existingRoute = "001";

        }

        public long recordId { get; set; }

        public decimal clientXCoord { get; set; }

        public decimal clientYCoord { get; set; }

        public int serviceTime { get; set; }

        public string address { get; set; }

        public string city { get; set; }

        public string zipCode { get; set; }

        public string state { get; set; }

        public string existingRoute { get; set; }

    }

    /// <summary>
    /// Solver settings sent with the request. All four are strings, including geocodeFacilities,
    /// which holds a boolean as text.
    /// </summary>
    public class LocationRouteRaas4Dto
    {
        public LocationRouteRaas4Dto()
        {
            solver = "Sequence Existing Routes";
            startLocation = "1";
            endLocation = "Same as Start";
            geocodeFacilities = "True";
        }
        public string solver { get; set; }
        public string startLocation { get; set; }
        public string endLocation { get; set; }
        public string geocodeFacilities { get; set; }
    }
}
