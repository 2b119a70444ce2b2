/*
 * Three alert states: Enabled 1, Paused 2, Cancelled 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PopupAlertStatus
    {
        Enabled = 1,
        Paused = 2,
        Cancelled = 3
    }
}
