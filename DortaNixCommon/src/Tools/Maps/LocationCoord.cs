using System;
using System.Globalization;

namespace DortaNix.Common.Tools.Maps
{
    /// <summary>
    /// A point on the map in decimal degrees, with the address it stands for when known. Lat and Lng
    /// of 0 mean no location. ExactLocation is cleared when the point is only a suburb's centre.
    /// </summary>
    [Serializable]
    public class LocationCoord
    {
        public LocationCoord()
        {
            Address = string.Empty;
            Suburb = string.Empty;
            State = string.Empty;
            Postcode = string.Empty;
            Country = string.Empty;
            ExactLocation = true;
        }

        public LocationCoord(decimal lat, decimal lng) : this()
        {
            Lat = lat;
            Lng = lng;
        }

        /// <summary>
        /// Takes coordinates as stored in the database; text that is not a number gives 0.
        /// </summary>
        public LocationCoord(string lat, string lng) : this(ParseDegrees(lat), ParseDegrees(lng))
        {
        }

        public decimal Lat { get; set; }
        public decimal Lng { get; set; }
        public string Address { get; set; }
        public string Suburb { get; set; }
        public string State { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        public bool ExactLocation { get; set; }

        internal static decimal ParseDegrees(string value)
        {
            decimal result;
            return decimal.TryParse((value ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}
