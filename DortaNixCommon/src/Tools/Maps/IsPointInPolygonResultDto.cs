using System;

namespace DortaNix.Common.Tools.Maps
{
    /// <summary>
    /// Result of MapTools.IsPointInPolygon. LastLng is the longitude where a line run east from the
    /// point first meets the polygon's edge, so of several polygons holding the point, the one with
    /// the smallest LastLng has its edge nearest. IdZone is left for the caller to fill.
    /// </summary>
    [Serializable]
    public class IsPointInPolygonResultDto
    {
        public bool Result { get; set; }
        public decimal LastLng { get; set; }
        public long IdZone { get; set; }
    }
}
