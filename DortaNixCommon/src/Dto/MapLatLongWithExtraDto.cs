using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// used for polyline and marker
    /// </summary>
    public class DeviceDayActivity
    {
        #region Constructors
        /// <summary>
        /// inits
        /// </summary>
        public DeviceDayActivity()
        {
            // Every list starts empty and both locations exist, so a serialized result always has
            // these members even with no data.
            futurePoints = new List<List<object>>();
            points = new List<List<object>>();
            markers = new List<MapLatLongWithExtraDto>();
            clusterMarkers = new List<MapLatLongWithExtraDto>();
            currentLocation = new MapLatLongWithExtraDto();
            // Marked invalid (0) until real coordinates are set; new MapLatLongWithExtraDto
            // instances default to 1.
            currentLocation.valid = 0;
            startLocation = new MapLatLongWithExtraDto();
            // The start marker uses the StartTrip icon in place of the default Truck icon.
            startLocation.icon = Common.Enumerator.GpsMapIcons.StartTrip.ToString();
            startLocation.valid = 0;
            infoWindowDialog = "";
        }
        #endregion
        #region Methods
        /// <summary>
        /// Add a point [latVal,longVal]
        /// </summary>
        /// <param name="point">List<Object>{[latVal,longVal]}</param>
        public void AddPoint(List<object> point)
        {
            // Added as given, with no zero-coordinate check, unlike the decimal overload.
            points.Add(point);
        }
        /// <summary>
        /// Add new Point
        /// </summary>
        /// <param name="latVal">Latitude</param>
        /// <param name="longVal">Longitude</param>
        public void AddPoint(decimal latVal, decimal longVal)
        {
            List<object> newList = new List<object>();
            //Check if need to avoid adding blank points in the List
            if (latVal == 0m || longVal == 0m)
            {
                return;
            }
            newList.Add(latVal);
            newList.Add(longVal);

            points.Add(newList);
        }
        /// <summary>
        /// Add a Forecast point
        /// </summary>
        /// <param name="point">point[latVal,longVal]</param>
        public void AddFuturePoint(List<object> point)
        {
            // Added as given, with no zero-coordinate check.
            futurePoints.Add(point);
        }
        /// <summary>
        /// Add new Point
        /// </summary>
        /// <param name="latVal">Latitude</param>
        /// <param name="longVal">Longitude</param>
        public void AddFuturePoint(decimal latVal, decimal longVal)
        {
            List<object> newList = new List<object>();
            //Check if need to avoid adding blank points in the List
            if (latVal == 0m || longVal == 0m)
            {
                return;
            }
            newList.Add(latVal);
            newList.Add(longVal);

            futurePoints.Add(newList);
        }
        #endregion

        #region Properties
        public List<List<object>> points { get; private set; }
        /// <summary>
        /// only used if we translate locations ourselves e.g toll gates
        /// </summary>
        public List<List<object>> futurePoints { get; private set; }
        /// <summary>
        /// Lists have private setters; callers add items to them but cannot replace them.
        /// </summary>
        public List<MapLatLongWithExtraDto> markers { get; private set; }
        public List<MapLatLongWithExtraDto> clusterMarkers { get; private set; }

        public MapLatLongWithExtraDto currentLocation { get; set; }

        public MapLatLongWithExtraDto startLocation { get; set; }
        /// <summary>
        /// used for custom HtmlInfoWindow
        /// </summary>
        public string infoWindowDialog { get; set; }
        #endregion
    }

    /// <summary>
    /// Map marker with position, rotation, icon, colour and a counter.
    /// </summary>
    public class MapLatLongWithExtraDto
    {
        #region Constructors
        /// <summary>
        /// inits
        /// </summary>
        public MapLatLongWithExtraDto()
        {
            lat = 0;
            lng = 0;
            title = string.Empty;
            rotation = 0;
            // The icon is stored as the enum name string, for example "Truck".
            icon = Common.Enumerator.GpsMapIcons.Truck.ToString();
            iconColor = "#121212";
            // Counter starts at 1, so a marker stands for one item by default.
            counter = 1;
            id = 0;
            // Valid is an int flag: 1 means usable, 0 means do not plot.
            valid = 1;
            infoWinKey = string.Empty;
        }
        #endregion
                #region Properties
        public int valid { get; set; }
        public decimal lat { get; set; }
        public decimal lng { get; set; }
        public string title { get; set; }
        public int rotation { get; set; }
        public string icon { get; set; }
        public string iconColor { get; set; }
        public int counter { get; set; }
        public long id { get; set; }
        /// <summary>
        /// Used for fetching the html contents that is used to create the htmlInfoWindow.
        /// </summary>
        public string infoWinKey { get; set; }
        #endregion
    }
}
