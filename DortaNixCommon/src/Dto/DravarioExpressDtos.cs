/*
 * XML-mapped shapes used by XmlSerializer for a shipment response: status conditions, a service
 * header, notes, barcodes, pieces and a label. Each type has a public parameterless constructor,
 * which XmlSerializer needs. That constructor sets strings to empty text, so an element missing
 * from the XML leaves an empty string rather than null. The XmlElement names are fixed strings, so
 * renaming a property alone does not change the XML element it reads or writes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// One condition code and its accompanying data, both held as text.
    /// </summary>
    public class DravarioExpressResponseDtoStatusCondition
    {
        public DravarioExpressResponseDtoStatusCondition()
        {
            ConditionCode = string.Empty;
            ConditionData = string.Empty;
        }

        [XmlElement(ElementName = "ConditionCode")]
        public string ConditionCode { get; set; }
        [XmlElement(ElementName = "ConditionData")]
        public string ConditionData { get; set; }
    }

    public class DravarioExpressResponseDtoServiceHeader
    {
        public DravarioExpressResponseDtoServiceHeader()
        {
            MessageTime = string.Empty;
            MessageReference = string.Empty;
            SiteID = string.Empty;
        }

        [XmlElement(ElementName = "MessageTime")]
        public string MessageTime { get; set; }
        [XmlElement(ElementName = "MessageReference")]
        public string MessageReference { get; set; }
        [XmlElement(ElementName = "SiteID")]
        public string SiteID { get; set; }
    }

    public class DravarioExpressResponseDtoNote
    {
        public DravarioExpressResponseDtoNote()
        {
            ActionNote = string.Empty;
        }

        [XmlElement(ElementName = "ActionNote")]
        public string ActionNote { get; set; }
    }

    public class DravarioExpressResponseDtoBarcodes
    {
        public DravarioExpressResponseDtoBarcodes()
        {
            AWBBarCode = string.Empty;
            OriginDestnBarcode = string.Empty;
            DRAVARIORoutingBarCode = string.Empty;
        }

        /// <summary>
        /// Barcode values are stored as text exactly as they appear in the XML.
        /// </summary>
        [XmlElement(ElementName = "AWBBarCode")]
        public string AWBBarCode { get; set; }
        [XmlElement(ElementName = "OriginDestnBarcode")]
        public string OriginDestnBarcode { get; set; }
        [XmlElement(ElementName = "DRAVARIORoutingBarCode")]
        public string DRAVARIORoutingBarCode { get; set; }
    }

    public class DravarioExpressResponseDtoPieces
    {
        public DravarioExpressResponseDtoPieces()
        {
            Pieces = new List<DravarioExpressResponseDtoPiece>();
        }

        /// <summary>
        /// XmlElement on a list makes each Piece element sit directly inside the parent with no
        /// wrapping list element, and an empty list writes no Piece elements at all.
        /// </summary>
        [XmlElement(ElementName = "Piece")]
        public List<DravarioExpressResponseDtoPiece> Pieces { get; set; }
    }

    public class DravarioExpressResponseDtoPiece
    {
        public DravarioExpressResponseDtoPiece()
        {
            LicensePlate = string.Empty;
            LicensePlateBarCode = string.Empty;
        }

        [XmlElement(ElementName = "LicensePlate")]
        public string LicensePlate { get; set; }
        [XmlElement(ElementName = "LicensePlateBarCode")]
        public string LicensePlateBarCode { get; set; }
    }

    public class DravarioExpressResponseDtoLabel
    {
        public DravarioExpressResponseDtoLabel()
        {
            OutputFormat = string.Empty;
            OutputImage = string.Empty;
        }

        [XmlElement(ElementName = "OutputFormat")]
        public string OutputFormat { get; set; }
        /// <summary>
        /// OutputImage is kept as raw text; nothing here decodes it or checks it against
        /// OutputFormat.
        /// </summary>
        [XmlElement(ElementName = "OutputImage")]
        public string OutputImage { get; set; }
    }
}
