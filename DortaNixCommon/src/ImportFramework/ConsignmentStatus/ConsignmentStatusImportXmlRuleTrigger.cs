/*
 * One node test for the XML adapter: a type, a name or text, an optional attribute, an optional
 * data group and a Parent test for the preceding node. Empty AttributeName skips the attribute
 * check, Unknown LevelGrouping matches any group, and CDATA means the type is unset.
 */
using System.Xml;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ConsignmentStatusImportXmlRuleTrigger
    {
        public ConsignmentStatusImportXmlRuleTrigger()
        {
            AttributeName = string.Empty;
            AttributeValue = string.Empty;
            LevelGrouping = ConsignmentStatusLevel.Unknown;
            Value = string.Empty;
            NodeType = XmlNodeType.CDATA;
        }

        public XmlNodeType NodeType { get; set; }
        public string Value { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public ConsignmentStatusImportXmlRuleTrigger Parent { get; set; }
        public ConsignmentStatusLevel LevelGrouping { get; set; }

    }
}
