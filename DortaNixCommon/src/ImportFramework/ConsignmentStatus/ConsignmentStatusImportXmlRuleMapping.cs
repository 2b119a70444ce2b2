/*
 * A node-match rule plus the source of the value to read; ValueSource starts as a fresh empty
 * source, ready for the rules parser to fill.
 */
namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ConsignmentStatusImportXmlRuleMapping : ConsignmentStatusImportXmlRuleTrigger
    {
        public ConsignmentStatusImportXmlRuleMapping()
            : base()
        {
            ValueSource = ConsignmentStatusImportXmlRuleMappingSource.Empty;
        }

        public ConsignmentStatusImportXmlRuleMappingSource ValueSource { get; set; }
    }
}
