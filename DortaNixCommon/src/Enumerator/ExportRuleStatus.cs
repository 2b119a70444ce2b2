/*
 * Enabled is 0, so an unset status reads as Enabled.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportRuleStatus
    {
        Enabled = 0,
        Paused = 1,
        Cancel = 2,
        Temp = 3
    }
}
