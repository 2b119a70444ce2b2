/*
 * Ties an enum field, at most once, to a CustomerServiceTicketCategoryIssueBlame value;
 * ColumnSelector has a private setter, so the constructor argument is the only way to set it.
 */
using DortaNix.Common.Enumerator;
using System;

namespace DortaNix.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CustomerServiceTicketCategoryIssueBlameEnumAttribute : Attribute
    {

        public CustomerServiceTicketCategoryIssueBlame ColumnSelector
        {
            get;
            private set;
        }

        public CustomerServiceTicketCategoryIssueBlameEnumAttribute(CustomerServiceTicketCategoryIssueBlame columnSelector)
        {
            ColumnSelector = columnSelector;

        }



    }
}
