/*
 * Represents one address point row in an import, and describes its fields for API users through
 * ApiRequestDtoHelper text and a required flag. The validation errors, the culture and the
 * resolved IdSuburb are excluded from both XML and JSON serialization, so they exist only in
 * memory while the import runs. DataLookupAddressPointImport fills IdSuburb, and
 * ValidateAddressPointImport appends to ValidationErrors. The parameterless constructor chains to
 * the culture constructor, passing null.
 */
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint.Dto
{
    public class AddressPointImportDto
    {
        public AddressPointImportDto()
            : this(null)
        { }

        /// <summary>
        /// LocationName, the address lines, and the contact and instruction fields are left null.
        /// Suburb, postcode, state, country, residential, autocomplete code and sales group start
        /// empty. Validation treats null and empty alike for LocationName and Address1.
        /// </summary>
        public AddressPointImportDto(TimeCultureDto culture)
        {
            Culture = culture;
            this.ValidationErrors = new List<AddressPointValidationError>();
            Suburb = string.Empty;
            Postcode = string.Empty;
            State = string.Empty;
            Country = string.Empty;
            IdSuburb = 0;
            ExtraAutoCompleteCode = string.Empty;
            Residential = string.Empty;
            AddressPointSalesGroup = string.Empty;

        }
        /// <summary>
        /// Excluded from XML and JSON output, so validation results never leave the process through
        /// these serializers.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public List<AddressPointValidationError> ValidationErrors { get; set; }



        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public TimeCultureDto Culture { get; set; }

        /// <summary>
        /// Zero means no suburb was resolved, and ValidateAddressPointImport then reports
        /// SuburbMissing for the row.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public long IdSuburb { get; set; }


        [ApiRequestDtoHelper("Location name that the data belongs to (business address or persons name). Max length: 100", true)]
        public string LocationName { get; set; }

        [ApiRequestDtoHelper("Address line 1. Max length: 100", true)]
        public string Address1 { get; set; }

        [ApiRequestDtoHelper("Address line 2. Max length: 100", false)]
        public string Address2 { get; set; }

        /// <summary>
        /// Together with Postcode and State, this field drives suburb matching. A row with an empty
        /// or null suburb is skipped by the lookup and keeps IdSuburb at 0.
        /// </summary>
        [ApiRequestDtoHelper("If this is set and does not exist in our database, a suburb will be auto created if Postcode and state also provided. Max length: 60", true)]
        public string Suburb { get; set; }

        [ApiRequestDtoHelper("A given postcode belongs to the Zone. Max length: 20", true)]
        public string Postcode { get; set; }

        /// <summary>
        /// Used in the full lookup key. A missing or mismatched state can still match through the
        /// suburb-and-postcode key.
        /// </summary>
        [ApiRequestDtoHelper("State is used to assist in finding suburb mappings. Max length: 30", true)]
        public string State { get; set; }

        [ApiRequestDtoHelper("Country only used to assist with suburb mappings. Max length: 80", false)]
        public string Country { get; set; }

        [ApiRequestDtoHelper("Contact person at this address. Max length: 100", false)]
        public string ContactName { get; set; }

        [ApiRequestDtoHelper("Contact phone number for this location. Max length: 50", false)]
        public string ContactPhone { get; set; }

        [ApiRequestDtoHelper("Contact email address for this location. Max length: 500", false)]
        public string ContactEmail { get; set; }

        [ApiRequestDtoHelper("Special Instructions for deliveries to this location. Max length: 500", false)]
        public string SpecialInstructionsDelivery { get; set; }

        [ApiRequestDtoHelper("Special Instructions for pickups from this location. Max length: 500", false)]
        public string SpecialInstructionsPickup { get; set; }

        [ApiRequestDtoHelper("Autocomplete code that could be used for quicker consignment creation based on customer location codes. Max length: 50", false)]
        public string ExtraAutoCompleteCode { get; set; }

        /// <summary>
        /// Held as text described as Yes/No rather than as a bool, so the value is neither checked
        /// nor converted here.
        /// </summary>
        [ApiRequestDtoHelper("Location is residential. Yes/No", true)]
        public string Residential { get; set; }

        [ApiRequestDtoHelper("Address grouping code can be used to group reports by address group. Max length: 50", false)]
        public string AddressPointSalesGroup { get; set; }
    }
}
