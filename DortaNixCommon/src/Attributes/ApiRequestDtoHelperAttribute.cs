/*
 * Marks a property, at most once, with a description and a required flag, plus an optional
 * replacement property name and a list of child attributes of the same type.
 */
using System;
using System.Collections.Generic;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ApiRequestDtoHelperAttribute : Attribute
    {


        public string PropertyName { get; set; }
        public string Description { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// Passes an empty override name, so PropertyName is empty unless the three-argument form
        /// is used.
        /// </summary>
        public ApiRequestDtoHelperAttribute(string description, bool required)
            : this(description, required, string.Empty)
        {
        }

        public ApiRequestDtoHelperAttribute(string description, bool required, string overridePropertyName)
        {
            Description = description;
            Required = required;
            PropertyName = overridePropertyName;
            Children = new List<ApiRequestDtoHelperAttribute>();

        }

        /// <summary>
        /// Returns "Yes" when Required is true and an empty string otherwise.
        /// </summary>
        public string RequiredStr
        {
            get
            {
                if (Required == false)
                {
                    return string.Empty;
                }

                return "Yes";

            }
        }

        /// <summary>
        /// Starts as an empty list; attribute syntax cannot supply a List, so entries can only be
        /// added by code holding an instance.
        /// </summary>
        public List<ApiRequestDtoHelperAttribute> Children
        {
            get;
            set;
        }

    }
}
