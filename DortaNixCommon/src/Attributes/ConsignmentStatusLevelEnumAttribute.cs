/*
 * Ties an enum field, at most once, to a ConsignmentStatusImportObjectMap value and a display
 * name; ObjectMap has a private setter, so only the constructor sets it, while DisplayName stays
 * writable.
 */
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;
using System;

namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ConsignmentStatusLevelEnumAttribute : Attribute
    {

        public ConsignmentStatusImportObjectMap ObjectMap
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public ConsignmentStatusLevelEnumAttribute(ConsignmentStatusImportObjectMap objectMap, string displayname)
        {
            DisplayName = displayname;
            ObjectMap = objectMap;
        }
    }
}
