/*
 * Three labelled values whose labels differ from their names; NoOneIssue displays "No Fault".
 * CustomerServiceTicketCategorySystemStartup members point at these values through an attribute.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum CustomerServiceTicketCategoryIssueBlame
    {
        [KeyValueListEnumHelper("Customer Issue")] CustomerIssue = 1,
        [KeyValueListEnumHelper("No Fault")] NoOneIssue = 2,
        [KeyValueListEnumHelper("Our Issue")] OurIssue = 3,
    }
}
