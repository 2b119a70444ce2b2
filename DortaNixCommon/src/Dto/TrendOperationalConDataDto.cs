/*
 * Builds a consignment trend table from summary rows in three levels: TrendOperationalConDataDto
 * keys periods by date, each TrendOperationalConDataDto2 keys columns by
 * TrendReportOperationalConColumns, and each TrendOperationalConDataDto3 accumulates one cell. A
 * row enters through the top-level AddData, which finds or creates its period bucket and forwards
 * the row; the bucket picks a column group from the row's data type and adds counts and ratio
 * parts into the matching cells. Cells only grow, so feeding the same row twice doubles its counts
 * and repeats its id.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{

    public class TrendOperationalConDataDto
    {
        public TrendOperationalConDataDto()
        {
            Title = string.Empty;
            PeriodData = new Dictionary<DateTime, TrendOperationalConDataDto2>();
        }

        public string Title { get; set; }

        public Dictionary<DateTime, TrendOperationalConDataDto2> PeriodData { get; set; }

        /// <summary>
        /// The caller chooses the date key, so rows meant for the same period must arrive with an
        /// identical DateTime, time part included.
        /// </summary>
        public void AddData(ReportConsignmentSummaryData row, DateTime date, TimeCultureDto timeCultureDto, ReportSummaryPeriodType period)
        {
            if (!PeriodData.ContainsKey(date))
                PeriodData.Add(date, new TrendOperationalConDataDto2(date, timeCultureDto, period));
            PeriodData[date].AddData(row);
        }
    }

    public class TrendOperationalConDataDto2
    {
        public TrendOperationalConDataDto2(DateTime date, TimeCultureDto timeCultureDto, ReportSummaryPeriodType period)
        {
            Date = date;
            // The display title is fixed when the bucket is created, from the first call's culture
            // and period type; later rows for the same date do not change it.
            Title = ReportHelper.DateDisplayString(timeCultureDto, period, date);
            ColumnData = new Dictionary<TrendReportOperationalConColumns, TrendOperationalConDataDto3>();
        }

        public DateTime Date { get; set; }
        public string Title { get; set; }
        public Dictionary<TrendReportOperationalConColumns, TrendOperationalConDataDto3> ColumnData { get; set; }

        public void AddData(ReportConsignmentSummaryData row)
        {
            // Null counts read as zero; the three counts are in-full, short and nil, and the total
            // is their sum, e.g. 6, 3 and 1 give 10.
            decimal ConsignmentInFull = (decimal)row.ReportSummaryMiscValueCount.GetValueOrDefault(0);
            decimal ConsignmentShort = (decimal)row.ReportSummaryMiscValue2Count.GetValueOrDefault(0);
            decimal ConsignmentNill = (decimal)row.ReportSummaryMiscValue3Count.GetValueOrDefault(0);
            decimal ConsignmentTotal = (decimal)(row.ReportSummaryMiscValue3Count.GetValueOrDefault(0) + row.ReportSummaryMiscValue2Count.GetValueOrDefault(0) + row.ReportSummaryMiscValueCount.GetValueOrDefault(0));

            // Data types outside the four cases below are ignored and add nothing to the period.
            switch (row.ReportSummaryDataType.ToEnum<ReportSummaryDataType>())
            {
                // Pickup, Difot and FirstScan fill on-time, late, total and percent cells; the nil
                // count gets no cell of its own here but is still part of the total.
                case ReportSummaryDataType.ConsignmentPickupComplete_ConsignmentDate:

                    AddData(row.IdReportSummaryData, "Pickup_", "ConsignmentOnTime", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "Pickup_", "ConsignmentLate", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "Pickup_", "ConsignmentTotal", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "Pickup_", "ConsignmentPerc", ConsignmentInFull, ConsignmentTotal, ReportMiscColumn.Full);

                    break;
                case ReportSummaryDataType.ConsignmentDifot_ConsignmentDate:

                    AddData(row.IdReportSummaryData, "Difot_", "ConsignmentOnTime", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "Difot_", "ConsignmentLate", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "Difot_", "ConsignmentTotal", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "Difot_", "ConsignmentPerc", ConsignmentInFull, ConsignmentTotal, ReportMiscColumn.Full);

                    break;
                case ReportSummaryDataType.ConsignmentAnyFirstScan_ConsignmentDate:

                    AddData(row.IdReportSummaryData, "FirstScan_", "ConsignmentOnTime", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "FirstScan_", "ConsignmentLate", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "FirstScan_", "ConsignmentTotal", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "FirstScan_", "ConsignmentPerc", ConsignmentInFull, ConsignmentTotal, ReportMiscColumn.Full);

                    break;
                case ReportSummaryDataType.ConsignmentFullScanRange_ConsignmentDate:

                    // Only this group adds a separate nil cell, and it names the total Expected.
                    AddData(row.IdReportSummaryData, "FullScanRange_", "ConsignmentFull", ConsignmentInFull, ReportMiscColumn.Full);
                    AddData(row.IdReportSummaryData, "FullScanRange_", "ConsignmentShort", ConsignmentShort, ReportMiscColumn.Short);
                    AddData(row.IdReportSummaryData, "FullScanRange_", "ConsignmentNill", ConsignmentNill, ReportMiscColumn.Nill);
                    AddData(row.IdReportSummaryData, "FullScanRange_", "ConsignmentExpected", ConsignmentTotal, ReportMiscColumn.FullShortNill);
                    AddDataPercent(row.IdReportSummaryData, "FullScanRange_", "ConsignmentPerc", ConsignmentInFull, ConsignmentTotal, ReportMiscColumn.Full);

                    break;
            }
        }

        /// <summary>
        /// Zero and negative values are skipped, so a cell exists only once some row added a
        /// positive amount, and its id list names only contributing rows.
        /// </summary>
        private void AddData(long id, string preKey, string postKey, decimal value, ReportMiscColumn reportColumn)
        {
            if (value <= 0.0m)
                return;

            // The enum member is found by concatenating prefix and suffix, e.g. "Pickup_" +
            // "ConsignmentOnTime", so both strings must match a TrendReportOperationalConColumns
            // name exactly.
            TrendReportOperationalConColumns key = (preKey + postKey).ToEnum<TrendReportOperationalConColumns>();
            if (!ColumnData.ContainsKey(key))
                ColumnData.Add(key, new TrendOperationalConDataDto3());
            ColumnData[key].Value += value;
            // Each contribution appends the row id and the integer of the ReportMiscColumn,
            // separated by a semicolon.
            ColumnData[key].IdList.Add($"{id};{reportColumn.ToInt()}");
        }

        private void AddDataPercent(long id, string preKey, string postKey, decimal value, decimal value2, ReportMiscColumn reportColumn)
        {
            // The row is skipped only when both parts are non-positive, so a row with a total but
            // no in-full count still raises the denominator.
            if (value <= 0.0m && value2 <= 0.0m)
                return;

            TrendReportOperationalConColumns key = (preKey + postKey).ToEnum<TrendReportOperationalConColumns>();
            if (!ColumnData.ContainsKey(key))
                ColumnData.Add(key, new TrendOperationalConDataDto3());
            ColumnData[key].Value += value;
            // Numerator and denominator are summed separately so the ratio is weighted: rows of
            // 3/4 and 1/6 give Value 4 and Value2 10, i.e. 0.4, not the mean of 0.75 and about
            // 0.17.
            ColumnData[key].Value2 = (ColumnData[key].Value2.GetValueOrDefault(0.0m)) + value2;
            ColumnData[key].IdList.Add($"{id};{reportColumn.ToInt()}");
        }
    }

    /// <summary>
    /// Same cell as TrendFinancialDataDto3 except that plain values are passed to
    /// TrimZeroWithMinMax with 2.
    /// </summary>
    public class TrendOperationalConDataDto3
    {
        public TrendOperationalConDataDto3()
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
            string snippet_Ids = IdList.StringArray<string>(",");
            string snippet_Value = string.Empty;
            if (Value2 != null)
            {
                // A divisor that is set but zero renders as the literal 0 rather than a
                // percentage.
                if (Value2 == 0)
                    snippet_Value = "0";
                else
                    snippet_Value = ValDec.ToPercentage().TrimEnd(new Char[] { '0' });
            }
            else
            {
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
                    return Value / ((decimal)Value2);
                }
                return Value;
            }
        }
    }
}
