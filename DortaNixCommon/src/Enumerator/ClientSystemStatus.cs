/*
 * Eight client system states, numbered 1 to 8; the zero default of an unset value matches none.
 */
namespace DortaNix.Common.Enumerator
{
    #region Public Enum System.ClientSystemStatus

    public enum ClientSystemStatus
    {
        Trial = 1,
        Enabled = 2,
        Cancelled = 3,
        CardFileOnly = 4,
        Suspended = 5,
        TrialExpired = 6,
        Deleted = 7,
        Terminated = 8
    }

    #endregion
}
