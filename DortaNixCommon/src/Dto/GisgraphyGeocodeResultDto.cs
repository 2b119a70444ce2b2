/*
 * Models a Gisgraphy geocoding response: a count of matches, a query time, an attribution string
 * and a list of matches, each with an id, coordinates, address parts, formatted forms, a score and
 * a source id. The constructors set every member, so a new object holds zeros and empty strings or
 * lists rather than nulls. The lower-case member names stand as they are; renaming one changes the
 * name a serializer reads or writes by default.
 */
namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;

    public class GisgraphyGeocodeResultDto
    {
        public GisgraphyGeocodeResultDto()
        {
            this.numFound = 0;
            this.QTime = 0;
            this.attributions = string.Empty;
            // Starts empty, so a new object can be enumerated with no null check.
            this.result = new List<GisgraphyGeocodeResult2Dto>();
        }

        public int numFound { get; set; }

        public int QTime { get; set; }

        public string attributions { get; set; }

        public List<GisgraphyGeocodeResult2Dto> result { get; set; }
    }

    public class GisgraphyGeocodeResult2Dto
    {
        public GisgraphyGeocodeResult2Dto()
        {
            this.id = 0;
            // Zero is also a valid coordinate, so a 0,0 pair alone does not show that an entry was
            // left unset.
            this.lng = 0;
            this.lat = 0;
            this.streetName = string.Empty;
            this.streetType = string.Empty;
            this.zipCode = string.Empty;
            this.city = string.Empty;
            this.state = string.Empty;
            this.country = string.Empty;
            this.countryCode = string.Empty;
            this.geocodingLevel = string.Empty;
            this.adm1Name = string.Empty;
            this.adm2Name = string.Empty;
            this.formatedFull = string.Empty;
            this.formatedPostal = string.Empty;
            this.score = decimal.Zero;
            this.sourceId = string.Empty;
        }

        public long id { get; set; }

        public double lng { get; set; }

        public double lat { get; set; }

        public string streetName { get; set; }

        public string streetType { get; set; }

        public string zipCode { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string country { get; set; }

        public string countryCode { get; set; }

        public string geocodingLevel { get; set; }

        public string adm1Name { get; set; }

        public string adm2Name { get; set; }

        public string formatedFull { get; set; }

        public string formatedPostal { get; set; }

        public decimal score { get; set; }

        public string sourceId { get; set; }
    }
}
