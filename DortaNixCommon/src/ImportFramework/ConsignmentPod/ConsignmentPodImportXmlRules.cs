/*
 * Builds the trigger and mapping rule tables from a rule-definition XML string in one forward
 * pass. Each Trigger or Mapping element starts a rule stored under the level named by its first
 * attribute. The child elements that follow set fields on whichever rule is current. A Level
 * element links a new rule as the Parent of the current one and makes it current, so the fields
 * after it describe the node that precedes the matched one in the data. currentTrigger and
 * currentMapping carry this state between nodes, and at most one of them is set at a time.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    public class ConsignmentPodImportXmlRules
    {

        /// <summary>
        /// One trigger and one mapping per level; a level appearing twice in the rule file makes
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<ConsignmentPodLevel, ConsignmentPodImportXmlRuleTrigger> Triggers { get; set; }
        public Dictionary<ConsignmentPodLevel, ConsignmentPodImportXmlRuleMapping> Mappings { get; set; }

        /// <summary>
        /// Parsing happens here, so both tables are complete when the constructor returns.
        /// </summary>
        public ConsignmentPodImportXmlRules(string ruleFile)
        {
            this.Triggers = new Dictionary<ConsignmentPodLevel, ConsignmentPodImportXmlRuleTrigger>();
            this.Mappings = new Dictionary<ConsignmentPodLevel, ConsignmentPodImportXmlRuleMapping>();
            ParseRules(ruleFile);
        }

        private void ParseRules(string inputXml)
        {
            StringReader stringReader = new StringReader(inputXml);

            using (XmlReader reader = XmlReader.Create(stringReader))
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



        private ConsignmentPodImportXmlRuleMapping currentMapping;
        private ConsignmentPodImportXmlRuleTrigger currentTrigger;

        /// <summary>
        /// Parses the rule file
        /// </summary>
        /// <param name="reader"></param>
        private void ParseXmlReader(XmlReader reader)
        {
            ConsignmentPodImportXmlRuleTrigger prop;

            // Only element names are acted on; each field's value is read by stepping into the
            // element's content.
            if (reader.NodeType == XmlNodeType.Element)
            {
                switch (reader.Name)
                {

                    case "Trigger":
                        currentMapping = null;
                        this.currentTrigger = new ConsignmentPodImportXmlRuleTrigger();
                        // The level comes from the first attribute, whatever its name, so a
                        // Trigger without attributes throws; the fallback passed to ToEnum is
                        // Unknown.
                        var levelTrigger = reader.GetAttribute(0);
                        // The dictionary keeps the head of the chain; Level later moves
                        // currentTrigger onto parent links without changing what is stored.
                        this.Triggers.Add(levelTrigger.ToEnum<ConsignmentPodLevel>(ConsignmentPodLevel.Unknown), this.currentTrigger);
                        break;
                    case "Mapping":
                        currentTrigger = null;
                        this.currentMapping = new ConsignmentPodImportXmlRuleMapping();
                        var levelMapping = reader.GetAttribute(0);
                        this.Mappings.Add(levelMapping.ToEnum<ConsignmentPodLevel>(ConsignmentPodLevel.Unknown), this.currentMapping);
                        break;
                    case "Level":
                        prop = GetCurrentRule();
                        // A rule whose NodeType is still the CDATA default has no node type yet,
                        // so a Level met before any NodeType adds no link.
                        if (prop != null && prop.NodeType != XmlNodeType.CDATA)
                        {
                            if (currentMapping != null)
                            {
                                var newRule = new ConsignmentPodImportXmlRuleMapping();
                                // The parent link is itself a mapping, but the adapter reads
                                // ValueSource only from the head link.
                                currentMapping.Parent = newRule;
                                currentMapping = newRule;
                            }
                            else if (currentTrigger != null)
                            {
                                var newRule = new ConsignmentPodImportXmlRuleTrigger();
                                currentTrigger.Parent = newRule;
                                currentTrigger = newRule;
                            }
                        }
                        break;
                    case "NodeType":
                        prop = GetCurrentRule();
                        if (prop != null)
                        {
                            // Read steps into the element's content so reader.Value is its text.
                            reader.Read();
                            // A node type that cannot be parsed falls back to CDATA, which the
                            // Level branch also treats as unset.
                            prop.NodeType = reader.Value.ToEnum<XmlNodeType>(XmlNodeType.CDATA);
                        }
                        break;
                    case "NodeValue":
                        prop = GetCurrentRule();
                        if (prop != null)
                        {
                            reader.Read();
                            prop.Value = reader.Value.Trim();
                        }
                        break;
                    case "ParentLevelGroup":
                        prop = GetCurrentRule();
                        if (prop != null)
                        {
                            reader.Read();
                            // ParentLevelGroup restricts the rule to nodes met while that group is
                            // current; Unknown lets it match in any group.
                            prop.LevelGrouping = reader.Value.ToEnum<ConsignmentPodLevel>(ConsignmentPodLevel.Unknown);
                        }
                        break;
                    case "AttributeName":
                        prop = GetCurrentRule();
                        if (prop != null)
                        {
                            reader.Read();
                            prop.AttributeName = reader.Value.Trim();
                        }
                        break;
                    case "AttributeValue":
                        prop = GetCurrentRule();
                        if (prop != null)
                        {
                            reader.Read();
                            prop.AttributeValue = reader.Value.Trim();
                        }
                        break;
                    case "Source":
                        // Source and SourceAttributeName go to the current mapping link, and the
                        // adapter reads them only from the head, so they take effect only before
                        // the first Level.
                        if (this.currentMapping != null)
                        {
                            reader.Read();
                            this.currentMapping.ValueSource.Source = reader.Value.ToEnum<ConsignmentPodImportXmlRuleMappingSource.ValueSource>(ConsignmentPodImportXmlRuleMappingSource.ValueSource.Unknown);
                        }
                        break;
                    case "SourceAttributeName":
                        if (this.currentMapping != null)
                        {
                            reader.Read();
                            this.currentMapping.ValueSource.AttributeName = reader.Value.Trim();
                        }
                        break;
                }
            }

        }

        //Convenience function to just get the current rule we are working with
        private ConsignmentPodImportXmlRuleTrigger GetCurrentRule()
        {
            // Returns the trigger if one is being built, else the mapping seen as its trigger base
            // type, so the shared fields are set the same way for both.
            return
                (this.currentTrigger != null)
                    ? currentTrigger
                    : ((currentMapping != null)
                        ? currentMapping
                        : null);
        }

    }
}
