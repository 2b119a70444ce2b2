/*
 * Reasons a transit time is given as text: contact office, provided by a third party, or booking
 * date provided, each labelled.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentTransitTimeTextSystemIssues
    {
        [KeyValueListEnumHelper("Contact Office")]
        ContactOffice = 1,
        [KeyValueListEnumHelper("3rd Party Provided")]
        ThirdPartyProvided = 2,
        [KeyValueListEnumHelper("Booking Date Provided")]
        BookingDateProvided = 3
    }
}
