/*
 * A single ticket import error code, 2550, tagged with a readable label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto
{
    public enum CustomerServiceTicketError
    {
        [KeyValueListEnumHelper("missing ticket issue")] TicketIssueMissing = 2550
    }
}
