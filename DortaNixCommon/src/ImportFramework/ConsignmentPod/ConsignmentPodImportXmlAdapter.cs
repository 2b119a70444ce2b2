/*
 * Reads consignment pod XML one node at a time and fills pod records by matching each node against
 * the trigger and mapping rules built by ConsignmentPodImportXmlRules. Start wraps DataReader in
 * an XmlTextReader and passes every node to ParseXmlReader. ParseXmlReader first lets trigger
 * rules open a data group, and at PodGroup level a new pod. It then lets mapping rules pull a text
 * or attribute value into StoreMappedValue. A rule matches on the node itself and, through its
 * Parent chain, on the nodes recorded just before it in PreviousNodes. The current group and the
 * element that opened it are shared state, closed through the DeQueue calls when that element
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;
using BusinessObjects;
using DortaNix.Common.DataAssistance;


namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    public class ConsignmentPodImportXmlAdapter:ConsignmentPodAdapterBase
    {
        private ImportRule ImportRule;
        protected ConsignmentPodImportXmlRules Rules { get; set; }

        public ConsignmentPodImportXmlAdapter(ImportRule importRule, ConsignmentPodImportXmlRules rules)
            : base()
        {
            // Node history for parent matching; nothing in this class removes entries, so it only
            // grows while the document is read.
            PreviousNodes = new List<XmlReaderNodeSummaryDto>();
            this.Rules = rules;
            // Culture starts from the client's default time culture; a missing IdClient becomes 0
            // through GetValueOrDefault.
            this.Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());
            // Format overrides are applied only when the additional settings deserialize to a
            // non-null object; otherwise the client defaults stay.
            var settingDto=importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            if (settingDto != null)
            {
                this.Culture.OverrideDateFormatString = settingDto.DateFormatString;
                this.Culture.OverrideDateTimeFormatString = settingDto.DateTimeFormatString;
                this.Culture.OverrideUnitsOfLength = settingDto.UnitsOfLength;
                this.Culture.OverrideUnitsOfWeight = settingDto.UnitsOfWeight;
            }
            this.ImportRule = importRule;
        }

        protected override void Start()
        {
            // A pod is created only if none exists yet, so a pod set before Start is kept and
            // filled.
            if (this.CurrentPod == null)
                this.CurrentPod = new ConsignmentPodImportDto(this.Culture);

            using (XmlTextReader reader = new XmlTextReader(this.DataReader))
            {
                // With no resolver, external DTDs and entities referenced by the input are not
                // fetched.
                reader.XmlResolver = null;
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

        //These are all the xml nodes that we've encountered so far.
        private List<XmlReaderNodeSummaryDto> PreviousNodes { get; set; }




        /// <summary>
        /// Handles one reader node; every node except end elements and whitespace is recorded in
        /// PreviousNodes, which parent-rule matching walks backwards.
        /// </summary>
        private void ParseXmlReader(XmlReader reader)
        {
            XmlReaderNodeSummaryDto xmlReaderNodeData = new XmlReaderNodeSummaryDto(reader);
            // End elements are never recorded in PreviousNodes, so parent matching only sees start
            // elements, text and other content nodes.
            if (xmlReaderNodeData.NodeType == XmlNodeType.EndElement)
            {
                // Only the end of the element that opened the current group closes it; ends of
                // nested elements are ignored here.
                if (xmlReaderNodeData.Name == this.LastElementThatStartedDataGroup)
                {
                    this.DeQueueDataGroup();
                    this.DeQueueLastElementThatStartedDataGroup();
                }
                return;
            }

            var isTrigger = this.IsTrigger(xmlReaderNodeData);
            // A PodGroup trigger starts a new pod only once the current one has a consignment
            // number or unique id; a trigger met while the current pod is still blank reuses it.
            // The new pod is added to the results before its values are mapped.
            if (isTrigger == ConsignmentPodLevel.PodGroup && (this.CurrentPod.ConsignmentNumber != string.Empty || this.CurrentPod.UniqueId != string.Empty))
            {
                this.CurrentPod = new ConsignmentPodImportDto(this.Culture);
                this.ConsignmentPodImported.Add(CurrentPod);
            }

            if (isTrigger != ConsignmentPodLevel.Unknown)
            {
                // reader.Name gives the element name again because the node summary moved the
                // reader back from its attributes.
                this.LastElementThatStartedDataGroup = reader.Name;
                // Set before mapping, so mappings restricted to this group can match on the very
                // node that triggered it, while IsTrigger above still saw the previous group.
                this.CurrentDataGroup = isTrigger;
            }


            // Every matching mapping rule gets a value, so one node can feed several levels.
            var mapping = IsMapping(xmlReaderNodeData);
            if (mapping.Count > 0)
            {
                foreach (var map in mapping)
                {
                    RetreiveMappingValue(map, reader);
                }
            }
            if (isTrigger != ConsignmentPodLevel.Unknown && reader.IsEmptyElement)
            {
                // An empty element has no end element, so its group ends here.
                this.DeQueueDataGroup();
                this.DeQueueLastElementThatStartedDataGroup();
            }
            // Recorded only after matching, so during matching the last entry of PreviousNodes is
            // the node just before this one.
            if (xmlReaderNodeData.NodeType != XmlNodeType.Whitespace && xmlReaderNodeData.NodeType != XmlNodeType.SignificantWhitespace)
                this.PreviousNodes.Add(xmlReaderNodeData);

        }

        /// <summary>
        /// TextValue takes reader.Value, which is the content of a text node and empty for an
        /// element; Attribute takes the named attribute, null if the node lacks it; an Unknown
        /// source stores an empty string.
        /// </summary>
        private void RetreiveMappingValue(IsMappingReturnObj mappingRule, XmlReader reader)
        {
            var value = string.Empty;

            ConsignmentPodImportXmlRuleMappingSource mappingSource = mappingRule.MappingRule.ValueSource;

            switch (mappingSource.Source)
            {
                case ConsignmentPodImportXmlRuleMappingSource.ValueSource.TextValue:
                    value = reader.Value;
                    break;
                case ConsignmentPodImportXmlRuleMappingSource.ValueSource.Attribute:
                    value = reader.GetAttribute(mappingSource.AttributeName);
                    break;
            }

            this.StoreMappedValue(mappingRule.MappingNode, value);
        }

        /// <summary>
        /// Returns the level of the first matching trigger rule in dictionary enumeration order, or
        /// Unknown when none matches.
        /// </summary>
        private ConsignmentPodLevel IsTrigger(XmlReaderNodeSummaryDto node)
        {
            foreach (var rule in this.Rules.Triggers.Keys)
            {
                var ruleData = this.Rules.Triggers[rule];
                if (RuleMatchExists(ruleData, node))
                    return rule;
            }
            return ConsignmentPodLevel.Unknown;
        }

        private List<IsMappingReturnObj> IsMapping(XmlReaderNodeSummaryDto node)
        {
            
            var ret = new List<IsMappingReturnObj>();

            foreach (var rule in this.Rules.Mappings.Keys)
            {
                var ruleData = this.Rules.Mappings[rule];
                if (RuleMatchExists(ruleData, node))
                {
                    var map = new IsMappingReturnObj() { MappingRule = ruleData, MappingNode = rule };
                    ret.Add(map);
                }                    
            }
            return ret;
        }

        /// <summary>
        /// Pairs a matched mapping rule with the level it is keyed under in Rules.Mappings.
        /// </summary>
        private class IsMappingReturnObj
        {
            public ConsignmentPodImportXmlRuleMapping MappingRule { get; set; }
            public ConsignmentPodLevel MappingNode { get; set; }
        }

        /// <summary>
        /// Walks the rule's Parent chain against PreviousNodes from the newest entry backwards, one
        /// recorded node per parent. Example: a Text rule with Value "OK" whose parent is an
        /// Element rule "Status" matches the text "ok" only when the node recorded just before it
        /// is a Status start element. If the history runs out first, the remaining parents go
        /// unchecked and the result so far stands.
        /// </summary>
        private bool RuleMatchExists(ConsignmentPodImportXmlRuleTrigger ruleData,XmlReaderNodeSummaryDto node)
        {
            bool retVal = false;
            retVal = NodeMatchExists(ruleData, node);

            //Now check to see if we have any matches on the parents, and only return an overall match if 
            //all the parents fo the same rule also have a match
            var previousNodeCounter = this.PreviousNodes.Count;
            while (retVal && ruleData.Parent != null && previousNodeCounter>0)
            {
                --previousNodeCounter;
                ruleData = ruleData.Parent;
                var previousNode = this.PreviousNodes[previousNodeCounter];
                retVal = NodeMatchExists(ruleData, previousNode);
            }

            return retVal;
        }

        private bool NodeMatchExists(ConsignmentPodImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            // A node matches when it has the same node type, a name equal to the rule's Value
            // ignoring case, and the rule has either no group restriction or the current group.
            bool retVal = (node.NodeType == ruleData.NodeType) && 
                (node.Name.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase)) &&
                (ruleData.LevelGrouping == ConsignmentPodLevel.Unknown || ruleData.LevelGrouping == this.CurrentDataGroup)
                ;

            //If this is a named attribute, compare the attribute name also
            if (retVal && ruleData.AttributeName != string.Empty)
            {
                // When the rule names an attribute, the node must also carry that attribute with
                // the rule's AttributeValue, compared ignoring case.
                retVal = node.AttributeList.ContainsKey(ruleData.AttributeName) &&
                    node.AttributeList[ruleData.AttributeName].Equals(ruleData.AttributeValue, StringComparison.CurrentCultureIgnoreCase) && 
                    (ruleData.LevelGrouping == ConsignmentPodLevel.Unknown || ruleData.LevelGrouping == this.CurrentDataGroup);
            }

            //If we are working with a rule that supplies a text value, then match that, regardless of what the rule specifies
            //from a node type standpoint
            if (!retVal && ruleData.NodeType== node.NodeType && node.NodeType == XmlNodeType.Text)
            {
                // Text nodes have an empty name, so a Text rule is matched here on the node's
                // content instead.
                retVal = node.Value.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase);
            }
            return retVal;
        }

        /// <summary>
        /// Snapshot of one reader position, kept because the reader moves on while PreviousNodes
        /// must still describe earlier nodes.
        /// </summary>
        private class XmlReaderNodeSummaryDto
        {
            public XmlReaderNodeSummaryDto(XmlReader reader)
            {
                this.NodeType = reader.NodeType;
                this.Value = reader.Value;
                this.Name = reader.Name;
                this.AttributeList = new Dictionary<string, string>();
                var numAttributes = reader.AttributeCount;
                for (var i = 0; i < numAttributes; i++)
                {
                    // The value is read while still on the element; MoveToAttribute then positions
                    // on the attribute so Name yields its qualified name.
                    var readedAttributeValue = reader.GetAttribute(i);
                    reader.MoveToAttribute(i);
                    var readedAttribute = reader.Name;
                    this.AttributeList.Add(readedAttribute, readedAttributeValue);
                }

                // Returns the reader to the element so the caller still sees the element's name
                // and IsEmptyElement.
                if (reader.NodeType == XmlNodeType.Attribute)
                    reader.MoveToElement();
            }

            public XmlNodeType NodeType { get; set; }

            public string Value { get; set; }

            public string Name { get; set; }

            public Dictionary<string, string> AttributeList { get; set; }
        }
    }
}
