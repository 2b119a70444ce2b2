/*
 * Carries one imported consignment image row. The public string properties are filled from CSV,
 * XML or JSON input, while the members marked XmlIgnore/JsonIgnore are filled later by lookup and
 * validation. The constructor sets every string to empty, so code can compare with string.Empty
 * without null checks. The DateTime properties wrap the string fields and parse and format them
 * through Culture.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.ImportFramework.ConsignmentImage.Dto
{
    public class ConsignmentImageImportDto
    {
        /// <summary>
        /// CsvHelper builds records through this constructor, so Culture stays null until the
        /// adapter assigns it.
        /// </summary>
        public ConsignmentImageImportDto() : this(null) { }

        public ConsignmentImageImportDto(TimeCultureDto culture)
        {
            Culture = culture;
            ConsignmentNumber = string.Empty;
            UniqueId = string.Empty;
            ImageType = string.Empty;
            ImageLat = string.Empty;
            ImageLong = string.Empty;
            ImageTime = string.Empty;
            ImageBy = string.Empty;
            FileName = string.Empty;
            Base64Image = string.Empty;
            UniqueIdImage = string.Empty;
            ImageGeoReadTime = string.Empty;
            PickupRelated = false;
            ValidationErrors = new List<ConsignmentImageValidationError>();
            Id = string.Empty;
            IdConsignment = 0;
            ImageFile = null;
            ConsignmentImageApiImportTag = string.Empty;
            ConsignmentImageIdImportRule = 0;
            AgentIdClient = 0;
        }

        /// <summary>
        /// Errors found by ValidateConsignmentImageImport are added here.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<ConsignmentImageValidationError> ValidationErrors { get; set; }

        //Internals
        [XmlIgnore]
        [JsonIgnore]
        public TimeCultureDto Culture { get; set; }

        /// <summary>
        /// A value of 0 means no consignment was found; validation reports it as
        /// ConsignmentMissing.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long IdConsignment { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long AgentIdClient { get; set; }

        /// <summary>
        /// Null means no image could be found or decoded; validation reports it as ImageMissing.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public FileLocationDto ImageFile { get; set; }

        //Externals
        [ApiRequestDtoHelper("Consignment number (also the tracking number).[Required if UniqueId or Id not provided] Max length: 100", false)]
        public string ConsignmentNumber { get; set; }

        /// <summary>
        /// ConsignmentNumber, Id and UniqueId are all passed to the consignment lookup, so any one
        /// of them can identify the consignment.
        /// </summary>
        [ApiRequestDtoHelper("A unique DortaNix key value that our system returned on consignment creation.[Required if ConsignmentNumber or UniqueId not provided] Max length: 20", false)]
        public string Id { get; set; }

        [ApiRequestDtoHelper("A unique key value that your system will identify with the consignment.[Required if ConsignmentNumber or Id not provided] Max length: 200", false)]
        public string UniqueId { get; set; }

        [ApiRequestDtoHelper("The type of image [Pod, DamagePhoto, ConsignmentPhoto, LeftAsInstructedPhoto, PaperPodPhoto]", false)]
        public string ImageType { get; set; }

        [ApiRequestDtoHelper("The geo latitude that this Image was obtained at", false)]
        public string ImageLat { get; set; }

        [ApiRequestDtoHelper("The geo longitude that this Image was obtained at", false)]
        public string ImageLong { get; set; }

        [ApiRequestDtoHelper("The datetime that the geo location was obtained. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false)]
        public string ImageGeoReadTime { get; set; }

        /// <summary>
        /// Serialised as "DateTime", although the property is named ImageTime.
        /// </summary>
        [ApiRequestDtoHelper("The datetime of the Image. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false, "DateTime")]
        [XmlElement("DateTime")]
        [JsonProperty(PropertyName = "DateTime")]
        public string ImageTime { get; set; }

        [ApiRequestDtoHelper("The user that created the image", false)]
        public string ImageBy { get; set; }

        /// <summary>
        /// Holds the source file name, a generated GUID name for base64 input, or the marker
        /// "Failed Base64 Conversion".
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string FileName { get; set; }

        [ApiRequestDtoHelper("Base 64 encoded value for the image", true)]
        public string Base64Image { get; set; }

        [ApiRequestDtoHelper("Your unique ID of this Image", false)]
        public string UniqueIdImage { get; set; }

        [ApiRequestDtoHelper("The Image relates to the pickup component of this consignment", false)]
        public bool PickupRelated { get; set; }

        /// <summary>
        /// Parses ImageTime through Culture and falls back to DateTime.MinValue, which lookup
        /// treats as no time. The setter writes the value back as text in the same culture.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public DateTime ImageTimeDateTime
        {
            get { return HelperMethods.ConvertDateTimeString(ImageTime, Culture, DateTime.MinValue); }
            set { ImageTime = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ImageGeoReadTimeDateTime
        {
            get { return HelperMethods.ConvertDateTimeString(ImageGeoReadTime, Culture, DateTime.MinValue); }
            set { ImageGeoReadTime = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        /// <summary>
        /// Serialised as "ApiImportTag".
        /// </summary>
        [ApiRequestDtoHelper("A tag that can be used to assist with generating advanced export rules. Max length: 50", false, "ApiImportTag")]
        [XmlElement("ApiImportTag")]
        [JsonProperty(PropertyName = "ApiImportTag")]
        public string ConsignmentImageApiImportTag { get; set; }

        /// <summary>
        /// Set by lookup to the import rule id when that id is above 0.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long ConsignmentImageIdImportRule { get; set; }
    }
}
