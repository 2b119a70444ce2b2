/*
 * Two rule kinds, StandardReports = 1 and FixedReports = 2; 0 names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReportExportRuleType
    {
        StandardReports = 1,

        FixedReports = 2,
    }
}
