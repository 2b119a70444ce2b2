/*
 * Ties an enum field, at most once, to a ScanImportObjectMap value and a display name; ObjectMap
 * has a private setter, so the constructor alone sets it.
 */
using System;
using DortaNix.Common.ImportFramework.Scans.Dto;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ScanLevelEnumAttribute : Attribute
    {

        public ScanImportObjectMap ObjectMap
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public ScanLevelEnumAttribute(ScanImportObjectMap objectMap, string displayname)
        {
            DisplayName = displayname;
            ObjectMap = objectMap;
        }
    }
}
