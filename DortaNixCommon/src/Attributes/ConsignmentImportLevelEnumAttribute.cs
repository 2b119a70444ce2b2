/*
 * Ties an enum field, at most once, to a ConsignmentImportObjectMap value and a display name;
 * ObjectMap has a private setter, so only the constructor sets it, while DisplayName stays
 * writable.
 */
using System;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ConsignmentImportLevelEnumAttribute : Attribute
    {

        public ConsignmentImportObjectMap ObjectMap
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public ConsignmentImportLevelEnumAttribute(ConsignmentImportObjectMap objectMap, string displayname)
        {
            DisplayName = displayname;
            ObjectMap = objectMap;
        }
    }
}
