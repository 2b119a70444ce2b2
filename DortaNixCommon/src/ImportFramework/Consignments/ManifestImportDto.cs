using System;
using System.Collections.Generic;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.Consignments
{
    /// <summary>
    /// Top-level import object: one manifest header, with sender and billing details, that holds a
    /// list of consignments.
    /// </summary>
    public class ManifestImportDto
    {
        /// <summary>
        /// Strings default to empty and the list is created empty, so readers need no null checks
        /// for unset values.
        /// </summary>
        public ManifestImportDto()
        {
            this.Consignments = new List<ConsignmentImportDto>();
            this.BatchIdentifier = string.Empty;
            this.ManifestNumber = string.Empty;
            // DateTime.Today is taken from the local clock when the object is built. An import
            // that never sets ManifestDate keeps the construction day at midnight local time.
            this.ManifestDate = DateTime.Today;
            this.AutoAssignAgentEmployee = string.Empty;
            this.CustomerName = string.Empty;
            this.PickupRequest = string.Empty;
            this.IdXmlImportMappingRule = 0;
            this.SenderReference = string.Empty;
            this.ReceiverReference = string.Empty;
            this.ConsignmentOtherReferences = string.Empty;
            this.CustomerIdentifier = string.Empty;
            this.CustomerCode = string.Empty;
            this.ConsignmentPickupSpecialInstructions = string.Empty;
            this.ConsignmentOtherReferences2 = string.Empty;
            this.SenderName = string.Empty;
            this.SenderAddress = string.Empty;
            this.SenderAddress2 = string.Empty;
            this.SenderSuburb = string.Empty;
            this.SenderState = string.Empty;
            this.SenderPostcode = string.Empty;
        }

        /// <summary>
        /// Consignments is a plain mutable list. Adding a consignment here does not set that
        /// consignment's own back-references.
        /// </summary>
        public List<ConsignmentImportDto> Consignments { get; set; }

        /// <summary>
        /// Zero means no mapping rule has been assigned. This property has no import attribute, so
        /// it is set in code, not from a mapped column.
        /// </summary>
        public long IdXmlImportMappingRule { get; set; }
        /// <summary>
        /// The unique ConsignmentNumber in the system. Max Length: 20
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ManifestNumber)]
        public string ManifestNumber { get; set; }
        /// <summary>
        /// The manifest you are attempting to create. Max Length: 30
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ManifestIdentifier)]
        public string BatchIdentifier { get; set; }
        /// <summary>
        /// The date on which the consignment is intended to be booked. Date
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ManifestDate)]
        public DateTime ManifestDate { get; set; }

        /// <summary>
        /// This field has no summary and no stated length limit, unlike the fields around it.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ManifestAutoAssignAgentEmployee)]
        public string AutoAssignAgentEmployee { get; set; }
        /// <summary>
        /// Name of the customer to assign the consignment to. Max Length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.CustomerName)]
        public string CustomerName { get; set; }
        /// <summary>
        /// The Pickup Request reference for this consignment. Max Length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.PickupRequest)]
        public string PickupRequest { get; set; }


        /// <summary>
        /// A user-defined reference to accompany the consignment. Max Length: 30
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.SenderReference)]
        public string SenderReference { get; set; }
        /// <summary>
        /// A user-defined reference to accompany the consignment. Max Length: 30
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ReceiverReference)]
        public string ReceiverReference { get; set; }
        /// <summary>
        /// A user-defined field used for reporting purposes. Max Length: 30
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentOtherReferences)]
        public string ConsignmentOtherReferences { get; set; }
        /// <summary>
        /// A user-defined field used for reporting purposes. Max Length: 30
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentOtherReferences2)]
        public string ConsignmentOtherReferences2 { get; set; }

        /// <summary>
        /// Consignment billing details reference. Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.CustomerIdentifier)]
        public string CustomerIdentifier { get; set; }
        /// <summary>
        /// Consignment billing customer code. Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.CustomerCode)]
        public string CustomerCode { get; set; }
        /// <summary>
        /// The special pickup instructions to display to the driver. Max Length: 200
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ConsignmentPickupSpecialInstructions)]
        public string ConsignmentPickupSpecialInstructions { get; set; }

        #region "Sender details"
        /// <summary>
        /// The name associated with the sender's location. Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderName)]
        public string SenderName { get; set; }
        /// <summary>
        /// Sender's address. Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderAddress)]
        public string SenderAddress { get; set; }
        /// <summary>
        /// Second line of the Sender's address. Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderAddress2)]
        public string SenderAddress2 { get; set; }
        /// <summary>
        /// The suburb of the sender's location  . Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderSuburb)]
        public string SenderSuburb { get; set; }
        /// <summary>
        /// The state of the sender's location. Max Length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderState)]
        public string SenderState { get; set; }
        /// <summary>
        /// The postcode of the sender's location. Max Length: 20
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.SenderPostcode)]
        public string SenderPostcode { get; set; }
        #endregion
    }
}
