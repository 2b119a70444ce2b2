/*
 * Alert kinds, their status and display styles; each AlertType member carries a display label
 * through KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// These members take implicit values 0 to 3 in declaration order, so inserting or reordering
    /// them changes stored numbers.
    /// </summary>
    public enum AlertHtmlTypes
    {
        success,
        info,
        warning,
        danger
    }

    public enum AlertStatus
    {
        Active = 1,

        Completed = 2
    }

    public enum AlertType
    {
        [KeyValueListEnumHelper("Customer Export Rule Requires Approval")]
        ExportRuleImportedFromCustomer = 1,

        [KeyValueListEnumHelper("Authority to Leave entered by Receiver")]
        AuthToLeaveAdded = 2,

        [KeyValueListEnumHelper("Additional Service Requires Approval")]
        AdditionalServiceReqApproval = 3,
    }
}
