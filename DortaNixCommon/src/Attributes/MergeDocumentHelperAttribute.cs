/*
 * Describes an enum field, at most once, as a merge document. It holds a type string, a display
 * name, an admin-document flag and a merge-fields string, all four required constructor arguments
 * and all writable afterwards.
 */
using System;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MergeDocumentHelperAttribute : Attribute
    {

        public MergeDocumentHelperAttribute(string mergeDocumentType, string displayName, bool dortanixAdminDocument, string mergeFields)
        {
            DisplayName = displayName;
            DortanixAdminDocument = dortanixAdminDocument;
            MergeDocumentType = mergeDocumentType;
            MergeFields = mergeFields;
        }

        public string MergeDocumentType { get; set; }
        public string DisplayName { get; set; }
        public bool DortanixAdminDocument { get; set; }

        public string MergeFields { get; set; }

    }
}
