/*
 * Builds the location request for RouteXL: a list of named points, each with latitude, longitude,
 * service time and optional time-window restrictions. The restrictions object is exposed only when
 * at least one of its window values is set.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations.RouteXL
{
    public class LocationRouteXlDto
    {
        public LocationRouteXlDto()
        {
            locations = new List<LocationRouteXl2Dto>();
        }

        public List<LocationRouteXl2Dto> locations  { get; set; }
    }

    public class LocationRouteXl2Dto
    {

        public LocationRouteXl2Dto()
        {
            name = string.Empty;
            lat = 0;
            lng = 0;
            servicetime = 0;
            restrictions2 = new LocationRouteXl3Dto();
        }

        public string name { get; set; }
        public decimal lat { get; set; }
        public decimal lng { get; set; }
        public int servicetime { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of the JSON. Callers fill this backing object, and
        /// restrictions is the view that gets serialized.
        /// </summary>
        [JsonIgnore]
        public LocationRouteXl3Dto restrictions2 { get; set; }

        /// <summary>
        /// Returns restrictions2 when any of after, before, due or ready has a value, and null
        /// otherwise. For example, setting only ready = 480 returns the object. restrictions2 must
        /// not be null, because the getter reads its members directly.
        /// </summary>
        public LocationRouteXl3Dto restrictions
        {
            get
            {
                if (restrictions2.after != null 
                    || restrictions2.before != null 
                    || restrictions2.due != null 
                    || restrictions2.ready != null)
                {
                    return restrictions2;
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public class LocationRouteXl3Dto
    {
        public LocationRouteXl3Dto()
        {

        }
        public int? ready { get; set; }
        public int? due { get; set; }
        public int? before { get; set; }
        public int? after { get; set; }
    }
}
