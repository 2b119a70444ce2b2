/*
 * Says whether a mapping takes the node's text or a named attribute.
 */
using System;

namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    public class ConsignmentPodImportXmlRuleMappingSource
    {
        public enum ValueSource { TextValue, Attribute, Unknown }

        public ConsignmentPodImportXmlRuleMappingSource()
        {
            this.Source = ValueSource.Unknown;
            this.AttributeName = string.Empty;

        }

        /// <summary>
        /// Builds a new instance on each access, so mappings never share one; a source left Unknown
        /// makes the adapter store an empty string.
        /// </summary>
        public static ConsignmentPodImportXmlRuleMappingSource Empty
        {
            get { return new ConsignmentPodImportXmlRuleMappingSource(); }
        }

        public string AttributeName { get; set; }
        public ValueSource Source { get; set; }
    }
}
