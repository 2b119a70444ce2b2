/*
 * Parses a rule file, given as an XML string, into the trigger and mapping rules the XML adapter
 * matches against. Each Trigger or Mapping element starts a new rule keyed by the level in its
 * first attribute, and the child elements that follow fill in that rule. A Level element adds a
 * parent to the current rule and moves the focus to it, so later settings describe the parent.
 * This builds the chain that the adapter's parent check walks. Starting a Trigger clears the
 * current mapping and starting a Mapping clears the current trigger, so GetCurrentRule finds at
 * most one.
 */
using DortaNix.Common.DataAssistance;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public class ConsignmentImportXmlRules
    {
        private ConsignmentImportXmlRuleMapping currentMapping;
        private ConsignmentImportXmlRuleTrigger currentTrigger;

        public Dictionary<ConsignmentLevel, ConsignmentImportXmlRuleTrigger> Triggers { get; set; }
        public Dictionary<ConsignmentLevel, ConsignmentImportXmlRuleMapping> Mappings { get; set; }

        public ConsignmentImportXmlRules(string ruleFile)
        {
            // initialize our collections
            this.Triggers = new Dictionary<ConsignmentLevel, ConsignmentImportXmlRuleTrigger>();
            this.Mappings = new Dictionary<ConsignmentLevel, ConsignmentImportXmlRuleMapping>();

            this.ParseRules(ruleFile);
        }

        private void ParseRules(string inputXml)
        {
            using (StringReader tr = new StringReader(inputXml))
            {
                using (XmlReader reader = XmlReader.Create(tr))
                    this.RecurseReader(reader);
            }
        }

        private void RecurseReader(XmlReader reader)
        {
            while (reader.Read())
                ParseXmlReader(reader);
        }

        private void ParseXmlReader(XmlReader reader)
        {
            if (reader.NodeType == XmlNodeType.Element)
            {
                switch (reader.Name)
                {
                    case "Trigger":
                        this.currentMapping = null;
                        this.currentTrigger = new ConsignmentImportXmlRuleTrigger();

                        // The level comes from the element's first attribute, whatever its name,
                        // passed through ToEnum with Unknown as the default. When that level is
                        // already present the first rule is kept, yet the new one still becomes
                        // current and takes the following settings without being stored.
                        ConsignmentLevel lvl = reader.GetAttribute(0).ToEnum(ConsignmentLevel.Unknown);
                        if (!this.Triggers.ContainsKey(lvl))
                            this.Triggers.Add(lvl, this.currentTrigger);

                        break;

                    case "Mapping":
                        this.currentTrigger = null;
                        this.currentMapping = new ConsignmentImportXmlRuleMapping();

                        ConsignmentLevel lvl2 = reader.GetAttribute(0).ToEnum(ConsignmentLevel.Unknown);
                        if (!this.Mappings.ContainsKey(lvl2))
                            this.Mappings.Add(lvl2, this.currentMapping);
                        break;

                    case "Level":   // create a trigger/mapping for the generic level.
                        ConsignmentImportXmlRuleTrigger rule = this.GetCurrentRule();
                        // A Level is skipped while the current rule's NodeType is still CDATA, the
                        // default that marks it as not yet given, so a rule cannot gain a parent
                        // before it describes its own node.
                        if (rule == null || rule.NodeType == XmlNodeType.CDATA)
                            break;

                        if (this.currentMapping != null)
                        {
                            // The stored rule stays the root of the chain and only the focus
                            // moves. After two Level elements, the root's Parent is the first new
                            // rule and that rule's Parent is the second. Source settings given
                            // after a Level land on the new parent, not on the root mapping whose
                            // ValueSource the adapter reads.
                            ConsignmentImportXmlRuleMapping m = new ConsignmentImportXmlRuleMapping();

                            this.currentMapping.Parent = m;
                            this.currentMapping = m;
                        }
                        else if (this.currentTrigger != null)
                        {
                            ConsignmentImportXmlRuleTrigger t =new ConsignmentImportXmlRuleTrigger();

                            this.currentTrigger.Parent = t;
                            this.currentTrigger = t;
                        }
                        break;

                    case "NodeType":
                        ConsignmentImportXmlRuleTrigger rule1 = this.GetCurrentRule();
                        if (rule1 != null)
                        {
                            // Read moves to the element's text node, whose Value holds the
                            // setting; ToEnum gets CDATA as its default, which leaves the rule
                            // looking unset.
                            reader.Read();
                            rule1.NodeType = reader.Value.ToEnum(XmlNodeType.CDATA);
                        }
                        break;

                    case "NodeValue":
                        ConsignmentImportXmlRuleTrigger rule2 = this.GetCurrentRule();
                        if (rule2 != null)
                        {
                            reader.Read();
                            // Value is the name a node must have or, for text nodes, the text to
                            // match; the adapter compares both ignoring case.
                            rule2.Value = reader.Value.Trim();
                        }
                        break;

                    case "ParentLevelGroup":
                        ConsignmentImportXmlRuleTrigger rule3 = this.GetCurrentRule();
                        if (rule3 != null)
                        {
                            reader.Read();
                            // ParentLevelGroup limits the rule to nodes met while that data group
                            // is current.
                            rule3.LevelGrouping = reader.Value.ToEnum(ConsignmentLevel.Unknown);
                        }
                        break;

                    case "AttributeName":
                        ConsignmentImportXmlRuleTrigger rule4 = this.GetCurrentRule();
                        if (rule4 != null)
                        {
                            reader.Read();
                            rule4.AttributeName = reader.Value.Trim();
                        }
                        break;

                    case "AttributeValue":
                        ConsignmentImportXmlRuleTrigger rule5 = this.GetCurrentRule();
                        if (rule5 != null)
                        {
                            reader.Read();
                            rule5.AttributeValue = reader.Value.Trim();
                        }
                        break;

                    case "Source":
                        // Source settings apply only to mappings; inside a Trigger they are
                        // skipped.
                        if (this.currentMapping != null)
                        {
                            reader.Read();
                            this.currentMapping.ValueSource.Source = reader.Value.ToEnum(ConsignmentImportXmlRuleMappingSource.ValueSource.Unknown);
                        }
                        break;

                    case "SourceAttributeName":
                        if  (this.currentMapping != null)
                        {
                            reader.Read();
                            this.currentMapping.ValueSource.AttributeName = reader.Value.Trim();
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// The trigger is checked first, though the Trigger and Mapping cases never leave both set.
        /// </summary>
        private ConsignmentImportXmlRuleTrigger GetCurrentRule()
        {
            if (this.currentTrigger != null)
                return this.currentTrigger;
            else if (this.currentMapping != null)
                return this.currentMapping;

            return null;
        }



    }

    /// <summary>
    /// A mapping is a trigger plus a value source, so the adapter's matching code serves both.
    /// </summary>
    public class ConsignmentImportXmlRuleMapping : ConsignmentImportXmlRuleTrigger
    {
        public ConsignmentImportXmlRuleMapping()
            :base()
        {
            // Empty builds a new instance on each call, so every mapping owns its ValueSource and
            // setting one does not touch another.
            this.ValueSource = ConsignmentImportXmlRuleMappingSource.Empty;
        }
        
        public ConsignmentImportXmlRuleMappingSource ValueSource { get; set; }
    }

    public class ConsignmentImportXmlRuleTrigger
    {
        /// <summary>
        /// These defaults mean no restriction. An empty AttributeName skips the attribute check,
        /// Unknown LevelGrouping accepts any group, and CDATA marks NodeType as not yet given.
        /// </summary>
        public ConsignmentImportXmlRuleTrigger()
        {
            this.AttributeName = string.Empty;
            this.AttributeValue = string.Empty;
            this.LevelGrouping = ConsignmentLevel.Unknown;
            this.Value = string.Empty;
            this.NodeType = XmlNodeType.CDATA;
        }

        public XmlNodeType NodeType { get; set; }
        public string Value { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public ConsignmentImportXmlRuleTrigger Parent { get; set; }
        public ConsignmentLevel LevelGrouping { get; set; }
    }

    public class ConsignmentImportXmlRuleMappingSource
    {
        /// <summary>
        /// Unknown is the default; with it, the adapter stores an empty string.
        /// </summary>
        public enum ValueSource
        {
            TextValue,
            Attribute,
            Unknown
        }

        public ConsignmentImportXmlRuleMappingSource()
        {
            this.Source = ValueSource.Unknown;
            this.AttributeName = string.Empty;
        }

        public static ConsignmentImportXmlRuleMappingSource Empty { get { return new ConsignmentImportXmlRuleMappingSource(); } }

        public string AttributeName { get; set; }
        public ValueSource Source { get; set; }
    }
}
