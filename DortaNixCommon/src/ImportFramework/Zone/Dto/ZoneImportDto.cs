/*
 * Holds one imported zone row: the zone's names plus the suburb, postcode, postcode range, state
 * and country that tie locations to it. Properties marked with ApiRequestDtoHelper carry a
 * description and a length limit. Properties marked XmlIgnore and JsonIgnore are working values
 * that are kept out of XML and JSON output.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.Zone.Dto
{
    public class ZoneImportDto
    {
        #region Constructor
        /// <summary>
        /// Chains to the culture constructor with null, so a row built this way has no culture
        /// until one is assigned.
        /// </summary>
        public ZoneImportDto()
            : this(null)
        {
        }

        public ZoneImportDto(TimeCultureDto culture)
        {
            Culture = culture;

            ValidationErrors = new List<ZoneValidationError>();

            // Every string starts empty rather than null, so a column that is not mapped reads
            // back as an empty string. IdSuburb starts at 0.
            ZoneTitle = string.Empty;
            ZoneAka = string.Empty;
            ZoneShortName = string.Empty;

            Suburb = string.Empty;
            Postcode = string.Empty;
            PostcodeRange = string.Empty;
            State = string.Empty;
            Country = string.Empty;
            PostcodeRangeForDB = string.Empty;
            IdSuburb = 0;
        }

        #endregion

        [XmlIgnore]
        [JsonIgnore]
        public List<ZoneValidationError> ValidationErrors { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long IdSuburb { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public TimeCultureDto Culture { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public string PostcodeRangeForDB { get; set; }

        /// <summary>
        /// ZoneTitle is the only property whose attribute passes true as the second argument.
        /// </summary>
        [ApiRequestDtoHelper("Zone Name that the data belongs to. Max length: 100", true)]
        public string ZoneTitle { get; set; }
        [ApiRequestDtoHelper("Names that this zone is also referred to in imports from agents/customers (comma seperated). Max length: 800", false)]
        public string ZoneAka { get; set; }
        [ApiRequestDtoHelper("Alternate short name that can be used on labels to asssit with routing. Max length: 10", false)]
        public string ZoneShortName { get; set; }
        [ApiRequestDtoHelper("If this is set and does not exist in our database, a suburb will be auto created if Postcode and state also provided. Max length: 60", false)]
        public string Suburb { get; set; }
        [ApiRequestDtoHelper("A given postcode belongs to the Zone. Max length: 20", false)]
        public string Postcode { get; set; }
        /// <summary>
        /// Holds the range as imported, for example 2000-2100. PostcodeRangeForDB is a separate
        /// field that is not serialised.
        /// </summary>
        [ApiRequestDtoHelper("A range of postcodes belongs to the zone. Either comma, pipe delimited or ranges can be set (Ex: 2000-2100). Max length: 100", false)]
        public string PostcodeRange { get; set; }
        [ApiRequestDtoHelper("State is used to assist in finding suburb mappings. Max length: 30", false)]
        public string State { get; set; }
        [ApiRequestDtoHelper("Country only used to assist with suburb mappings. Max length: 80", false)]
        public string Country { get; set; }

    }
}
