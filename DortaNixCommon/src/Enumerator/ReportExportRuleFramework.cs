/*
 * Three delivery channels: Ftp = 1, Email = 2, Printer = 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReportExportRuleFramework
    {
        Ftp = 1,

        Email = 2,

        Printer = 3,
    }
}
