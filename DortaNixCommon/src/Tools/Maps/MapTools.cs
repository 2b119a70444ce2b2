using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Tools.Maps
{
    /// <summary>
    /// Map geometry on a spherical earth: great-circle distances, boxes around a point, and
    /// point-in-polygon tests.
    /// </summary>
    public static class MapTools
    {
        private const double EarthRadiusKms = 6371.0088;
        private const double MilesPerKm = 0.621371192;
        private const double NauticalMilesPerKm = 0.539956803;

        /// <summary>
        /// Coordinates as stored in the database; text that is not a number counts as 0.
        /// </summary>
        public static double Distance(string lat1, string lng1, string lat2, string lng2, MapDistance unit)
        {
            return Distance((double)LocationCoord.ParseDegrees(lat1), (double)LocationCoord.ParseDegrees(lng1),
                (double)LocationCoord.ParseDegrees(lat2), (double)LocationCoord.ParseDegrees(lng2), unit);
        }

        /// <summary>
        /// Great-circle (haversine) distance between two points in decimal degrees, in the unit asked
        /// for.
        /// </summary>
        public static double Distance(double lat1, double lng1, double lat2, double lng2, MapDistance unit)
        {
            double dLat = ToRadians(lat2 - lat1);
            double dLng = ToRadians(lng2 - lng1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                       + Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            double kms = 2 * EarthRadiusKms * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));
            switch (unit)
            {
                case MapDistance.Miles:
                    return kms * MilesPerKm;
                case MapDistance.Naut:
                    return kms * NauticalMilesPerKm;
                default:
                    return kms;
            }
        }

        /// <summary>
        /// The box reaching distanceKms north, south, east and west of the point.
        /// </summary>
        public static MinMaxCoordinateDto GetBoundingCoords(decimal lat, decimal lng, decimal distanceKms)
        {
            double latOffset = (double)distanceKms / EarthRadiusKms * 180.0 / Math.PI;
            double cosLat = Math.Max(Math.Cos(ToRadians((double)lat)), 0.000001);
            double lngOffset = Math.Min(latOffset / cosLat, 180.0);
            return new MinMaxCoordinateDto
            {
                BottomLeft = new LocationCoord(lat - (decimal)latOffset, lng - (decimal)lngOffset),
                TopRight = new LocationCoord(lat + (decimal)latOffset, lng + (decimal)lngOffset)
            };
        }

        /// <summary>
        /// Ray casting: a line run east from the point crosses the polygon's edges an odd number of
        /// times when the point is inside. The polygon is closed from its last corner to its first.
        /// </summary>
        public static IsPointInPolygonResultDto IsPointInPolygon(List<LocationCoord> polygon, LocationCoord point)
        {
            IsPointInPolygonResultDto result = new IsPointInPolygonResultDto { Result = false, LastLng = decimal.MaxValue };
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                LocationCoord a = polygon[i];
                LocationCoord b = polygon[j];
                if ((a.Lat > point.Lat) != (b.Lat > point.Lat))
                {
                    decimal crossLng = a.Lng + (point.Lat - a.Lat) * (b.Lng - a.Lng) / (b.Lat - a.Lat);
                    if (point.Lng < crossLng)
                    {
                        result.Result = !result.Result;
                        if (crossLng < result.LastLng)
                        {
                            result.LastLng = crossLng;
                        }
                    }
                }
            }
            return result;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
