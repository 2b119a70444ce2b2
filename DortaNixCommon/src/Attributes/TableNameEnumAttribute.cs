/*
 * Ties an enum field, at most once, to a UserSettingsNames value through ColumnSelector, whose
 * private setter leaves the constructor as its only writer.
 */
using DortaNix.Common.Enumerator;
using System;

namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class TableNameEnumAttribute : Attribute
    {

        public UserSettingsNames ColumnSelector
        {
            get;
            private set;
        }

        public TableNameEnumAttribute(UserSettingsNames columnSelector)
        {
            ColumnSelector = columnSelector;

        }



    }
}
