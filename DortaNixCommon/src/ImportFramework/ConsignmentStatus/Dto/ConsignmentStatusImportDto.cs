/*
 * Carries one imported consignment status change, both as API input and as the working record for
 * lookup and validation. Properties marked XmlIgnore and JsonIgnore hold values filled in during
 * processing and are left out of serialization; XmlElement and JsonProperty give other properties
 * their wire names, such as DateTime and Status. The status date is kept as a string, and
 * ConsignmentCurrentStatusDateDateTime converts it in both directions through Culture.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus.Dto
{
    public class ConsignmentStatusImportDto
    {
        /// <summary>
        /// The parameterless constructor lets serializers create the object; it chains to the main
        /// constructor with no culture.
        /// </summary>
        public ConsignmentStatusImportDto() : this(null) { }

        /// <summary>
        /// Every string starts empty rather than null, so the empty-string checks during lookup and
        /// conversion work on fresh records.
        /// </summary>
        public ConsignmentStatusImportDto(TimeCultureDto culture)
        {
            Culture = culture;
            ConsignmentNumber = string.Empty;
            UniqueId = string.Empty;
            ConsignmentCurrentStatusDate = string.Empty;
            ConsignmentCurrentStatus = string.Empty;
            UniqueIdStatus = string.Empty;
            StatusDriverNotes = string.Empty;
            StatusUserName = string.Empty;
            PickupRelated = string.Empty;
            ValidationErrors = new List<ConsignmentStatusValidationError>();
            Id = string.Empty;
            IdConsignment = 0;
            // InDepotSilient doubles as "no status yet": validation flags any record still holding
            // it as StatusMissing.
            statusEnum = DortaNix.Common.Enumerator.ConsignmentStatus.InDepotSilient;
            AgentIdClient = 0;
            ConsignmentStatusIdImportRule = 0;
            ConsignmentStatusApiImportTag = string.Empty;
        }


        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public long AgentIdClient { get; set; }
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public List<ConsignmentStatusValidationError> ValidationErrors { get; set; }
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public TimeCultureDto Culture { get; set; }
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public DortaNix.Common.Enumerator.ConsignmentStatus statusEnum { get; set; }
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public long IdConsignment { get; set; }

        /// <summary>
        /// The ConsignmentStatusImportProperty attributes tie properties to ConsignmentStatusLevel
        /// values; Id and UniqueIdStatus have none.
        /// </summary>
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.ConsignmentNumber)]
        [ApiRequestDtoHelper("Consignment number (also the tracking number).[Required if UniqueId or Id not provided] Max length: 100", false)]
        public string ConsignmentNumber { get; set; }
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.UniqueId)]
        [ApiRequestDtoHelper("A unique key value that your system will identify with the consignment.[Required if ConsignmentNumber or Id not provided] Max length: 200", false)]
        public string UniqueId { get; set; }
        [ApiRequestDtoHelper("A unique DortaNix key value that our system returned on consignment creation.[Required if ConsignmentNumber or UniqueId not provided] Max length: 20", false)]
        public string Id { get; set; }
        /// <summary>
        /// Sent and received as "DateTime". It is held as text so the raw input survives until it
        /// is converted through Culture.
        /// </summary>
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.ConsignmentCurrentStatusDate)]
        [ApiRequestDtoHelper("The date of the status change. Format: yyyy-MM-dd HH:mm (for UTC) or yyyy-MM-ddTHH:mm+Z (for local Ex: 2016-05-10T10:30+10:00)", true, "DateTime")]
        [XmlElement("DateTime")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "DateTime")]
        public string ConsignmentCurrentStatusDate { get; set; }
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.ConsignmentCurrentStatus)]
        [XmlElement("Status")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "Status")]
        [ApiRequestDtoHelper("The name of the status [InTransit, InDepot, OnDelivery, Delivered]", true, "Status")]
        public string ConsignmentCurrentStatus { get; set; }
        [ApiRequestDtoHelper("Your unique ID of this status change", false)]
        public string UniqueIdStatus { get; set; }
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.StatusDriverNotes)]
        [ApiRequestDtoHelper("Any driver notes or comments against this status change", false, "Comment")]
        [XmlElement("Comment")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "Comment")]
        public string StatusDriverNotes { get; set; }
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.StatusUserName)]
        [XmlElement("CreatedBy")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "CreatedBy")]
        [ApiRequestDtoHelper("The driver/staff member that triggered this status change", false, "CreatedBy")]
        public string StatusUserName { get; set; }
        [ConsignmentStatusImportProperty(ConsignmentStatusLevel.PickupRelated)]
        [ApiRequestDtoHelper("Status change relates to the pickup component of this consignment", false)]
        public string PickupRelated { get; set; }

        /// <summary>
        /// Computed from ConsignmentCurrentStatusDate and Culture rather than stored. It is
        /// DateTime.MinValue when the text does not convert, and assigning it rewrites the string.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public DateTime ConsignmentCurrentStatusDateDateTime
        {
            get { return HelperMethods.ConvertDateTimeString(this.ConsignmentCurrentStatusDate, this.Culture, DateTime.MinValue); }
            set { this.ConsignmentCurrentStatusDate = HelperMethods.ConvertStringFromDateTime(value, this.Culture); }
        }

        [ApiRequestDtoHelper("A tag that can be used to assist with generating advanced export rules. Max length: 50", false, "ApiImportTag")]
        [XmlElement("ApiImportTag")]
        [Newtonsoft.Json.JsonProperty(PropertyName = "ApiImportTag")]
        public string ConsignmentStatusApiImportTag { get; set; }
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public long ConsignmentStatusIdImportRule { get; set; }
    }
}
