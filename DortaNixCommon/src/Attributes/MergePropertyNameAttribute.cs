/*
 * Gives a property, at most once, a PropertyName string taken from the constructor and writable
 * afterwards.
 */
using System;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MergePropertyNameAttribute : Attribute
    {
        public string PropertyName { get; set; }

        public MergePropertyNameAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }
    }
}
