/*
 * Reads order XML one node at a time and builds manifests, orders and item rows from rule-driven
 * triggers and mappings. Each node is snapshotted and checked first against the trigger rules,
 * which open a new manifest, order or row and set the current data group. A node that matches no
 * trigger is checked against the mapping rules, and a match passes its value to StoreMappedValue.
 * Rules with parent levels are compared against PreviousNodes, the history of earlier
 * non-whitespace nodes, so the history and the current group must move in step with the reader. An
 * end element closes the group opened by the last trigger element.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;

#endregion

namespace DortaNix.Common.ImportFramework.Orders
{
    public class OrderImportXmlAdapter : OrderImportAdapterBase
    {
        protected OrderImportXmlRules Rules { get; set; }

        public OrderImportXmlAdapter(ImportRule importRule, OrderImportXmlRules rules)
        {
            // Starts the node history that parent-level rule checks walk backwards through.
            PreviousNodes = new List<XmlReaderNodeSummaryDto>();
            Rules = rules;
            // A missing client id falls back to 0; any override formats replace the client's
            // defaults, null ones included.
            Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());
            ImportRuleFormatRulesDto timeCultureOverrides = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            if (timeCultureOverrides != null)
            {
                Culture.OverrideDateFormatString = timeCultureOverrides.DateFormatString;
                Culture.OverrideDateTimeFormatString = timeCultureOverrides.DateTimeFormatString;
            }
        }

        protected override void Start()
        {
            using (XmlTextReader reader = new XmlTextReader(DataReader))
            {
                // With no XmlResolver, external DTDs and entities are not fetched.
                reader.XmlResolver = null;
                RecurseReader(reader);
            }
        }

        /// <summary>
        /// Each Read advances the reader to the next node, so one loop reads the whole file.
        /// </summary>
        private void RecurseReader(XmlReader reader)
        {
            while (reader.Read())
            {
                ParseXmlReader(reader);
            }
        }

        #region "Internal Class"

        /// <summary>
        /// Pairs the matched mapping rule with the OrderLevel key it was stored under, which is the
        /// key StoreMappedValue receives.
        /// </summary>
        private class IsMappingReturnObj
        {
            public OrderImportXmlRuleMapping MappingRule { get; set; }
            public OrderLevel MappingNode { get; set; }
        }

        /// <summary>
        /// Copy of the reader's current node, kept so that later rule checks can compare against
        /// earlier nodes after the reader has moved on.
        /// </summary>
        private class XmlReaderNodeSummaryDto
        {
            public XmlReaderNodeSummaryDto(XmlReader reader)
            {
                NodeType = reader.NodeType;
                Value = reader.Value;
                Name = reader.Name;
                AttributeList = new Dictionary<string, string>();
                // Name is read after MoveToAttribute, so each entry is keyed by that attribute's
                // own name.
                for (int i = reader.AttributeCount, j = 0; j < i; j++)
                {
                    string value = reader.GetAttribute(j);
                    reader.MoveToAttribute(j);
                    AttributeList.Add(reader.Name, value);
                }
                // Restore position
                if (reader.NodeType == XmlNodeType.Attribute) reader.MoveToElement();
            }

            public XmlNodeType NodeType { get; set; }
            public string Value { get; set; }
            public string Name { get; set; }
            public Dictionary<string, string> AttributeList { get; set; }
        }

        #endregion

        #region "Xml Reading Methods"

        private List<XmlReaderNodeSummaryDto> PreviousNodes { get; set; }

        private void ParseXmlReader(XmlReader reader)
        {
            XmlReaderNodeSummaryDto currentNode = new XmlReaderNodeSummaryDto(reader);

            // clear out what if any data group we are currently in
            if (currentNode.NodeType == XmlNodeType.EndElement)
            {
                // Only the end of the element that opened the current group closes it. Other end
                // elements change nothing, and because of this return no end element is ever added
                // to PreviousNodes.
                if (currentNode.Name == LastElementThatStartedDataGroup)
                {
                    DeQueueDataGroup();
                    DeQueueLastElementThatStartedDataGroup();
                }
                return;
            }

            // check to see if current node is an root level for data grouping 
            OrderLevel triggerNode = IsTrigger(currentNode);
            switch (triggerNode)
            {
                case OrderLevel.ManifestGroup:

                    // A manifest trigger opens a new manifest only when the current one already
                    // holds orders, so manifest elements with nothing between them reuse one
                    // manifest.
                    if (CurrentManifest.Orders.Count > 0)
                    {
                        CurrentManifest = new ManifestImportDto();
                        ManifestImported.Add(CurrentManifest);
                    }
                    break;
                case OrderLevel.OrderGroup:
                    CurrentOrder = new OrderImportDto(Culture);
                    CurrentManifest.Orders.Add(CurrentOrder);

                    break;
                case OrderLevel.OrderDetailGroup:
                    // A detail trigger before any order makes no row, though the group below is
                    // still set.
                    if (CurrentOrder != null)
                    {
                        CurrentOrderRow = new OrderRowImportDto(CurrentOrder);
                        CurrentOrder.Rows.Add(CurrentOrderRow);
                    }

                    break;
            }
            // if we did diddnt find a trigger then check for a mapping
            if (triggerNode == OrderLevel.Unknown)
            {
                IsMappingReturnObj mappingRule = IsMapping(currentNode);
                if (mappingRule != null)
                {
                    RetreiveMappingValue(mappingRule, reader);
                }
            }
            else
            {
                //record the element that started the grouping
                //the queue should already be at the current grouping
                LastElementThatStartedDataGroup = reader.Name;
                CurrentDataGroup = triggerNode;
                if (reader.IsEmptyElement)
                {
                    // An empty element has no end element, so its group ends here.
                    DeQueueDataGroup();
                    DeQueueLastElementThatStartedDataGroup();
                }
            }
            // Every non-end, non-whitespace node is kept, so the history grows for the whole file.
            if (currentNode.NodeType != XmlNodeType.Whitespace && currentNode.NodeType != XmlNodeType.SignificantWhitespace)
                PreviousNodes.Add(currentNode);
        }

        private void RetreiveMappingValue(IsMappingReturnObj mappingRule, XmlReader reader)
        {
            // If the source is Unknown, the value stays empty; an absent attribute yields null
            // from GetAttribute.
            string value = String.Empty;
            OrderImportXmlRuleMappingSource source = mappingRule.MappingRule.ValueSource;
            switch (source.Source)
            {
                case OrderImportXmlRuleMappingSource.ValueSource.TextValue:
                    // TextValue reads the value of the matched node itself; an element's Value is
                    // empty, so useful rules of this kind match the text node.
                    value = reader.Value;
                    break;
                case OrderImportXmlRuleMappingSource.ValueSource.Attribute:
                    value = reader.GetAttribute(source.AttributeName);
                    break;
            }
            StoreMappedValue(mappingRule.MappingNode, value);
        }

        private OrderLevel IsTrigger(XmlReaderNodeSummaryDto node)
        {
            // The first matching entry in the dictionary's enumeration wins; Unknown means no
            // trigger matched.
            foreach (OrderLevel m in Rules.Triggers.Keys)
            {
                OrderImportXmlRuleTrigger ruleData = Rules.Triggers[m];
                if (RuleMatchExists(ruleData, node)) return m;
            }
            return OrderLevel.Unknown;
        }

        private IsMappingReturnObj IsMapping(XmlReaderNodeSummaryDto node)
        {
            // Same lookup as IsTrigger over the mapping rules; null means the node is not mapped.
            foreach (OrderLevel m in Rules.Mappings.Keys)
            {
                OrderImportXmlRuleMapping ruleData = Rules.Mappings[m];
                if (RuleMatchExists(ruleData, node))
                {
                    return new IsMappingReturnObj {MappingRule = ruleData, MappingNode = m};
                }
            }
            return null;
        }

        private bool RuleMatchExists(OrderImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            // Example: a text rule whose parent is element Number, whose parent is element Order,
            // matches text A1 only if the last history entry is the Number element and the one
            // before it is Order. Any other recorded node in between, such as a comment, breaks
            // the match.
            bool retVal = false;
            retVal = NodeMatchExists(ruleData, node);
            int x = PreviousNodes.Count;
            // If the history runs out before the parent chain does, the result so far stands.
            while (retVal && ruleData.Parent != null && x > 0)
            {
                x--;
                ruleData = ruleData.Parent;
                XmlReaderNodeSummaryDto prevNode = PreviousNodes[x];
                retVal = NodeMatchExists(ruleData, prevNode);
            }
            return retVal;
        }

        private bool NodeMatchExists(OrderImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            // Names compare case-insensitively; text nodes have an empty Name, so a text rule
            // needs an empty NodeValue. The group test uses CurrentDataGroup as it is now, even
            // when checking an earlier node.
            bool retVal = node.NodeType == ruleData.NodeType &&
                          node.Name.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase) &&
                          (ruleData.LevelGrouping == OrderLevel.Unknown || ruleData.LevelGrouping == CurrentDataGroup);


            // we have our node type and node value, so now check if we have an attribute
            if (retVal)
            {
                // A rule whose attribute is absent from the node, or present with another value,
                // does not match.
                if (ruleData.AttributeName != string.Empty)
                {
                    if (node.AttributeList.ContainsKey(ruleData.AttributeName))
                        retVal = node.AttributeList[ruleData.AttributeName].Equals(ruleData.AttributeValue, StringComparison.CurrentCultureIgnoreCase) &&
                                 (ruleData.LevelGrouping == OrderLevel.Unknown || ruleData.LevelGrouping == CurrentDataGroup);
                    else
                        retVal = false;
                }
            }
            return retVal;
        }

        #endregion
    }
}
