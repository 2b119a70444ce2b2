/*
 * Three states for a client booking rule, numbered 1 to 3, with Pending first.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ClientBookingRuleStatus --------------------------------------

    public enum ClientBookingRuleStatus
    {
        Pending = 1,
        Active = 2,
        Deleted = 3
    }

    #endregion
}
