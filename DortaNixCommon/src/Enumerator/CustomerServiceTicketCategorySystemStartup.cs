/*
 * Four startup ticket categories. Each carries a text label and a
 * CustomerServiceTicketCategoryIssueBlameEnum attribute that ties it to a
 * CustomerServiceTicketCategoryIssueBlame value. All four are tied to CustomerIssue, so none marks
 * NoOneIssue or OurIssue.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum CustomerServiceTicketCategorySystemStartup
    {
        [KeyValueListEnumHelper("Incorrect Address")]
        [CustomerServiceTicketCategoryIssueBlameEnum(CustomerServiceTicketCategoryIssueBlame.CustomerIssue)]
        IncorrectAddress = 1,

        [KeyValueListEnumHelper("Request for Change")]
        [CustomerServiceTicketCategoryIssueBlameEnum(CustomerServiceTicketCategoryIssueBlame.CustomerIssue)]
        RequestForChange = 2,

        [KeyValueListEnumHelper("Incorrect EDI Data")]
        [CustomerServiceTicketCategoryIssueBlameEnum(CustomerServiceTicketCategoryIssueBlame.CustomerIssue)]
        IncorrectEdiData = 3,

        [KeyValueListEnumHelper("Proof of Delivery Request")]
        [CustomerServiceTicketCategoryIssueBlameEnum(CustomerServiceTicketCategoryIssueBlame.CustomerIssue)]
        PodRequest = 4,
    }
}
