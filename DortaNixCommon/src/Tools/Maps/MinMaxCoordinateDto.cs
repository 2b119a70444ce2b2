using System;

namespace DortaNix.Common.Tools.Maps
{
    /// <summary>
    /// A box on the map: BottomLeft holds the smallest latitude and longitude, TopRight the largest.
    /// </summary>
    [Serializable]
    public class MinMaxCoordinateDto
    {
        public LocationCoord BottomLeft { get; set; }
        public LocationCoord TopRight { get; set; }
    }
}
