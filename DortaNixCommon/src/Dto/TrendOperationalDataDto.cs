/*
 * Builds a scan trend table from consignment summary rows, keyed by period date, then by
 * TrendReportOperationalColumns, then by an accumulating cell. The top-level AddData finds or
 * creates the period bucket for a date and passes the row on; the bucket maps the row's data type
 * to a column prefix and adds consignment counts, scanned item totals and two ratios into the
 * cells under that prefix. Every scan type writes the same eight suffixes under its own prefix.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class TrendOperationalDataDto
    {
        public TrendOperationalDataDto()
        {
            Title = string.Empty;
            PeriodData = new Dictionary<DateTime, TrendOperationalDataDto2>();
        }

        public string Title { get; set; }

        public Dictionary<DateTime, TrendOperationalDataDto2> PeriodData { get; set; }

        /// <summary>
        /// Rows reach a period only through an exactly equal DateTime key; the first row for a date
        /// creates the bucket.
        /// </summary>
        public void AddData(ReportConsignmentSummaryData row, DateTime date, TimeCultureDto timeCultureDto, ReportSummaryPeriodType period)
        {
            if (!PeriodData.ContainsKey(date))
                PeriodData.Add(date, new TrendOperationalDataDto2(date, timeCultureDto, period));
            PeriodData[date].AddData(row);
        }

        
    }

    public class TrendOperationalDataDto2
    {
        public TrendOperationalDataDto2(DateTime date, TimeCultureDto timeCultureDto, ReportSummaryPeriodType period)
        {
            Date = date;
            // The title is computed once, from the creating call's culture and period type.
            Title = ReportHelper.DateDisplayString(timeCultureDto, period, date);
            ColumnData = new Dictionary<TrendReportOperationalColumns, TrendOperationalDataDto3>();
        }

        public DateTime Date { get; set; }
        public string Title { get; set; }
        public Dictionary<TrendReportOperationalColumns, TrendOperationalDataDto3> ColumnData { get; set; }

        public void AddData(ReportConsignmentSummaryData row)
        {
            // Counts default to zero when null; ConsignmentTotal sums in-full, short and the third
            // count.
            decimal ConsignmentInFull = (decimal)row.ReportSummaryMiscValueCount.GetValueOrDefault(0);
            decimal ConsignmentShort = (decimal)row.ReportSummaryMiscValue2Count.GetValueOrDefault(0);
            decimal ConsignmentTotal = (decimal)(row.ReportSummaryMiscValue3Count.GetValueOrDefault(0) + row.ReportSummaryMiscValue2Count.GetValueOrDefault(0) + row.ReportSummaryMiscValueCount.GetValueOrDefault(0));
            // TotalValue is the first two misc values and MissedValue adds the third on top, so
            // MissedValue is the expected total and MissedValue - TotalValue is just the third
            // value. Example: 8, 2 and 5 give TotalValue 10, MissedValue 15, a missed count of 5
            // and a scanned ratio of 10/15.
            decimal TotalValue = row.ReportSummaryMiscValue + row.ReportSummaryMiscValue2;
            decimal MissedValue = row.ReportSummaryMiscValue3 + TotalValue;

            // Rows with any other data type fall through and add nothing.
            switch (row.ReportSummaryDataType.ToEnum<ReportSummaryDataType>())
            {
                // All four cases are the same except for the prefix: InDepotSrc_, InDepotDst_,
                // LinehaulToDst_ and OnDelivery_.
                case ReportSummaryDataType.ScanInDepotSenderZone_ScanEventDate:

                    AddData(row.IdReportSummaryData, "InDepotSrc_", "ConsignmentScannedFull", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "InDepotSrc_", "ConsignmentScannedShort", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "InDepotSrc_", "ConsignmentExpectedCount", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    // The consignment ratio counts in-full plus short as scanned, e.g. 6 full and
                    // 3 short of 10 expected gives 9/10.
                    AddDataPercent(row.IdReportSummaryData, "InDepotSrc_", "ConsignmentPercScanned", (ConsignmentInFull + ConsignmentShort), ConsignmentTotal, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "InDepotSrc_", "ScannedTotalCount", TotalValue, ReportMiscColumn.FullShort);
                    // Passes MissedValue - TotalValue, which equals the third misc value and is
                    // skipped when it is zero or less.
                    AddData(row.IdReportSummaryData, "InDepotSrc_", "ScannedMissedCount", (MissedValue-TotalValue), ReportMiscColumn.ShortNill);
                    AddData(row.IdReportSummaryData, "InDepotSrc_", "ScannedExpectedCount", MissedValue, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "InDepotSrc_", "ScannedPerc", TotalValue, MissedValue, ReportMiscColumn.FullShort);

                    break;
                case ReportSummaryDataType.ScanInDepotReceiverZone_ScanEventDate:

                    AddData(row.IdReportSummaryData, "InDepotDst_", "ConsignmentScannedFull", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "InDepotDst_", "ConsignmentScannedShort", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "InDepotDst_", "ConsignmentExpectedCount", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "InDepotDst_", "ConsignmentPercScanned", (ConsignmentInFull + ConsignmentShort), ConsignmentTotal, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "InDepotDst_", "ScannedTotalCount", TotalValue, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "InDepotDst_", "ScannedMissedCount", (MissedValue - TotalValue), ReportMiscColumn.ShortNill);
                    AddData(row.IdReportSummaryData, "InDepotDst_", "ScannedExpectedCount", MissedValue, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "InDepotDst_", "ScannedPerc", TotalValue, MissedValue, ReportMiscColumn.FullShort);

                    break;
                case ReportSummaryDataType.ScanLinehaulSenderZone_ScanEventDate:

                    AddData(row.IdReportSummaryData, "LinehaulToDst_", "ConsignmentScannedFull", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "LinehaulToDst_", "ConsignmentScannedShort", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "LinehaulToDst_", "ConsignmentExpectedCount", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "LinehaulToDst_", "ConsignmentPercScanned", (ConsignmentInFull + ConsignmentShort), ConsignmentTotal, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "LinehaulToDst_", "ScannedTotalCount", TotalValue, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "LinehaulToDst_", "ScannedMissedCount", (MissedValue - TotalValue), ReportMiscColumn.ShortNill);
                    AddData(row.IdReportSummaryData, "LinehaulToDst_", "ScannedExpectedCount", MissedValue, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "LinehaulToDst_", "ScannedPerc", TotalValue, MissedValue, ReportMiscColumn.FullShort);

                    break;
                case ReportSummaryDataType.ScanOnDeliveryReceiverZone_ScanEventDate:

                    AddData(row.IdReportSummaryData, "OnDelivery_", "ConsignmentScannedFull", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "OnDelivery_", "ConsignmentScannedShort", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "OnDelivery_", "ConsignmentExpectedCount", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "OnDelivery_", "ConsignmentPercScanned", (ConsignmentInFull + ConsignmentShort), ConsignmentTotal, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "OnDelivery_", "ScannedTotalCount", TotalValue, ReportMiscColumn.FullShort);
                    AddData(row.IdReportSummaryData, "OnDelivery_", "ScannedMissedCount", (MissedValue - TotalValue), ReportMiscColumn.ShortNill);
                    AddData(row.IdReportSummaryData, "OnDelivery_", "ScannedExpectedCount", MissedValue, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "OnDelivery_", "ScannedPerc", TotalValue, MissedValue, ReportMiscColumn.FullShort);

                    break;
            }
        }

        /// <summary>
        /// Non-positive values create no cell and leave no id, so a missing cell means no positive
        /// contribution for that period.
        /// </summary>
        private void AddData(long id, string preKey, string postKey, decimal value, ReportMiscColumn reportColumn)
        {
            if (value <= 0.0m)
                return;

            // The column is looked up by name from prefix plus suffix, e.g. "OnDelivery_" +
            // "ScannedPerc".
            TrendReportOperationalColumns key = (preKey + postKey).ToEnum<TrendReportOperationalColumns>();
            if (!ColumnData.ContainsKey(key))
                ColumnData.Add(key, new TrendOperationalDataDto3());
            ColumnData[key].Value += value;
            // The id entry is the summary row id and the column's integer joined by a semicolon;
            // one row can appear in several cells with different column codes.
            ColumnData[key].IdList.Add($"{id};{reportColumn.ToInt()}");
        }

        private void AddDataPercent(long id, string preKey, string postKey, decimal value, decimal value2, ReportMiscColumn reportColumn)
        {
            // A ratio cell is kept if either part is positive, so expected items with nothing
            // scanned still count in the denominator.
            if (value <= 0.0m && value2 <= 0.0m)
                return;

            TrendReportOperationalColumns key = (preKey + postKey).ToEnum<TrendReportOperationalColumns>();
            if (!ColumnData.ContainsKey(key))
                ColumnData.Add(key, new TrendOperationalDataDto3());
            ColumnData[key].Value += value;
            // Value2 starts null, so the first ratio contribution turns the cell into a ratio
            // cell; cells filled only through AddData keep Value2 null and render as plain
            // numbers.
            ColumnData[key].Value2 = (ColumnData[key].Value2.GetValueOrDefault(0.0m)) + value2;
            ColumnData[key].IdList.Add($"{id};{reportColumn.ToInt()}");
        }
    }

    /// <summary>
    /// One accumulated cell: Value is a count or numerator, Value2 an optional denominator, and
    /// IdList the source entries.
    /// </summary>
    public class TrendOperationalDataDto3
    {
        public TrendOperationalDataDto3()
        {
            Value = 0.0m;
            Value2 = null;
            IdList = new List<string>();
        }
        public decimal Value { get; set; }
        public decimal? Value2 { get; set; }
        public List<string> IdList { get; set; }

        public override string ToString()
        {
            // The ids go inside the d element and the formatted value follows it, outside the
            // element.
            string snippet_Ids = IdList.StringArray<string>(",");
            string snippet_Value = string.Empty;
            if (Value2 != null)
            {
                // A zero denominator renders as 0 without dividing.
                if (Value2 == 0)
                    snippet_Value = "0";
                else
                    snippet_Value = ValDec.ToPercentage().TrimEnd(new Char[] { '0' });
            }
            else
            {
                // Plain counts go through TrimZeroWithMinMax with an argument of 2.
                snippet_Value = Value.TrimZeroWithMinMax(2);
            }

            return string.Format("<d class=\"d\">{0}</d>{1}", snippet_Ids, snippet_Value);
        }

        public decimal ValDec
        { 
            get
            {
                if (Value2 != null)
                {
                    if (Value2 == 0)
                        return 0.0m;
                    // Ratio of the accumulated sums, e.g. Value 9 over Value2 10 gives 0.9.
                    return Value / ((decimal)Value2);
                }
                return Value;
            }
        }
    }
}
