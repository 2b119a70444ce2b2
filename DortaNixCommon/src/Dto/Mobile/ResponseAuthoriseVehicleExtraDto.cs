/*
 * Response listing routes and vehicles, where each route carries its own vehicle list and a
 * separate top-level vehicle list also exists. It also includes a count of extra vehicles that can
 * be added.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Mobile
{
    public class ResponseAuthoriseVehicleExtraDto
    {
        /// <summary>
        /// A public field rather than a property, set to 0 both by its initializer and again in the
        /// constructor.
        /// </summary>
        public int extraVehiclesPossible  = 0;

        public ResponseAuthoriseVehicleExtraDto()
        {
            routeList = new List<ResponseAuthoriseRoutesDto>();
            vehicleList = new List<ResponseAuthoriseVehicleDto>();
            extraVehiclesPossible = 0;
        }

        public List<ResponseAuthoriseRoutesDto> routeList { get; set; }
        public List<ResponseAuthoriseVehicleDto> vehicleList { get; set; }
    }

    /// <summary>
    /// One route, keyed by a string idManifest, with a title, extra text and its own vehicle list.
    /// </summary>
    public class ResponseAuthoriseRoutesDto
    {
        public ResponseAuthoriseRoutesDto()
        {
            idManifest = string.Empty;
            Title = string.Empty;
            ExtraInfo = string.Empty;
            vehicleList = new List<ResponseAuthoriseVehicleDto>();
        }

        public string idManifest { get; set; }
        public string Title { get; set; }
        public string ExtraInfo { get; set; }
        public List<ResponseAuthoriseVehicleDto> vehicleList  { get; set; }
    }

    /// <summary>
    /// One vehicle, identified by a 64-bit id, with a title and extra text.
    /// </summary>
    public class ResponseAuthoriseVehicleDto
    {
        public ResponseAuthoriseVehicleDto()
        {
            idVehicle  = 0;
            Title = string.Empty;
            ExtraInfo = string.Empty;
        }

        public Int64 idVehicle { get; set; }
        public string Title { get; set; }
        public string ExtraInfo { get; set; }
    }
}
