/*
 * Parses an XML rule document into per-ScanLevel triggers and mappings, which describe where scan
 * values sit in an import file. The constructor runs a forward-only XmlReader walk that reacts to
 * element names, keeping the rule being filled in currentTrigger or currentMapping. A Trigger or
 * Mapping element starts a new rule keyed by its first attribute, and the child elements that
 * follow fill that rule. Level elements chain parent rules on top of it. A mapping adds a
 * ValueSource that says whether the value comes from text or an attribute.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DortaNix.Common.ImportFramework.Scans.Dto;
namespace DortaNix.Common.ImportFramework.Scans
{
    public class ScansImportXmlRules
    {
        /// <summary>
        /// After a Trigger or Mapping element only one of these is set, because each case clears
        /// the other, so child elements land on the rule just opened.
        /// </summary>
        private ScanImportXmlRuleMapping currentMapping;
        private ScanImportXmlRuleTrigger currentTrigger;

        public Dictionary<ScanLevel, ScanImportXmlRuleTrigger> Triggers { get; set; }
        public Dictionary<ScanLevel, ScanImportXmlRuleMapping> Mappings { get; set; }

        public ScansImportXmlRules(string ruleFile)
        {
            Triggers = new Dictionary<ScanLevel, ScanImportXmlRuleTrigger>();
            Mappings = new Dictionary<ScanLevel, ScanImportXmlRuleMapping>();

            ParseRules(ruleFile);

        }
        private void ParseRules(string inputXml)
        {
            using (var reader = XmlReader.Create(new StringReader(inputXml)))
            {
                // One loop visits every node in document order; only element starts are acted on.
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
            if (reader.NodeType == XmlNodeType.Element)
            {   //get node name
                var name = reader.Name;
                switch (name)
                {
                    case "Trigger":
                        currentMapping = null;
                        currentTrigger = new ScanImportXmlRuleTrigger();
                        // The first attribute is read whatever its name, and it is turned into a
                        // level with Unknown as the default; Dictionary.Add throws if two Trigger
                        // elements give the same level.
                        var levelTrigger = reader.GetAttribute(0);
                        Triggers.Add(levelTrigger.ToEnum(ScanLevel.Unknown), currentTrigger);
                        break;
                    case "Mapping":
                        currentTrigger = null;
                        currentMapping = new ScanImportXmlRuleMapping();
                        var level = reader.GetAttribute(0);
                        Mappings.Add(level.ToEnum(ScanLevel.Unknown), currentMapping);
                        break;

                    case "Level":
		                // A fresh rule still has the default CDATA NodeType, so the first Level
		                // fills the rule itself; each later Level, once a NodeType is set, creates
		                // a parent and makes it current. Example: Level (Element, "Scan") then
		                // Level (Element, "Batch") leaves the dictionary entry on Scan, with
		                // Parent pointing to Batch. Source elements after the second Level
		                // therefore fill the parent's ValueSource.
		                var levelRuleInstance = GetCurrentRule();
                        if (levelRuleInstance != null && levelRuleInstance.NodeType != XmlNodeType.CDATA)
                        {
                            if (currentMapping != null)
                            {
                                var mapping = new ScanImportXmlRuleMapping();
                                currentMapping.Parent = mapping;
                                currentMapping = mapping;
                            }
                            else if (currentTrigger != null)
                            {
                                var trigger = new ScanImportXmlRuleTrigger();
                                currentTrigger.Parent = trigger;
                                currentTrigger = trigger;
                            }
                        }
                        break;
                    case "NodeType":
                        var ruleInstance = GetCurrentRule();
                        if (ruleInstance != null)
                        {
                            // Read() steps from the element to its content node, whose Value is
                            // the element's text.
                            reader.Read();
                            ruleInstance.NodeType = reader.Value.ToEnum(XmlNodeType.CDATA);
                        }
                        break;
                    case "NodeValue":
                        ruleInstance = GetCurrentRule();
                        if (ruleInstance != null)
                        {
                            reader.Read();
                            ruleInstance.Value = reader.Value.Trim();
                        }
                        break;
                    case "ParentLevelGroup":
                        ruleInstance = GetCurrentRule();
                        if (ruleInstance != null)
                        {
                            reader.Read();
                            ruleInstance.LevelGrouping = reader.Value.ToEnum(ScanLevel.Unknown);
                        }
                        break;

                    case "AttributeName":
                        ruleInstance = GetCurrentRule();
                        if (ruleInstance != null)
                        {
                            reader.Read();
                            ruleInstance.AttributeName = reader.Value.Trim();
                        }
                        break;
                    case "AttributeValue":
                        ruleInstance = GetCurrentRule();
                        if (ruleInstance != null)
                        {
                            reader.Read();
                            ruleInstance.AttributeValue = reader.Value.Trim();
                        }
                        break;
                    // Source and SourceAttributeName apply only inside a Mapping; a Trigger
                    // ignores them.
                    case "Source":
                        if (currentMapping != null)
                        {
                            reader.Read();
	                        currentMapping.ValueSource.Source = reader.Value.ToEnum(ScanImportXmlRuleMappingSource.ValueSource.Unknown);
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
        /// <summary>
        /// A trigger takes precedence over a mapping; since the mapping type derives from the
        /// trigger type, both fit the return type, and null means no rule is open yet.
        /// </summary>
        private ScanImportXmlRuleTrigger GetCurrentRule()
        {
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
    }


    public class ScanImportXmlRuleMapping : ScanImportXmlRuleTrigger
    {
        public ScanImportXmlRuleMapping()
        {
            ValueSource = ScanImportXmlRuleMappingSource.Empty;
        }
        public ScanImportXmlRuleMappingSource ValueSource { get; set; }

    }
    /// <summary>
    /// Describes one XML node to match: its node type, value, an optional attribute name and value,
    /// and a ParentLevelGroup level; Parent links to the enclosing rule built from a later Level
    /// element.
    /// </summary>
    public class ScanImportXmlRuleTrigger
    {
        public ScanImportXmlRuleTrigger() {

            this.AttributeName = string.Empty;
            this.AttributeValue = string.Empty;
            this.LevelGrouping = ScanLevel.Unknown;
            this.Value = string.Empty;
	        NodeType = XmlNodeType.CDATA;
        }
        public XmlNodeType NodeType { get; set; }
        public string Value { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public ScanImportXmlRuleTrigger Parent { get; set; }
        public ScanLevel LevelGrouping { get; set; }
    }

    public class ScanImportXmlRuleMappingSource
    {
        public ScanImportXmlRuleMappingSource()
        {
            Source = ValueSource.Unknown;
            AttributeName = string.Empty;
        }
        public enum ValueSource
        {
            TextValue,
            Attribute,
            Unknown,
        }

        /// <summary>
        /// Builds a fresh instance on every read, so no two mappings share one source object.
        /// </summary>
        public static ScanImportXmlRuleMappingSource Empty => new ScanImportXmlRuleMappingSource();
        public string AttributeName { get; set; }
        public ValueSource Source { get; set; }
    }
}
