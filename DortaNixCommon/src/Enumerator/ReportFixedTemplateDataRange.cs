/*
 * Thirteen named date ranges, values 1 through 13, each with a display label. Some are relative to
 * today, some to the last or current week or month, and some reach back one or two years.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ReportFixedTemplateDataRange
    {
        [Attributes.KeyValueListEnumHelper("Today")]
        Today = 1,

        [Attributes.KeyValueListEnumHelper("Yesterday")]
        Yesterday = 2,

        [Attributes.KeyValueListEnumHelper("Last Week")]
        LastWeek = 3,

        [Attributes.KeyValueListEnumHelper("Month to Date")]
        MonthToDate = 4,

        [Attributes.KeyValueListEnumHelper("Last Month")]
        LastMonth = 5,

        /// <summary>
        /// Ranges 6, 9 and 11 each take the last week of an earlier month or year.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Last Week of Last Month")]
        LastWeekOfLastMonth = 6,

        [Attributes.KeyValueListEnumHelper("Current Week")]
        CurrentWeek = 7,

        [Attributes.KeyValueListEnumHelper("Current Week Last Year")]
        CurrentWeekLastYear = 8,

        [Attributes.KeyValueListEnumHelper("Last Week of Last Year")]
        LastWeekOfLastYear = 9,

        /// <summary>
        /// Member names spell the two-year offset as TwoYears, while labels write "2 Years Ago".
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Current Week 2 Years Ago")]
        CurrentWeekTwoYears = 10,

        [Attributes.KeyValueListEnumHelper("Last Week of 2 Years Ago")]
        LastWeekOfTwoYears = 11,

        [Attributes.KeyValueListEnumHelper("Last 4 weeks")]
        Last4Weeks = 12,

        /// <summary>
        /// The final range, 13, ends yesterday rather than today, per its label.
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Last 3 Months End Yesterday")]
        Last3MonthsEndYesterday = 13
    }
}
