/*
 * Three rule states: Enabled = 1, Paused = 2, Cancel = 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReportExportRuleStatus
    {
        Enabled = 1,

        Paused = 2,

        Cancel = 3,
    }
}
