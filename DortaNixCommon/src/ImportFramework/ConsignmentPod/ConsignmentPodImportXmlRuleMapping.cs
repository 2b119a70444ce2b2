/*
 * A trigger rule that also says where its mapped value is read from.
 */
namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    public class ConsignmentPodImportXmlRuleMapping:ConsignmentPodImportXmlRuleTrigger
    {
        public ConsignmentPodImportXmlRuleMapping()
            : base()
        {
            // Each mapping gets its own fresh, unset source object.
            ValueSource = ConsignmentPodImportXmlRuleMappingSource.Empty;
        }
        public ConsignmentPodImportXmlRuleMappingSource ValueSource { get; set; }
    }
}
