/*
 * Defines the XML shape of a tracking event: a root STEEvent element in the events namespace whose
 * flat string properties become child elements, plus a nested References block holding a list of
 * type, name and value entries. Every string starts empty and every nested object and list starts
 * allocated, so a freshly built event serializes without null checks. The root's Xmlns property
 * lazily supplies the i and a prefixes, and the reference elements reuse the a prefix.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
    [XmlRoot(ElementName = "STEEvent", Namespace = "www.startrack.com.au/events")]
    public class AusPostTrackingRequestDto
    {
        /// <summary>
        /// Empty strings rather than nulls make XmlSerializer write an empty element for each
        /// property instead of leaving it out, so every field appears in the output.
        /// </summary>
        public AusPostTrackingRequestDto()
        {
            // References is allocated here so callers can add to References.CustReference at once
            // without a null check.
            References = new AusPostTrackingRequestDto2();
            Consignment = string.Empty;
            Article = string.Empty;
            EventType = string.Empty;
            EventSubType = string.Empty;
            EventTypeNbr = string.Empty;
            EventStatus = string.Empty;
            Depot = string.Empty;
            EventDateTime = string.Empty;
            Reference1 = string.Empty;
            Reference2 = string.Empty;
            SignatureName = string.Empty;
            ADABarcode = string.Empty;
            ATLBarcode = string.Empty;
            PostOffice = string.Empty;
            Address1 = string.Empty;
            Address2 = string.Empty;
            Suburb = string.Empty;
            Postcode = string.Empty;
            SignatureImage = string.Empty;
            ReceiverPostcode = string.Empty;
            ETADateTime = string.Empty;
        }
        public string Consignment { get; set; }
        public string Article { get; set; }
        public string EventType { get; set; }
        public string EventSubType { get; set; }
        public string EventTypeNbr { get; set; }
        public string EventStatus { get; set; }
        public string Depot { get; set; }
        /// <summary>
        /// Dates are held as text, so the serializer writes whatever string is assigned, with no
        /// formatting or validation.
        /// </summary>
        public string EventDateTime { get; set; }
        public string Reference1 { get; set; }
        public string Reference2 { get; set; }
        public string SignatureName { get; set; }
        public string ADABarcode { get; set; }
        public string ATLBarcode { get; set; }
        public string PostOffice { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Suburb { get; set; }
        public string Postcode { get; set; }
        public string SignatureImage { get; set; }
        public string ReceiverPostcode { get; set; }
        public string ETADateTime { get; set; }
        public AusPostTrackingRequestDto2 References { get; set; }
        /// <summary>
        /// Backing field for Xmlns; it stays null until the getter's first read fills it with the
        /// default prefixes.
        /// </summary>
        private XmlSerializerNamespaces xmlns;
        [XmlNamespaceDeclarations]

        // serializer writes these namespaces in the root element
        public XmlSerializerNamespaces Xmlns
        {
            get
            {
                // The defaults are built only on first access, so assigning Xmlns beforehand
                // replaces them entirely, and assigning null makes the next read rebuild them.
                if (xmlns == null)
                {
                    xmlns = new XmlSerializerNamespaces();

                    xmlns.Add("i", "http://www.w3.org/2001/XMLSchema-instance");
                    // This prefix matches the namespace on CustReference and its Type, Name and
                    // Value elements, so the serializer writes them as a-prefixed names instead of
                    // redeclaring the namespace on each one.
                    xmlns.Add("a", "http://schemas.datacontract.org/2004/07/STECommon");
                }
                return xmlns;
            }
            set
            {
                xmlns = value;
            }
        }
    }

    /// <summary>
    /// Serializes as the References element, whose children are the CustReference entries.
    /// </summary>
    public class AusPostTrackingRequestDto2
    {
        public AusPostTrackingRequestDto2()
        {
            CustReference = new List<AusPostTrackingRequestDto3>();
        }

        /// <summary>
        /// XmlElement on a list flattens it: each item becomes its own CustReference element with
        /// no wrapper, and an empty list writes none.
        /// </summary>
        [XmlElement(Namespace = "http://schemas.datacontract.org/2004/07/STECommon")]
        public List<AusPostTrackingRequestDto3> CustReference { get; set; }
    }

    /// <summary>
    /// One customer reference; ElementName maps the C# names ending in 2 back to Type, Name and
    /// Value in the XML.
    /// </summary>
    public class AusPostTrackingRequestDto3
    {
        public AusPostTrackingRequestDto3()
        {
            Type2 = string.Empty;
            Name2 = string.Empty;
            Value2 = string.Empty;
        }

        [XmlElement(ElementName = "Type", Namespace = "http://schemas.datacontract.org/2004/07/STECommon")]
        public string Type2 { get; set; }

        [XmlElement(ElementName = "Name", Namespace = "http://schemas.datacontract.org/2004/07/STECommon")]
        public string Name2 { get; set; }

        [XmlElement(ElementName = "Value", Namespace = "http://schemas.datacontract.org/2004/07/STECommon")]
        public string Value2 { get; set; }
    }
}
