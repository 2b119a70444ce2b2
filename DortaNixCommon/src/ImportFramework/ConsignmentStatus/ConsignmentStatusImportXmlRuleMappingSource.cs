
/*
 * Says whether a mapped value comes from a node's text or from a named attribute. Source starts as
 * Unknown, which the XML adapter reads as an empty value. Empty builds a new instance on each
 * call, so mappings never share one.
 */
namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ConsignmentStatusImportXmlRuleMappingSource
    {
        public enum ValueSource { TextValue, Attribute, Unknown }

        public ConsignmentStatusImportXmlRuleMappingSource()
        {
            Source = ValueSource.Unknown;
            AttributeName = string.Empty;            
        }

        public static ConsignmentStatusImportXmlRuleMappingSource Empty
        {
            get
            {
                return new ConsignmentStatusImportXmlRuleMappingSource();
            }
        }

        public string AttributeName { get; set; }
        public ValueSource Source { get; set; }
    }
}
