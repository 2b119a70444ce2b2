/*
 * Labelled ticket-creation choices: Nothing (1), Always (2) and AlertsOnly (3); default 0 names no
 * choice.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormToCustomerServiceTicket
    {
        [KeyValueListEnumHelper("Nothing")]
        Nothing = 1,
        [KeyValueListEnumHelper("Create Allways")]
        Always = 2,
        [KeyValueListEnumHelper("Create on Alert")]
        AlertsOnly = 3  
    }
}
