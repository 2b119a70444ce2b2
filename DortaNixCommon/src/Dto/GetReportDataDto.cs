/*
 * Records which summary data type a report query asks for and, in the constructor, maps it to the
 * summary data type used to fetch report data, with an optional forced period.
 */
namespace DortaNix.Common.Dto
{
    using DortaNix.Common.Enumerator;

    public class GetReportDataDto
    {
        public GetReportDataDto(ReportQuerySummaryDataType dataType)
        {
            // This default covers any dataType value the switch does not list, so ReportDataType
            // is set for every input.
            this.ReportDataType = ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate;

            this.DataType = dataType;

            switch(dataType)
            {
                case ReportQuerySummaryDataType.SalesPrices:
                    this.ReportDataType = ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate;
                    break;

                case ReportQuerySummaryDataType.ItemSalePrices:
                    this.ReportDataType = ReportSummaryDataType.ConsignmentItemQtyPriceValues_ConsignmentDate;
                    break;

                // SalesCostsWeights maps to the same consignment values as SalesPrices; only
                // ItemSalePrices selects the item-level type.
                case ReportQuerySummaryDataType.SalesCostsWeights:
                    this.ReportDataType = ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate;
                    break;
            }
        }

        public ReportQuerySummaryDataType DataType { get; set; }

        public ReportSummaryDataType ReportDataType { get; set; }

        /// <summary>
        /// Stays null until a caller sets a period.
        /// </summary>
        public ReportSummaryPeriodType? ForcePeriod { get; set; } = null;
    }
}
