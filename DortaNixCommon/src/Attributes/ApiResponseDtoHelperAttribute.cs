/*
 * Marks a property, at most once, with a description; PropertyName and Children are not
 * constructor arguments.
 */
using System;
using System.Collections.Generic;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ApiResponseDtoHelperAttribute : Attribute
    {


        public ApiResponseDtoHelperAttribute(string description)
        {
            Description = description;
            // PropertyName starts empty and Children starts as an empty list, so neither is null
            // on a new instance.
            PropertyName = string.Empty;
            Children = new List<ApiResponseDtoHelperAttribute>();
        }


        public string PropertyName { get; set; }
        public string Description { get; set; }

        public List<ApiResponseDtoHelperAttribute> Children
        {
            get;
            set;
        }

    }
}
