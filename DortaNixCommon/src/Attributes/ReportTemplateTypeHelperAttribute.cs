/*
 * Gives an enum field, at most once, a display name and a client-edit flag;
 * ParentReportTemplateType starts as an empty string and changes only through a named argument or
 * its setter.
 */
using System;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ReportTemplateTypeHelperAttribute : Attribute
    {
        public ReportTemplateTypeHelperAttribute(string displayName, bool allowClientEdit)
        {
            DisplayName = displayName;
            AllowClientEdit = allowClientEdit;
            ParentReportTemplateType = string.Empty;
        }

        public string DisplayName
        {
            get;
            set;
        }
        public bool AllowClientEdit { get; set; }

        public string ParentReportTemplateType { get; set; }

    }
}
