/*
 * Describes one XML node a rule must match, with Parent pointing to the rule for the node recorded
 * just before it.
 */
using System.Xml;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    public class ConsignmentPodImportXmlRuleTrigger
    {
        public ConsignmentPodImportXmlRuleTrigger()
        {
            this.AttributeName = string.Empty;
            this.AttributeValue = string.Empty;
            // Unknown means the rule applies in any data group.
            this.LevelGrouping = ConsignmentPodLevel.Unknown;
            this.Value = string.Empty;
            // CDATA stands for "not set yet": the rule parser adds a Parent link only after a real
            // node type has been given.
            this.NodeType = XmlNodeType.CDATA;
        }

        public XmlNodeType NodeType { get; set; }
        public string Value { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public ConsignmentPodImportXmlRuleTrigger Parent { get; set; }
        public ConsignmentPodLevel LevelGrouping { get; set; }

    }
}
