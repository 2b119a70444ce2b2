/*
 * Reads an XML document one node at a time and fills scan import records according to configured
 * trigger and mapping rules. Start feeds every node to ParseXmlReader. ParseXmlReader first checks
 * the triggers to switch the current data group, starting a new ScansImportDto at scan-group
 * level. It then applies every matching mapping rule, storing a value taken from the node's text
 * or from an attribute. A rule matches on node type, name, optional attribute value and current
 * data group, and its parent rules are checked against earlier nodes kept in PreviousNodes. The
 * group state and the current scan live in the base class, and each new scan receives the Culture
 * built in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DortaNix.Common.ImportFramework.Scans
{
    public class ScansImportXmlAdapter : ScansImportAdapterBase
    {
        private BusinessObjects.ImportRule ImportRule;

        protected ScansImportXmlRules Rules { get; set; }
        public ScansImportXmlAdapter(BusinessObjects.ImportRule importRule,ScansImportXmlRules rules)
        {
            // Must exist before the first node is parsed, because RuleMatchExists reads its Count.
            PreviousNodes = new List<XmlReaderNodeSummaryDto>();
            Rules = rules;
            // A null client id falls back to 0; the client's default culture is then adjusted by
            // any format and unit overrides stored in the import rule.
            Culture = new DortaNix.Common.DataAssistance.ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault(0L));

            var additionalSettings = StringExtensions.Deserialize<DortaNix.Common.Dto.ImportRuleFormatRulesDto>(importRule.ImportAdditionalSettings1);
            if (additionalSettings != null)
            {
                Culture.OverrideDateFormatString = additionalSettings.DateFormatString;
                Culture.OverrideDateTimeFormatString = additionalSettings.DateTimeFormatString;
                Culture.OverrideUnitsOfLength = additionalSettings.UnitsOfLength;
                Culture.OverrideUnitsOfWeight = additionalSettings.UnitsOfWeight;
            }
            ImportRule = importRule;
        }

        protected override void Start()
        {
            // A scan already set by the base class is kept rather than replaced.
            if (CurrentScan == null)
            {
                CurrentScan = new DortaNix.Common.ImportFramework.Scans.Dto.ScansImportDto(Culture);
            }
            // With a null XmlResolver, external DTDs and entities are not fetched while reading.
            using (var reader = new XmlTextReader(DataReader) { XmlResolver = null })
            {
                RecurseReader(reader);
            }
        }
        private void RecurseReader(XmlReader reader)
        {
            while (reader.Read())
            {
                ParseXmlReader(reader);

            }
        }
        private List<XmlReaderNodeSummaryDto> PreviousNodes { get; set; }

        private void ParseXmlReader(XmlReader reader)
        {
            var node = new XmlReaderNodeSummaryDto(reader);
            if (node.NodeType == XmlNodeType.EndElement)
            {
                // The test compares names only, so any end tag with that name closes the group.
                if (node.Name == LastElementThatStartedDataGroup)
                {
                    DeQueueDataGroup();
                    DeQueueLastElementThatStartedDataGroup();
                }
            }
            else
            {
                //Look though each scan looking for start indicator
                var DataGroup = IsTrigger(node);
                if (DataGroup == DortaNix.Common.ImportFramework.Scans.Dto.ScanLevel.ScanGroup)
                {
                    // Whether a new record is started depends on the current one: while it has
                    // neither a consignment number nor a unique id, a repeated scan-group trigger
                    // keeps filling the same object; once either is set, the next trigger creates
                    // and registers a fresh one.
                    if (CurrentScan.ConsignmentNumber != string.Empty || CurrentScan.UniqueId != string.Empty)
                    {
                        //Have found new consignment
                        CurrentScan = new DortaNix.Common.ImportFramework.Scans.Dto.ScansImportDto(Culture);
                        ScansImported.Add(CurrentScan);
                    }
                }
                if (DataGroup != DortaNix.Common.ImportFramework.Scans.Dto.ScanLevel.Unknown)
                {
                    // The group is switched before the mappings are checked, so mapping rules tied
                    // to this level already match on the trigger element itself.
                    LastElementThatStartedDataGroup = reader.Name;
                    CurrentDataGroup = DataGroup;
                }

                var mappings = IsMapping(node);
                if (mappings.Count > 0)
                {
                    foreach (var mapping in mappings)
                    {
                        RetreiveMappingValue(mapping, reader);
                    }
                }

                // This runs after the mappings, so they still see the group that the empty element
                // opened.
                if (DataGroup != DortaNix.Common.ImportFramework.Scans.Dto.ScanLevel.Unknown && reader.IsEmptyElement)
                {
                    // An empty element has no end element, so its group ends here.
                    DeQueueDataGroup();
                    DeQueueLastElementThatStartedDataGroup();
                }

                // End elements and whitespace are never recorded, so PreviousNodes is a flat list
                // of start, text and other nodes in document order.
                if (node.NodeType != XmlNodeType.Whitespace && node.NodeType != XmlNodeType.SignificantWhitespace)
                    PreviousNodes.Add(node);
            }
        }
        private class IsMappingReturnObj
        {
            /// <summary>
            /// MappingNode holds the ScanLevel key the rule is registered under, which
            /// StoreMappedValue receives as the target.
            /// </summary>
            public ScanImportXmlRuleMapping MappingRule { get; set; }
            public Dto.ScanLevel MappingNode { get; set; }
        }
        private void RetreiveMappingValue(IsMappingReturnObj mappingRule, XmlReader reader)
        {
            //Scan has matched rule.  Grab value from reader based on source of value provided in setup for mapping.
            var value = string.Empty;
            var mappingItem = mappingRule.MappingRule.ValueSource;
            switch (mappingItem.Source)
            {
                case ScanImportXmlRuleMappingSource.ValueSource.TextValue:
                    // For an element node, reader.Value is empty, so TextValue yields data only
                    // when the matched node is a text-type node.
                    value = reader.Value;
                    break;
                case ScanImportXmlRuleMappingSource.ValueSource.Attribute:
                    // GetAttribute gives null when the attribute is absent; any other source
                    // leaves the value empty, and StoreMappedValue is still called.
                    value = reader.GetAttribute(mappingItem.AttributeName);
                    break;
                default:
                    break;
            }
            StoreMappedValue(mappingRule.MappingNode, value);

        }
        /// <summary>
        /// Checks to see if the current node matches one of the scan start/end rules
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private Dto.ScanLevel IsTrigger(XmlReaderNodeSummaryDto node)
        {
            // Only one level is returned: the first key in the Triggers enumeration order whose
            // rule matches.
            foreach (var startRuleScanPair in Rules.Triggers.Keys)
            {
                var startRule = Rules.Triggers[startRuleScanPair];
                if (RuleMatchExists(startRule, node))
                {
                    return startRuleScanPair;
                }
            }
            return Dto.ScanLevel.Unknown;
        }
        /// <summary>
        /// Checks to see if the Node matches a mapping rule 
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private List<IsMappingReturnObj> IsMapping(XmlReaderNodeSummaryDto node)
        {
            // Every matching rule is collected; the list is empty when none match.
            var mapping = new List<IsMappingReturnObj>();
            foreach (var rulePair in Rules.Mappings.Keys)
            {
                var rule = Rules.Mappings[rulePair];
                if (RuleMatchExists(rule, node))
                {
                    var mappingRule = new IsMappingReturnObj() { MappingRule = rule, MappingNode = rulePair };
                    mapping.Add(mappingRule);
                }
            }
            return mapping;
        }
        // This implementation grows messy when the previous node is not directly the parent of the current node.  
        private bool RuleMatchExists(ScanImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            bool exists = false;
            exists = NodeMatchExists(ruleData, node);

            //Need to check if there is a parent node rule in the Rule.
            int currentNodeId = PreviousNodes.Count;
            while (exists && ruleData.Parent != null && currentNodeId > 0)
            {
                currentNodeId--;
                ruleData = ruleData.Parent;
                var previousNode = PreviousNodes[currentNodeId];
                exists = NodeMatchExists(ruleData, previousNode);
            }
            return exists;

        }
        private bool NodeMatchExists(ScanImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            // A node matches when its type equals the rule's type, its name equals the rule Value
            // ignoring case, and the rule's level is Unknown or equals CurrentDataGroup.
            bool exists = (node.NodeType == ruleData.NodeType && node.Name.Equals(ruleData.Value, System.StringComparison.CurrentCultureIgnoreCase)
                && (ruleData.LevelGrouping == Dto.ScanLevel.Unknown || ruleData.LevelGrouping == this.CurrentDataGroup));
            // If the node lacks the attribute, the match fails.
            if (exists && ruleData.AttributeName != string.Empty)
            {
                if (node.AttributeList.ContainsKey(ruleData.AttributeName))
                {
                    exists = node.AttributeList[ruleData.AttributeName].Equals(ruleData.AttributeValue, System.StringComparison.CurrentCultureIgnoreCase)
                                   && (ruleData.LevelGrouping == DortaNix.Common.ImportFramework.Scans.Dto.ScanLevel.Unknown || ruleData.LevelGrouping == this.CurrentDataGroup);
                }
                else
                {
                    exists = false;
                }
            }
            // A text node has an empty name, so for text its Value is compared with the rule Value
            // instead; this fallback does not check the level or the attribute.
            if (!exists && ruleData.NodeType == node.NodeType && node.NodeType == XmlNodeType.Text)
            {
                exists = node.Value.Equals(ruleData.Value, System.StringComparison.CurrentCultureIgnoreCase);
            }
            return exists;
        }

        /// <summary>
        /// Read-only Dto that holds summary of XMLReader.
        /// </summary>
        private class XmlReaderNodeSummaryDto
        {
            /// <summary>
            /// Copies what the reader shows now, because the reader moves on while the copy is kept
            /// in PreviousNodes for parent checks.
            /// </summary>
            public XmlReaderNodeSummaryDto(XmlReader reader)
            {
                NodeType = reader.NodeType;
                Value = reader.Value;
                Name = reader.Name;

                AttributeList = new Dictionary<string, string>();
                int nAttributeCount = reader.AttributeCount;
                for (int i = 0; i < nAttributeCount; i++)
                {
                    // The value is read by index first; moving onto the attribute is what makes
                    // reader.Name give the attribute's name.
                    var value = reader.GetAttribute(i);
                    reader.MoveToAttribute(i);
                    AttributeList.Add(reader.Name, value);
                }
                if (reader.NodeType == XmlNodeType.Attribute)
                {
                    // Moving back to the element leaves the reader where ParseXmlReader expects
                    // it, so its later reader.Name and reader.IsEmptyElement calls see the element
                    // and not the last attribute.
                    reader.MoveToElement();
                }
            }
            public XmlNodeType NodeType { get; set; }
            public string Value { get; set; }
            public string Name { get; set; }
            public Dictionary<string, string> AttributeList { get; set; }
        }
    }
}
