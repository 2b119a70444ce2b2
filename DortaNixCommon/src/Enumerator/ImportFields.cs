using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// The import and export column mappings. Each ExportMapping attribute pairs a source field
    /// name with the heading shown to users.
    /// </summary>
    public class ImportFields

    {
        #region Types

        /// <summary>
        /// Only the consignment number and a remote unique ID. This is enough to look up an
        /// existing consignment.
        /// </summary>
        public enum CommonConsignmentImportFields
        {
            /// <summary>
            ///     This does NOT need everything checked it is not a full import (not the same as common consignment import field - potnetial cocnatination needed)
            ///     This is semi because it is for ondemand, ie a lookup
            /// </summary>
            [ExportMapping("ConsignmentNumber", "Consign Number")]
            ConsignmentNumber
            ,

            /// <summary>
            /// string
            /// </summary>
            [ExportMapping("ConsignmentRemoteUniqueId", "Unique ID")]
            UniqueId

        }

        public enum OnDemandWebServiceFields
        {

            /// <summary>
            ///     This does NOT need everything checked it is not a full import
            ///     string
            /// </summary>
            [ExportMapping("ConsignmentNumber", "Barcode/Consignment Value")]
            BarcodeValue

        }








        /// <summary>
        /// ReceivedTime and ReceivedTime2 both map to ConsignmentPodDate under different headings,
        /// which allows the same source value to be offered as two columns. The DriverName heading
        /// reads UserFirstName.
        /// </summary>
        public enum PodImportFields
        {

            /// <summary>
            /// DateTime
            /// </summary>
            [ExportMapping("ConsignmentPodDate", "POD Received Time")]
            ReceivedTime,

            /// <summary>
            /// string
            /// </summary>
            [ExportMapping("UserFirstName", "POD Driver")]
            DriverName,

            /// <summary>
            /// string
            /// </summary>
            [ExportMapping("ConsignmentPodReceivedByFirst", "POD Received By")]
            ReceivedBy,

            /// <summary>
            /// string
            /// </summary>
            [ExportMapping("ConsignmentPodRejectedNotes", "POD Rejected Notes")]
            RejectedNotes,

            /// <summary>
            /// string
            /// </summary>
            [ExportMapping("ConsignmentPodDriverNotes", "POD Drivers Notes")]
            DriverNotes,

           /// <summary>
           /// The entries from PodType down to SignatureUrl have no type summary, unlike the
           /// entries above and below them.
           /// </summary>
           [ExportMapping("ConsignmentPodType", "POD Type")]
            PodType,

            /// <summary>
            /// The image fields carry base64 text rather than raw bytes.
            /// </summary>
            [ExportMapping("Base64SignatureImage", "Signature Embedded Image")]
            Base64SignatureImage,

            [ExportMapping("Base64PodImage", "Consignment Embedded Image")]
            Base64PodImage,

            [ExportMapping("ConsignmentPodLat", "POD Geo Latitude")]
            PodGeoLat,

            [ExportMapping("ConsignmentPodLong", "POD Geo Longitude")]
            PodGeoLong,

            [ExportMapping("ConsignmentPodLatLongReadTime", "POD Geo Read Time")]
            PodGeoReadTime,

            [ExportMapping("ConsignmentPodQtySignedFor", "POD Qty Signed For")]
            PodQtySignedFor,

            [ExportMapping("PodUrl", "URL POD Link")]
            PodUrl,

            [ExportMapping("SignatureUrl", "URL Signature Link")]
            SignatureUrl,

            /// <summary>
            /// DateTime
            /// </summary>
            [ExportMapping("ConsignmentPodArrivalTime", "Arrival Time")]
            ArrivalTime,

            /// <summary>
            /// DateTime
            /// </summary>
            [ExportMapping("ConsignmentPodDate", "POD Received Time Only")]
            ReceivedTime2

        }


        /// <summary>
        /// The address point fields. Each summary gives a string of at most 128 characters.
        /// </summary>
        public enum AddressPointFields
        {

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointName", "Location Name")]
            LocationName,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPoint", "Address1")]
            Address1,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPoint2", "Address2")]
            Address2,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("Suburb", "Suburb")]
            Suburb,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("Postcode", "Postcode")]
            Postcode,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("State", "State")]
            State,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("Country", "Country")]
            Country,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointLastContactName", "Contact Person Name")]
            ContactName,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointLastContactPhone", "Contact Phone")]
            ContactPhone,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointLastContactEmail", "Contact Email")]
            ContactEmail,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointLastSpecialInstructionsDelivery", "Special Instructions (Delivery)")]
            SpecialInstructionsDelivery,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointLastSpecialInstructionsPickup", "Special Instructions (Pickup)")]
            SpecialInstructionsPickup,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointLookupCode", "Autocomplete Code")]
            ExtraAutoCompleteCode,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("Residential", "Residential")]
            Residential,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("AddressPointSalesGroup", "Address Grouping Code")]
            AddressPointSalesGroup

        }

        /// <summary>
        /// The zone fields. Postcode takes a single number, while PostcodeRange takes a span
        /// written as in its own summary. ZoneAka and ZoneShortName allow up to 256 characters, and
        /// State and Country up to 128.
        /// </summary>
        public enum ZoneFields

        {

            /// <summary>
            /// string, the short title
            /// </summary>
            [ExportMapping("ZoneTitle", "Zone Name")]
            ZoneTitle,

            /// <summary>
            /// string, maximum of 256 characters (optional)
            /// </summary>
            [ExportMapping("ZoneTitleAka", "Other Names (AKA)")]
            ZoneAka,

            /// <summary>
            /// string, maximum of 256 characters
            /// </summary>
            [ExportMapping("ZoneShortName", "Zone Short Name")]
            ZoneShortName,

            /// <summary>
            /// string
            /// </summary>
            [ExportMapping("Suburb", "Suburb")]
            Suburb,

            /// <summary>
            /// number, before range
            /// </summary>
            [ExportMapping("Postcode", "Postcode")]
            Postcode,

            /// <summary>
            /// number, range of postcode, for example -2500--2599
            /// </summary>
            [ExportMapping("PostcodeRange", "Postcode Range")]
            PostcodeRange,


            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("State", "State")]
            State,

            /// <summary>
            /// string, maximum of 128 characters
            /// </summary>
            [ExportMapping("Country", "Country")]
            Country


        }

        #endregion Types
    }
}
