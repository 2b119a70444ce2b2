/*
 * Reads consignment data out of an XML file in one forward pass, driven by a
 * ConsignmentImportXmlRules set. For each node it takes a snapshot and checks the trigger rules to
 * open a new manifest, consignment, row or item group. It then checks the mapping rules and hands
 * any matched value to StoreMappedValue. Rule matching can look back through snapshots of earlier
 * non-whitespace nodes to check a chain of parent rules, and can require the current data group
 * set by the last trigger. The current group and its start element are cleared at the matching end
 * element or, for an empty element, straight away.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DortaNix.Common.Dto;
using DortaNix.Common.DataAssistance;
using EntitySpaces.Core;
using BusinessObjects;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public class ConsignmentImportXmlAdapter : ConsignmentImportAdapterBase
    {
        protected ConsignmentImportXmlRules Rules { get; set; }
        private ImportRule ImportRule;

        public ConsignmentImportXmlAdapter(ImportRule importRule, ConsignmentImportXmlRules rules)
        {
            this.PreviousNodes = new List<XmlReaderNodeSummaryDto>();
            this.Rules = rules;

            // The client's default culture is loaded first. Any date, date-time, length and weight
            // formats from the rule's additional settings then override it; when deserializing
            // gives null, the client defaults stand.
            this.Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());

            // override culture settings
            var overideCulture = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();

            if (overideCulture != null)
            {
                this.Culture.OverrideDateFormatString = overideCulture.DateFormatString;
                this.Culture.OverrideDateTimeFormatString = overideCulture.DateTimeFormatString;
                this.Culture.OverrideUnitsOfLength = overideCulture.UnitsOfLength;
                this.Culture.OverrideUnitsOfWeight = overideCulture.UnitsOfWeight;
            }

            this.ImportRule = importRule;
        }

        protected override void Start()
        {
            using (XmlTextReader reader = new XmlTextReader(DataReader))
            {
                // With no XmlResolver set, external resources that the file refers to, such as a
                // DTD, are not fetched.
                reader.XmlResolver = null;
                this.RecurseReader(reader);
            }

            // The mapping rule id is set on every manifest in ManifestImported, which holds the
            // current manifest too.
            foreach (ManifestImportDto manifest in this.ManifestImported)
                manifest.IdXmlImportMappingRule = ImportRule.ImportTemplateIdXmlImportMappingRule.GetValueOrDefault();
        }

        private void RecurseReader(XmlReader reader)
        {
            while (reader.Read())
                ParseXmlReader(reader);
        }

        /// <summary>
        /// Snapshots of every earlier non-whitespace node in document order; RuleMatchExists walks
        /// it from the end to check parent rules.
        /// </summary>
        private List<XmlReaderNodeSummaryDto> PreviousNodes { get; set; } 

        private void ParseXmlReader(XmlReader reader)
        {
            // Its constructor moves the reader back onto the element after reading attributes, so
            // reader.Name, reader.Value and reader.IsEmptyElement below still refer to this node.
            ConsignmentImportXmlAdapter.XmlReaderNodeSummaryDto reader2 = new XmlReaderNodeSummaryDto(reader);

            // close grouping
            if (reader2.NodeType == XmlNodeType.EndElement)
            {
                // Only the end tag of the element that opened the current group closes it; other
                // end elements change nothing.
                if (reader2.Name == this.LastElementThatStartedDataGroup)
                {
                    this.DeQueueDataGroup();
                    this.DeQueueLastElementThatStartedDataGroup();
                }
                return;
            }

            // is this a trigger for a new group
            DortaNix.Common.ImportFramework.Consignments.ConsignmentLevel level = this.IsTrigger(reader2);
            switch (level)
            {
                case ConsignmentLevel.ManifestGroup:
                    // A new manifest is started only once the current one holds consignments. A
                    // manifest trigger met before the first consignment therefore reuses the
                    // existing manifest rather than leaving an empty one behind.
                    if (this.CurrentManifest.Consignments.Count > 0)
                    {
                        this.CurrentManifest = new ManifestImportDto();
                        this.ManifestImported.Add(this.CurrentManifest);
                    }
                    break;

                case ConsignmentLevel.ConsignmentGroup:
                    this.CurrentConsignment = new ConsignmentImportDto(this.Culture);
                    this.CurrentManifest.Consignments.Add(this.CurrentConsignment);
                    break;

                // Rows need an open consignment and items need an open row. Without one, the
                // trigger builds nothing here, though it still sets the current group below.
                case ConsignmentLevel.ConsignmentRowGroup:
                    if (this.CurrentConsignment != null)
                    {
                        this.CurrentConsignmentRow = new ConsignmentRowImportDto(this.CurrentConsignment);
                        this.CurrentConsignment.Rows.Add(this.CurrentConsignmentRow);
                    }
                    break;

                case ConsignmentLevel.ConsignmentItemGroup:
                    if (this.CurrentConsignmentRow != null)
                    {
                        this.CurrentConsignmentItem = new ConsignmentItemImportDto(this.CurrentConsignmentRow);
                        this.CurrentConsignmentRow.Items.Add(this.CurrentConsignmentItem);
                    }
                    break;

                // These levels create no objects; they only become the current data group, which
                // mapping rules can require through LevelGrouping.
                case ConsignmentLevel.SenderGroup:
                    break;

                case ConsignmentLevel.ReceiverGroup:
                    break;

                case ConsignmentLevel.DangerousGoodsGroup:
                    break;

                case ConsignmentLevel.SenderAddressGroup:
                    break;

                case ConsignmentLevel.ReceiverAddressGroup:
                    break;

                case ConsignmentLevel.HeaderGroup:
                    break;
            }

            if (level != ConsignmentLevel.Unknown)
            {
                // Any matched trigger, even one that built nothing, replaces the current group and
                // records the element name whose end tag will close it.
                this.LastElementThatStartedDataGroup = reader.Name;
                this.CurrentDataGroup = level;
            }

            // is the data within this node mapped to our consignment
            List<IsMappingReturnObj> mappingObj = this.IsMapping(reader2);

            // Every mapping that matches is applied, at most one per level, since Mappings is
            // keyed by level.
            if (mappingObj.Count > 0)
            {
                foreach (IsMappingReturnObj obj in mappingObj)
                    this.RetreiveMappingValue(obj, reader);
            }

            if (level != ConsignmentLevel.Unknown && reader.IsEmptyElement)
            {
                // An empty element has no end element, so its group ends here.
                this.DeQueueDataGroup();
                this.DeQueueLastElementThatStartedDataGroup();
            }

            // Leaving out whitespace means parent checks compare against the previous meaningful
            // node, for example the start tag just before a text node.
            if (reader2.NodeType != XmlNodeType.Whitespace && reader2.NodeType != XmlNodeType.SignificantWhitespace)
                this.PreviousNodes.Add(reader2);

        }

        /// <summary>
        /// TextValue takes reader.Value, which is the text of a text node and empty for an element.
        /// Attribute reads the named attribute of the current node and gives null when it is
        /// absent. An Unknown source stores an empty string.
        /// </summary>
        private void RetreiveMappingValue(IsMappingReturnObj mappingRule, XmlReader reader)
        {
            string value = string.Empty;

            // determine how to retrieve the value
            ConsignmentImportXmlRuleMappingSource source = mappingRule.MappingRule.ValueSource;

            switch (source.Source)
            {
                case ConsignmentImportXmlRuleMappingSource.ValueSource.TextValue:
                    value = reader.Value;
                    break;

                case ConsignmentImportXmlRuleMappingSource.ValueSource.Attribute:
                    value = reader.GetAttribute(source.AttributeName);
                    break;
            }
            this.StoreMappedValue(mappingRule.MappingNode, value);
        }

        private class IsMappingReturnObj
        {
            public ConsignmentImportXmlRuleMapping MappingRule { get; set; }
            public ConsignmentLevel MappingNode { get; set; }
        }
        
        /// <summary>
        /// Returns the first level whose trigger matches, in the dictionary's enumeration order, or
        /// Unknown when none does, so a node opens at most one group.
        /// </summary>
        private ConsignmentLevel IsTrigger(XmlReaderNodeSummaryDto node)
        {
            foreach (ConsignmentLevel level in this.Rules.Triggers.Keys)
            {
                ConsignmentImportXmlRuleTrigger ruleData = this.Rules.Triggers[level];

                if (this.RuleMatchExists(ruleData, node))
                    return level;
            }

            return ConsignmentLevel.Unknown;
        }

        private List<IsMappingReturnObj> IsMapping(XmlReaderNodeSummaryDto node)
        {
            List<IsMappingReturnObj> rules = new List<IsMappingReturnObj>();

            foreach (ConsignmentLevel level in this.Rules.Mappings.Keys)
            {
                ConsignmentImportXmlRuleMapping ruleData = this.Rules.Mappings[level];

                if (this.RuleMatchExists(ruleData, node))
                {
                    IsMappingReturnObj returnObj = new IsMappingReturnObj()
                    {
                        MappingRule = ruleData,
                        MappingNode = level
                    };

                    rules.Add(returnObj);
                }
            }

            return rules;
        }

        /// <summary>
        /// The node must match the rule itself, then each Parent in the chain must match the node
        /// one step further back in PreviousNodes. For example, a mapping for a Text node with an
        /// empty NodeValue and a parent Element rule named Ref matches the text in
        /// &lt;Ref&gt;ABC&lt;/Ref&gt;. There the text node's empty name equals the empty value, and
        /// the last stored node is the Ref start tag. If the history runs out before the chain
        /// does, the remaining parents are not checked.
        /// </summary>
        private bool RuleMatchExists(ConsignmentImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            bool exists = false;

            exists = this.NodeMatchExists(ruleData, node);

            // does our node have a parent that we need to check.
            int count = this.PreviousNodes.Count;
            while (exists && ruleData.Parent != null && count > 0)
            {
                --count; // work backward
                ruleData = ruleData.Parent;

                // is our trigger parent the same
                XmlReaderNodeSummaryDto pastNode = this.PreviousNodes[count];
                exists = this.NodeMatchExists(ruleData, pastNode);
            }

            return exists;
        }

        /// <summary>
        /// Name is compared with the rule's Value ignoring case, and a LevelGrouping of Unknown
        /// accepts any group. The group compared is always the current one, even when a past node
        /// is being matched for a parent rule.
        /// </summary>
        private bool NodeMatchExists(ConsignmentImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            bool returnResult = node.NodeType == ruleData.NodeType
                    && node.Name.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase)
                    && (ruleData.LevelGrouping == ConsignmentLevel.Unknown || ruleData.LevelGrouping == this.CurrentDataGroup);

            // do we have attributes defined on the rule.
            if (returnResult && ruleData.AttributeName != string.Empty)
            {
                returnResult = node.AttributeList.ContainsKey(ruleData.AttributeName)
                    && node.AttributeList[ruleData.AttributeName].Equals(ruleData.AttributeValue, StringComparison.CurrentCultureIgnoreCase)
                    && (ruleData.LevelGrouping == ConsignmentLevel.Unknown || ruleData.LevelGrouping == this.CurrentDataGroup);
            }

            // we need to also check if this rule isn't a trigger only if the node is the same type.  we don't want text matching text
            // unless its required
            if (!returnResult && ruleData.NodeType == node.NodeType && node.NodeType == XmlNodeType.Text)
            {
                returnResult = node.Value.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase);
            }
            return returnResult;
        }

        /// <summary>
        /// Copies the reader's state for one node so rules can compare against it after the reader
        /// has moved on.
        /// </summary>
        class XmlReaderNodeSummaryDto
        {
            public XmlReaderNodeSummaryDto(XmlReader reader)
            {
                this.NodeType = reader.NodeType;
                this.Value = reader.Value;
                this.Name = reader.Name;
                this.AttributeList = new Dictionary<string, string>();

                int attributeCount = reader.AttributeCount;
                for (int i = 0; i < attributeCount; ++i)
                {
                    string value = reader.GetAttribute(i);
                    // The attribute's name is read by moving onto it, so the reader must return to
                    // the element below before the caller uses it again.
                    reader.MoveToAttribute(i);
                    this.AttributeList.Add(reader.Name, value);
                }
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
