/*
 * Four sources a redelivery date can be set from, each with a label; three of them are tracking
 * views.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RedeliveryDateSetVia
    {
        [Attributes.KeyValueListEnumHelper("EDI Rule")]
        Edi = 1,

        /// <summary>
        /// Member names are shorter than labels, e.g. Public is labelled "Public Tracking".
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Public Tracking")]
        Public = 2,

        [Attributes.KeyValueListEnumHelper("Staff Portal Tracking")]
        Portal = 3,

        [Attributes.KeyValueListEnumHelper("Customer Portal Tracking")]
        CustomerPortal = 4
    }
}
