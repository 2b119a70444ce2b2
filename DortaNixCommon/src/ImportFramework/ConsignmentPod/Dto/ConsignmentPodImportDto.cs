/*
 * Carries one imported proof-of-delivery row. The public strings are filled from input, and most
 * carry a ConsignmentPodImportProperty tag naming their ConsignmentPodLevel. The members marked
 * XmlIgnore/JsonIgnore hold resolved ids, files and names set after parsing. The constructor
 * empties the strings it sets. The DateTime properties parse and format the string fields through
 * Culture, and the received time can be split across two fields that are joined on read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.ImportFramework.ConsignmentPod.Dto
{
    public class ConsignmentPodImportDto
    {
        /// <summary>
        /// The parameterless form leaves Culture null until it is assigned.
        /// </summary>
        public ConsignmentPodImportDto() : this(null) { }

        public ConsignmentPodImportDto(TimeCultureDto culture)
        {
            Culture = culture;
            ConsignmentNumber = string.Empty;
            UniqueId = string.Empty;
            ReceivedTime = string.Empty;
            ReceivedTime2 = string.Empty;
            DriverName = string.Empty;
            ReceivedBy = string.Empty;
            RejectedNotes = string.Empty;
            DriverNotes = string.Empty;
            PodType = string.Empty;
            Base64PodImage = string.Empty;
            UniqueIdPod = string.Empty;
            Base64SignatureImage = string.Empty;
            SignatureFileName = string.Empty;
            PodGeoLat = string.Empty;
            PodGeoLong = string.Empty;
            PodGeoReadTime = string.Empty;
            PodQtySignedFor = string.Empty;
            PodUrl = string.Empty;
            SignatureUrl = string.Empty;
            ValidationErrors = new List<ConsignmentPodValidationError>();
            Id = string.Empty;
            IdConsignment = 0;
            ImagePodFile = null;
            ImageSignatureFile = null;
            PodFileName = string.Empty;
            PickupRelated = false;
            DeliveryType = string.Empty;
            ConsignmentPodApiImportTag = string.Empty;
            ConsignmentPodIdImportRule = 0;
            AgentIdClient = 0;
            IdUser = 0;
        }

        /// <summary>
        /// Holds error codes for this row; they are not serialised.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<ConsignmentPodValidationError> ValidationErrors { get; set; }

        //Internals
        [XmlIgnore]
        [JsonIgnore]
        public TimeCultureDto Culture { get; set; }

        /// <summary>
        /// Holds the resolved consignment id; 0 means none has been resolved.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long IdConsignment { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long AgentIdClient { get; set; }

        /// <summary>
        /// Holds the full POD image file, separate from the signature-only image below.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public FileLocationDto ImagePodFile { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public FileLocationDto ImageSignatureFile { get; set; }

        //Externals
        [ConsignmentPodImportProperty(ConsignmentPodLevel.ConsignmentNumber)]
        [ApiRequestDtoHelper("Consignment number (also the tracking number).[Required if UniqueId or Id not provided] Max length: 100", false)]
        public string ConsignmentNumber { get; set; }

        /// <summary>
        /// Unlike the neighbouring identifiers, Id carries no ConsignmentPodImportProperty tag.
        /// </summary>
        [ApiRequestDtoHelper("A unique DortaNix key value that our system returned on consignment creation.[Required if ConsignmentNumber or UniqueId not provided] Max length: 20", false)]
        public string Id { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.UniqueId)]
        [ApiRequestDtoHelper("A unique key value that your system will identify with the consignment.[Required if ConsignmentNumber or Id not provided] Max length: 200", false)]
        public string UniqueId { get; set; }

        /// <summary>
        /// Serialised as "DateTime". It can hold a full date-time or only the date part, with the
        /// time in ReceivedTime2.
        /// </summary>
        [ConsignmentPodImportProperty(ConsignmentPodLevel.ReceivedTime)]
        [ApiRequestDtoHelper("The datetime of the POD. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false, "DateTime")]
        [XmlElement("DateTime")]
        [JsonProperty(PropertyName = "DateTime")]
        public string ReceivedTime { get; set; }

        /// <summary>
        /// Serialised as "DateTime2" and has no API help text. When it is non-empty,
        /// ReceivedTimeDateTime appends it to ReceivedTime.
        /// </summary>
        [ConsignmentPodImportProperty(ConsignmentPodLevel.ReceivedTime2)]
        [XmlElement("DateTime2")]
        [JsonProperty(PropertyName = "DateTime2")]
        public string ReceivedTime2 { get; set; }

        /// <summary>
        /// Serialised as "ArriveDateTime"; ArrivalTimeDateTime parses it.
        /// </summary>
        [ConsignmentPodImportProperty(ConsignmentPodLevel.ArrivalTime)]
        [ApiRequestDtoHelper("The datetime that the driver arrived at location. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false, "ArriveDateTime")]
        [XmlElement("ArriveDateTime")]
        [JsonProperty(PropertyName = "ArriveDateTime")]
        public string ArrivalTime { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.DriverName)]
        [ApiRequestDtoHelper("The driver name", false)]
        public string DriverName { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.ReceivedBy)]
        [ApiRequestDtoHelper("The person that signed for the goods", false)]
        public string ReceivedBy { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.RejectedNotes)]
        [ApiRequestDtoHelper("Notes given for rejected consignments", false)]
        public string RejectedNotes { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.DriverNotes)]
        [ApiRequestDtoHelper("Notes created by the driver", false)]
        public string DriverNotes { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.PodType)]
        [ApiRequestDtoHelper("The type of the POD [Complete, Rejected, LeftAsInstructed, Short]", false)]
        public string PodType { get; set; }

        /// <summary>
        /// Holds the full POD image, while Base64SignatureImage holds only the signature.
        /// </summary>
        [ConsignmentPodImportProperty(ConsignmentPodLevel.Base64PodImage)]
        [ApiRequestDtoHelper("Base 64 encoded value for the full POD image", false)]
        public string Base64PodImage { get; set; }

        [ApiRequestDtoHelper("Your unique ID of this POD", false)]
        public string UniqueIdPod { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.Base64SignatureImage)]
        [ApiRequestDtoHelper("Base 64 encoded value for just the signature obtained", false)]
        public string Base64SignatureImage { get; set; }

        /// <summary>
        /// Not serialised; holds the name for the signature image file.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string SignatureFileName { get; set; }

        /// <summary>
        /// Not serialised; holds the name for the full POD image file.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string PodFileName { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public long IdUser { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.PodGeoLat)]
        [ApiRequestDtoHelper("The geo latitude that this POD was obtained at", false)]
        public string PodGeoLat { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.PodGeoLong)]
        [ApiRequestDtoHelper("The geo longitude that this POD was obtained at", false)]
        public string PodGeoLong { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.PodGeoReadTime)]
        [ApiRequestDtoHelper("The datetime that the geo location was obtained. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", false)]
        public string PodGeoReadTime { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.PodQtySignedFor)]
        [ApiRequestDtoHelper("The quantity signed for", false)]
        public string PodQtySignedFor { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.PodUrl)]
        [ApiRequestDtoHelper("The URL we can obtain the full POD image from", false)]
        public string PodUrl { get; set; }

        [ConsignmentPodImportProperty(ConsignmentPodLevel.SignatureUrl)]
        [ApiRequestDtoHelper("The URL we can obtain the signature image from", false)]
        public string SignatureUrl { get; set; }

        /// <summary>
        /// Not serialised; the constructor sets it to empty.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string DeliveryType { get; set; }

        [ApiRequestDtoHelper("The POD relates to the pickup component of this consignment", false)]
        public bool PickupRelated { get; set; }

        /// <summary>
        /// Falls back to DateTime.MinValue when PodGeoReadTime can't be parsed; the setter formats
        /// the value back through Culture.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public DateTime PodGeoReadTimeDateTime
        {
            get { return HelperMethods.ConvertDateTimeString(PodGeoReadTime, Culture, DateTime.MinValue); }
            set { PodGeoReadTime = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime ArrivalTimeDateTime
        {
            get { return HelperMethods.ConvertDateTimeString(ArrivalTime, Culture, DateTime.MinValue); }
            set { ArrivalTime = HelperMethods.ConvertStringFromDateTime(value, Culture); }
        }

        /// <summary>
        /// Combines the two received-time fields into one date-time.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public DateTime ReceivedTimeDateTime
        {
            get
            {
                var fullDateTimeString = ReceivedTime;

                // A null or empty second part leaves ReceivedTime as the whole value.
                if (ReceivedTime2 != null && ReceivedTime2 != string.Empty)
                {
                    // A space is added only when ReceivedTime is non-empty. For example,
                    // "2016-05-10" and "10:30" give "2016-05-10 10:30", while "" and "10:30" give
                    // "10:30".
                    fullDateTimeString += (ReceivedTime == string.Empty ? "" : " ") + ReceivedTime2;
                }
                return HelperMethods.ConvertDateTimeString(fullDateTimeString, Culture, DateTime.MinValue);
            }
            set
            {
                ReceivedTime = HelperMethods.ConvertStringFromDateTime(value, Culture);
                // The full value now lives in ReceivedTime, so ReceivedTime2 is cleared; otherwise
                // the next read would append the old time part again.
                ReceivedTime2 = string.Empty;
            }
        }

        /// <summary>
        /// Serialised as "ApiImportTag".
        /// </summary>
        [ApiRequestDtoHelper("A tag that can be used to assist with generating advanced export rules. Max length: 50", false, "ApiImportTag")]
        [XmlElement("ApiImportTag")]
        [JsonProperty(PropertyName = "ApiImportTag")]
        public string ConsignmentPodApiImportTag { get; set; }

        /// <summary>
        /// Not serialised; holds the id of the import rule that produced this row.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public long ConsignmentPodIdImportRule { get; set; }
    }
}
