/*
 * Marks an enum field, at most once, with a display name from the constructor and an optional
 * ErrorCode, which stays null unless given as a named argument.
 */
using System;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ApiErrorDtoHelperAttribute : Attribute
    {
        public ApiErrorDtoHelperAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public string ErrorCode
        {
            get;
            set;
        }

    }
}
