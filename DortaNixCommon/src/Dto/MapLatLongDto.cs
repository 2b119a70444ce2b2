using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// simple Lat Long, for map marker plotting
    /// </summary>
    public class MapLatLongDto
    {         
        #region Constructors
        /// <summary>
        /// inits
        /// </summary>
        public MapLatLongDto()
        {
            // Each point is a two-item list of latitude then longitude, a shape that serializes to
            // [lat,lng] pairs.
            points = new List<List<object>>();
        }      
        /// <summary>
        /// Add new Point
        /// </summary>
        /// <param name="latVal">Latitude</param>
        /// <param name="longVal">Longitude</param>
        public void Add(decimal latVal, decimal longVal)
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
        #endregion
        #region Properties
        /// <summary>
        /// Private setter: points are added through Add, which filters out zero coordinates.
        /// </summary>
        public List<List<object>> points { get; private set; }
        #endregion
    }
}
