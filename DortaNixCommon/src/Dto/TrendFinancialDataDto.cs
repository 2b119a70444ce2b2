/*
 * Builds a trend report's financial figures by bucketing consignment summary rows by date and,
 * within each date, by TrendReportFinancialColumns. TrendFinancialDataDto.AddData finds or creates
 * the date bucket. TrendFinancialDataDto2.AddData then derives count, sales, cost and margin
 * figures from the row and passes each to a private helper, which adds it to a
 * TrendFinancialDataDto3 total and records the row id. Values of zero or below are skipped, except
 * that MarginPercent is skipped only when both of its values are, so columns appear only once
 * something reaches them.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class TrendFinancialDataDto
    {
        public TrendFinancialDataDto()
        {
            Title = string.Empty;
            PeriodData = new Dictionary<DateTime, TrendFinancialDataDto2>();
        }

        public string Title { get; set; }

        public Dictionary<DateTime, TrendFinancialDataDto2> PeriodData { get; set; }

        /// <summary>
        /// Looks the bucket up by the exact DateTime value, so rows share a bucket only when their
        /// dates are identical, time of day included. The culture and period are used only when a
        /// bucket is first created.
        /// </summary>
        public void AddData(ReportConsignmentSummaryData row, DateTime date, TimeCultureDto timeCultureDto, ReportSummaryPeriodType period)
        {
            if (!PeriodData.ContainsKey(date))
            {
                PeriodData.Add(date, new TrendFinancialDataDto2(date, timeCultureDto, period));
            }
            //Add data
            PeriodData[date].AddData(row);
        }
    }

    public class TrendFinancialDataDto2
    {
        /// <summary>
        /// Title is computed once from the culture, period and date through
        /// ReportHelper.DateDisplayString; later rows added to the bucket don't change it.
        /// </summary>
        public TrendFinancialDataDto2(DateTime date, TimeCultureDto timeCultureDto, ReportSummaryPeriodType period)
        {
            Date = date;
            Title = ReportHelper.DateDisplayString(timeCultureDto, period, date);
            ColumnData = new Dictionary<TrendReportFinancialColumns, TrendFinancialDataDto3>();
        }

        public DateTime Date { get; set; }

        public string Title { get; set; }

        public Dictionary<TrendReportFinancialColumns, TrendFinancialDataDto3> ColumnData { get; set; }

        public void AddData(ReportConsignmentSummaryData row)
        {
            var netSales = row.ReportSummaryPriceExTaxTotal;
            var netCost = row.ReportSummaryPriceDeliveryExTaxTotal + row.ReportSummaryPricePickupExTaxTotal;
            // netSalesNetCost is sales including tax, and netMargin becomes cost including tax.
            // For example, sales of 100 ex tax plus 10 tax, pickup of 30 plus 3 tax and delivery
            // of 40 plus 4 tax give netCost 70, netSalesNetCost 110 and netMargin 77. GrossMargin
            // is then 33 and NetMargin is 30.
            var netSalesNetCost = row.ReportSummaryPriceExTaxTotal + row.ReportSummaryPriceTaxTotal;
            var netMargin = netCost;
            netMargin += row.ReportSummaryPriceDeliveryTaxTotal + row.ReportSummaryPricePickupTaxTotal;
            AddData(row.IdReportSummaryData, "Number_", "JobCount", row.ReportSummaryMiscValue, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Number_", "ItemQty", row.ReportSummaryConsignmentQty, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Number_", "Weight", row.ReportSummaryConsignmentWeight, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Number_", "Cubic", row.ReportSummaryConsignmentCubic, ReportMiscColumn.Full);
            // MarginPercent stores no percentage. Sales ex tax accumulate in Value and cost ex tax
            // in Value2, and the ratio is left to the column's reader.
            AddDataPercent(row.IdReportSummaryData, "Number_", "MarginPercent", netSales, netCost, ReportMiscColumn.Full);
            // A losing row makes these differences zero or negative, and the helper drops them.
            // The row then adds nothing to GrossMargin or NetMargin instead of reducing them.
            AddData(row.IdReportSummaryData, "Number_", "GrossMargin", netSalesNetCost - netMargin, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Number_", "NetMargin", netSales - netCost, ReportMiscColumn.Full);

            AddData(row.IdReportSummaryData, "Sales_", "Base", row.ReportSummaryPriceBaseTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Sales_", "AdditionalService", row.ReportSummaryPriceAdditionalServiceTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Sales_", "Levy", row.ReportSummaryPriceLevyTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Sales_", "Tax", row.ReportSummaryPriceTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Sales_", "Net", row.ReportSummaryPriceExTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "Sales_", "Grand", row.ReportSummaryPriceTaxTotal + row.ReportSummaryPriceExTaxTotal, ReportMiscColumn.Full);

            // The CostTotal_ columns combine pickup and delivery amounts; the CostPickup_ and
            // CostDelivery_ groups below hold each side alone.
            AddData(row.IdReportSummaryData, "CostTotal_", "Base", row.ReportSummaryPricePickupBaseTotal + row.ReportSummaryPriceDeliveryBaseTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostTotal_", "AdditionalService", row.ReportSummaryPricePickupAdditionalServiceTotal + row.ReportSummaryPriceDeliveryAdditionalServiceTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostTotal_", "Levy", row.ReportSummaryPricePickupLevyTotal + row.ReportSummaryPriceDeliveryLevyTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostTotal_", "Tax", row.ReportSummaryPricePickupTaxTotal + row.ReportSummaryPriceDeliveryTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostTotal_", "Net", row.ReportSummaryPricePickupExTaxTotal + row.ReportSummaryPriceDeliveryExTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostTotal_", "Grand", row.ReportSummaryPricePickupTaxTotal + row.ReportSummaryPricePickupExTaxTotal + row.ReportSummaryPriceDeliveryTaxTotal + row.ReportSummaryPriceDeliveryExTaxTotal, ReportMiscColumn.Full);

            AddData(row.IdReportSummaryData, "CostPickup_", "Base", row.ReportSummaryPricePickupBaseTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostPickup_", "AdditionalService", row.ReportSummaryPricePickupAdditionalServiceTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostPickup_", "Levy", row.ReportSummaryPricePickupLevyTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostPickup_", "Tax", row.ReportSummaryPricePickupTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostPickup_", "Net", row.ReportSummaryPricePickupExTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostPickup_", "Grand", row.ReportSummaryPricePickupTaxTotal + row.ReportSummaryPricePickupExTaxTotal, ReportMiscColumn.Full);

            AddData(row.IdReportSummaryData, "CostDelivery_", "Base", row.ReportSummaryPriceDeliveryBaseTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostDelivery_", "AdditionalService", row.ReportSummaryPriceDeliveryAdditionalServiceTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostDelivery_", "Levy", row.ReportSummaryPriceDeliveryLevyTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostDelivery_", "Tax", row.ReportSummaryPriceDeliveryTaxTotal, ReportMiscColumn.Full);
            AddData(row.IdReportSummaryData, "CostDelivery_", "Net", row.ReportSummaryPriceDeliveryExTaxTotal, ReportMiscColumn.Full);
 
            AddData(row.IdReportSummaryData, "CostDelivery_", "Grand", row.ReportSummaryPriceDeliveryExTaxTotal + row.ReportSummaryPriceDeliveryTaxTotal, ReportMiscColumn.Full);
        }

        /// <summary>
        /// Adds value to the column named by preKey plus postKey; for example, Sales_ and Grand
        /// give Sales_Grand, which ToEnum turns into a TrendReportFinancialColumns member, so every
        /// pair passed in must match a member name. Zero or negative values return before any
        /// column is created. Each accepted value appends the id and the column's integer to
        /// IdList, joined by a semicolon, so adding the same row twice doubles the total and lists
        /// the id twice.
        /// </summary>
        private void AddData(long id, string preKey, string postKey, decimal value, ReportMiscColumn reportColumn)
        {
            if (value <= 0)
            {
                return;
            }
            var column = (preKey + postKey).ToEnum<TrendReportFinancialColumns>();
            if (!ColumnData.ContainsKey(column))
            {
                ColumnData.Add(column, new TrendFinancialDataDto3());
            }
            ColumnData[column].Value += value;
            ColumnData[column].IdList.Add($"{id};{reportColumn.ToInt()}");
        }

        /// <summary>
        /// Keeps two running sums per column and skips only when both inputs are zero or below. If
        /// just one input is positive, both are added, including a negative one.
        /// </summary>
        private void AddDataPercent(long id, string preKey, string postKey, decimal value, decimal value2, ReportMiscColumn reportColumn)
        {
            if (value <= 0
                && value2 <= 0)
            {
                return;
            }
            var column = (preKey + postKey).ToEnum<TrendReportFinancialColumns>();
            if (!ColumnData.ContainsKey(column))
            {
                ColumnData.Add(column, new TrendFinancialDataDto3());
            }
            ColumnData[column].Value += value;
            // Value2 is nullable, and adding to null yields null in C#, so it is set to 0 first or
            // the sum would never start.
            ColumnData[column].Value2 = ColumnData[column].Value2 ?? 0;
            ColumnData[column].Value2 += value2;
            ColumnData[column].IdList.Add($"{id};{reportColumn.ToInt()}");
        }
    }
}
