/*
 * Carries one customer service ticket row through the import. The public fields are bound from XML
 * or JSON under the element and property names in their attributes. The fields marked to be
 * ignored are filled by the lookup code and hold resolved ids, the ticket type and validation
 * errors. The constructor sets every string to empty and every id to zero, so lookup and
 * validation code can compare against string.Empty and zero.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto
{
    public class CustomerServiceTicketImportDto
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and this one passes a null
        /// culture.
        /// </summary>
        public CustomerServiceTicketImportDto() : this(null)
        {
        }

        public CustomerServiceTicketImportDto(TimeCultureDto culture)
        {
            Culture = culture;
            TicketNumber = string.Empty;
            Id = string.Empty;
            ValidationErrors = new List<CustomerServiceTicketError>();
            CustomerIdClient = 0;
            AgentIdClient = 0;
            NoteComment = string.Empty;
            ContactName = string.Empty;
            ContactEmail = string.Empty;
            ContactCcEmail = string.Empty;
            ContactPhone = string.Empty;
            Subject = string.Empty;
            CustomerServiceTicketIdImportRule = 0;
            IdFileLocation = new List<long>();
            Category = string.Empty;
            IdCategory = 0;
            // InternalQuery is only the starting value; the lookup step sets ImportedQuery or
            // OperationsQuery.
            TicketType = CustomerServiceTicketType.InternalQuery;
            FkId= string.Empty;
            ForeignTable = string.Empty;
            RelatedNumber = string.Empty;
            FreightIssue = string.Empty;
            EnquireGroupName = string.Empty;

            Priority = string.Empty;
        }

        /// <summary>
        /// Set from the import rule id during lookup, and stays zero when the import has no rule.
        /// </summary>
        [XmlIgnore] [JsonIgnore] public long CustomerServiceTicketIdImportRule { get; set; }

        [XmlIgnore] [JsonIgnore] public long AgentIdClient { get; set; }
        
        /// <summary>
        /// Reads FreightIssue loosely: after lowercasing and trimming, any text beginning with "t",
        /// "1" or "y" is true. So "True", "1" and "yes" count, while "" and "No" do not.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool OnFreightReport
        {
            get
            {
                string txt = FreightIssue.ToLower().Trim();
                if (txt.StartsWith("t") || txt.StartsWith("1") || txt.StartsWith("y"))
                    return true;
                return false;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public CustomerServiceTicketType TicketType { get; set; }

        [XmlIgnore] [JsonIgnore] public long IdCategory { get; set; }

        /// <summary>
        /// Lookup may set this from the import rule, then overwrite it from a matched consignment
        /// or invoice.
        /// </summary>
        [XmlIgnore] [JsonIgnore] public long CustomerIdClient { get; set; }

        [XmlIgnore] [JsonIgnore] public List<long> IdFileLocation { get; set; }

        /// <summary>
        /// The validator appends errors to this list instead of throwing.
        /// </summary>
        [XmlIgnore] [JsonIgnore] public List<CustomerServiceTicketError> ValidationErrors { get; set; }

        [XmlIgnore] [JsonIgnore] public TimeCultureDto Culture { get; set; }


        [XmlElement("TicketNumber")]
        [JsonProperty(PropertyName = "TicketNumber")]
        [ApiRequestDtoHelper("Ticket number (leave blank for new tickets). Max length: 50", false)]
        public string TicketNumber { get; set; }
        
        
        /// <summary>
        /// Lookup strips leading zeros from this value and clears it when no ticket of the client
        /// has that id.
        /// </summary>
        [XmlElement("Id")]
        [JsonProperty(PropertyName = "Id")]
        [ApiRequestDtoHelper("A unique DortaNix key value that our system generates.[Required if ticket number empty and is a follow up note] Max length: 20", false)]
        public string Id { get; set; }

        [XmlElement("NoteComment")]
        [JsonProperty(PropertyName = "NoteComment")]
        [ApiRequestDtoHelper("A note or comment that is added to a customer service ticket. Note, if no ticketnumber or id provided a new ticket is created. Max length: 1000", true)]
        public string NoteComment { get; set; }

        [XmlElement("ContactName")]
        [JsonProperty(PropertyName = "ContactName")]
        [ApiRequestDtoHelper("Contact name for the ticket. Max length: 100", true)]
        public string ContactName { get; set; }
        
        [XmlElement("ContactEmail")]
        [JsonProperty(PropertyName = "ContactEmail")]
        [ApiRequestDtoHelper("Contact email for the ticket. Max length: 100", true)]
        public string ContactEmail { get; set; }
        
        [XmlElement("ContactCcEmail")]
        [JsonProperty(PropertyName = "ContactCcEmail")]
        [ApiRequestDtoHelper("Contact CC email list for the ticket(comma seperated). Max length: 600", true)]
        public string ContactCcEmail { get; set; }
        
        [XmlElement("ContactPhone")]
        [JsonProperty(PropertyName = "ContactPhone")]
        [ApiRequestDtoHelper("Contact phone for the ticket. Max length: 50", true)]
        public string ContactPhone { get; set; }

        [XmlElement("Subject")]
        [JsonProperty(PropertyName = "Subject")]
        [ApiRequestDtoHelper("Email subject for the ticket. Max length: 500", true)]
        public string Subject { get; set; }

        [XmlElement("Category")]
        [JsonProperty(PropertyName = "Category")]
        [ApiRequestDtoHelper("Category the ticket falls into - this must match category created by user. Max length: 100", true)]
        public string Category { get; set; }


        /// <summary>
        /// The XML element and JSON property names here contain a space, so input must use "Foreign
        /// Id" and "Foreign Table" exactly.
        /// </summary>
        [XmlElement("Foreign Id")]
        [JsonProperty(PropertyName = "Foreign Id")]
        [ApiRequestDtoHelper("Internal Use - Foreign ID", true)]
        public string FkId { get; set; }

        [XmlElement("Foreign Table")]
        [JsonProperty(PropertyName = "Foreign Table")]
        [ApiRequestDtoHelper("Internal Use - Foreign Table", true)]
        public string ForeignTable { get; set; }

        
        /// <summary>
        /// Lookup matches this first against consignment numbers and then against invoice numbers,
        /// both from the last three months.
        /// </summary>
        [XmlElement("RelatedNumber")]
        [JsonProperty(PropertyName = "RelatedNumber")]
        [ApiRequestDtoHelper("Related to number, example consignment number. Max length: 100", false)]
        public string RelatedNumber { get; set; }

        [XmlElement("Freight Issue")]
        [JsonProperty(PropertyName = "Freight Issue")]
        [ApiRequestDtoHelper("Should this ticket be on a freight report, True for yes. Max length: 5", false)]
        public string FreightIssue { get; set; }


        /// <summary>
        /// The XML element name and the JSON property name differ for this field.
        /// </summary>
        [XmlElement("Customer Enquire Group")]
        [JsonProperty(PropertyName = "Enquire Group")]
        [ApiRequestDtoHelper("This list is determined via the Customer Enquire Group Dictionary List - must be within this list. Max length: 100", false)]
        public string EnquireGroupName { get; set; }

        [XmlElement("Priority")]
        [JsonProperty(PropertyName = "Priority")]
        [ApiRequestDtoHelper("Priority of the ticket, must be either Low, Medium, High, Critical", true)]
        public string Priority { get; set; }


    }
}
