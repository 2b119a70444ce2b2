using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;
using BusinessObjects;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    /// <summary>
    /// Streams a status XML file and fills status records by matching each node against configured
    /// trigger and mapping rules.
    /// </summary>
    public class ConsignmentStatusImportXmlAdapter : ConsignmentStatusImportAdapterBase
    {
        #region Private Variables

        private ImportRule ImportRule;

        #endregion


        protected ConsignmentStatusImportXmlRules Rules { get; set; }
        /// <summary>
        /// Every non-end, non-whitespace node seen so far, in document order; parent checks in rule matching walk
        /// back through this list.
        /// </summary>
        private List<XmlReaderNodeSummaryDto> PreviousNodes { get; set; }

        #region Constructors

        public ConsignmentStatusImportXmlAdapter(ImportRule importRule, ConsignmentStatusImportXmlRules rules)
        {
            PreviousNodes = new List<XmlReaderNodeSummaryDto>();

            Rules = rules;
            Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());

            ImportRuleFormatRulesDto formateRules = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            if (formateRules != null)
            {
                Culture.OverrideDateFormatString = formateRules.DateFormatString;
                Culture.OverrideDateTimeFormatString = formateRules.DateTimeFormatString;
                Culture.OverrideUnitsOfLength = formateRules.UnitsOfLength;
                Culture.OverrideUnitsOfWeight = formateRules.UnitsOfWeight;
            }

            ImportRule = importRule;
        }

        #endregion

        #region Base Class Overrides

        /// <summary>
        /// The first status object is created here but not yet added to the list; StoreMappedValue
        /// adds it with its first value, and each later status is added by its StatusGroup trigger.
        /// </summary>
        protected override void Start()
        {
            // Create The First Status Update
            if(CurrentStatus == null)
                CurrentStatus = new ConsignmentStatusImportDto(Culture);

            // Read Data from Xml File
            using (XmlTextReader ReadXml = new XmlTextReader(DataReader))
            {
                // Leaving XmlResolver null stops the reader from resolving external entities and
                // DTDs.
                ReadXml.XmlResolver = null;
                RecurseReader(ReadXml);
            }
        }

        #endregion

        #region Private Data Access Methods

        /// <summary>
        /// Every Node will Pass Through This Function Before Any Other Action is Taken
        /// </summary>
        /// <param name="reader"></param>
        private void RecurseReader(XmlReader reader)
        {
            while (reader.Read())
            {
                ParseXmlReader(reader);
            }
        }

        /// <summary>
        /// Parse the Current Node To see What it is
        /// </summary>
        /// <param name="reader"></param>
        private void ParseXmlReader(XmlReader reader)
        {
            XmlReaderNodeSummaryDto Summary = new XmlReaderNodeSummaryDto(reader);

            // An end element only closes a group when it matches the name of the element that
            // opened the current group.
            if (Summary.NodeType == XmlNodeType.EndElement)
            {
                if (Summary.Name == LastElementThatStartedDataGroup)
                {
                    DeQueueDataGroup();
                    DeQueueLastElementThatStartedDataGroup();
                }
            }
            else
            {
                // Test The Node Against The Trigger Rules
                ConsignmentStatusLevel DataGroup = IsTrigger(Summary);                
                if (DataGroup == ConsignmentStatusLevel.StatusGroup)
                {
                    // A new status starts only once the current one has a consignment number or a
                    // unique id, so repeated triggers before any data reuse the same object.
                    if (CurrentStatus.ConsignmentNumber != string.Empty || CurrentStatus.UniqueId != string.Empty)
                    {
                        CurrentStatus = new ConsignmentStatusImportDto(Culture);
                        ConsignmentStatusImported.Add(CurrentStatus);
                    }
                }

                // Any matched trigger becomes the current group, which later decides which
                // LevelGrouping rules can match.
                if (DataGroup != ConsignmentStatusLevel.Unknown)
                {
                    LastElementThatStartedDataGroup = reader.Name;
                    CurrentDataGroup = DataGroup;
                }


                List<IsMappingReturnObj> MappingRules = IsMapping(Summary);

                if (MappingRules.Count > 0)
                {
                    foreach (IsMappingReturnObj Rule in MappingRules)
                    {
                        RetreiveMappingValue(Rule, reader);
                    }
                }

                if (DataGroup != ConsignmentStatusLevel.Unknown && reader.IsEmptyElement)
                {
                    // An empty element has no end element, so its group ends here.
                    DeQueueDataGroup();
                    DeQueueLastElementThatStartedDataGroup();
                }

                // End elements and whitespace are never recorded, so PreviousNodes holds the nodes
                // before this one and not their true ancestry.
                if (Summary.NodeType != XmlNodeType.Whitespace && Summary.NodeType != XmlNodeType.SignificantWhitespace)
                    PreviousNodes.Add(Summary);
            }
        }

        /// <summary>
        /// Retreive the Mapping Value From the correct Source and store it into the list for the consignment Status Object
        /// </summary>
        /// <param name="mappingRule"></param>
        /// <param name="reader"></param>
        private void RetreiveMappingValue(IsMappingReturnObj mappingRule, XmlReader reader)
        {
            string Value = string.Empty;

            //Now Get The Mapped Value
            ConsignmentStatusImportXmlRuleMappingSource ValueSource = mappingRule.MappingRule.ValueSource;
            // Unknown sources leave the value empty, and that empty string is still stored.
            switch (ValueSource.Source)
            {
                case ConsignmentStatusImportXmlRuleMappingSource.ValueSource.TextValue:
                    Value = reader.Value;
                    break;

                case ConsignmentStatusImportXmlRuleMappingSource.ValueSource.Attribute:
                    // Returns null when the attribute is missing, and null is what gets stored.
                    Value = reader.GetAttribute(ValueSource.AttributeName);
                    break;
            }

            // Store Mapped Value To Your Object
            StoreMappedValue(mappingRule.MappingNode, Value);
        }

        /// <summary>
        /// Try to work out if the node is a trigger
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ConsignmentStatusLevel IsTrigger(XmlReaderNodeSummaryDto node)
        {
            // The first matching trigger wins, in the dictionary's enumeration order.
            foreach (ConsignmentStatusLevel DataGroup in Rules.Triggers.Keys)
            {
                ConsignmentStatusImportXmlRuleTrigger trigger = Rules.Triggers[DataGroup];
                if (RuleMatchExists(trigger, node))
                    return DataGroup;
            }

            return ConsignmentStatusLevel.Unknown;
        }

        /// <summary>
        /// Check if the node is a mapping point
        /// RETURN: Returns The Mapping Rule Node Needs To Be Mapped To
        /// </summary>
        /// <param name="node"></param>
        private List<IsMappingReturnObj> IsMapping(XmlReaderNodeSummaryDto node)
        {
            // Unlike triggers, every matching mapping rule is returned, so one node can fill
            // several fields.
            List<IsMappingReturnObj> ReturnValue = new List<IsMappingReturnObj>();

            foreach (ConsignmentStatusLevel StatusLevel in Rules.Mappings.Keys)
            {
                ConsignmentStatusImportXmlRuleMapping Rule = Rules.Mappings[StatusLevel];

                if (RuleMatchExists(Rule, node))
                {
                    IsMappingReturnObj obj = new IsMappingReturnObj() { MappingRule = Rule, MappingNode = StatusLevel };
                    ReturnValue.Add(obj);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Check if the Mapping Rule is a parent rule
        /// </summary>
        /// <param name="ruleData"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool RuleMatchExists(ConsignmentStatusImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            // Test Current Node
            bool NodeHasMatch = false;

            // Test Current Value
            NodeHasMatch = NodeMatchExists(ruleData, node);

            // Test Node For Existance Of Parents (If Rule is Raltive Need To Check All Nodes)
            int i = PreviousNodes.Count;
            // Each step up the Parent chain is checked against the node just before the previous
            // one checked. With no earlier nodes left, the match stands even if the chain goes on.
            while ((NodeHasMatch) && (ruleData.Parent != null) && (i > 0))
            {
                i--;
                ruleData = ruleData.Parent;
                
                XmlReaderNodeSummaryDto parentNode = PreviousNodes[i];
                NodeHasMatch = NodeMatchExists(ruleData, parentNode);
            }

            return NodeHasMatch;
        }

        /// <summary>
        /// Chekc if Node Has Match
        /// </summary>
        /// <param name="ruleData"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool NodeMatchExists(ConsignmentStatusImportXmlRuleTrigger ruleData, XmlReaderNodeSummaryDto node)
        {
            // Test For Node
            bool NodeHasMatch = (node.NodeType == ruleData.NodeType)
                && (node.Name.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase))
                && ((ruleData.LevelGrouping == ConsignmentStatusLevel.Unknown) || (ruleData.LevelGrouping == CurrentDataGroup));

            // Test Node Attributes, aka ConsNum Can't be in the Parent Node
            if ((NodeHasMatch) && (ruleData.AttributeName != string.Empty))
                NodeHasMatch = (node.AttributeList.ContainsKey(ruleData.AttributeName))
                     && (node.AttributeList[ruleData.AttributeName].Equals(ruleData.AttributeValue, StringComparison.CurrentCultureIgnoreCase))
                     && ((ruleData.LevelGrouping == ConsignmentStatusLevel.Unknown) || (ruleData.LevelGrouping == CurrentDataGroup));

            // Test For CDATA Value            
            if ((!NodeHasMatch) && (ruleData.NodeType == node.NodeType) && (node.NodeType == XmlNodeType.Text))
                NodeHasMatch = (node.Value.Equals(ruleData.Value, StringComparison.CurrentCultureIgnoreCase));

            return NodeHasMatch;
        }

        #endregion

        #region Return Objects

        private class IsMappingReturnObj
        {
            public ConsignmentStatusImportXmlRuleMapping MappingRule { get; set; }
            public ConsignmentStatusLevel MappingNode { get; set; }
        }

        /// <summary>
        /// Records a snapshot of a node, so it can be compared later after the reader has moved on.
        /// </summary>
        private class XmlReaderNodeSummaryDto
        {
            public XmlReaderNodeSummaryDto(XmlReader reader)
            {
                // Fetch Summary Info
                NodeType = reader.NodeType;
                Value = reader.Value;
                Name = reader.Name;
                AttributeList = new Dictionary<string, string>();

                // Dump Node Attributes
                int AttributeCount = reader.AttributeCount;
                for (int i = 0; i < AttributeCount; i++)
                {
                    // Get Attribute Name & Value
                    string Value = reader.GetAttribute(i);
                    // Moving to the attribute makes reader.Name give the attribute's name, which
                    // is the dictionary key.
                    reader.MoveToAttribute(i);

                    // Add To Dictionary
                    AttributeList.Add(reader.Name, Value);
                }

                // Rest Cursor
                if (reader.NodeType == XmlNodeType.Attribute)
                    reader.MoveToElement();
            }
            //Node Type
            public XmlNodeType NodeType { get; set; }
            //Value
            public string Value { get; set; }
            //Name
            public string Name { get; set; }
            //Attributes
            public Dictionary<string, string> AttributeList { get; set; }
        }

        #endregion
    }
}
