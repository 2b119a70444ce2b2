/*
 * Enums for client contacts: whether a contact is active or deleted, and which role the contact
 * covers.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    #region public enum ClientContactStatus ---------------------------------

    /// <summary>
    /// Active = 1 and Deleted = 2; the zero default of an unset value matches neither member.
    /// </summary>
    public enum ClientContactStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion

    #region public enum ClientContactType ------------------------------------

    /// <summary>
    /// Every contact type carries a KeyValueListEnumHelper title, and values run 1 to 15 without
    /// gaps.
    /// </summary>
    public enum ClientContactType
    {
        [KeyValueListEnumHelper(title: "Accounts Receivable")]
        AccountsReceivable = 1,

        [KeyValueListEnumHelper(title: "Accounts Payable")]
        AccountsPayable = 2,

        [KeyValueListEnumHelper(title: "Customer Service")]
        CustomerService = 3,

        [KeyValueListEnumHelper(title: "General")]
        General = 4,

        [KeyValueListEnumHelper(title: "Backdock")]
        Backdock = 5,

        [KeyValueListEnumHelper(title: "Warehouse")]
        Warehouse = 6,

        [KeyValueListEnumHelper(title: "Customer Service Ticket")]
        CustomerServiceTicket = 7,

        [KeyValueListEnumHelper(title: "Other")]
        Other = 8,

        [KeyValueListEnumHelper(title: "Management")]
        Management = 9,

        [KeyValueListEnumHelper(title: "IT")]
        IT = 10,

        /// <summary>
        /// Warehouse2 to Warehouse6 take values 11 to 15 and are not next to Warehouse = 6, so code
        /// that tests for Warehouse alone does not match them.
        /// </summary>
        [KeyValueListEnumHelper(title: "Warehouse 2")]
        Warehouse2 = 11,

        [KeyValueListEnumHelper(title: "Warehouse 3")]
        Warehouse3 = 12,

        [KeyValueListEnumHelper(title: "Warehouse 4")]
        Warehouse4 = 13,

        [KeyValueListEnumHelper(title: "Warehouse 5")]
        Warehouse5 = 14,

        [KeyValueListEnumHelper(title: "Warehouse 6")]
        Warehouse6 = 15
    }

    #endregion
}
