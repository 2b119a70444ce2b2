/*
 * Enums for client cards: card status, the kinds of card-related messages, and the outcome of a
 * card transaction.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    #region public enum ClientCardStatus ------------------------------------------

    public enum ClientCardStatus
    {
        /// <summary>
        /// Unauthorised is the only card status without a KeyValueListEnumHelper title.
        /// </summary>
        Unauthorised = 1,

        [KeyValueListEnumHelper(title: "Active")]
        Active = 2,

        /// <summary>
        /// Deleted carries the title Inactive, so its display text differs from its name.
        /// </summary>
        [KeyValueListEnumHelper(title: "Inactive")]
        Deleted = 3,

        [KeyValueListEnumHelper(title: "Primary")]
        ActivePrimary = 4
    }

    #endregion
    #region public enum ClientCardAccountCommsType ---------------------------------------------

    public enum ClientCardAccountCommsType
    {
        CardExpiring = 1,
        CardPendingCharge = 2,
        CardSuccessCharge = 3,
        CardFailedCharged = 4,
        CardExpired = 5
    }

    #endregion

    #region public enum ClientCardTxnStatus --------------------------------------------------

    public enum ClientCardTxnStatus
    {
        Pending = 1,
        Success = 2,
        Failed = 3
    }

    #endregion
}
