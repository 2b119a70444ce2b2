/*
 * Tags a member with a ConsignmentStatusLevel that only the constructor can set; with no
 * AttributeUsage, the default targets and single use apply.
 */
using System;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;


namespace DortaNix.Common.Attributes
{
    public class ConsignmentStatusImportPropertyAttribute : Attribute
    {
        public ConsignmentStatusLevel EnumValue
        {
            get;
            private set;
        }

        public ConsignmentStatusImportPropertyAttribute(ConsignmentStatusLevel enumValue)
        {
            EnumValue = enumValue;
        }
    }
}
