using Newtonsoft.Json;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    /// <summary>
    /// Core response class for API calls - following http://restful-api-design.readthedocs.io/en/latest/
    /// </summary>
    [Serializable]
    [XmlType("Response")]
    public class ApiResponseDto
    {
        /// <summary>
        /// The default response is 200 "OK" with an empty object as Data, so DataXml always has
        /// something to serialize.
        /// </summary>
        public ApiResponseDto()
        {
            Data = new object();
            StatusCode = 200;
            StatusText = "OK";
            TransactionID = 0;
        }

        public ApiResponseDto(int statusCode, string statusText)
        {
            Data = new object();
            StatusCode = statusCode;
            StatusText = statusText;
            TransactionID = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so status stays 200 "OK" unless it is set
        /// afterwards.
        /// </summary>
        public ApiResponseDto(object data)
            : this()
        {
            Data = data;
            TransactionID = 0;
        }

        public long TransactionID { get; set; }

        /// <summary>
        /// Raw data object - parsed into XML element
        /// </summary>
        [XmlIgnore]
        public object Data { get; set; }

        /// <summary>
        /// Data xml element for serializing the data object into a xml document.
        /// </summary>
        [JsonIgnore]
        [XmlElement("Data")]
        public RawString DataXml
        {
            get
            {
                if (Data != null)
                {
                    string xml = Data.SerializeXml(true);

                    // An empty serialization gives an empty RawString without reaching the XML
                    // reader.
                    if (xml == string.Empty)
                        return new RawString();

                    //...without the root element xml string
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreWhitespace = true;
                    using (TextReader xmlreader = new StringReader(xml))
                    {
                        using (XmlReader xre = XmlReader.Create(xmlreader))
                        {
                            // MoveToContent skips any declaration, so ReadInnerXml returns only
                            // the root's children; for example "<Foo><A>1</A></Foo>" becomes
                            // "<A>1</A>".
                            xre.MoveToContent();
                            xml = xre.ReadInnerXml().Trim();
                        }

                        return new RawString { Value = xml };
                    }
                }

                return new RawString();
            }
            // The setter is empty because XmlSerializer only writes public read/write properties;
            // any value read back is discarded.
            set { }

            /*
When doing an XML web request, I was running into problems returning the XmlElement types properly as an XML string because they would not come back serialized properly. Something in Web API gets crossed in the mix and the string output is encoded XML. To fix this issue you need a string result where you can manually return the serialized string. The quickest way to handle this is to stuff the XML representation of the XmlElement into a string serialized value.

            */
        }

        public int StatusCode { get; set; }
        public string StatusText { get; set; }
    }

    /// <summary>
    /// Value goes out through WriteRaw, so already-built XML is emitted as elements instead of
    /// escaped text.
    /// </summary>
    public class RawString : IXmlSerializable
    {
        public string Value { get; set; }

        public XmlSchema GetSchema() => null;

        /// <summary>
        /// Reading takes the inner XML as a string, mirroring WriteXml.
        /// </summary>
        public void ReadXml(XmlReader reader) => Value = reader.ReadInnerXml();

        public void WriteXml(XmlWriter writer) => writer.WriteRaw(Value);
    }
}
