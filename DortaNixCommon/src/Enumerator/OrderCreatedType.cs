/*
 * Names thirteen order creation sources, numbered 1 to 13, each with a display label given by
 * KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum OrderCreatedType
    {
        [KeyValueListEnumHelper("Import Rule")]
        Import = 1,

        [KeyValueListEnumHelper("Linked DortaNix Customer")]
        DortanixCustomer = 2,

        [KeyValueListEnumHelper("Linked DortaNix Agent")]
        DortanixAgent = 3,

        [KeyValueListEnumHelper("Your Customer (Portal)")]
        CustomerEntry = 4,

        [KeyValueListEnumHelper("Team Member (Portal)")]
        OfficeEntry = 5,

        [KeyValueListEnumHelper("API Webservice")]
        API = 6,

        [KeyValueListEnumHelper("Manual Import")]
        ManualImport = 7,

        /// <summary>
        /// OnDemandWebService is labelled Import Rule (OnDemand), not as a web service.
        /// </summary>
        [KeyValueListEnumHelper("Import Rule (OnDemand)")]
        OnDemandWebService = 8,

        [KeyValueListEnumHelper("Mobile Subdocket")]
        MobileSubDocket = 9,

        /// <summary>
        /// Unknown sits at 10, not at the start, so a zero or default value matches no member.
        /// </summary>
        [KeyValueListEnumHelper("Unknown")]
        Unknown = 10,

        [KeyValueListEnumHelper("Quote")]
        Quote = 11,

        /// <summary>
        /// ScheduledReoccur's label reads Scheduled Creation.
        /// </summary>
        [KeyValueListEnumHelper("Scheduled Creation")]
        ScheduledReoccur = 12,

        [KeyValueListEnumHelper("Your Agent (Portal)")]
        AgentEntry = 13
    }
}
