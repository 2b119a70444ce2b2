/*
 * Gives an enum field, at most once, a display name and an active flag, both set by the
 * constructor and both writable afterwards.
 */
using System;


namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class LogicRuleLevelEnumAttribute : Attribute
    {

        public string DisplayName
        {
            get;
            set;
        }

        public bool Active { get; set; }

        public LogicRuleLevelEnumAttribute(string displayName, bool active)
        {
            DisplayName = displayName;
            Active = active;
        }
    }
}
