/*
 * Tags a member with a ConsignmentPodLevel fixed at construction; with no AttributeUsage, the
 * default targets and single use apply.
 */
using System;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;

namespace DortaNix.Common.Attributes
{
    public class ConsignmentPodImportPropertyAttribute : Attribute
    {
        public ConsignmentPodLevel EnumValue
        {
            get;
            private set;
        }

        public ConsignmentPodImportPropertyAttribute(ConsignmentPodLevel enumValue)
        {
            EnumValue = enumValue;
        }
    }
}
