/*
 * Tags a member with a ScanLevel that only the constructor can set; the default attribute targets
 * apply.
 */
using System;
using DortaNix.Common.ImportFramework.Scans.Dto;

namespace DortaNix.Common.Attributes
{
    public class ScansImportPropertyAttribute : Attribute
    {
        public ScanLevel EnumValue
        {
            get;
            private set;
        }

        public ScansImportPropertyAttribute(ScanLevel enumValue)
        {
            EnumValue = enumValue;
        }
    }
}
