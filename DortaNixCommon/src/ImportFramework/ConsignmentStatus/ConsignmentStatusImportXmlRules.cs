/*
 * Turns a rules XML document into the Triggers and Mappings dictionaries used by the XML
 * consignment-status adapter. A single forward pass visits each element. Trigger or Mapping starts
 * a new rule, keyed by the level in its first attribute, and the property elements that follow
 * fill whichever rule is current. A Level element extends the current rule with a Parent and moves
 * the cursor onto it, so later properties describe the preceding node. The order of elements
 * therefore decides which rule each setting lands on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ConsignmentStatusImportXmlRules
    {
        /// <summary>
        /// These two form the cursor that property elements write to.
        /// </summary>
        private ConsignmentStatusImportXmlRuleTrigger currentTrigger;
        private ConsignmentStatusImportXmlRuleMapping currentMapping;

        /// <summary>
        /// Each dictionary holds at most one rule per level, and the adapter tests them in the
        /// dictionary's enumeration order.
        /// </summary>
        public Dictionary<ConsignmentStatusLevel, ConsignmentStatusImportXmlRuleTrigger> Triggers { get; set; }
        public Dictionary<ConsignmentStatusLevel, ConsignmentStatusImportXmlRuleMapping> Mappings { get; set; }
        

        public ConsignmentStatusImportXmlRules(string ruleFile)
        {

            Triggers = new Dictionary<ConsignmentStatusLevel, ConsignmentStatusImportXmlRuleTrigger>();
            Mappings = new Dictionary<ConsignmentStatusLevel, ConsignmentStatusImportXmlRuleMapping>();

            ParseRules(ruleFile);
        }

        private void ParseRules(string inputXml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(inputXml)))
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

        private void ParseXmlReader(XmlReader reader)
        {
            // Only element nodes are handled, and names are matched case-sensitively; unknown
            // element names are ignored.
            if (reader.NodeType == XmlNodeType.Element)
            {
                switch (reader.Name)
                {
                    case "Trigger":
                        currentMapping = null;
                        currentTrigger = new ConsignmentStatusImportXmlRuleTrigger();
                        // The key comes from the first attribute, whatever its name. An element
                        // with no attributes makes GetAttribute(0) throw, and a second rule whose
                        // level converts to an existing key makes Add throw.
                        string levelTrigger = reader.GetAttribute(0);
                        this.Triggers.Add(levelTrigger.ToEnum(ConsignmentStatusLevel.Unknown), currentTrigger);
                        break;

                    case "Mapping":
                        currentTrigger = null;
                        currentMapping = new ConsignmentStatusImportXmlRuleMapping();
                        string levelMap = reader.GetAttribute(0);
                        this.Mappings.Add(levelMap.ToEnum(ConsignmentStatusLevel.Unknown), currentMapping);
                        break;

                    // The dictionary keeps the rule for the matched node itself; each Level adds
                    // an outer rule through Parent. The adapter compares these links with its
                    // recorded nodes, walking backwards one node per link.
                    case "Level":
                        ConsignmentStatusImportXmlRuleTrigger ChildTrigger;

                        /*setup xml level system*/
                        ConsignmentStatusImportXmlRuleTrigger LevelRule = GetCurrentRule();
                        // NodeType still being CDATA, the constructor default, means it has not
                        // been set. A Level before NodeType is therefore ignored, and later
                        // elements keep filling the same rule.
                        if (LevelRule == null || LevelRule.NodeType == XmlNodeType.CDATA)
                            return;
                        if (currentMapping != null)
                        {
                            ConsignmentStatusImportXmlRuleMapping ChildMapping = new ConsignmentStatusImportXmlRuleMapping();

                            // After this step, Source and SourceAttributeName elements set the
                            // parent mapping's ValueSource, not the ValueSource of the mapping
                            // stored in Mappings.
                            currentMapping.Parent = ChildMapping;

                            currentMapping = ChildMapping;
                        }
                        else if (currentTrigger != null)
                        {
                            ChildTrigger = new ConsignmentStatusImportXmlRuleTrigger();

                            currentTrigger.Parent = ChildTrigger;

                            currentTrigger = ChildTrigger;

                            
                        }

                        break;

                    case "NodeType":
                        ConsignmentStatusImportXmlRuleTrigger CurrentTrigger = GetCurrentRule();

                        if (CurrentTrigger == null)
                            return;
                        // Moves onto the element's text child so that Value is its content; that
                        // node is consumed here and never reaches the outer loop.
                        reader.Read();
                        // Converted with CDATA as the fallback argument; unlike NodeValue, this
                        // text is not trimmed first.
                        CurrentTrigger.NodeType = reader.Value.ToEnum(XmlNodeType.CDATA);
                        break;

                    case "NodeValue":
                        CurrentTrigger = GetCurrentRule();

                        if (CurrentTrigger == null)
                            return;
                        reader.Read();
                        CurrentTrigger.Value = reader.Value.Trim();

                        break;

                    case "ParentLevelGroup":
                        CurrentTrigger = GetCurrentRule();

                        if (CurrentTrigger == null)
                            return;

                    
                        reader.Read();
                        // Restricts the rule to nodes met while the adapter's current data group
                        // equals this level; Unknown leaves the rule unrestricted.
                        CurrentTrigger.LevelGrouping = reader.Value.ToEnum(ConsignmentStatusLevel.Unknown);

                        
                        break;

                   

                    case "AttributeName":
                        CurrentTrigger = GetCurrentRule();

                        if (CurrentTrigger == null)
                            return;
                        reader.Read();
                        CurrentTrigger.AttributeName = reader.Value.Trim();
                        break;

                    case "AttributeValue":
                        CurrentTrigger = GetCurrentRule();

                        if (CurrentTrigger == null)
                            return;
                        reader.Read();
                        CurrentTrigger.AttributeValue = reader.Value.Trim();
                        break;

                    case "Source":
                        if (currentMapping == null)
                            return;
                        reader.Read();
                        // Only mappings take a source; inside a Trigger this element is ignored.
                        currentMapping.ValueSource.Source = reader.Value.ToEnum(ConsignmentStatusImportXmlRuleMappingSource.ValueSource.Unknown);
                        break;

                    case "SourceAttributeName":
                        if (currentMapping == null)
                            return;

                        reader.Read();
                        currentMapping.ValueSource.AttributeName = reader.Value.Trim();
                        break;

                }
            }
        }

        /// <summary>
        /// At most one cursor is non-null, because the Trigger and Mapping cases each clear the
        /// other. Null means no rule has started yet, and property elements are then skipped.
        /// </summary>
        private ConsignmentStatusImportXmlRuleTrigger GetCurrentRule()
        {
            if (currentTrigger != null)
                return currentTrigger;
            else if (currentMapping != null)
                return currentMapping;
            else
                return null;
        }

    }
}
