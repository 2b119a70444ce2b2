/*
 * Models a Gisgraphy reverse-geocoding response: a count and a list of nearby results, each with
 * an id, coordinates, an address, a distance, formatted forms and road details such as lanes,
 * surface, speed mode, maximum speed, azimuths and length. Every member is set in the
 * constructors, so a new object holds zeros and empty strings rather than nulls.
 */
namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;

    public class GisgraphyReverseResultDto
    {
        public GisgraphyReverseResultDto()
        {
            this.result = new List<GisgraphyReverseResult2Dto>();
            this.numFound = 0;
        }

        public int numFound { get; set; }

        public List<GisgraphyReverseResult2Dto> result { get; set; }
    }

    public class GisgraphyReverseResult2Dto
    {
        public GisgraphyReverseResult2Dto()
        {
            this.id = 0;
            // Unlike the geocoding result type, coordinates here are decimal rather than double,
            // and sourceId below is a long rather than a string, so values cannot pass between the
            // two types without conversion.
            this.lng = decimal.Zero;
            this.lat = decimal.Zero;
            this.houseNumber = "";
            this.streetName = "";
            this.zipCode = "";
            this.city = "";
            this.state = "";
            this.countryCode = "";
            this.geocodingLevel = "";
            this.distance = decimal.Zero;
            this.adm1Name = "";
            this.adm2Name = "";
            this.formatedFull = "";
            this.formatedPostal = "";
            this.lanes = decimal.Zero;
            this.surface = "";
            this.speedMode = "";
            // maxSpeed is text rather than a number, so it is not limited to numeric values.
            this.maxSpeed = "";
            this.azimuthEnd = decimal.Zero;
            this.azimuthStart = decimal.Zero;
            this.length = decimal.Zero;
            this.sourceId = 0;
        }

        public long id { get; set; }

        public decimal lng { get; set; }

        public decimal lat { get; set; }

        public string houseNumber { get; set; }

        public string streetName { get; set; }

        public string zipCode { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string countryCode { get; set; }

        public string geocodingLevel { get; set; }

        public decimal distance { get; set; }

        public string adm1Name { get; set; }

        public string adm2Name { get; set; }

        public string formatedFull { get; set; }

        public string formatedPostal { get; set; }

        public decimal lanes { get; set; }

        public string surface { get; set; }

        public string speedMode { get; set; }

        public string maxSpeed { get; set; }

        public decimal azimuthStart { get; set; }

        public decimal azimuthEnd { get; set; }

        public decimal length { get; set; }

        public long sourceId { get; set; }
    }
}
