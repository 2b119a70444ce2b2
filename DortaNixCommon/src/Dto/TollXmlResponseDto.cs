/*
 * Defines the object graphs for outbound tracking and proof-of-delivery requests, inbound tracking
 * responses, response and fault messages, a manifest payload and encoded POD images. Constructors
 * create child objects and lists and set strings to defaults, so a new graph can be walked without
 * null checks; the exceptions are TollTrackingResponseDto4B.PODImages and
 * TollTrackingResponseDto8.DatePeriodCollection, which start null. Only the fault types and the
 * TollResponseDto tree carry XmlElement attributes. TollResponseDto.DeserilizeResult is the one
 * method here, and it turns a TollMessage XML string into that tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Wraps one ErrorResponse element whose only mapped content is a Message. The constructor
    /// pre-creates the child, so ErrorResponse.Message reads as an empty string when the element is
    /// absent.
    /// </summary>
    public class TntErrorResponse8DtoFault
    {
        public TntErrorResponse8DtoFault()
        {
            ErrorResponse = new TntErrorResponse9DtoFault();
        }

        [XmlElement(ElementName = "ErrorResponse")]
        public TntErrorResponse9DtoFault ErrorResponse { get; set; }
    }

    public class TntErrorResponse9DtoFault
    {
        public TntErrorResponse9DtoFault()
        {
            Message = "";
        }

        [XmlElement(ElementName = "Message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// Maps a fault whose children are named in lower case (detail, faultcode, faultstring). XML
    /// names are case-sensitive, so the ElementName values must keep that casing even if the C#
    /// properties are renamed. The validation text sits at
    /// Detail.ValidationFault.Details.ValidationDetail, and each level is built in its constructor.
    /// </summary>
    public class TntErrorResponseDtoFault
    {
        public TntErrorResponseDtoFault()
        {
            Detail = new TntErrorResponseDtoFaultDetail1();
            faultstring = string.Empty;
            faultCode = string.Empty;
        }

        [XmlElement(ElementName = "detail")]
        public TntErrorResponseDtoFaultDetail1 Detail { get; set; }

        [XmlElement(ElementName = "faultcode")]
        public string faultCode { get; set; }

        [XmlElement(ElementName = "faultstring")]
        public string faultstring { get; set; }
    }

    public class TntErrorResponseDtoFaultDetail1
    {
        public TntErrorResponseDtoFaultDetail1()
        {
            ValidationFault = new TntErrorResponseDtoFaultDetail();
        }

        [XmlElement(ElementName = "ValidationFault")]
        public TntErrorResponseDtoFaultDetail ValidationFault { get; set; }
    }

    public class TntErrorResponseDtoFaultDetail
    {
        public TntErrorResponseDtoFaultDetail()
        {
            Details = new TntErrorResponseDtoFaultDetails();
        }

        [XmlElement(ElementName = "Details")]
        public TntErrorResponseDtoFaultDetails Details { get; set; }
    }

    public class TntErrorResponseDtoFaultDetails
    {
        public TntErrorResponseDtoFaultDetails()
        {
            ValidationDetail = new TntErrorResponseDtoValidationDetail();
        }

        [XmlElement(ElementName = "ValidationDetail")]
        public TntErrorResponseDtoValidationDetail ValidationDetail { get; set; }
    }

    public class TntErrorResponseDtoValidationDetail
    {
        public TntErrorResponseDtoValidationDetail()
        {
            Key = string.Empty;
            Message = string.Empty;
            Tag = string.Empty;
        }

        [XmlElement(ElementName = "Key")]
        public string Key { get; set; }

        [XmlElement(ElementName = "Message")]
        public string Message { get; set; }

        [XmlElement(ElementName = "Tag")]
        public string Tag { get; set; }
    }

    /// <summary>
    /// Top-level manifest payload, with ver defaulting to "01". None of the manifest types carry
    /// serialization attributes, so a name-based serializer writes these short property names
    /// exactly as they stand.
    /// </summary>
    public class Toll2DManifestDto
    {
        public Toll2DManifestDto()
        {
            ver = "01";
            man = new Toll2DManifest2Dto();
        }

        public string ver { get; set; }

        public Toll2DManifest2Dto man { get; set; }
    }

    public class Toll2DManifest2Dto
    {
        /// <summary>
        /// bu defaults to "E", and seq and tot both start at 1. con starts as an empty list that
        /// callers fill with Toll2DManifest3Dto entries.
        /// </summary>
        public Toll2DManifest2Dto()
        {
            bu = "E";
            seq = 1;
            tot = 1;
            mid = string.Empty;

            con = new List<Toll2DManifest3Dto>();
        }

        public string bu { get; set; }

        public int seq { get; set; }

        public int tot { get; set; }

        public string mid { get; set; }

        public List<Toll2DManifest3Dto> con { get; set; }
    }

    public class Toll2DManifest3Dto
    {
        public Toll2DManifest3Dto()
        {
            cid = string.Empty;
            sub = string.Empty;
            pcd = string.Empty;

            iid = new List<string>();
        }

        public string cid { get; set; }

        public string sub { get; set; }

        public string pcd { get; set; }

        public List<string> iid { get; set; }
    }

    /// <summary>
    /// XmlRoot maps this type to a TollMessage root with no namespace. A document whose root has
    /// another name or carries a default namespace makes XmlSerializer reject it.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "TollMessage")]
    public class TollResponseDto
    {
        public TollResponseDto()
        {
            Header = new TollResponseDtoHeader();
            ResponseMessages = new TollResponseDtoResponseMessages();
            ErrorMessages = new TollResponseDtoErrorMessages();
        }

        [XmlElement(ElementName = "Header")]
        public TollResponseDtoHeader Header { get; set; }

        [XmlElement(ElementName = "ResponseMessages")]
        public TollResponseDtoResponseMessages ResponseMessages { get; set; }

        [XmlElement(ElementName = "ErrorMessages")]
        public TollResponseDtoErrorMessages ErrorMessages { get; set; }

        /// <summary>
        /// Parses an XML string through XmlSerializer. Elements missing from the XML keep the
        /// constructor defaults, so Header, ResponseMessages and ErrorMessages come back as empty
        /// objects rather than null. Malformed XML or an unexpected root makes Deserialize throw
        /// InvalidOperationException, and null content makes the StringReader constructor throw
        /// ArgumentNullException.
        /// </summary>
        public static TollResponseDto DeserilizeResult(string content)
        {
            // The XmlSerializer(Type) constructor reuses its generated serialization code for a
            // type across calls, so creating one per call does not regenerate it each time.
            var ser = new XmlSerializer(typeof(TollResponseDto));

            using (var reader = new StringReader(content))
            {
                return (TollResponseDto)ser.Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// Envelope for a track-and-trace query. version and encoding are ordinary string properties
    /// holding "1.0" and "utf-8". TollMessage holds the header and the TrackAndTrace body.
    /// </summary>
    public class TollTrackingRequestDto
    {
        public TollTrackingRequestDto()
        {
            version = "1.0";
            encoding = "utf-8";

            TollMessage = new TollTrackingRequestDto3();
        }

        public string version { get; set; }

        public string encoding { get; set; }

        public TollTrackingRequestDto3 TollMessage { get; set; }
    }

    /// <summary>
    /// Proof-of-delivery envelope. Unlike TollTrackingRequestDto, it has no version or encoding
    /// properties, and its body reuses the same header type as the tracking request.
    /// </summary>
    public class TollPodRequestDto
    {
        public TollPodRequestDto()
        {
            TollMessage = new TollTrackingRequestDto3B();
        }

        public TollTrackingRequestDto3B TollMessage { get; set; }
    }

    public class TollTrackingRequestDto3B
    {
        public TollTrackingRequestDto3B()
        {
            Header = new TollTrackingRequestDto4();
            ProofOfDelivery = new TollTrackingRequestDto5B();
        }

        public TollTrackingRequestDto4 Header { get; set; }

        public TollTrackingRequestDto5B ProofOfDelivery { get; set; }
    }

    public class TollTrackingRequestDto3
    {
        public TollTrackingRequestDto3()
        {
            Header = new TollTrackingRequestDto4();
            TrackAndTrace = new TollTrackingRequestDto5();
        }

        public TollTrackingRequestDto4 Header { get; set; }

        public TollTrackingRequestDto5 TrackAndTrace { get; set; }
    }

    /// <summary>
    /// Shared request header. Each new instance gets a fresh GUID MessageIdentifier and a creation
    /// timestamp, so a header reused for several requests repeats both. DocumentType defaults to
    /// TrackAndTrace for both request kinds, so a proof-of-delivery request carries that value
    /// unless the caller sets it.
    /// </summary>
    public class TollTrackingRequestDto4
    {
        public TollTrackingRequestDto4()
        {
            MessageVersion = "1.0";
            MessageIdentifier = Guid.NewGuid().ToString();
            // Formats the current UTC time to the millisecond and appends a literal +00:00 offset
            // instead of using a zone specifier. The T between date and time is copied through as
            // a literal character.
            CreateTimestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "+00:00";
            DocumentType = "TrackAndTrace";
            Environment = "PROD";
            SourceSystemCode = "RAPIDTEKS";
            // The flag is the string "true", not a bool.
            AsynchronousMessageFlag = "true";
            MessageSender = "RAPIDTEKS";
            MessageReceiver = "TOLL";
        }

        public string MessageVersion { get; set; }

        public string MessageIdentifier { get; set; }

        public string CreateTimestamp { get; set; }

        public string DocumentType { get; set; }

        public string Environment { get; set; }

        public string SourceSystemCode { get; set; }

        public string AsynchronousMessageFlag { get; set; }

        public string MessageSender { get; set; }

        public string MessageReceiver { get; set; }
    }

    public class TollTrackingRequestDto5B
    {
        public TollTrackingRequestDto5B()
        {
            Request = new TollTrackingRequestDto6B();
        }

        public TollTrackingRequestDto6B Request { get; set; }
    }

    public class TollTrackingRequestDto5
    {
        public TollTrackingRequestDto5()
        {
            Request = new TollTrackingRequestDto6();
        }

        public TollTrackingRequestDto6 Request { get; set; }
    }

    public class TollTrackingRequestDto6B
    {
        /// <summary>
        /// ImageOption defaults to "All", and the ID is typed as ShipmentID. Its Value and
        /// BusinessID start empty, so the caller supplies them.
        /// </summary>
        public TollTrackingRequestDto6B()
        {
            ImageOption = "All";
            ID = new TollTrackingRequestDto7B();
        }

        public TollTrackingRequestDto7B ID { get; set; }

        public string ImageOption { get; set; }
    }

    public class TollTrackingRequestDto6
    {
        public TollTrackingRequestDto6()
        {
            SearchTexts = new TollTrackingRequestDto7();
        }

        public TollTrackingRequestDto7 SearchTexts { get; set; }
    }

    public class TollTrackingRequestDto7B
    {
        public TollTrackingRequestDto7B()
        {
            Type = "ShipmentID";
            Value = string.Empty;

            BusinessID = string.Empty;
        }

        public string Type { get; set; }

        public string Value { get; set; }

        public string BusinessID { get; set; }
    }

    public class TollTrackingRequestDto7
    {
        /// <summary>
        /// SearchText starts empty. Each TollTrackingRequestDto8 entry pairs a search Value with a
        /// BusinessID, and both start empty.
        /// </summary>
        public TollTrackingRequestDto7()
        {
            SearchText = new List<TollTrackingRequestDto8>();
        }

        public List<TollTrackingRequestDto8> SearchText { get; set; }
    }

    public class TollTrackingRequestDto8
    {
        public TollTrackingRequestDto8()
        {
            Value = string.Empty;

            BusinessID = string.Empty;
        }

        public string Value { get; set; }

        public string BusinessID { get; set; }
    }

    /// <summary>
    /// Response graph whose TollMessage holds both a TrackAndTrace branch
    /// (Response.Shipments.Shipment, each with Events.Event) and a ProofOfDelivery branch
    /// (Response.PODImages.PODImage). The constructors build both branches, so the branch a
    /// response doesn't use stays as empty defaults. Below ProofOfDelivery.Response, PODImages
    /// still starts null.
    /// </summary>
    public class TollTrackingResponseDto
    {
        public TollTrackingResponseDto()
        {
            TollMessage = new TollTrackingResponseDto2();
        }

        public TollTrackingResponseDto2 TollMessage { get; set; }
    }

    public class TollTrackingResponseDto2
    {
        public TollTrackingResponseDto2()
        {
            TrackAndTrace = new TollTrackingResponseDto3();
            ProofOfDelivery = new TollTrackingResponseDto3B();
        }

        public TollTrackingResponseDto3 TrackAndTrace { get; set; }
        public TollTrackingResponseDto3B ProofOfDelivery { get; set; }
    }

    public class TollTrackingResponseDto3B
    {
        public TollTrackingResponseDto3B()
        {
            Response = new TollTrackingResponseDto4B();
        }

        public TollTrackingResponseDto4B Response { get; set; }
    }

    /// <summary>
    /// The constructor leaves PODImages null, so readers need a null check before reaching
    /// PODImage.
    /// </summary>
    public class TollTrackingResponseDto4B
    {
        public TollTrackingResponseDto4B()
        {
        }

        public TollTrackingResponseDto5B  PODImages { get; set; }
    }

    public class TollTrackingResponseDto5B
    {
        public TollTrackingResponseDto5B()
        {
            PODImage = new List<TollTrackingResponseDto6B>();
        }

        public List<TollTrackingResponseDto6B> PODImage { get; set; }
    }

    public class TollTrackingResponseDto6B
    {
        public TollTrackingResponseDto6B()
        {
            Content = string.Empty;
            FileName = string.Empty;
            ContentType = string.Empty;
        }

        public string Content { get; set; }

        public string ContentType { get; set; }

        public string FileName { get; set; }
    }

    public class TollTrackingResponseDto3
    {
        public TollTrackingResponseDto3()
        {
            Response = new TollTrackingResponseDto4();
        }

        public TollTrackingResponseDto4 Response { get; set; }
    }

    public class TollTrackingResponseDto4
    {
        public TollTrackingResponseDto4()
        {
            Shipments = new TollTrackingResponseDto5();
        }

        public TollTrackingResponseDto5 Shipments { get; set; }
    }

    public class TollTrackingResponseDto5
    {
        public TollTrackingResponseDto5()
        {
            Shipment = new List<TollTrackingResponseDto6>();
        }

        public List<TollTrackingResponseDto6> Shipment { get; set; }
    }

    public class TollTrackingResponseDto6
    {
        public TollTrackingResponseDto6()
        {
            ShipmentID = string.Empty;
            Events = new TollTrackingResponseDto7();
        }

        public string ShipmentID { get; set; }

        public TollTrackingResponseDto7 Events { get; set; }
    }

    public class TollTrackingResponseDto7
    {
        public TollTrackingResponseDto7()
        {
            Event = new List<TollTrackingResponseDto8>();
        }

        /// <summary>
        /// The @ prefix only escapes the identifier. The property is named Event, as the
        /// constructor's assignment shows.
        /// </summary>
        public List<TollTrackingResponseDto8> @Event { get; set; }
    }

    /// <summary>
    /// CurrentMilestoneEvent starts false and DatePeriodCollection is left null, unlike Codes,
    /// which starts with an empty list.
    /// </summary>
    public class TollTrackingResponseDto8
    {
        public TollTrackingResponseDto8()
        {
            BusinsesID = string.Empty;
            Codes = new TollTrackingResponseDto9();
            CurrentMilestoneEvent = false;
        }

        public string BusinsesID { get; set; }

        public TollTrackingResponseDto9 Codes { get; set; }

        public bool CurrentMilestoneEvent { get; set; }

        public TollTrackingResponseDto11 DatePeriodCollection { get; set; }
    }

    public class TollTrackingResponseDto9
    {
        public TollTrackingResponseDto9()
        {
            Code = new List<TollTrackingResponseDto10>();
        }

        public List<TollTrackingResponseDto10> Code { get; set; }
    }

    public class TollTrackingResponseDto10
    {
        public TollTrackingResponseDto10()
        {
            Category = string.Empty;
            Description = string.Empty;
            Value = string.Empty;
        }

        public string Category { get; set; }

        public string Description { get; set; }

        public string Value { get; set; }
    }

    public class TollTrackingResponseDto11
    {
        public TollTrackingResponseDto11()
        {
            DatePeriod = new List<TollTrackingResponseDto12>();
        }

        public List<TollTrackingResponseDto12> DatePeriod { get; set; }
    }

    /// <summary>
    /// Inside this class the name DateTime refers to this string property, so any use of the
    /// System.DateTime type here needs its full name. Both the date and its type are kept as raw
    /// strings and are never parsed.
    /// </summary>
    public class TollTrackingResponseDto12
    {
        public TollTrackingResponseDto12()
        {
            DateTime = string.Empty;
            DateType = string.Empty;
        }

        public string DateTime { get; set; }

        public string DateType { get; set; }
    }

    /// <summary>
    /// Every header field stays a string, including CreateTimestamp, and each defaults to empty
    /// when its element is missing.
    /// </summary>
    public class TollResponseDtoHeader
    {
        public TollResponseDtoHeader()
        {
            SourceSystemCode = string.Empty;
            Environment = string.Empty;
            DocumentType = string.Empty;
            MessageIdentifier = string.Empty;
            CreateTimestamp = string.Empty;
        }

        [XmlElement(ElementName = "SourceSystemCode")]
        public string SourceSystemCode { get; set; }

        [XmlElement(ElementName = "Environment")]
        public string Environment { get; set; }

        [XmlElement(ElementName = "DocumentType")]
        public string DocumentType { get; set; }

        [XmlElement(ElementName = "MessageIdentifier")]
        public string MessageIdentifier { get; set; }

        [XmlElement(ElementName = "CreateTimestamp")]
        public string CreateTimestamp { get; set; }
    }

    /// <summary>
    /// With XmlElement on a list, the items sit directly inside ResponseMessages with no extra
    /// wrapper, and each item has its own inner ResponseMessage text element. Two ResponseMessage
    /// elements, each with an inner ResponseMessage text element, yield a list of two items.
    /// </summary>
    public class TollResponseDtoResponseMessages
    {
        public TollResponseDtoResponseMessages()
        {
            // XmlSerializer adds items to a list it finds already created, so deserialization
            // appends into this empty list instead of replacing it.
            ResponseMessage = new List<TollResponseDtoResponseMessage>();
        }

        [XmlElement(ElementName = "ResponseMessage")]
        public List<TollResponseDtoResponseMessage> ResponseMessage { get; set; }
    }

    public class TollResponseDtoResponseMessage
    {
        public TollResponseDtoResponseMessage()
        {
            ResponseMessage = string.Empty;
        }

        [XmlElement(ElementName = "ResponseMessage")]
        public string ResponseMessage { get; set; }
    }

    /// <summary>
    /// Follows the same nesting as ResponseMessages: repeated ErrorMessage elements, each wrapping
    /// an ErrorMessage text element.
    /// </summary>
    public class TollResponseDtoErrorMessages
    {
        public TollResponseDtoErrorMessages()
        {
            ErrorMessage = new List<TollResponseDtoErrorMessage>();
        }

        [XmlElement(ElementName = "ErrorMessage")]
        public List<TollResponseDtoErrorMessage> ErrorMessage { get; set; }
    }

    public class TollResponseDtoErrorMessage
    {
        public TollResponseDtoErrorMessage()
        {
            ErrorMessage = string.Empty;
        }

        [XmlElement(ElementName = "ErrorMessage")]
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Import container whose EncodedDocuments.EncodedDocument list holds Content and FileName
    /// pairs and starts empty.
    /// </summary>
    public class TollPodImportImageDto
    {
        public TollPodImportImageDto()
        {
            EncodedDocuments = new TollPodImportImageDto2();
        }

        public TollPodImportImageDto2 EncodedDocuments { get; set; }
    }

    public class TollPodImportImageDto2
    {
        public TollPodImportImageDto2()
        {
            EncodedDocument = new List<TollPodImportImageDto3>();
        }

        public List<TollPodImportImageDto3> EncodedDocument { get; set; }
    }

    public class TollPodImportImageDto3
    {
        public TollPodImportImageDto3()
        {
            Content = string.Empty;
            FileName = string.Empty;
        }

        public string Content { get; set; }

        public string FileName { get; set; }
    }
}
