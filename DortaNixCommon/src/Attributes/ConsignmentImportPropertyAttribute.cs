/*
 * Tags a member with a ConsignmentLevel fixed at construction; with no AttributeUsage, the default
 * targets and single use apply.
 */
using DortaNix.Common.ImportFramework.Consignments;
using System;


namespace DortaNix.Common.Attributes
{
    public class ConsignmentImportPropertyAttribute : Attribute
    {
        public ConsignmentLevel EnumValue
        {
            get;
            private set;
        }

        public ConsignmentImportPropertyAttribute(ConsignmentLevel enumValue)
        {
            EnumValue = enumValue;
        }
    }
}
