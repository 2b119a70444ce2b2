/*
 * States of a Pod report template: enabled, paused or cancelled, from one.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentPodReportTemplateStatus
    {
        Enabled = 1,

        Paused = 2,

        Cancelled = 3,
    }
}
