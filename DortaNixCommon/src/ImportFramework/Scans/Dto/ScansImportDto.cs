/*
 * Carries one scan event during import, whether it comes from an import rule or an API request.
 * Fields tagged ScansImportProperty map from a ScanLevel, and ApiRequestDtoHelper gives each
 * field's API description and required flag. XmlElement and JsonProperty rename several fields on
 * the wire. Properties marked both JsonIgnore and XmlIgnore hold working state filled during
 * processing, such as validation errors and the culture used to turn the ScanTime string into a
 * DateTime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
namespace DortaNix.Common.ImportFramework.Scans.Dto
{
    public class ScansImportDto
    {
        /// <summary>
        /// The parameterless constructor, which XmlSerializer requires, leaves Culture null, so
        /// ScanTimeDateTime then passes a null culture to the conversion helpers.
        /// </summary>
        public ScansImportDto() : this(null)
        {
        }

        public ScansImportDto(TimeCultureDto culture)
        {
            Culture = culture;
            // Strings start empty and numbers at zero; ValidateScanImport compares BarcodeValue
            // and ScanType with string.Empty, so a field never set is reported as missing.
            ConsignmentNumber = string.Empty;
            UniqueId = string.Empty;
            ScanTag = string.Empty;
            ScanTime = string.Empty;
            BarcodeValue = string.Empty;
            ScanType = string.Empty;
            ScanLocation = string.Empty;
            ScanedBy = string.Empty;
            UniqueIdScan = string.Empty;
            ScanDestLocation = string.Empty;
            ScanVehicleName = string.Empty;
            ScanVehicleRego = string.Empty;
            ScanTag = string.Empty;
            ScanComment = string.Empty;
            ValidationErrors = new List<ScanValidationError>();
            ScanEventIdImportRule = 0;
            ScanEventApiImportTag = string.Empty;
            AgentIdClient = 0;
            IdConsignmentIfKnown = 0;
            ScanEventWeight = 0;
            ScanEventWeightCheckWidth = 0;
            ScanEventWeightCheckLength = 0;
            ScanEventWeightCheckHeight = 0;
        }
        /// <summary>
        /// The ignored properties are excluded from both JSON and XML, so a request can't set them
        /// and output never shows them.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public long AgentIdClient { get; set; }
        [JsonIgnore]
        [XmlIgnore]
        public long IdConsignmentIfKnown { get; set; }
        /// <summary>
        /// Starts as an empty list, so ValidateScanImport can add errors without a null check.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public List<ScanValidationError> ValidationErrors { get; set; }
        /// <summary>
        /// Drives the string/DateTime conversion in ScanTimeDateTime in both directions.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public TimeCultureDto Culture { get; set; }

        [ScansImportProperty(ScanLevel.ConsignmentNumber)]
        [ApiRequestDtoHelper("Consignment number (also the tracking number).[Required if UniqueId or Id not provided] Max length: 100", false)]
        public string ConsignmentNumber { get; set; }

        /// <summary>
        /// The constructor does not set Id, so it stays null until a request or mapping supplies
        /// it.
        /// </summary>
        [ScansImportProperty(ScanLevel.UniqueId)]
        [ApiRequestDtoHelper("A unique DortaNix key value that our system returned on consignment creation.[Required if ConsignmentNumber or UniqueId not provided] Max length: 20", false)]
        public string Id { get; set; }
 

        [ScansImportProperty(ScanLevel.UniqueIdScan)]
        [ApiRequestDtoHelper("A unique key value that your system will identify with the consignment.[Required if ConsignmentNumber or Id not provided] Max length: 200", false)]
        public string UniqueId { get; set; }
        
        /// <summary>
        /// The scan time is kept as the raw string and exchanged as "DateTime" in XML and JSON;
        /// ScanTimeDateTime gives the parsed view.
        /// </summary>
        [ApiRequestDtoHelper("The date of the scan. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", true, "DateTime")]
        [ScansImportProperty(ScanLevel.ScanTime)]
        [XmlElement("DateTime")]
        [JsonProperty(PropertyName = "DateTime")]
        public string ScanTime { get; set; }
        /// <summary>
        /// Exchanged as "ScannedValue" on the wire, though the property keeps its own name in code.
        /// </summary>
        [ScansImportProperty(ScanLevel.BarcodeValue)]
        [XmlElement("ScannedValue")]
        [JsonProperty(PropertyName = "ScannedValue")]
        [ApiRequestDtoHelper("The name of the status", true, "ScannedValue")]
        public string BarcodeValue { get; set; }
        [ScansImportProperty(ScanLevel.ScanType)]
        [ApiRequestDtoHelper("The scan type [Damaged, DepotIn, HeldOver, LinehaulOut, Misdirected, Short, PickedUP, OnDelivery, Floor, AtLocation]", true)]
        public string ScanType { get; set; }

        [ScansImportProperty(ScanLevel.ScanLocation)]
        [ApiRequestDtoHelper("The scan location", false)]
        public string ScanLocation { get; set; }

        /// <summary>
        /// Exchanged as "CreatedBy" in XML and JSON.
        /// </summary>
        [ScansImportProperty(ScanLevel.ScanedBy)]
        [XmlElement("CreatedBy")]
        [JsonProperty(PropertyName = "CreatedBy")]

        [ApiRequestDtoHelper("The driver/staff member that triggered this scan", false, "CreatedBy")]
        public string ScanedBy { get; set; }
        [ApiRequestDtoHelper("Your unique ID of this scan", false)]
        public string UniqueIdScan { get; set; }
        [ScansImportProperty(ScanLevel.ScanDestLocation)]
        [ApiRequestDtoHelper("The destination location (used for linehaul scans)", false)]
        public string ScanDestLocation { get; set; }
        [ScansImportProperty(ScanLevel.ScanVehicleName)]
        [ApiRequestDtoHelper("The vehicle name associated with this scan", false)]
        public string ScanVehicleName { get; set; }
        [ScansImportProperty(ScanLevel.ScanVehicleRego)]
        [ApiRequestDtoHelper("The vehicle rego associated with this scan", false)]
        public string ScanVehicleRego { get; set; }
        [ScansImportProperty(ScanLevel.ScanTag)]
        [ApiRequestDtoHelper("A general tag against this scan", false)]
        public string ScanTag { get; set; }

        [ScansImportProperty(ScanLevel.ScanComment)]
        [ApiRequestDtoHelper("Any notes or comments against this scan", false, "Comment")]
        [XmlElement("Comment")]
        [JsonProperty(PropertyName = "Comment")]
        public string ScanComment { get; set; }
        /// <summary>
        /// Unlike its neighbours, this has no ScansImportProperty tag, and it appears as
        /// "ApiImportTag" on the wire.
        /// </summary>
        [ApiRequestDtoHelper("A tag that can be used to assist with generating advanced export rules. Max length: 50", false, "ApiImportTag")]
        [XmlElement("ApiImportTag")]
        [JsonProperty(PropertyName = "ApiImportTag")]
        public string ScanEventApiImportTag { get; set; }

        /// <summary>
        /// The check dimensions and weight are decimals that start at zero, so a scan that omits
        /// them carries zero rather than null.
        /// </summary>
        [ScansImportProperty(ScanLevel.ScanEventWeightCheckLength)]
        [ApiRequestDtoHelper("Import updated length value from scan check/weight/cube. Decimal", false, "ScanEventWeightCheckLength")]
        [XmlElement("ScanEventWeightCheckLength")]
        [JsonProperty(PropertyName = "ScanEventWeightCheckLength")]
        public decimal ScanEventWeightCheckLength { get; set; }
        [ScansImportProperty(ScanLevel.ScanEventWeightCheckWidth)]
        [ApiRequestDtoHelper("Import updated width value from scan check/weight/cube. Decimal", false, "ScanEventWeightCheckWidth")]
        [XmlElement("ScanEventWeightCheckWidth")]
        [JsonProperty(PropertyName = "ScanEventWeightCheckWidth")]
        public decimal ScanEventWeightCheckWidth { get; set; }


        [ScansImportProperty(ScanLevel.ScanEventWeightCheckHeight)]
        [ApiRequestDtoHelper("Import updated height value from scan check/weight/cube. Decimal", false, "ScanEventWeightCheckHeight")]
        [XmlElement("ScanEventWeightCheckHeight")]
        [JsonProperty(PropertyName = "ScanEventWeightCheckHeight")]
        public decimal ScanEventWeightCheckHeight { get; set; }

        [ScansImportProperty(ScanLevel.ScanEventWeight)]
        [ApiRequestDtoHelper("Import updated weight value from scan check/weight/cube. Decimal", false, "ScanEventWeight")]
        [XmlElement("ScanEventWeight")]
        [JsonProperty(PropertyName = "ScanEventWeight")]
        public decimal ScanEventWeight { get; set; }

        /// <summary>
        /// Set during processing, not from the request; it starts at zero.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public long ScanEventIdImportRule { get; set; }


		/// <summary>
		/// Reading parses ScanTime with Culture and passes DateTime.MinValue as the fallback;
		/// writing formats the value back into ScanTime, so the string stays the only stored value.
		/// </summary>
		[JsonIgnore]
		[XmlIgnore]
		public DateTime ScanTimeDateTime {
			get { return HelperMethods.ConvertDateTimeString(ScanTime, Culture, DateTime.MinValue); }
			set { ScanTime = HelperMethods.ConvertStringFromDateTime(value, Culture); }
		}
    }
}
