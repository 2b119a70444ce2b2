/*
 * Parses an XML rule document into trigger and mapping rules keyed by OrderLevel. Reading goes
 * node by node: a Trigger or Mapping element starts a new rule and makes it current, and the field
 * elements that follow fill whichever rule is current. A Level element adds a parent rule above
 * the current one and makes the parent current, so later fields describe the earlier node that the
 * import adapter checks against its history. Mapping rules extend trigger rules with a value
 * source, so the same matching logic handles both.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DortaNix.Common.Attributes;

#endregion

namespace DortaNix.Common.ImportFramework.Orders
{
    public class OrderImportXmlRules
    {
        /// <summary>
        /// At most one of these two is non-null at a time, since each new Trigger or Mapping clears
        /// the other.
        /// </summary>
        private OrderImportXmlRuleMapping currentMapping;
        private OrderImportXmlRuleTrigger currentTrigger;

        public OrderImportXmlRules(string ruleFile)
        {
            Triggers = new Dictionary<OrderLevel, OrderImportXmlRuleTrigger>();
            Mappings = new Dictionary<OrderLevel, OrderImportXmlRuleMapping>();
            ParseRules(ruleFile);
        }

        public Dictionary<OrderLevel, OrderImportXmlRuleTrigger> Triggers { get; set; }
        public Dictionary<OrderLevel, OrderImportXmlRuleMapping> Mappings { get; set; }

        #region "XML Parsing"

        private void ParseRules(string inputXml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(inputXml)))
            {
                RecurseReader(reader);
            }
        }

        private void RecurseReader(XmlReader reader)
        {
            // The inner calls consume the remaining nodes, so each node is parsed once, in
            // document order.
            while (reader.Read())
            {
                ParseXmlReader(reader);
                RecurseReader(reader);
            }
        }

        private void ParseXmlReader(XmlReader reader)
        {
            if (reader.NodeType == XmlNodeType.Element)
            {
                switch (reader.Name)
                {
                    case "Trigger":
                        currentMapping = null;
                        currentTrigger = new OrderImportXmlRuleTrigger();
                        // The first attribute supplies the key whatever its name; a repeated key
                        // makes Dictionary.Add throw. The dictionary keeps the first rule of the
                        // chain.
                        string key = reader.GetAttribute(0);
                        Triggers.Add(key.ToEnum(OrderLevel.Unknown), currentTrigger);
                        break;
                    case "Mapping":
                        currentTrigger = null;
                        currentMapping = new OrderImportXmlRuleMapping();
                        string key2 = reader.GetAttribute(0);
                        Mappings.Add(key2.ToEnum(OrderLevel.Unknown), currentMapping);
                        break;
                    case "Level":
                        OrderImportXmlRuleTrigger rule = GetCurrentRule();
                        // CDATA is the unset marker from the constructor, so a Level is ignored
                        // until the current rule has a NodeType. The dictionary keeps the rule for
                        // the matched node, and each Level adds the rule for the node recorded
                        // before it.
                        if (rule != null && rule.NodeType != XmlNodeType.CDATA)
                        {
                            if (currentMapping != null)
                            {
                                OrderImportXmlRuleMapping mapping = new OrderImportXmlRuleMapping();
                                currentMapping.Parent = mapping;
                                currentMapping = mapping;
                            }
                            else if (currentTrigger != null)
                            {
                                OrderImportXmlRuleTrigger newTrigger = new OrderImportXmlRuleTrigger();
                                currentTrigger.Parent = newTrigger;
                                currentTrigger = newTrigger;
                            }
                        }
                        break;
                    case "NodeType":
                        rule = GetCurrentRule();
                        if (rule != null)
                        {
                            // Read moves onto the element's text child, whose Value holds the
                            // setting, so the text must come directly inside the element.
                            reader.Read();
                            // The text is converted to an XmlNodeType member such as Element or
                            // Text, with CDATA passed as the default.
                            rule.NodeType = reader.Value.ToEnum(XmlNodeType.CDATA);
                        }
                        break;
                    case "NodeValue":
                        rule = GetCurrentRule();
                        if (rule != null)
                        {
                            reader.Read();
                            rule.Value = reader.Value.Trim();
                        }
                        break;
                    case "ParentLevelGroup":
                        rule = GetCurrentRule();
                        if (rule != null)
                        {
                            reader.Read();
                            // ParentLevelGroup limits the rule to nodes read while this data group
                            // is current.
                            rule.LevelGrouping = reader.Value.ToEnum(OrderLevel.Unknown);
                        }
                        break;
                    case "AttributeName":
                        rule = GetCurrentRule();
                        if (rule != null)
                        {
                            reader.Read();
                            rule.AttributeName = reader.Value.Trim();
                        }
                        break;
                    case "AttributeValue":
                        rule = GetCurrentRule();
                        if (rule != null)
                        {
                            reader.Read();
                            rule.AttributeValue = reader.Value.Trim();
                        }
                        break;
                    case "Source":
                        if (currentMapping != null)
                        {
                            reader.Read();
                            // Source and SourceAttributeName apply to whichever mapping is
                            // current; after a Level, that is the newest parent, not the one
                            // stored in Mappings.
                            currentMapping.ValueSource.Source = reader.Value.ToEnum(OrderImportXmlRuleMappingSource.ValueSource.Unknown);
                        }
                        break;
                    case "SourceAttributeName":
                        if (currentMapping != null)
                        {
                            reader.Read();
                            currentMapping.ValueSource.AttributeName = reader.Value.Trim();
                        }
                        break;
                }
            }
        }

        private OrderImportXmlRuleTrigger GetCurrentRule()
        {
            // A trigger wins if both were set, though the parsing cases never leave both set.
            if (currentTrigger != null)
            {
                return currentTrigger;
            }

            if (currentMapping != null)
            {
                return currentMapping;
            }

            return null;
        }

        #endregion
    }

    /// <summary>
    /// A mapping rule has the same match fields as a trigger plus where its value comes from.
    /// </summary>
    public class OrderImportXmlRuleMapping : OrderImportXmlRuleTrigger
    {
        public OrderImportXmlRuleMapping()
        {
            // Each mapping gets its own source object, since Empty builds a new instance on every
            // call.
            ValueSource = OrderImportXmlRuleMappingSource.Empty;
        }

        public OrderImportXmlRuleMappingSource ValueSource { get; set; }
    }

    public class OrderImportXmlRuleTrigger
    {
        /// <summary>
        /// Defaults let unset fields match freely: an empty AttributeName skips the attribute test,
        /// Unknown grouping accepts any group, and CDATA marks NodeType as unset.
        /// </summary>
        public OrderImportXmlRuleTrigger()
        {
            AttributeName = string.Empty;
            AttributeValue = string.Empty;
            LevelGrouping = OrderLevel.Unknown;
            Value = string.Empty;
            NodeType = XmlNodeType.CDATA;
        }

        public XmlNodeType NodeType { get; set; }
        public string Value { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        /// <summary>
        /// The rule for the node recorded just before the one this rule matches; null ends the
        /// chain.
        /// </summary>
        public OrderImportXmlRuleTrigger Parent { get; set; }
        public OrderLevel LevelGrouping { get; set; }
    }

    public class OrderImportXmlRuleMappingSource
    {
        public OrderImportXmlRuleMappingSource()
        {
            Source = ValueSource.Unknown;
            AttributeName = string.Empty;
        }

        public static OrderImportXmlRuleMappingSource Empty
        {
            get { return new OrderImportXmlRuleMappingSource(); }
        }

        public string AttributeName { get; set; }
        public ValueSource Source { get; set; }

        public enum ValueSource
        {
            /// <summary>
            /// TextValue takes the matched node's value, Attribute takes the attribute named by
            /// SourceAttributeName, and Unknown stores an empty value.
            /// </summary>
            TextValue,
            Attribute,
            Unknown
        }
    }
}
