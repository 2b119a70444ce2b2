/*
 * Maps an enum field, at most once, to a business-object field name and a display name for export,
 * with an active flag and a file-type limit.
 */
using System;
using DortaNix.Common.Enumerator;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ExportMappingAttribute : Attribute
    {

        /// <summary>
        /// The two-argument form marks the mapping active.
        /// </summary>
        public ExportMappingAttribute(string businessObjectFieldName, string displayName)
            : this(businessObjectFieldName, displayName, true)
        {

        }
        public ExportMappingAttribute(string businessObjectFieldName, string displayName, bool active)
        {
            BusinessObjectFieldName = businessObjectFieldName;
            Active = active;
            DisplayName = displayName;
            // Every mapping starts with CSVandXML; a named LimitTo argument replaces it.
            LimitTo = ExportFileTypes.CSVandXML;
        }

        public string BusinessObjectFieldName { get; set; }

        public bool Active { get; set; }
        public string DisplayName { get; set; }
        public ExportFileTypes LimitTo { get; set; }
    }
}
