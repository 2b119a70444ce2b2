/*
 * Two separate status enums, one for the map and one for the SMTP entry, with the same members and
 * values: Enabled = 1, Paused = 2, Cancelled = 3.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ClientEmailSmtpMapStatus ---------------------------------

    public enum ClientEmailSmtpMapStatus
    {
        Enabled = 1,
        Paused = 2,
        Cancelled = 3
    }

    #endregion
    #region public enum ClientEmailSmtpStatus -----------------------------

    public enum ClientEmailSmtpStatus
    {
        Enabled = 1,
        Paused = 2,
        Cancelled = 3
    }

    #endregion
}
