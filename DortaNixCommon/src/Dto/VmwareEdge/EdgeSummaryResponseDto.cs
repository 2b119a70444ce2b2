/*
 * Maps an edgeSummaries XML document onto a root holding one edgeSummary, whose only mapped value
 * is its id string; the serializer ignores other child content.
 */
using System.IO;
using System.Xml.Serialization;

namespace DortaNix.Common.Dto.VmwareEdge
{
    [XmlRoot(ElementName = "edgeSummaries")]
    public class EdgeSummaryResponseDto
    {
        public EdgeSummaryResponseDto()
        {
            edgeSummary = new EdgeSummaryResponseDto2();
        }

        public EdgeSummaryResponseDto2 edgeSummary { get; set; }

        /// <summary>
        /// Deserializes the given string; it throws when the text is not XML or the root element is
        /// not edgeSummaries.
        /// </summary>
        public static EdgeSummaryResponseDto DeserilizeResult(string content)
        {
            var serializer = new XmlSerializer(typeof(EdgeSummaryResponseDto));
            using (StringReader reader = new StringReader(content))
            {
                return (EdgeSummaryResponseDto)serializer.Deserialize(reader);
            }
        }
    }

    public class EdgeSummaryResponseDto2
    {
        public EdgeSummaryResponseDto2()
        {
            id = string.Empty;
        }

        public string id { get; set; }
    }
}
