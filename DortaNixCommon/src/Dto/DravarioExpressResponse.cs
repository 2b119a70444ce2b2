/*
 * Maps an XML courier reply onto classes with XmlSerializer; DeserilizeResult reads it from a
 * string. The root holds a response part, a note, an airway bill number, charges as strings,
 * barcodes, pieces and a label image. The response part holds a service header and a status, and
 * the status holds a condition. Constructors create most nested objects up front, so elements
 * missing from the XML keep those defaults.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DortaNix.Common.Dto
{
    #region Xml Class
    /// <summary>
    /// Maps the DRAVARIO Express XML reply, whose root element is named "res" with no namespace.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "res")]
    public class DravarioExpressResponseDto
    {
        public DravarioExpressResponseDto()
        {
            Response = new DravarioExpressResponseDtoResponse();
            Note = new DravarioExpressResponseDtoNote();
            AirwayBillNumber = string.Empty;
            PackageCharge= string.Empty;
            ShippingCharge= string.Empty;
            Barcodes = new DravarioExpressResponseDtoBarcodes();
            Pieces = new DravarioExpressResponseDtoPieces();
            LabelImage = new DravarioExpressResponseDtoLabel();
        }
        [XmlElement(ElementName = "Response")]
        public DravarioExpressResponseDtoResponse Response { get; set; }
        [XmlElement(ElementName = "Note")]
        public DravarioExpressResponseDtoNote Note { get; set; }
        [XmlElement(ElementName = "AirwayBillNumber")]
        public string AirwayBillNumber { get; set; }
        [XmlElement(ElementName = "ShippingCharge")]
        public string ShippingCharge { get; set; }
        [XmlElement(ElementName = "PackageCharge")]
        public string PackageCharge { get; set; }

        [XmlElement(ElementName = "Barcodes")]
        public DravarioExpressResponseDtoBarcodes Barcodes { get; set; }
        [XmlElement(ElementName = "Pieces")]
        public DravarioExpressResponseDtoPieces Pieces { get; set; }
        [XmlElement(ElementName = "LabelImage")]
        public DravarioExpressResponseDtoLabel LabelImage { get; set; }

        /// <summary>
        /// Parses the whole string in one call. XmlSerializer throws InvalidOperationException when
        /// the XML is malformed or its root is not an unqualified res element.
        /// </summary>
        public static DravarioExpressResponseDto DeserilizeResult(string content)
        {
            XmlSerializer sr = new XmlSerializer(typeof(DravarioExpressResponseDto));
            // The reader prohibits DTDs and has no resolver, so a document with a DOCTYPE fails
            // with an exception and nothing external is fetched while parsing.
            using (TextReader reader = new StringReader(content))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (DravarioExpressResponseDto)sr.Deserialize(xmlReader);
            }
        }
    }


    public class DravarioExpressResponseDtoResponse
    {
        public DravarioExpressResponseDtoResponse()
        {
            ServiceHeader = new DravarioExpressResponseDtoServiceHeader();

        }
        [XmlElement(ElementName = "ServiceHeader")]
        public DravarioExpressResponseDtoServiceHeader ServiceHeader { get; set; }

       
        /// <summary>
        /// Unlike ServiceHeader, Status is not created by the constructor, so it is null when the
        /// reply has no Status element.
        /// </summary>
        [XmlElement(ElementName = "Status")]
        public DravarioExpressResponseDtoStatus Status { get; set; }
    }
    public class DravarioExpressResponseDtoStatus
    {

        public DravarioExpressResponseDtoStatus()
        {
            // Condition starts as a new object, so a Status without a Condition element still has
            // one to read.
            Condition = new DravarioExpressResponseDtoStatusCondition();
        }
        [XmlElement(ElementName = "Condition")]
        public DravarioExpressResponseDtoStatusCondition Condition { get; set; }
    }

    #endregion




}
