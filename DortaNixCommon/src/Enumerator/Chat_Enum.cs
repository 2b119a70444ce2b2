/*
 * Enumerations for the chat feature: the kind of item a chat session is attached to, the user
 * groups named for chat, and status values for sessions, their rows, files, references and
 * participants. Members of the first two enums carry a KeyValueListEnumHelper title, which keeps
 * display text apart from the member name; the status enums carry none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    #region public enum ChatSessionDataTable

    /// <summary>
    /// Numbered 1 to 14 without gaps; most titles only add spaces to the member name, but
    /// ImageBatchRow shows as Image and User as User/Staff.
    /// </summary>
    public enum ChatSessionDataTable
    {
        [KeyValueListEnumHelper(title:"Consignment")]
        Consignment = 1,

        [KeyValueListEnumHelper(title:"Invoice")]
        Invoice = 2,

        [KeyValueListEnumHelper(title:"Customer Service Ticket")]
        CustomerServiceTicket = 3,

        [KeyValueListEnumHelper(title:"Quote")]
        Quote = 4,

        [KeyValueListEnumHelper(title:"Customer")]
        Customer = 5,
        
        [KeyValueListEnumHelper(title:"Agent")]
        Agent = 6,

        [KeyValueListEnumHelper(title:"Runsheet")]
        Runsheet = 7,

        [KeyValueListEnumHelper(title:"Manifest")]
        Manifest = 8,

        [KeyValueListEnumHelper(title:"Vehicle")]
        Vehicle = 9,
        
        [KeyValueListEnumHelper(title:"General")]
        General = 10,

        [KeyValueListEnumHelper(title:"Image Batch")]
        ImageBatch = 11,

        [KeyValueListEnumHelper(title:"Image")]
        ImageBatchRow = 12,

        [KeyValueListEnumHelper(title:"User/Staff")]
        User = 13,

        [KeyValueListEnumHelper(title:"Order")]
        Order = 14,
    }

    #endregion
    #region public enum ChatUserGroups

    public enum ChatUserGroups
    {
        [KeyValueListEnumHelper(title:"Accounts")]
        Accounts = 1,

        [KeyValueListEnumHelper(title:"Customer Service")]
        CustomerService = 2
    }

    #endregion
    #region public enum ChatSessionFileStatus -------------------------------

    /// <summary>
    /// File, reference and row statuses share Active = 1 and Deleted = 2 but are separate types, so
    /// comparing one with another needs a cast.
    /// </summary>
    public enum ChatSessionFileStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion
    #region public enum ChatSessionRefStatus -------------------------------

    public enum ChatSessionRefStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion
    #region public enum ChatSessionRowStatus -------------------------------

    public enum ChatSessionRowStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion
    #region public enum ChatSessionRowType ---------------------------------

    public enum ChatSessionRowType
    {
        YourComment = 1,
        OtherComment = 2,
        SystemComment = 3
    }

    #endregion
    #region public enum ChatSessionStatus -------------------------------

    /// <summary>
    /// Besides Active and Deleted, sessions have Complete = 3 and ActiveMobileReadOnly = 4, which
    /// the file, reference and row statuses lack.
    /// </summary>
    public enum ChatSessionStatus
    {
        Active = 1,
        Deleted = 2,
        Complete = 3,
        ActiveMobileReadOnly = 4
    }

    #endregion
    #region public enum ChatSessionUserStatus -------------------------------

    /// <summary>
    /// Participant states have no Deleted member; values run 1 to 4 with Complete last.
    /// </summary>
    public enum ChatSessionUserStatus
    {
        Awaiting = 1,
        WithdrawRequest = 2,
        InConversation = 3,
        Complete = 4
    }

    #endregion
}
