/*
 * Ties an enum field, at most once, to a ConsignmentPodImportObjectMap value and a display name;
 * ObjectMap has a private setter, so only the constructor sets it, while DisplayName stays
 * writable.
 */
using System;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;

namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ConsignmentPodLevelEnumAttribute : Attribute
    {

        public ConsignmentPodImportObjectMap ObjectMap
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public ConsignmentPodLevelEnumAttribute(ConsignmentPodImportObjectMap objectMap, string displayname)
        {
            DisplayName = displayname;
            ObjectMap = objectMap;
        }
    }
}
