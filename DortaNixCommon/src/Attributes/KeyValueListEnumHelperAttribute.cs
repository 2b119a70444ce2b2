/*
 * Gives an enum field, at most once, a display name; the constructor's title argument is stored as
 * DisplayName.
 */
using System;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class KeyValueListEnumHelperAttribute : Attribute
    {
        public KeyValueListEnumHelperAttribute(string title)
        {
            DisplayName = title;
        }

        public string DisplayName
        {
            get;
            set;
        }

    }
}
