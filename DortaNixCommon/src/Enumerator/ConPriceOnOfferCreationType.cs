/*
 * Two price sources whose KeyValueListEnumHelper titles differ from their names: WebCreation shows
 * User Calculated and LaterInPriceCheck shows System Calculated.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    #region public enum ConPriceOnOfferCreationType -------------------------------

    public enum ConPriceOnOfferCreationType
    {
        [KeyValueListEnumHelper(title:"User Calculated")]
        WebCreation = 1,

        [KeyValueListEnumHelper(title: "System Calculated")]
        LaterInPriceCheck=2,
    }

    #endregion
}
